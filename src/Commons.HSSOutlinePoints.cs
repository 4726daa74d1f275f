/*
 * Builds the corner outlines of a rectangular hollow section's four plates (top and bottom
 * flanges, left and right webs), each as an outer-face list and an inner-face list of four
 * corners. The frame is centred on the member, with width b1 along x, depth d1 along y and length
 * L1 along z. End angles slide each corner's z so that each end lies on a skewed plane. Cope or
 * notch blocks, chosen by number from the View component on the Main Camera, splice four extra
 * points into an outline at the chosen end, cutting a centred rectangular slot. Each plate repeats
 * the same steps: make the corners, skew the ends, append them, then insert the cut points using
 * index counters that are reset before the next plate. The caller's eight lists are filled in
 * place, and the insert indices assume they arrive empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Methods used by wide modules
/// </summary>

public partial class Commons : MonoBehaviour {
	/// <summary>
	/// collect points of HSS
	/// </summary>
	public void GetListHSSPts(float r1, float d1, float b1, float t1, float L1, float angxL, float angxR, float angyL, float
		angyR, int iLBlockN, int iLBlockP, int iRBlockN, int iRBlockP, List<Vector3> Top1, List<Vector3> Top2, List<Vector3> Btm1, List<Vector3>
		Btm2, List<Vector3> WebL1, List<Vector3> WebL2, List<Vector3> WebR1, List<Vector3> WebR2) {
		//r1,d1,b1,t1,L1 HSS's dimensions; angxL,angxR,angyL and angyR,angles of member(beam) from x and y axis
		//iLBlockN: No. of left block for coping: 0,1,2; iLBlockP: No. of left block for notching: 0,1,2
		//iRBlockN: No. of right block for coping; iRBlockP: no 0f right block for notching
		int inL = 1, in1 = 2, in2 = 3,in3 = 4;//sign for left,mid,left cope,right cope
		// Looked up by scene name on every call; the cope tables CopeLen and CopeHt read below
		// live on this component, and the chained GetComponent call throws at once if no object
		// has that name.
		View objLoad = GameObject.Find("Main Camera").GetComponent<View>();
        // Outer top corners in the order (+x,−z), (−x,−z), (−x,+z), (+x,+z), so walking the list
        // crosses the left end, runs along the −x edge, crosses the right end and returns; every
        // plate keeps this walk, and the cut inserts depend on it.
        Vector3 n1 = new Vector3(b1 / 2, d1 / 2, -L1 / 2);
		Vector3 n2 = new Vector3(-b1 / 2, d1 / 2, -L1 / 2);
		Vector3 n3 = new Vector3(-b1 / 2, d1 / 2, L1 / 2);
		Vector3 n4 = new Vector3(b1 / 2, d1 / 2, L1 / 2);
		// Inner top face, one thickness t1 lower; the flange spans the full width b1, while the
		// webs below only span the depth between the flanges' inner faces, so the plates meet
		// without overlapping.
		Vector3 i1 = new Vector3(b1 / 2, d1 / 2 - t1, -L1 / 2);
		Vector3 i2 = new Vector3(-b1 / 2, d1 / 2 - t1, -L1 / 2);
		Vector3 i3 = new Vector3(-b1 / 2, d1 / 2 - t1, L1 / 2);
		Vector3 i4 = new Vector3(b1 / 2, d1 / 2 - t1, L1 / 2);
        //locations in y-direction
        if (Mathf.Abs(angyL) > 0) {
			// Skews the left end about y: z moves by −x·tan(angyL), so the +x corner goes back and
			// the −x corner forward. Example: b1 = 200, L1 = 1000 and tan = 0.1 give n1.z = −510
			// and n2.z = −490. The Abs check only skips work, since tan(0) is 0.
			n1.z -= b1 / 2 * Mathf.Tan(angyL);
			n2.z += b1 / 2 * Mathf.Tan(angyL);
			i1.z -= b1 / 2 * Mathf.Tan(angyL);
			i2.z += b1 / 2 * Mathf.Tan(angyL);
		}
		if (Mathf.Abs(angyR) > 0) {
			// Same rule at the right end, with z shifted by −x·tan(angyR); n3 sits at −x, so it
			// moves forward and n4 moves back.
			n3.z += b1 / 2 * Mathf.Tan(angyR);
			n4.z -= b1 / 2 * Mathf.Tan(angyR);
			i3.z += b1 / 2 * Mathf.Tan(angyR);
			i4.z -= b1 / 2 * Mathf.Tan(angyR);
		}
        //locations in x-direction
        if (Mathf.Abs(angxL) > 0) {
			// Skews the left end about x: z moves by y·tan(angxL), using each corner's own height,
			// d1/2 outside and d1/2 − t1 inside. Example: d1 = 300, t1 = 10 and tan = 0.1 move n1
			// by 15 and i1 by 14.
			n1.z += d1 / 2 * Mathf.Tan(angxL);
			n2.z += d1 / 2 * Mathf.Tan(angxL);
			i1.z += (d1 / 2 - t1) * Mathf.Tan(angxL);
			i2.z += (d1 / 2 - t1) * Mathf.Tan(angxL);
		}
		if (Mathf.Abs(angxR) > 0) {
			n3.z += d1 / 2 * Mathf.Tan(angxR);
			n4.z += d1 / 2 * Mathf.Tan(angxR);
			i3.z += (d1 / 2 - t1) * Mathf.Tan(angxR);
			i4.z += (d1 / 2 - t1) * Mathf.Tan(angxR);
		}
        //No coping Top
        Top1.Add(n1); Top1.Add(n2); Top1.Add(n3); Top1.Add(n4);
		// Both flange lists now hold exactly four corners at indices 0 to 3, which is the layout
		// the cope inserts below rely on.
		Top2.Add(i1); Top2.Add(i2); Top2.Add(i3); Top2.Add(i4);
                
		// A block number of 0 means no cope; a number of 1 or more picks entry number − 1 from the
		// View tables, giving the slot's depth into the member (len) and its width across x (ht).
		if (iLBlockN > 0) {
			float len = objLoad.CopeLen[iLBlockN - 1];//length of coping
			float ht = objLoad.CopeHt[iLBlockN - 1];//height of coping
            //points of left coping surface
			Vector3 mid = (n1 + n2) / 2;
			// mid and midr are the slot's mouth points at x = ±ht/2; their z follows the edge
			// slope (n1.z − n2.z)/b1, so they stay on the skewed end. Example: n1.z = −510, n2.z =
			// −490, b1 = 200 and ht = 80 give mid.z = −500 − 4 = −504.
			mid.x = mid.x + ht / 2;mid.z = mid.z + (n1.z - n2.z) / 2 * (ht / b1);
			Vector3 midr = (n1 + n2) / 2;
			midr.x = midr.x - ht / 2;midr.z = midr.z - (n1.z - n2.z) / 2 * (ht / b1);
			Vector3 midl = (n1 + n2) / 2;
			// The slot floor sits at z = −L1/2 + len, measured from the square end position rather
			// than from the skewed edge.
			midl.x = midl.x + ht / 2;midl.z = -L1 / 2 + len;
			Vector3 midlr = (n1 + n2) / 2;
			midlr.x = midlr.x - ht / 2;midlr.z = -L1 / 2 + len;
			// Each Insert at index 1 pushes the earlier ones right, so the final order after n1 is
			// mid, midl, midlr, midr, then n2. Example: b1 = 200, L1 = 1000, len = 100, ht = 80
			// and square ends give the x,z pairs (100,−500), (40,−500), (40,−400), (−40,−400),
			// (−40,−500), (−100,−500).
			Top1.Insert(inL, midr);Top1.Insert(inL, midlr);
			Top1.Insert(inL, midl);Top1.Insert(inL,mid);
			//points of left coping surface
			mid = (i1 + i2) / 2;
			mid.x = mid.x + ht / 2;mid.z = mid.z + (i1.z - i2.z) / 2 * (ht / b1);
			midr = (i1 + i2) / 2;
			midr.x = midr.x - ht / 2;midr.z = midr.z - (i1.z - i2.z) / 2 * (ht / b1);
			midl = (i1 + i2) / 2;
			midl.x = midl.x + ht / 2;midl.z = -L1 / 2 + len;
			midlr = (i1 + i2) / 2;
			midlr.x = midlr.x - ht / 2;midlr.z = -L1 / 2 + len;
			Top2.Insert(inL,midr);Top2.Insert(inL,midlr);
			Top2.Insert(inL,midl);Top2.Insert(inL,mid);
			// Four points now sit ahead of corner 4, so in3 − 1 moves from 3 to 7 and still names
			// corner 4's index for the right cope.
			in1 += 4;in2 += 4;in3 += 4;
		}
		// Mirror of the left cope at +z, with the floor at L1/2 − len and the edge slope taken
		// from n3 to n4.
		if (iRBlockN > 0) {
			float len = objLoad.CopeLen[iRBlockN - 1];
			float ht = objLoad.CopeHt[iRBlockN - 1];
			//points of right coping surface
			Vector3 mid = (n3 + n4) / 2;
			mid.x = mid.x + ht / 2;mid.z = mid.z + (n4.z - n3.z) / 2 * (ht / b1);
			Vector3 midr = (n3 + n4) / 2;
			midr.x = midr.x - ht / 2;midr.z = midr.z - (n4.z - n3.z) / 2 * (ht / b1);
			Vector3 midl = (n3 + n4) / 2;
			midl.x = midl.x + ht / 2;midl.z = L1 / 2 - len;
			Vector3 midlr = (n3 + n4) / 2;
			midlr.x = midlr.x - ht / 2;midlr.z = L1 / 2 - len;
			// Inserting at corner 4's index in reverse sequence leaves midr, midlr, midl, mid
			// between n3 and n4, so the walk from −x to +x goes down into the slot and back out.
			Top1.Insert(in3 - 1, mid);Top1.Insert(in3 - 1, midl);
			Top1.Insert(in3 - 1, midlr);Top1.Insert(in3 - 1,midr);
			//points of right coping surface
			mid = (i3 + i4) / 2;
			mid.x = mid.x + ht / 2;mid.z = mid.z + (i4.z - i3.z) / 2 * (ht / b1);
			midr = (i3 + i4) / 2;
			midr.x = midr.x - ht / 2;midr.z = midr.z - (i4.z - i3.z) / 2 * (ht / b1);
			midl = (i3 + i4) / 2;
			midl.x = midl.x + ht / 2;midl.z = L1 / 2 - len;
			midlr = (i3 + i4) / 2;
			midlr.x = midlr.x - ht / 2;midlr.z = L1 / 2 - len;
			Top2.Insert(in3 - 1,mid);Top2.Insert(in3 - 1,midl);
			Top2.Insert(in3 - 1,midlr);Top2.Insert(in3 - 1, midr);
			in3 += 4;
		}
        //Bottom
        //定义左右两个端板位置向量，默认取0.0，1.1，2.2，3.3.端板附近的三维坐标要做修改
        inL = 1; in1 = 2; in2 = 3; in3 = 4;
        // In the bottom flange the first list, Btm1, holds the inner face at −d1/2 + t1 and Btm2
        // holds the outer face at −d1/2, the reverse of Top1 and Top2. The counters are reset
        // because these lists start from the same four-corner layout.
        Vector3 m1 = new Vector3(b1 / 2, -d1 / 2 + t1, -L1 / 2);
		Vector3 m2 = new Vector3(-b1 / 2, -d1 / 2 + t1, -L1 / 2);
		Vector3 m3 = new Vector3(-b1 / 2, -d1 / 2 + t1, L1 / 2);
		Vector3 m4 = new Vector3(b1 / 2, -d1 / 2 + t1, L1 / 2);
		Vector3 j1 = new Vector3(b1 / 2, -d1 / 2, -L1 / 2);
		Vector3 j2 = new Vector3(-b1 / 2, -d1 / 2, -L1 / 2);
		Vector3 j3 = new Vector3(-b1 / 2, -d1 / 2, L1 / 2);
		Vector3 j4 = new Vector3(b1 / 2, -d1 / 2, L1 / 2);
        //y方向
        if (Mathf.Abs(angyL) > 0) {
			m1.z -= b1 / 2 * Mathf.Tan(angyL);
			m2.z += b1 / 2 * Mathf.Tan(angyL);
			j1.z -= b1 / 2 * Mathf.Tan(angyL);
			j2.z += b1 / 2 * Mathf.Tan(angyL);
		}
		if (Mathf.Abs(angyR) > 0) {
			m3.z += b1 / 2 * Mathf.Tan(angyR);
			m4.z -= b1 / 2 * Mathf.Tan(angyR);
			j3.z += b1 / 2 * Mathf.Tan(angyR);
			j4.z -= b1 / 2 * Mathf.Tan(angyR);
		}
        //x方向
        if (Mathf.Abs(angxL) > 0) {
			// Below the centre y is negative, so the y·tan(angxL) rule subtracts here, keeping
			// these corners on the same end plane as the top flange.
			m1.z -= (d1 / 2 - t1) * Mathf.Tan(angxL);
			m2.z -= (d1 / 2 - t1) * Mathf.Tan(angxL);
			j1.z -= d1 / 2 * Mathf.Tan(angxL);
			j2.z -= d1 / 2 * Mathf.Tan(angxL);
		}
		if (Mathf.Abs(angxR) > 0) {
			m3.z -= (d1 / 2 - t1) * Mathf.Tan(angxR);
			m4.z -= (d1 / 2 - t1) * Mathf.Tan(angxR);
			j3.z -= d1 / 2 * Mathf.Tan(angxR);
			j4.z -= d1 / 2 * Mathf.Tan(angxR);
		}
		Btm1.Add(m1); Btm1.Add(m2); Btm1.Add(m3); Btm1.Add(m4);
		Btm2.Add(j1); Btm2.Add(j2); Btm2.Add(j3); Btm2.Add(j4);
        //各Block插入到各数组中，无切角开孔等，默认为0，1，2
        if (iLBlockN > 0) {
			//左孔
			float len = objLoad.CopeLen[iLBlockN - 1];
			float ht = objLoad.CopeHt[iLBlockN - 1];
			// The bottom flange is coped with the same iLBlockN block as the top, so both flanges
			// get slots of equal width and depth at that end.
			Vector3 mid = (m1 + m2) / 2;
			mid.x = mid.x + ht / 2;mid.z = mid.z + (m1.z - m2.z) / 2 * (ht / b1);
			Vector3 midr = (m1 + m2) / 2;
			midr.x = midr.x - ht / 2;midr.z = midr.z - (m1.z - m2.z) / 2 * (ht / b1);
			Vector3 midl = (m1 + m2) / 2;
			midl.x = midl.x + ht / 2;midl.z = -L1 / 2 + len;
			Vector3 midlr = (m1 + m2) / 2;
			midlr.x = midlr.x - ht / 2;midlr.z = -L1 / 2 + len;
			Btm1.Insert(inL, midr);Btm1.Insert(inL, midlr);
			Btm1.Insert(inL, midl);Btm1.Insert(inL, mid);
			//中孔
			mid = (j1 + j2) / 2;
			mid.x = mid.x + ht / 2;mid.z = mid.z + (j1.z - j2.z) / 2 * (ht / b1);
			midr = (j1 + j2) / 2;
			midr.x = midr.x - ht / 2;midr.z = midr.z - (j1.z - j2.z) / 2 * (ht / b1);
			midl = (j1 + j2) / 2;
			midl.x = midl.x + ht / 2;midl.z = -L1 / 2 + len;
			midlr = (j1 + j2) / 2;
			midlr.x = midlr.x - ht / 2;midlr.z = -L1 / 2 + len;
			Btm2.Insert(inL, midr);Btm2.Insert(inL, midlr);
			Btm2.Insert(inL, midl);Btm2.Insert(inL, mid);
			in1 += 4;in2 += 4;in3 += 4;
		}
		if (iRBlockN > 0) {
			//右孔
			float len = objLoad.CopeLen[iRBlockN - 1];
			float ht = objLoad.CopeHt[iRBlockN - 1];
			Vector3 mid = (m3 + m4) / 2;
			mid.x = mid.x + ht / 2;mid.z = mid.z + (m4.z - m3.z) / 2 * (ht / b1);
			Vector3 midr = (m3 + m4) / 2;
			midr.x = midr.x - ht / 2;
            midr.z = midr.z - (m4.z - m3.z) / 2 * (ht / b1);
			Vector3 midl = (m3 + m4) / 2;
			midl.x = midl.x + ht / 2;midl.z = L1 / 2 - len;
			Vector3 midlr = (m3 + m4) / 2;
			midlr.x = midlr.x - ht / 2;midlr.z = L1 / 2 - len;
			Btm1.Insert(in3 - 1, mid);Btm1.Insert(in3 - 1, midl);
			Btm1.Insert(in3 - 1, midlr);Btm1.Insert(in3 - 1, midr);
			//中孔
			mid = (j3 + j4) / 2;
			mid.x = mid.x + ht / 2;mid.z = mid.z + (j4.z - j3.z) / 2 * (ht / b1);
			midr = (j3 + j4) / 2;
			midr.x = midr.x - ht / 2;midr.z = midr.z - (j4.z - j3.z) / 2 * (ht / b1);
			midl = (j3 + j4) / 2;
			midl.x = midl.x + ht / 2;midl.z = L1 / 2 - len;
			midlr = (j3 + j4) / 2;
			midlr.x = midlr.x - ht / 2;midlr.z = L1 / 2 - len;
			Btm2.Insert(in3 - 1, mid);Btm2.Insert(in3 - 1, midl);
			Btm2.Insert(in3 - 1, midlr);Btm2.Insert(in3 - 1, midr);
			in3 += 4;
		}
        // left web
        inL = 1; in1 = 2; in2 = 3; in3 = 4;
        // Left web at x = −b1/2 (outer, o) and x = −b1/2 + t1 (inner, p), spanning y only to
        // ±(d1/2 − t1); its corners run (top,−z), (bottom,−z), (bottom,+z), (top,+z).
        Vector3 o1 = new Vector3(-b1 / 2, d1 / 2 - t1, -L1 / 2);
		Vector3 o2 = new Vector3(-b1 / 2, -d1 / 2 + t1, -L1 / 2);
		Vector3 o3 = new Vector3(-b1 / 2, -d1 / 2 + t1, L1 / 2);
		Vector3 o4 = new Vector3(-b1 / 2, d1 / 2 - t1, L1 / 2);
		Vector3 p1 = new Vector3(-b1 / 2 + t1, d1 / 2 - t1, -L1 / 2);
		Vector3 p2 = new Vector3(-b1 / 2 + t1, -d1 / 2 + t1, -L1 / 2);
		Vector3 p3 = new Vector3(-b1 / 2 + t1, -d1 / 2 + t1, L1 / 2);
		Vector3 p4 = new Vector3(-b1 / 2 + t1, d1 / 2 - t1, L1 / 2);
        //y
        if (Mathf.Abs(angyL) > 0) {
			// At −x the −x·tan(angyL) rule adds; the inner face p lies t1 nearer the centre, so it
			// moves by (b1/2 − t1)·tan instead.
			o1.z += b1 / 2 * Mathf.Tan(angyL);
			o2.z += b1 / 2 * Mathf.Tan(angyL);
			p1.z += (b1 / 2 - t1) * Mathf.Tan(angyL);
			p2.z += (b1 / 2 - t1) * Mathf.Tan(angyL);
		}
		if (Mathf.Abs(angyR) > 0) {
			o3.z += b1 / 2 * Mathf.Tan(angyR);
			o4.z += b1 / 2 * Mathf.Tan(angyR);
			p3.z += (b1 / 2 - t1) * Mathf.Tan(angyR);
			p4.z += (b1 / 2 - t1) * Mathf.Tan(angyR);
		}
        //x
        if (Mathf.Abs(angxL) > 0) {
			// Upper corners move by +(d1/2 − t1)·tan and lower corners by the negative of that,
			// matching the web's own top and bottom heights.
			o1.z += (d1 / 2 - t1) * Mathf.Tan(angxL);
			o2.z -= (d1 / 2 - t1) * Mathf.Tan(angxL);
			p1.z += (d1 / 2 - t1) * Mathf.Tan(angxL);
			p2.z -= (d1 / 2 - t1) * Mathf.Tan(angxL);
		}
		if (Mathf.Abs(angxR) > 0) {
			o3.z -= (d1 / 2 - t1) * Mathf.Tan(angxR);
			o4.z += (d1 / 2 - t1) * Mathf.Tan(angxR);
			p3.z -= (d1 / 2 - t1) * Mathf.Tan(angxR);
			p4.z += (d1 / 2 - t1) * Mathf.Tan(angxR);
		}
		WebL1.Add(o1); WebL1.Add(o2); WebL1.Add(o3); WebL1.Add(o4);
		WebL2.Add(p1); WebL2.Add(p2); WebL2.Add(p3); WebL2.Add(p4);
		// Webs use the notch blocks iLBlockP and iRBlockP; the slot runs across y, centred on y =
		// 0 with ht as its height, so the edge slope is divided by the web height d1 − 2·t1
		// instead of b1.
		if (iLBlockP > 0) {
			//左孔
			float len = objLoad.CopeLen[iLBlockP - 1];
			float ht = objLoad.CopeHt[iLBlockP - 1];
			Vector3 mid = (o1 + o2) / 2;
			// Example: d1 = 300, t1 = 10 and tan(angxL) = 0.1 make o1.z − o2.z = 28; with ht = 70,
			// mid.z = midpoint z + 14·(70/280) = midpoint z + 3.5.
			mid.y = mid.y + ht / 2;mid.z = mid.z + (o1.z - o2.z) / 2 * (ht / (d1 - 2 * t1));
			Vector3 midr = (o1 + o2) / 2;
			midr.y = midr.y - ht / 2;midr.z = midr.z - (o1.z - o2.z) / 2 * (ht / (d1 - 2 * t1));
			Vector3 midl = (o1 + o2) / 2;
			midl.y = midl.y + ht / 2;midl.z = -L1 / 2 + len;
			Vector3 midlr = (o1 + o2) / 2;
			midlr.y = midlr.y - ht / 2;midlr.z = -L1 / 2 + len;
			// Same index rule as the flanges: the slot points land between o1 and o2, and in3 − 1
			// then reaches o4's index for the right notch.
			WebL1.Insert(inL, midr);WebL1.Insert(inL, midlr);
			WebL1.Insert(inL, midl);WebL1.Insert(inL, mid);
			//中孔
			mid = (p1 + p2) / 2;
			mid.y = mid.y + ht / 2;mid.z = mid.z + (p1.z - p2.z) / 2 * (ht / (d1 - 2 * t1));
			midr = (p1 + p2) / 2;
			midr.y = midr.y - ht / 2;midr.z = midr.z - (p1.z - p2.z) / 2 * (ht / (d1 - 2 * t1));
			midl = (p1 + p2) / 2;
			midl.y = midl.y + ht / 2;midl.z = -L1 / 2 + len;
			midlr = (p1 + p2) / 2;
			midlr.y = midlr.y - ht / 2;midlr.z = -L1 / 2 + len;
			WebL2.Insert(inL, midr);WebL2.Insert(inL, midlr);
			WebL2.Insert(inL, midl);WebL2.Insert(inL, mid);
			in1 += 4;in2 += 4;in3 += 4;
		}
		if (iRBlockP > 0) {
			//右孔
			float len = objLoad.CopeLen[iRBlockP - 1];
			float ht = objLoad.CopeHt[iRBlockP - 1];
			Vector3 mid = (o3 + o4) / 2;
			mid.y = mid.y + ht / 2;mid.z = mid.z + (o4.z - o3.z) / 2 * (ht / (d1 - 2 * t1));
			Vector3 midr = (o3 + o4) / 2;
			midr.y = midr.y - ht / 2;midr.z = midr.z - (o4.z - o3.z) / 2 * (ht / (d1 - 2 * t1));
			Vector3 midl = (o3 + o4) / 2;
			midl.y = midl.y + ht / 2;midl.z = L1 / 2 - len;
			Vector3 midlr = (o3 + o4) / 2;
			midlr.y = midlr.y - ht / 2;midlr.z = L1 / 2 - len;
			WebL1.Insert(in3 - 1, mid);WebL1.Insert(in3 - 1, midl);
			WebL1.Insert(in3 - 1, midlr);WebL1.Insert(in3 - 1, midr);
			//中孔
			mid = (p3 + p4) / 2;
			mid.y = mid.y + ht / 2;mid.z = mid.z + (p4.z - p3.z) / 2 * (ht / (d1 - 2 * t1));
			midr = (p3 + p4) / 2;
			midr.y = midr.y - ht / 2;midr.z = midr.z - (p4.z - p3.z) / 2 * (ht / (d1 - 2 * t1));
			midl = (p3 + p4) / 2;
			midl.y = midl.y + ht / 2;midl.z = L1 / 2 - len;
			midlr = (p3 + p4) / 2;
			midlr.y = midlr.y - ht / 2;midlr.z = L1 / 2 - len;
			WebL2.Insert(in3 - 1, mid);WebL2.Insert(in3 - 1, midl);
			WebL2.Insert(in3 - 1, midlr);WebL2.Insert(in3 - 1, midr);
			in3 += 4;
		}
        //right web
        inL = 1; in1 = 2; in2 = 3; in3 = 4;
        // Right web mirrors the left at x = +b1/2 (outer, q) and x = b1/2 − t1 (inner, s), with
        // the same corner order, so its notch inserts use the same indices.
        Vector3 q1 = new Vector3(b1 / 2, d1 / 2 - t1, -L1 / 2);
		Vector3 q2 = new Vector3(b1 / 2, -d1 / 2 + t1, -L1 / 2);
		Vector3 q3 = new Vector3(b1 / 2, -d1 / 2 + t1, L1 / 2);
		Vector3 q4 = new Vector3(b1 / 2, d1 / 2 - t1, L1 / 2);
		Vector3 s1 = new Vector3(b1 / 2 - t1, d1 / 2 - t1, -L1 / 2);
		Vector3 s2 = new Vector3(b1 / 2 - t1, -d1 / 2 + t1, -L1 / 2);
		Vector3 s3 = new Vector3(b1 / 2 - t1, -d1 / 2 + t1, L1 / 2);
		Vector3 s4 = new Vector3(b1 / 2 - t1, d1 / 2 - t1, L1 / 2);
		if (Mathf.Abs(angyL) > 0) {
			// At +x the end-plane rule subtracts, the opposite sign to the left web.
			q1.z -= b1 / 2 * Mathf.Tan(angyL);
			q2.z -= b1 / 2 * Mathf.Tan(angyL);
			s1.z -= (b1 / 2 - t1) * Mathf.Tan(angyL);
			s2.z -= (b1 / 2 - t1) * Mathf.Tan(angyL);
		}
		if (Mathf.Abs(angyR) > 0) {
			q3.z -= b1 / 2 * Mathf.Tan(angyR);
			q4.z -= b1 / 2 * Mathf.Tan(angyR);
			s3.z -= (b1 / 2 - t1) * Mathf.Tan(angyR);
			s4.z -= (b1 / 2 - t1) * Mathf.Tan(angyR);
		}
		if (Mathf.Abs(angxL) > 0) {
			q1.z += (d1 / 2 - t1) * Mathf.Tan(angxL);
			q2.z -= (d1 / 2 - t1) * Mathf.Tan(angxL);
			s1.z += (d1 / 2 - t1) * Mathf.Tan(angxL);
			s2.z -= (d1 / 2 - t1) * Mathf.Tan(angxL);
		}
		if (Mathf.Abs(angxR) > 0) {
			q3.z -= (d1 / 2 - t1) * Mathf.Tan(angxR);
			q4.z += (d1 / 2 - t1) * Mathf.Tan(angxR);
			s3.z -= (d1 / 2 - t1) * Mathf.Tan(angxR);
			s4.z += (d1 / 2 - t1) * Mathf.Tan(angxR);
		}
		WebR1.Add(q1); WebR1.Add(q2); WebR1.Add(q3); WebR1.Add(q4);
		WebR2.Add(s1); WebR2.Add(s2); WebR2.Add(s3); WebR2.Add(s4);
		// Uses the same left notch block as the left web, so both webs get matching slots.
		if (iLBlockP > 0) {
			//左孔
			float len = objLoad.CopeLen[iLBlockP - 1];
			float ht = objLoad.CopeHt[iLBlockP - 1];
			Vector3 mid = (q1 + q2) / 2;
			mid.y = mid.y + ht / 2;mid.z = mid.z + (q1.z - q2.z) / 2 * (ht / (d1 - 2 * t1));
			Vector3 midr = (q1 + q2) / 2;
			midr.y = midr.y - ht / 2;midr.z = midr.z - (q1.z - q2.z) / 2 * (ht / (d1 - 2 * t1));
			Vector3 midl = (q1 + q2) / 2;
			midl.y = midl.y + ht / 2;midl.z = -L1 / 2 + len;
			Vector3 midlr = (q1 + q2) / 2;
			midlr.y = midlr.y - ht / 2;midlr.z = -L1 / 2 + len;
			WebR1.Insert(inL, midr);WebR1.Insert(inL, midlr);
			WebR1.Insert(inL, midl);WebR1.Insert(inL, mid);
			//中孔
			mid = (s1 + s2) / 2;
			mid.y = mid.y + ht / 2;mid.z = mid.z + (s1.z - s2.z) / 2 * (ht / (d1 - 2 * t1));
			midr = (s1 + s2) / 2;
			midr.y = midr.y - ht / 2;midr.z = midr.z - (s1.z - s2.z) / 2 * (ht / (d1 - 2 * t1));
			midl = (s1 + s2) / 2;
			midl.y = midl.y + ht / 2;midl.z = -L1 / 2 + len;
			midlr = (s1 + s2) / 2;
			midlr.y = midlr.y - ht / 2;midlr.z = -L1 / 2 + len;
			WebR2.Insert(inL, midr);WebR2.Insert(inL, midlr);
			WebR2.Insert(inL, midl);WebR2.Insert(inL, mid);
			in1 += 4;in2 += 4;in3 += 4;
		}
		if (iRBlockP > 0) {
			//右孔
			float len = objLoad.CopeLen[iRBlockP - 1];
			float ht = objLoad.CopeHt[iRBlockP - 1];
			Vector3 mid = (q3 + q4) / 2;
			mid.y = mid.y + ht / 2;mid.z = mid.z + (q4.z - q3.z) / 2 * (ht / (d1 - 2 * t1));
			Vector3 midr = (q3 + q4) / 2;
			midr.y = midr.y - ht / 2;midr.z = midr.z - (q4.z - q3.z) / 2 * (ht / (d1 - 2 * t1));
			Vector3 midl = (q3 + q4) / 2;
			midl.y = midl.y + ht / 2;midl.z = L1 / 2 - len;
			Vector3 midlr = (q3 + q4) / 2;
			midlr.y = midlr.y - ht / 2;midlr.z = L1 / 2 - len;
			// The right notch goes between q3 and q4, ordered midr, midlr, midl, mid after
			// insertion, as on the other plates.
			WebR1.Insert(in3 - 1, mid);WebR1.Insert(in3 - 1, midl);
			WebR1.Insert(in3 - 1, midlr);WebR1.Insert(in3 - 1, midr);
			//中孔
			mid = (s3 + s4) / 2;
			mid.y = mid.y + ht / 2;mid.z = mid.z + (s4.z - s3.z) / 2 * (ht / (d1 - 2 * t1));
			midr = (s3 + s4) / 2;
			midr.y = midr.y - ht / 2;midr.z = midr.z - (s4.z - s3.z) / 2 * (ht / (d1 - 2 * t1));
			midl = (s3 + s4) / 2;
			midl.y = midl.y + ht / 2;midl.z = L1 / 2 - len;
			midlr = (s3 + s4) / 2;
			midlr.y = midlr.y - ht / 2;midlr.z = L1 / 2 - len;
			WebR2.Insert(in3 - 1, mid);WebR2.Insert(in3 - 1, midl);
			WebR2.Insert(in3 - 1, midlr);WebR2.Insert(in3 - 1, midr);
			in3 += 4;
		}
		objLoad = null;
	}
}
