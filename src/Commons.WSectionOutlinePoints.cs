/*
 * Builds point loops that outline an I-shaped beam centred at the origin, with x across the
 * flanges, y up and z along the length. The loops are written into caller-supplied lists, two for
 * each part: the faces of the top flange, the faces of the bottom flange, and the two sides of the
 * web. Each loop starts as a four-corner rectangle. Its end corners are then shifted in z by the
 * two end angles per end and, for the flanges, by the cope lengths. Nonzero block flags cut a
 * rounded rectangular notch into the chosen corner of both flanges, and nonzero cope flags cut one
 * into the web. Each notch adds six points to both lists of a pair, and the counters iL1, iL2, iR1
 * and iR2 track where the corners have moved, so the notch steps must run in their written order.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq.Expressions;

public partial class Commons : MonoBehaviour
{
    /// <summary>
    /// From the code: d1 is the full height in y, b1 the flange width in x, t1 the flange
    /// thickness, w1 the web thickness in x, L1 the length in z and r1 the radius of each notch's
    /// rounded corner. The angles go to Mathf.Tan and so are radians. Each cope or block flag is a
    /// 1-based row of the View cope tables, and 0 means none. Every list is appended to and then
    /// indexed from 0, so all lists must be empty on entry.
    /// </summary>
    public void GetListWPts(
        float r1, float d1, float b1, float t1, float w1, float L1,
        float angxL, float angxR, float angyL, float angyR,
        int iLCopeT, int iRCopeT, int iLCopeB, int iRCopeB,
        int iLBlockN, int iLBlockP, int iRBlockN, int iRBlockP,
        List<Vector3> Top1, List<Vector3> Top2,
        List<Vector3> Btm1, List<Vector3> Btm2,
        List<Vector3> WebL1, List<Vector3> WebL2, List<Vector3> WebR1, List<Vector3> WebR2
    )
    {
        // These are the 1-based positions of the four corners in the current pair of lists. For
        // flanges: iL1 is the +x left end, iL2 the -x left end, iR1 the -x right end and iR2 the
        // +x right end. For the web: top-left, bottom-left, bottom-right and top-right. Only iR1
        // and iR2 move as notches are inserted before them.
        int iL1 = 1, iL2 = 2, iR1 = 3, iR2 = 4;

        // V supplies the CopeLen and CopeHt tables that every cope and block flag indexes into. It
        // is found by object name on each call, and GameObject.Find returns only an active object.
        View V = GameObject.Find("Main Camera").GetComponent<View>();

        //Top Flange Outer Lines
        {
        // Top1 holds the outer top face at y = d1/2 and Top2 the underside of the top flange at y
        // = d1/2 - t1. Both use the same corner order: +x left, -x left, -x right, +x right.
        // Walking the list in that order traces the rectangle as a loop, and index k in one list
        // matches index k in the other.
        Vector3 vpt1 = new Vector3(b1 / 2.0f, d1 / 2.0f, -L1 / 2.0f);
        Vector3 vpt2 = new Vector3(-b1 / 2.0f, d1 / 2.0f, -L1 / 2.0f);
        Vector3 vpt3 = new Vector3(-b1 / 2.0f, d1 / 2.0f, L1 / 2.0f);
        Vector3 vpt4 = new Vector3(b1 / 2.0f, d1 / 2.0f, L1 / 2.0f);
        Vector3 vpt5 = new Vector3(b1 / 2.0f, d1 / 2.0f - t1, -L1 / 2.0f);
        Vector3 vpt6 = new Vector3(-b1 / 2.0f, d1 / 2.0f - t1, -L1 / 2.0f);
        Vector3 vpt7 = new Vector3(-b1 / 2.0f, d1 / 2.0f - t1, L1 / 2.0f);
        Vector3 vpt8 = new Vector3(b1 / 2.0f, d1 / 2.0f - t1, L1 / 2.0f);

        // Each left-end point moves by z += -x * tan(angyL), which skews the end line in plan. For
        // example, with b1 = 10 and angyL = 0.1 (tan ≈ 0.1003), the +x corners move by -0.5015 and
        // the -x corners by +0.5015.
        if (Mathf.Abs(angyL) > 0) //ITS NEGAGIVE BECAUSE SHEET IS MIRROR IMAGE ON THE LEFT
        {
            vpt1.z -= b1 / 2.0f * Mathf.Tan(angyL);
            vpt2.z += b1 / 2.0f * Mathf.Tan(angyL);
            vpt5.z -= b1 / 2.0f * Mathf.Tan(angyL);
            vpt6.z += b1 / 2.0f * Mathf.Tan(angyL);
        }

        // The right end uses the same rule, z += -x * tan(angyR). Here the -x corners gain and the
        // +x corners lose, so equal angles at both ends leave the two end lines parallel.
        if (Mathf.Abs(angyR) > 0)
        {
            vpt3.z += b1 / 2.0f * Mathf.Tan(angyR);
            vpt4.z -= b1 / 2.0f * Mathf.Tan(angyR);
            vpt7.z += b1 / 2.0f * Mathf.Tan(angyR);
            vpt8.z -= b1 / 2.0f * Mathf.Tan(angyR);
        }

        // The end plane tilts about x by z += y * tan(angxL), so each face is shifted by its own
        // height. With d1 = 12, t1 = 1 and tan = 0.1, the outer face moves 0.6 and the inner face
        // 0.5.
        if (Mathf.Abs(angxL) > 0)
        {
            vpt1.z += d1 / 2.0f * Mathf.Tan(angxL);
            vpt2.z += d1 / 2.0f * Mathf.Tan(angxL);
            vpt5.z += (d1 / 2.0f - t1) * Mathf.Tan(angxL);
            vpt6.z += (d1 / 2.0f - t1) * Mathf.Tan(angxL);
        }

        // The same sign rule, z += y * tan, is used at the right end, so equal angxL and angxR
        // give parallel end planes.
        if (Mathf.Abs(angxR) > 0)
        {
            vpt3.z += d1 / 2.0f * Mathf.Tan(angxR);
            vpt4.z += d1 / 2.0f * Mathf.Tan(angxR);
            vpt7.z += (d1 / 2.0f - t1) * Mathf.Tan(angxR);
            vpt8.z += (d1 / 2.0f - t1) * Mathf.Tan(angxR);
        }

        //Top Flange Cope Lines
        if (iLCopeT > 0)
        {
            // Flag k reads row k - 1. All four left-end points move inward by the same length
            // after the angle shifts, so the skew and tilt are kept and the flange is just
            // shortened.
            float fCope = (float)V.CopeLen[iLCopeT - 1];
            vpt1.z += fCope;
            vpt2.z += fCope;
            vpt5.z += fCope;
            vpt6.z += fCope;
        }
        if (iRCopeT > 0)
        {
            // The right cope pulls the right-end points toward -z by the table length, mirroring
            // the left cope.
            float fCope = (float)V.CopeLen[iRCopeT - 1];
            vpt3.z -= fCope;
            vpt4.z -= fCope;
            vpt7.z -= fCope;
            vpt8.z -= fCope;
        }

        // The four points are added in loop order. The block steps below rely on index 1 being the
        // -x left corner at this point.
        Top1.Add(vpt1);
        Top1.Add(vpt2);
        Top1.Add(vpt3);
        Top1.Add(vpt4);
        Top2.Add(vpt5);
        Top2.Add(vpt6);
        Top2.Add(vpt7);
        Top2.Add(vpt8);
        }

        //Top Flange Front Beveled Line
        if (iLBlockN > 0)
        {
            // CopeLen gives the notch length along z and CopeHt its depth in x, both read from the
            // block flag's row.
            float fCope = (float)V.CopeLen[iLBlockN - 1];
            float fhCope = (float)V.CopeHt[iLBlockN - 1];
            // Vector3 is a struct, so the corner is read out, moved inward from -b1/2 by the notch
            // depth, and written back. Without the write-back the list would keep the old corner.
            Vector3 vpt = Top1[1];
            vpt.x += fhCope;
            Top1[1] = vpt;
            // vptmid, the three arc samples and vpt4 trace a quarter-turn of radius r1 centred at
            // vpt3. vpt2 returns to the original flange edge at the notch's far end. For example,
            // with b1 = 10, fhCope = 2, L1 = 100, fCope = 4, r1 = 1 and no angles or cope: the
            // corner is (-3, -50), vptmid is (-3, -47), the centre is (-4, -47), vpt4 is (-4, -46)
            // and vpt2 is (-5, -46).
            Vector3 vptmid = vpt;
            vptmid.z += fCope - r1;
            Vector3 vpt3 = vptmid;
            vpt3.x -= r1;
            Vector3 vpt4 = vpt3;
            vpt4.z += r1;
            Vector3 vpt2 = vpt;
            vpt2.z += fCope;
            vpt2.x -= fhCope;
            Vector3 vpt5 = vpt3;
            // The samples sit at 11.25, 22.5 and 33.75 degrees from +x toward +z around vpt3,
            // converted to radians. With r1 = 1, the first is about (+0.981, +0.195) from the
            // centre.
            vpt5.x += r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z += r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            Vector3 vpt6 = vpt3;
            vpt6.x += r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z += r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            Vector3 vpt7 = vpt3;
            vpt7.x += r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z += r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            // Repeated inserts at one index reverse the order. Indices 2 to 7 end up as vptmid,
            // vpt5, vpt6, vpt7, vpt4, vpt2, which walk away from the moved corner along the notch.
            // The -x right corner is pushed to index 8.
            Top1.Insert(iL2, vpt2);
            Top1.Insert(iL2, vpt4);
            Top1.Insert(iL2, vpt7);
            Top1.Insert(iL2, vpt6);
            Top1.Insert(iL2, vpt5);
            Top1.Insert(iL2, vptmid);

            // The same notch is built on Top2 from its own corner, so both faces keep equal counts
            // and matching indices.
            vpt = Top2[1];
            vpt.x += fhCope;
            Top2[1] = vpt;
            vptmid = vpt;
            vptmid.z += fCope - r1;
            vpt3 = vptmid;
            vpt3.x -= r1;
            vpt4 = vpt3;
            vpt4.z += r1;
            vpt2 = vpt;
            vpt2.z += fCope;
            vpt2.x -= fhCope;
            vpt5 = vpt3;
            vpt5.x += r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z += r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            vpt6 = vpt3;
            vpt6.x += r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z += r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            vpt7 = vpt3;
            vpt7.x += r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z += r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            Top2.Insert(iL2, vpt2);
            Top2.Insert(iL2, vpt4);
            Top2.Insert(iL2, vpt7);
            Top2.Insert(iL2, vpt6);
            Top2.Insert(iL2, vpt5);
            Top2.Insert(iL2, vptmid);

            // Six points now sit before the right-end corners, so their 1-based positions move
            // from 3 and 4 to 9 and 10.
            iR1 += 6;
            iR2 += 6;
        }
        if (iRBlockN > 0)
        {
            float fCope = (float)V.CopeLen[iRBlockN - 1];
            float fhCope = (float)V.CopeHt[iRBlockN - 1];
            // iR1 - 1 is the -x right corner's current index: 2 with no left notch, or 8 after
            // one.
            Vector3 vpt = Top1[iR1 - 1];
            vpt.x += fhCope;
            Top1[iR1 - 1] = vpt;
            Vector3 vptmid = vpt;
            // This is a mirror of the left notch in z. The notch runs from the right end toward
            // -z, so every z offset is subtracted.
            vptmid.z -= (fCope - r1);
            Vector3 vpt3 = vptmid;
            vpt3.x -= r1;
            Vector3 vpt4 = vpt3;
            vpt4.z -= r1;
            Vector3 vpt2 = vpt;
            vpt2.z -= fCope;
            vpt2.x -= fhCope;
            Vector3 vpt5 = vpt3;
            vpt5.x += r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z -= r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            Vector3 vpt6 = vpt3;
            vpt6.x += r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z -= r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            Vector3 vpt7 = vpt3;
            vpt7.x += r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z -= r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            // Inserting before the corner puts vpt2, vpt4, vpt7, vpt6, vpt5, vptmid ahead of it.
            // The loop reaches the notch's far end first and arrives at the moved corner last,
            // which keeps the direction of travel.
            Top1.Insert(iR1 - 1, vptmid);
            Top1.Insert(iR1 - 1, vpt5);
            Top1.Insert(iR1 - 1, vpt6);
            Top1.Insert(iR1 - 1, vpt7);
            Top1.Insert(iR1 - 1, vpt4);
            Top1.Insert(iR1 - 1, vpt2);

            // The Top2 copy repeats the same construction from its own -x right corner.
            vpt = Top2[iR1 - 1];
            vpt.x += fhCope;
            Top2[iR1 - 1] = vpt;
            vptmid = vpt;
            vptmid.z -= (fCope - r1);
            vpt3 = vptmid;
            vpt3.x -= r1;
            vpt4 = vpt3;
            vpt4.z -= r1;
            vpt2 = vpt;
            vpt2.z -= fCope;
            vpt2.x -= fhCope;
            vpt5 = vpt3;
            vpt5.x += r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z -= r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            vpt6 = vpt3;
            vpt6.x += r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z -= r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            vpt7 = vpt3;
            vpt7.x += r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z -= r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            Top2.Insert(iR1 - 1, vptmid);
            Top2.Insert(iR1 - 1, vpt5);
            Top2.Insert(iR1 - 1, vpt6);
            Top2.Insert(iR1 - 1, vpt7);
            Top2.Insert(iR1 - 1, vpt4);
            Top2.Insert(iR1 - 1, vpt2);

            // With both negative-side notches, the +x right corner is now at 1-based position 16,
            // the last of 16 points.
            iR1 += 6;
            iR2 += 6;
        }
        if (iRBlockP > 0)
        {
            float fCope = (float)V.CopeLen[iRBlockP - 1];
            float fhCope = (float)V.CopeHt[iRBlockP - 1];
            // The +x right corner moves inward from +b1/2, so the x signs of every offset here are
            // the reverse of the -x notches.
            Vector3 vpt = Top1[iR2 - 1];
            vpt.x -= fhCope;
            Top1[iR2 - 1] = vpt;
            Vector3 vptmid = vpt;
            vptmid.z -= (fCope - r1);
            Vector3 vpt3 = vptmid;
            vpt3.x += r1;
            Vector3 vpt4 = vpt3;
            vpt4.z -= r1;
            Vector3 vpt2 = vpt;
            vpt2.z -= fCope;
            vpt2.x += fhCope;
            Vector3 vpt5 = vpt3;
            vpt5.x -= r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z -= r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            Vector3 vpt6 = vpt3;
            vpt6.x -= r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z -= r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            Vector3 vpt7 = vpt3;
            vpt7.x -= r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z -= r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            // These inserts go after the corner, giving the order corner, vptmid, vpt5, vpt6,
            // vpt7, vpt4, vpt2 as the loop heads on to the next point.
            Top1.Insert(iR2, vpt2);
            Top1.Insert(iR2, vpt4);
            Top1.Insert(iR2, vpt7);
            Top1.Insert(iR2, vpt6);
            Top1.Insert(iR2, vpt5);
            Top1.Insert(iR2, vptmid);


            // The Top2 copy repeats the same construction from its own +x right corner.
            vpt = Top2[iR2 - 1];
            vpt.x -= fhCope;
            Top2[iR2 - 1] = vpt;
            vptmid = vpt;
            vptmid.z -= (fCope - r1);
            vpt3 = vptmid;
            vpt3.x += r1;
            vpt4 = vpt3;
            vpt4.z -= r1;
            vpt2 = vpt;
            vpt2.z -= fCope;
            vpt2.x += fhCope;
            vpt5 = vpt3;
            vpt5.x -= r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z -= r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            vpt6 = vpt3;
            vpt6.x -= r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z -= r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            vpt7 = vpt3;
            vpt7.x -= r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z -= r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            Top2.Insert(iR2, vpt2);
            Top2.Insert(iR2, vpt4);
            Top2.Insert(iR2, vpt7);
            Top2.Insert(iR2, vpt6);
            Top2.Insert(iR2, vpt5);
            Top2.Insert(iR2, vptmid);

            // Only iR2 moves, since these points sit after the iR1 corner and leave its index
            // unchanged.
            iR2 += 6;
        }
        if (iLBlockP > 0)
        {
            float fCope = (float)V.CopeLen[iLBlockP - 1];
            float fhCope = (float)V.CopeHt[iLBlockP - 1];
            // Index 0 is the +x left corner. Its notch points are appended, so they sit between
            // the last point and index 0, closing the loop, and no counter needs adjusting.
            Vector3 vpt = Top1[iL1 - 1];
            vpt.x -= fhCope;
            Top1[iL1 - 1] = vpt;
            Vector3 vptmid = vpt;
            vptmid.z += (fCope - r1);
            Vector3 vpt3 = vptmid;
            vpt3.x += r1;
            Vector3 vpt4 = vpt3;
            vpt4.z += r1;
            Vector3 vpt2 = vpt;
            vpt2.z += fCope;
            vpt2.x += fhCope;
            Vector3 vpt5 = vpt3;
            vpt5.x -= r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z += r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            Vector3 vpt6 = vpt3;
            vpt6.x -= r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z += r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            Vector3 vpt7 = vpt3;
            vpt7.x -= r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z += r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            // Appending vpt2 first means the loop walks from the notch's far end back toward the
            // moved corner at index 0.
            Top1.Add(vpt2);
            Top1.Add(vpt4);
            Top1.Add(vpt7);
            Top1.Add(vpt6);
            Top1.Add(vpt5);
            Top1.Add(vptmid);

            // The Top2 copy repeats the same construction from its own +x left corner.
            vpt = Top2[iL1 - 1];
            vpt.x -= fhCope;
            Top2[iL1 - 1] = vpt;
            vptmid = vpt;
            vptmid.z += (fCope - r1);
            vpt3 = vptmid;
            vpt3.x += r1;
            vpt4 = vpt3;
            vpt4.z += r1;
            vpt2 = vpt;
            vpt2.z += fCope;
            vpt2.x += fhCope;
            vpt5 = vpt3;
            vpt5.x -= r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z += r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            vpt6 = vpt3;
            vpt6.x -= r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z += r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            vpt7 = vpt3;
            vpt7.x -= r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z += r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            Top2.Add(vpt2);
            Top2.Add(vpt4);
            Top2.Add(vpt7);
            Top2.Add(vpt6);
            Top2.Add(vpt5);
            Top2.Add(vptmid);
        }

        // The counters are reset because the bottom flange lists start again from four corners.
        iL1 = 1; iL2 = 2; iR1 = 3; iR2 = 4;

        //Bottom Flange Outer Lines
        Vector3 vpt12 = new Vector3(b1 / 2.0f, -d1 / 2.0f + t1, -L1 / 2.0f);
        // Btm1 is the upper face of the bottom flange (y = -d1/2 + t1) and Btm2 the underside (y =
        // -d1/2). In each pair the first list is the higher face, and the corner order matches the
        // top flange.
        Vector3 vpt13 = new Vector3(-b1 / 2.0f, -d1 / 2.0f + t1, -L1 / 2.0f);
        Vector3 vpt14 = new Vector3(-b1 / 2.0f, -d1 / 2.0f + t1, L1 / 2.0f);
        Vector3 vpt15 = new Vector3(b1 / 2.0f, -d1 / 2.0f + t1, L1 / 2.0f);
        Vector3 vpt16 = new Vector3(b1 / 2.0f, -d1 / 2.0f, -L1 / 2.0f);
        Vector3 vpt17 = new Vector3(-b1 / 2.0f, -d1 / 2.0f, -L1 / 2.0f);
        Vector3 vpt18 = new Vector3(-b1 / 2.0f, -d1 / 2.0f, L1 / 2.0f);
        Vector3 vpt19 = new Vector3(b1 / 2.0f, -d1 / 2.0f, L1 / 2.0f);

        // The plan skew follows the same z += -x * tan rule as the top flange, so both flanges
        // share one end line in plan.
        if (Mathf.Abs(angyL) > 0)
        {
            vpt12.z -= b1 / 2.0f * Mathf.Tan(angyL);
            vpt13.z += b1 / 2.0f * Mathf.Tan(angyL);
            vpt16.z -= b1 / 2.0f * Mathf.Tan(angyL);
            vpt17.z += b1 / 2.0f * Mathf.Tan(angyL);
        }

        if (Mathf.Abs(angyR) > 0)
        {
            vpt14.z += b1 / 2.0f * Mathf.Tan(angyR);
            vpt15.z -= b1 / 2.0f * Mathf.Tan(angyR);
            vpt18.z += b1 / 2.0f * Mathf.Tan(angyR);
            vpt19.z -= b1 / 2.0f * Mathf.Tan(angyR);
        }

        if (Mathf.Abs(angxL) > 0)
        {
            // The offsets are negative because these faces lie below y = 0, which keeps the z += y
            // * tan(angxL) plane used for the top flange.
            vpt12.z -= (d1 / 2.0f - t1) * Mathf.Tan(angxL);
            vpt13.z -= (d1 / 2.0f - t1) * Mathf.Tan(angxL);
            vpt16.z -= (d1 / 2.0f) * Mathf.Tan(angxL);
            vpt17.z -= (d1 / 2.0f) * Mathf.Tan(angxL);
        }

        if (Mathf.Abs(angxR) > 0)
        {
            // The same z += y * tan plane is applied at the right end.
            vpt14.z -= (d1 / 2.0f - t1) * Mathf.Tan(angxR);
            vpt15.z -= (d1 / 2.0f - t1) * Mathf.Tan(angxR);
            vpt18.z -= (d1 / 2.0f) * Mathf.Tan(angxR);
            vpt19.z -= (d1 / 2.0f) * Mathf.Tan(angxR);
        }

        //Bottom Flange Cope Lines
        if (iLCopeB > 0)
        {
            // Bottom copes use their own flags, so the top and bottom flanges can be shortened by
            // different lengths.
            float fCope = (float)V.CopeLen[iLCopeB - 1];
            vpt12.z += fCope;
            vpt13.z += fCope;
            vpt16.z += fCope;
            vpt17.z += fCope;
        }
        if (iRCopeB > 0)
        {
            float fCope = (float)V.CopeLen[iRCopeB - 1];
            vpt14.z -= fCope;
            vpt15.z -= fCope;
            vpt18.z -= fCope;
            vpt19.z -= fCope;
        }

        // The points are added in the same loop order, so the block steps can use the same corner
        // indices as for the top flange.
        Btm1.Add(vpt12);
        Btm1.Add(vpt13);
        Btm1.Add(vpt14);
        Btm1.Add(vpt15);
        Btm2.Add(vpt16);
        Btm2.Add(vpt17);
        Btm2.Add(vpt18);
        Btm2.Add(vpt19);

        //Btm Flange Front Beveled Line
        if (iLBlockN > 0)
        {
            // Block flags are shared with the top flange, so a set flag cuts the same notch in
            // plan into both flanges.
            float fCope = (float)V.CopeLen[iLBlockN - 1];
            float fhCope = (float)V.CopeHt[iLBlockN - 1];
            // iL2 - 1 is index 1, the -x left corner, just as on the top flange.
            Vector3 vpt = Btm1[iL2 - 1];
            vpt.x += fhCope;
            Btm1[iL2 - 1] = vpt;
            Vector3 vptmid = vpt;
            vptmid.z += fCope - r1;
            Vector3 vpt3 = vptmid;
            vpt3.x -= r1;
            Vector3 vpt4 = vpt3;
            vpt4.z += r1;
            Vector3 vpt2 = vpt;
            vpt2.z += fCope;
            vpt2.x -= fhCope;
            Vector3 vpt5 = vpt3;
            vpt5.x += r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z += r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            Vector3 vpt6 = vpt3;
            vpt6.x += r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z += r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            Vector3 vpt7 = vpt3;
            vpt7.x += r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z += r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            Btm1.Insert(iL2, vpt2);
            Btm1.Insert(iL2, vpt4);
            Btm1.Insert(iL2, vpt7);
            Btm1.Insert(iL2, vpt6);
            Btm1.Insert(iL2, vpt5);
            Btm1.Insert(iL2, vptmid);

            vpt = Btm2[iL2 - 1];
            vpt.x += fhCope;
            Btm2[iL2 - 1] = vpt;
            vptmid = vpt;
            vptmid.z += fCope - r1;
            vpt3 = vptmid;
            vpt3.x -= r1;
            vpt4 = vpt3;
            vpt4.z += r1;
            vpt2 = vpt;
            vpt2.z += fCope;
            vpt2.x -= fhCope;
            vpt5 = vpt3;
            vpt5.x += r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z += r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            vpt6 = vpt3;
            vpt6.x += r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z += r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            vpt7 = vpt3;
            vpt7.x += r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z += r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            Btm2.Insert(iL2, vpt2);
            Btm2.Insert(iL2, vpt4);
            Btm2.Insert(iL2, vpt7);
            Btm2.Insert(iL2, vpt6);
            Btm2.Insert(iL2, vpt5);
            Btm2.Insert(iL2, vptmid);

            // The same shift as on the top flange applies, because this part's right-end corners
            // have again moved six places.
            iR1 += 6;
            iR2 += 6;
        }
        if (iRBlockN > 0)
        {
            float fCope = (float)V.CopeLen[iRBlockN - 1];
            float fhCope = (float)V.CopeHt[iRBlockN - 1];
            // This builds the same -x right notch as on the top flange, using this part's reset
            // counters.
            Vector3 vpt = Btm1[iR1 - 1];
            vpt.x += fhCope;
            Btm1[iR1 - 1] = vpt;
            Vector3 vptmid = vpt;
            vptmid.z -= (fCope - r1);
            Vector3 vpt3 = vptmid;
            vpt3.x -= r1;
            Vector3 vpt4 = vpt3;
            vpt4.z -= r1;
            Vector3 vpt2 = vpt;
            vpt2.z -= fCope;
            vpt2.x -= fhCope;
            Vector3 vpt5 = vpt3;
            vpt5.x += r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z -= r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            Vector3 vpt6 = vpt3;
            vpt6.x += r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z -= r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            Vector3 vpt7 = vpt3;
            vpt7.x += r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z -= r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            Btm1.Insert(iR1 - 1, vptmid);
            Btm1.Insert(iR1 - 1, vpt5);
            Btm1.Insert(iR1 - 1, vpt6);
            Btm1.Insert(iR1 - 1, vpt7);
            Btm1.Insert(iR1 - 1, vpt4);
            Btm1.Insert(iR1 - 1, vpt2);

            vpt = Btm2[iR1 - 1];
            vpt.x += fhCope;
            Btm2[iR1 - 1] = vpt;
            vptmid = vpt;
            vptmid.z -= (fCope - r1);
            vpt3 = vptmid;
            vpt3.x -= r1;
            vpt4 = vpt3;
            vpt4.z -= r1;
            vpt2 = vpt;
            vpt2.z -= fCope;
            vpt2.x -= fhCope;
            vpt5 = vpt3;
            vpt5.x += r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z -= r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            vpt6 = vpt3;
            vpt6.x += r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z -= r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            vpt7 = vpt3;
            vpt7.x += r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z -= r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            Btm2.Insert(iR1 - 1, vptmid);
            Btm2.Insert(iR1 - 1, vpt5);
            Btm2.Insert(iR1 - 1, vpt6);
            Btm2.Insert(iR1 - 1, vpt7);
            Btm2.Insert(iR1 - 1, vpt4);
            Btm2.Insert(iR1 - 1, vpt2);

            iR1 += 6;
            iR2 += 6;
        }
        if (iRBlockP > 0)
        {
            float fCope = (float)V.CopeLen[iRBlockP - 1];
            float fhCope = (float)V.CopeHt[iRBlockP - 1];
            // This builds the same +x right notch as on the top flange, inserted after the corner.
            Vector3 vpt = Btm1[iR2 - 1];
            vpt.x -= fhCope;
            Btm1[iR2 - 1] = vpt;
            Vector3 vptmid = vpt;
            vptmid.z -= (fCope - r1);
            Vector3 vpt3 = vptmid;
            vpt3.x += r1;
            Vector3 vpt4 = vpt3;
            vpt4.z -= r1;
            Vector3 vpt2 = vpt;
            vpt2.z -= fCope;
            vpt2.x += fhCope;
            Vector3 vpt5 = vpt3;
            vpt5.x -= r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z -= r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            Vector3 vpt6 = vpt3;
            vpt6.x -= r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z -= r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            Vector3 vpt7 = vpt3;
            vpt7.x -= r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z -= r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            Btm1.Insert(iR2, vpt2);
            Btm1.Insert(iR2, vpt4);
            Btm1.Insert(iR2, vpt7);
            Btm1.Insert(iR2, vpt6);
            Btm1.Insert(iR2, vpt5);
            Btm1.Insert(iR2, vptmid);


            vpt = Btm2[iR2 - 1];
            vpt.x -= fhCope;
            Btm2[iR2 - 1] = vpt;
            vptmid = vpt;
            vptmid.z -= (fCope - r1);
            vpt3 = vptmid;
            vpt3.x += r1;
            vpt4 = vpt3;
            vpt4.z -= r1;
            vpt2 = vpt;
            vpt2.z -= fCope;
            vpt2.x += fhCope;
            vpt5 = vpt3;
            vpt5.x -= r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z -= r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            vpt6 = vpt3;
            vpt6.x -= r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z -= r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            vpt7 = vpt3;
            vpt7.x -= r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z -= r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            Btm2.Insert(iR2, vpt2);
            Btm2.Insert(iR2, vpt4);
            Btm2.Insert(iR2, vpt7);
            Btm2.Insert(iR2, vpt6);
            Btm2.Insert(iR2, vpt5);
            Btm2.Insert(iR2, vptmid);

            // Only iR2 moves, since these points sit after the iR1 corner.
            iR2 += 6;
        }
        if (iLBlockP > 0)
        {
            float fCope = (float)V.CopeLen[iLBlockP - 1];
            float fhCope = (float)V.CopeHt[iLBlockP - 1];
            // This builds the same +x left notch as on the top flange, appended to close the loop
            // at index 0.
            Vector3 vpt = Btm1[iL1 - 1];
            vpt.x -= fhCope;
            Btm1[iL1 - 1] = vpt;
            Vector3 vptmid = vpt;
            vptmid.z += (fCope - r1);
            Vector3 vpt3 = vptmid;
            vpt3.x += r1;
            Vector3 vpt4 = vpt3;
            vpt4.z += r1;
            Vector3 vpt2 = vpt;
            vpt2.z += fCope;
            vpt2.x += fhCope;
            Vector3 vpt5 = vpt3;
            vpt5.x -= r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z += r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            Vector3 vpt6 = vpt3;
            vpt6.x -= r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z += r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            Vector3 vpt7 = vpt3;
            vpt7.x -= r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z += r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            Btm1.Add(vpt2);
            Btm1.Add(vpt4);
            Btm1.Add(vpt7);
            Btm1.Add(vpt6);
            Btm1.Add(vpt5);
            Btm1.Add(vptmid);

            vpt = Btm2[iL1 - 1];
            vpt.x -= fhCope;
            Btm2[iL1 - 1] = vpt;
            vptmid = vpt;
            vptmid.z += (fCope - r1);
            vpt3 = vptmid;
            vpt3.x += r1;
            vpt4 = vpt3;
            vpt4.z += r1;
            vpt2 = vpt;
            vpt2.z += fCope;
            vpt2.x += fhCope;
            vpt5 = vpt3;
            vpt5.x -= r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z += r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            vpt6 = vpt3;
            vpt6.x -= r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z += r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            vpt7 = vpt3;
            vpt7.x -= r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z += r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            Btm2.Add(vpt2);
            Btm2.Add(vpt4);
            Btm2.Add(vpt7);
            Btm2.Add(vpt6);
            Btm2.Add(vpt5);
            Btm2.Add(vptmid);
        }

        // The counters are reset because the web lists start again from four corners.
        iL1 = 1; iL2 = 2; iR1 = 3; iR2 = 4;

        //Web Left Outer Lines
        Vector3 vpt20 = new Vector3(-w1 / 2.0f, d1 / 2.0f - t1, -L1 / 2.0f);
        // WebL1 is the web side at x = -w1/2 and WebL2 the side at x = +w1/2. Each spans between
        // the inner flange faces, in the order top-left, bottom-left, bottom-right, top-right.
        Vector3 vpt21 = new Vector3(-w1 / 2.0f, -d1 / 2.0f + t1, -L1 / 2.0f);
        Vector3 vpt22 = new Vector3(-w1 / 2.0f, -d1 / 2.0f + t1, L1 / 2.0f);
        Vector3 vpt23 = new Vector3(-w1 / 2.0f, d1 / 2.0f - t1, L1 / 2.0f);
        Vector3 vpt24 = new Vector3(w1 / 2.0f, d1 / 2.0f - t1, -L1 / 2.0f);
        Vector3 vpt25 = new Vector3(w1 / 2.0f, -d1 / 2.0f + t1, -L1 / 2.0f);
        Vector3 vpt26 = new Vector3(w1 / 2.0f, -d1 / 2.0f + t1, L1 / 2.0f);
        Vector3 vpt27 = new Vector3(w1 / 2.0f, d1 / 2.0f - t1, L1 / 2.0f);

        // The plan skew uses the same z += -x * tan rule with x = ±w1/2, so the web end lies on
        // the flanges' end line.
        if (Mathf.Abs(angyL) > 0)
        {
            vpt20.z += w1 / 2.0f * Mathf.Tan(angyL);
            vpt21.z += w1 / 2.0f * Mathf.Tan(angyL);
            vpt24.z -= w1 / 2.0f * Mathf.Tan(angyL);
            vpt25.z -= w1 / 2.0f * Mathf.Tan(angyL);
        }

        if (Mathf.Abs(angyR) > 0)
        {
            vpt22.z += w1 / 2.0f * Mathf.Tan(angyR);
            vpt23.z += w1 / 2.0f * Mathf.Tan(angyR);
            vpt26.z -= w1 / 2.0f * Mathf.Tan(angyR);
            vpt27.z -= w1 / 2.0f * Mathf.Tan(angyR);
        }

        // The tilt uses z += y * tan with y = ±(d1/2 - t1), matching the inner flange faces at the
        // same heights.
        if (Mathf.Abs(angxL) > 0)
        {
            vpt20.z += (d1 / 2.0f - t1) * Mathf.Tan(angxL);
            vpt21.z -= (d1 / 2.0f - t1) * Mathf.Tan(angxL);
            vpt24.z += (d1 / 2.0f - t1) * Mathf.Tan(angxL);
            vpt25.z -= (d1 / 2.0f - t1) * Mathf.Tan(angxL);
        }

        if (Mathf.Abs(angxR) > 0)
        {
            vpt22.z -= (d1 / 2.0f - t1) * Mathf.Tan(angxR);
            vpt23.z += (d1 / 2.0f - t1) * Mathf.Tan(angxR);
            vpt26.z -= (d1 / 2.0f - t1) * Mathf.Tan(angxR);
            vpt27.z += (d1 / 2.0f - t1) * Mathf.Tan(angxR);
        }

        // The points are added in loop order, so index 1 is the bottom-left corner that the
        // bottom-left cope moves.
        WebL1.Add(vpt20);
        WebL1.Add(vpt21);
        WebL1.Add(vpt22);
        WebL1.Add(vpt23);
        WebL2.Add(vpt24);
        WebL2.Add(vpt25);
        WebL2.Add(vpt26);
        WebL2.Add(vpt27);

        //Web Cope Line
        if (iLCopeB > 0)
        {
            float fCope = (float)V.CopeLen[iLCopeB - 1];
            // The height has t1 removed because the web starts at the flange's inner face. With
            // CopeHt = 3 and t1 = 0.5, the corner rises 2.5 to y = -d1/2 + 3, which is 3 above the
            // beam's underside.
            float fgCope = (float)V.CopeHt[iLCopeB - 1] - t1;
            // This is the web's bottom-left corner, lifted by the cope height. It is tied to the
            // bottom-left cope flag, which also shortened the bottom flange.
            Vector3 vpt = WebL1[iL2 - 1];
            vpt.y += fgCope;
            WebL1[iL2 - 1] = vpt;
            // The notch has the same shape as the flange notches but lies in the y-z plane. With
            // zero end angles, vpt2 lands at z = -L1/2 + fCope, where the coped bottom flange now
            // starts.
            Vector3 vptmid = vpt;
            vptmid.z += fCope - r1;
            Vector3 vpt3 = vptmid;
            vpt3.y -= r1;
            Vector3 vpt4 = vpt3;
            vpt4.z += r1;
            Vector3 vpt2 = vpt;
            vpt2.z += fCope;
            vpt2.y -= fgCope;
            Vector3 vpt5 = vpt3;
            vpt5.y += r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z += r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            Vector3 vpt6 = vpt3;
            vpt6.y += r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z += r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            Vector3 vpt7 = vpt3;
            vpt7.y += r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z += r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            // Reverse-order inserts again give vptmid, arc samples, vpt4, vpt2 at indices 2 to 7.
            WebL1.Insert(iL2, vpt2);
            WebL1.Insert(iL2, vpt4);
            WebL1.Insert(iL2, vpt7);
            WebL1.Insert(iL2, vpt6);
            WebL1.Insert(iL2, vpt5);
            WebL1.Insert(iL2, vptmid);

            // The WebL2 copy repeats the same construction from its own bottom-left corner.
            vpt = WebL2[iL2 - 1];
            vpt.y += fgCope;
            WebL2[iL2 - 1] = vpt;
            vptmid = vpt;
            vptmid.z += fCope - r1;
            vpt3 = vptmid;
            vpt3.y -= r1;
            vpt4 = vpt3;
            vpt4.z += r1;
            vpt2 = vpt;
            vpt2.z += fCope;
            vpt2.y -= fgCope;
            vpt5 = vpt3;
            vpt5.y += r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z += r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            vpt6 = vpt3;
            vpt6.y += r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z += r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            vpt7 = vpt3;
            vpt7.y += r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z += r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            WebL2.Insert(iL2, vpt2);
            WebL2.Insert(iL2, vpt4);
            WebL2.Insert(iL2, vpt7);
            WebL2.Insert(iL2, vpt6);
            WebL2.Insert(iL2, vpt5);
            WebL2.Insert(iL2, vptmid);

            // Six points now sit before the right-end corners of the web lists.
            iR1 += 6;
            iR2 += 6;
        }
        if (iRCopeB > 0)
        {
            float fCope = (float)V.CopeLen[iRCopeB - 1];
            float fgCope = (float)V.CopeHt[iRCopeB - 1] - t1;
            // This is the web's bottom-right corner, lifted for the bottom-right cope, with the
            // notch running toward -z.
            Vector3 vpt = WebL1[iR1 - 1];
            vpt.y += fgCope;
            WebL1[iR1 - 1] = vpt;
            Vector3 vptmid = vpt;
            vptmid.z -= (fCope - r1);
            Vector3 vpt3 = vptmid;
            vpt3.y -= r1;
            Vector3 vpt4 = vpt3;
            vpt4.z -= r1;
            Vector3 vpt2 = vpt;
            vpt2.z -= fCope;
            vpt2.y -= fgCope;
            Vector3 vpt5 = vpt3;
            vpt5.y += r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z -= r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            Vector3 vpt6 = vpt3;
            vpt6.y += r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z -= r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            Vector3 vpt7 = vpt3;
            vpt7.y += r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z -= r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            // Inserting before the corner keeps the loop walking from the notch's far end to the
            // moved corner.
            WebL1.Insert(iR1 - 1, vptmid);
            WebL1.Insert(iR1 - 1, vpt5);
            WebL1.Insert(iR1 - 1, vpt6);
            WebL1.Insert(iR1 - 1, vpt7);
            WebL1.Insert(iR1 - 1, vpt4);
            WebL1.Insert(iR1 - 1, vpt2);

            // The WebL2 copy repeats the same construction from its own bottom-right corner.
            vpt = WebL2[iR1 - 1];
            vpt.y += fgCope;
            WebL2[iR1 - 1] = vpt;
            vptmid = vpt;
            vptmid.z -= (fCope - r1);
            vpt3 = vptmid;
            vpt3.y -= r1;
            vpt4 = vpt3;
            vpt4.z -= r1;
            vpt2 = vpt;
            vpt2.z -= fCope;
            vpt2.y -= fgCope;
            vpt5 = vpt3;
            vpt5.y += r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z -= r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            vpt6 = vpt3;
            vpt6.y += r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z -= r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            vpt7 = vpt3;
            vpt7.y += r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z -= r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            WebL2.Insert(iR1 - 1, vptmid);
            WebL2.Insert(iR1 - 1, vpt5);
            WebL2.Insert(iR1 - 1, vpt6);
            WebL2.Insert(iR1 - 1, vpt7);
            WebL2.Insert(iR1 - 1, vpt4);
            WebL2.Insert(iR1 - 1, vpt2);

            // This keeps iR2 on the top-right corner after the six new points in front of it.
            iR1 += 6;
            iR2 += 6;
        }
        if (iRCopeT > 0)
        {
            float fCope = (float)V.CopeLen[iRCopeT - 1];
            float fgCope = (float)V.CopeHt[iRCopeT - 1] - t1;
            // This is the web's top-right corner, lowered from the top flange's inner face by the
            // top-right cope height less t1.
            Vector3 vpt = WebL1[iR2 - 1];
            vpt.y -= fgCope;
            WebL1[iR2 - 1] = vpt;
            Vector3 vptmid = vpt;
            vptmid.z -= (fCope - r1);
            Vector3 vpt3 = vptmid;
            vpt3.y += r1;
            Vector3 vpt4 = vpt3;
            vpt4.z -= r1;
            Vector3 vpt2 = vpt;
            vpt2.z -= fCope;
            vpt2.y += fgCope;
            Vector3 vpt5 = vpt3;
            vpt5.y -= r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z -= r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            Vector3 vpt6 = vpt3;
            vpt6.y -= r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z -= r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            Vector3 vpt7 = vpt3;
            vpt7.y -= r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z -= r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            // These inserts go after the corner, continuing the loop toward the top-left corner.
            WebL1.Insert(iR2, vpt2);
            WebL1.Insert(iR2, vpt4);
            WebL1.Insert(iR2, vpt7);
            WebL1.Insert(iR2, vpt6);
            WebL1.Insert(iR2, vpt5);
            WebL1.Insert(iR2, vptmid);


            // The WebL2 copy repeats the same construction from its own top-right corner.
            vpt = WebL2[iR2 - 1];
            vpt.y -= fgCope;
            WebL2[iR2 - 1] = vpt;
            vptmid = vpt;
            vptmid.z -= (fCope - r1);
            vpt3 = vptmid;
            vpt3.y += r1;
            vpt4 = vpt3;
            vpt4.z -= r1;
            vpt2 = vpt;
            vpt2.z -= fCope;
            vpt2.y += fgCope;
            vpt5 = vpt3;
            vpt5.y -= r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z -= r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            vpt6 = vpt3;
            vpt6.y -= r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z -= r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            vpt7 = vpt3;
            vpt7.y -= r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z -= r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            WebL2.Insert(iR2, vpt2);
            WebL2.Insert(iR2, vpt4);
            WebL2.Insert(iR2, vpt7);
            WebL2.Insert(iR2, vpt6);
            WebL2.Insert(iR2, vpt5);
            WebL2.Insert(iR2, vptmid);

            iR2 += 6;
        }
        if (iLCopeT > 0)
        {
            float fCope = (float)V.CopeLen[iLCopeT - 1];
            float fgCope = (float)V.CopeHt[iLCopeT - 1] - t1;
            // This is the web's top-left corner at index 0, lowered for the top-left cope. Its
            // points are appended to close the loop, so no counter needs adjusting.
            Vector3 vpt = WebL1[iL1 - 1];
            vpt.y -= fgCope;
            WebL1[iL1 - 1] = vpt;
            Vector3 vptmid = vpt;
            vptmid.z += (fCope - r1);
            Vector3 vpt3 = vptmid;
            vpt3.y += r1;
            Vector3 vpt4 = vpt3;
            vpt4.z += r1;
            Vector3 vpt2 = vpt;
            vpt2.z += fCope;
            vpt2.y += fgCope;
            Vector3 vpt5 = vpt3;
            vpt5.y -= r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z += r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            Vector3 vpt6 = vpt3;
            vpt6.y -= r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z += r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            Vector3 vpt7 = vpt3;
            vpt7.y -= r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z += r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            // The order vpt2 through vptmid walks from the notch's far end back toward index 0.
            WebL1.Add(vpt2);
            WebL1.Add(vpt4);
            WebL1.Add(vpt7);
            WebL1.Add(vpt6);
            WebL1.Add(vpt5);
            WebL1.Add(vptmid);

            // The WebL2 copy repeats the same construction from its own top-left corner.
            vpt = WebL2[iL1 - 1];
            vpt.y -= fgCope;
            WebL2[iL1 - 1] = vpt;
            vptmid = vpt;
            vptmid.z += (fCope - r1);
            vpt3 = vptmid;
            vpt3.y += r1;
            vpt4 = vpt3;
            vpt4.z += r1;
            vpt2 = vpt;
            vpt2.z += fCope;
            vpt2.y += fgCope;
            vpt5 = vpt3;
            vpt5.y -= r1 * Mathf.Cos((float)(11.25 * Math.PI / 180.0));
            vpt5.z += r1 * Mathf.Sin((float)(11.25 * Math.PI / 180.0));
            vpt6 = vpt3;
            vpt6.y -= r1 * Mathf.Cos((float)(22.5 * Math.PI / 180.0));
            vpt6.z += r1 * Mathf.Sin((float)(22.5 * Math.PI / 180.0));
            vpt7 = vpt3;
            vpt7.y -= r1 * Mathf.Cos((float)(33.75 * Math.PI / 180.0));
            vpt7.z += r1 * Mathf.Sin((float)(33.75 * Math.PI / 180.0));

            WebL2.Add(vpt2);
            WebL2.Add(vpt4);
            WebL2.Add(vpt7);
            WebL2.Add(vpt6);
            WebL2.Add(vpt5);
            WebL2.Add(vptmid);
        }

        // WebR1 and WebR2 get only one origin point each. Every web outline point is in WebL1 and
        // WebL2.
        WebR1.Add(Vector3.zero); WebR2.Add(Vector3.zero);
        V = null;
    }
}
