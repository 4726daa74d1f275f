/*
 * Builds the outline point lists for a channel section of length L1 along z, with the flanges
 * spanning x from 0 to -b1 and the web lying between the inner flange faces. Each pair of lists
 * starts as a ring of four corners: the left end first, then the right end. End skews from the
 * four angles are applied next, then cope shortenings, then notches whose sizes come from the View
 * component on the main camera. The notches are spliced in with List.Insert, so the 1-based
 * counters iTR1 and iTR2 track where the right-end corners have moved, and they are reset before
 * each new pair of lists. The caller supplies the lists; the method adds to them, edits them in
 * place and returns nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class Commons : MonoBehaviour
{

    // Retrieve internal nodes of cross-sections(Top Flanges, Bottom Flanges, and web) used for construction
    public void GetListCPts(float r1, float d1, float b1, float t1, float w1, float L1, float angxL, float angxR, float angyL, float angyR, int iLCopeT, int iRCopeT, int iLCopeB,
        int iRCopeB, int iLBlockN, int iRBlockN, List<Vector3> Top1, List<Vector3> Top2,List<Vector3> Btm1,List<Vector3> Btm2,List<Vector3> WebL1,List<Vector3> WebL2, List<Vector3> WebR1, List<Vector3> WebR2)
    {
        // These are the 1-based positions of the four corners in a flange list: the left-end
        // points are at 1 and 2, the right-end points at 3 and 4. Each block step adds 6 to the
        // right-end counters because it splices six notch points ahead of them.
        int iTL1 = 1;
        int iTL2 = 2;
        int iTR1 = 3;
        int iTR2 = 4;

        // CopeLen and CopeHt on this component are read with a 1-based cope number, so 0 means no
        // cope. GameObject.Find returns null when no object has that name, and GetComponent then
        // throws.
        View c = GameObject.Find("Main Camera").GetComponent<View>();

        // The top flange corners are walked as web-left, tip-left, tip-right, web-right. The outer
        // face at y = d1/2 goes into Top1 and the inner face at y = d1/2 - t1 goes into Top2. x =
        // 0 is the web back and x = -b1 is the flange tip.
        Vector3 tTL1 = new Vector3(0, d1 / 2, -L1 / 2), tTL2 = new Vector3(-b1, d1 / 2, -L1 / 2), tTR1 = new Vector3(-b1, d1 / 2, L1 / 2), tTR2 = new Vector3(0, d1 / 2, L1 / 2), // Initial node for construction of flanges
                  tBL1 = new Vector3(0, d1 / 2 - t1, -L1 / 2), tBL2 = new Vector3(-b1, d1 / 2 - t1, -L1 / 2), tBR1 = new Vector3(-b1, d1 / 2 - t1, L1 / 2), tBR2 = new Vector3(0, d1 / 2 - t1, L1 / 2);

        // angyL and angyR are in radians, as Mathf.Tan expects, and skew the ends in plan. Only
        // the tip points at x = -b1 move, by b1*tan(angle), so the end runs from the unmoved web
        // corner to the shifted tip. A zero angle skips the step.
        if (Mathf.Abs(angyL) > 0)
        {
            tTL2.z = tTL2.z + b1 * Mathf.Tan(angyL);
            tBL2.z = tBL2.z + b1 * Mathf.Tan(angyL);
        }
        if (Mathf.Abs(angyR) > 0)
        {
            tTR1.z = tTR1.z + b1 * Mathf.Tan(angyR);
            tBR1.z = tBR1.z + b1 * Mathf.Tan(angyR);
        }

        // angxL and angxR tilt the end in elevation: each point moves by its own height times
        // tan(angle), so the outer face moves further than the inner one. Example: d1 = 200, t1 =
        // 10 and angxL = 0.1 give shifts of about 10.03 and 9.03.
        if (Mathf.Abs(angxL) > 0)
        {
            tTL1.z = tTL1.z + d1 / 2 * Mathf.Tan(angxL);
            tTL2.z = tTL2.z + d1 / 2 * Mathf.Tan(angxL);
            tBL1.z = tBL1.z + (d1 / 2 - t1) * Mathf.Tan(angxL);
            tBL2.z = tBL2.z + (d1 / 2 - t1) * Mathf.Tan(angxL);
        }
        if (Mathf.Abs(angxR) > 0)
        {
            tTR1.z = tTR1.z + d1 / 2 * Mathf.Tan(angxR);
            tTR2.z = tTR2.z + d1 / 2 * Mathf.Tan(angxR);
            tBR1.z = tBR1.z + (d1 / 2 - t1) * Mathf.Tan(angxR);
            tBR2.z = tBR2.z + (d1 / 2 - t1) * Mathf.Tan(angxR);
        }

        // A top cope shortens the flange: both left points move inward by the cope length, on top
        // of any skew already applied. The right end uses subtraction because it sits at +L1/2.
        if (iLCopeT > 0)
        {
            // Cope numbers are 1-based into CopeLen; a number past its length throws.
            float tempCopeLen = c.CopeLen[iLCopeT - 1];
           tTL1.z = tTL1.z + tempCopeLen;
            tTL2.z = tTL2.z + tempCopeLen;
            
            tBL1.z = tBL1.z + tempCopeLen;
            tBL2.z = tBL2.z + tempCopeLen;
        }

        if(iRCopeT > 0)
        {
            float tempCopeLen = c.CopeLen[iRCopeT-1];
            tTR1.z = tTR1.z - tempCopeLen;
            tTR2.z = tTR2.z - tempCopeLen;
            
            tBR1.z = tBR1.z - tempCopeLen;
            tBR2.z = tBR2.z - tempCopeLen;
        }

        // The insertion order fixes the ring. The block code reads Top1[1] as the left tip, so
        // Top1 and Top2 must arrive empty for these four adds to land at indices 0 to 3.
        Top1.Add(tTL1);
        Top1.Add(tTL2);
        Top1.Add(tTR1);
        Top1.Add(tTR2);

        Top2.Add(tBL1);
        Top2.Add(tBL2);
        Top2.Add(tBR1);
        Top2.Add(tBR2);

        // The left-end block pulls the tip toward the web by the cope height. It then splices six
        // points that run along z for the notch length, round an arc and back out to x = -b1.
        // Example with b1 = 50, height 20, length 30, r1 = 5 and the end at z = -500: the tip
        // (-50,-500) becomes (-30,-500), followed by (-30,-475), an arc centred at (-35,-475),
        // then (-35,-470) and (-50,-470).
        if (iLBlockN > 0)
        {
            float tempCopeLen = c.CopeLen[iLBlockN - 1];
            float tempCopeHt = c.CopeHt[iLBlockN - 1];

            // Vector3 is a struct, so the edited copy has to be written back for the list element
            // to change.
            Vector3 tempVt = Top1[1]; tempVt.x = tempVt.x + tempCopeHt; Top1[1] = tempVt;
            Vector3 tempVtemp = tempVt; tempVtemp.z = tempVtemp.z + tempCopeLen - r1;
            Vector3 tempVtemp1 = tempVtemp; tempVtemp1.x = tempVtemp1.x - r1;
            Vector3 tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z + r1;
            Vector3 tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z + tempCopeLen; tempVtemp3.x = tempVtemp3.x - tempCopeHt;
            // The arc points lie on a circle of radius r1 around tempVtemp1, at 11.25, 22.5 and
            // 33.75 degrees measured from +x toward +z. tempVtemp is the 0 degree point and
            // tempVtemp2 the 90 degree point.
            Vector3 tempVtemp4 = tempVtemp1; tempVtemp4.x = tempVtemp4.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            Vector3 tempVtemp5 = tempVtemp1; tempVtemp5.x = tempVtemp5.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            Vector3 tempVtemp6 = tempVtemp1; tempVtemp6.x = tempVtemp6.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            // Each insert at index 2 pushes the earlier ones back. Inserting in reverse therefore
            // leaves tempVtemp, 4, 5, 6, 2, 3 right after the shifted tip and ahead of the
            // right-end corners.
            Top1.Insert(2, tempVtemp3);
            Top1.Insert(2, tempVtemp2);
            Top1.Insert(2, tempVtemp6);
            Top1.Insert(2, tempVtemp5);
            Top1.Insert(2, tempVtemp4);
            Top1.Insert(2, tempVtemp);

            // The inner face gets the same notch from its own tip, so Top1 and Top2 keep matching
            // lengths and index positions.
            tempVt = Top2[1]; tempVt.x = tempVt.x + tempCopeHt; Top2[1] = tempVt;
            tempVtemp = tempVt; tempVtemp.z = tempVtemp.z + tempCopeLen - r1;
            tempVtemp1 = tempVtemp; tempVtemp1.x = tempVtemp1.x - r1;
            tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z + r1;
            tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z + tempCopeLen; tempVtemp3.x = tempVtemp3.x - tempCopeHt;
            tempVtemp4 = tempVtemp1; tempVtemp4.x = tempVtemp4.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            tempVtemp5 = tempVtemp1; tempVtemp5.x = tempVtemp5.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            tempVtemp6 = tempVtemp1; tempVtemp6.x = tempVtemp6.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            Top2.Insert(2, tempVtemp3);
            Top2.Insert(2, tempVtemp2);
            Top2.Insert(2, tempVtemp6);
            Top2.Insert(2, tempVtemp5);
            Top2.Insert(2, tempVtemp4);
            Top2.Insert(2, tempVtemp);


            // The right-end corners moved six places later, from positions 3 and 4 to 9 and 10.
            iTR1 += 6;
            iTR2 += 6;
        }

        // The right-end block mirrors the left one, with z decreasing from the right end.
        // Top1[iTR1 - 1] is the right tip whether or not a left block ran.
        if (iRBlockN > 0)
        {
            float tempCopeLen = c.CopeLen[iRBlockN - 1];
            float tempCopeHt = c.CopeHt[iRBlockN - 1];

            Vector3 tempVt = Top1[iTR1 - 1]; tempVt.x = tempVt.x + tempCopeHt; Top1[iTR1 - 1] = tempVt;
            Vector3 tempVtemp = tempVt; tempVtemp.z = tempVtemp.z - tempCopeLen + r1;
            Vector3 tempVtemp1 = tempVtemp; tempVtemp1.x = tempVtemp1.x - r1;
            Vector3 tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z - r1;
            Vector3 tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z - tempCopeLen; tempVtemp3.x = tempVtemp3.x - tempCopeHt;
            Vector3 tempVtemp4 = tempVtemp1; tempVtemp4.x = tempVtemp4.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            Vector3 tempVtemp5 = tempVtemp1; tempVtemp5.x = tempVtemp5.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            Vector3 tempVtemp6 = tempVtemp1; tempVtemp6.x = tempVtemp6.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            // Inserting before the tip in this order leaves tempVtemp3, 2, 6, 5, 4, tempVtemp and
            // then the shifted tip, so the list still runs along increasing z.
            Top1.Insert(iTR1 - 1, tempVtemp);
            Top1.Insert(iTR1 - 1, tempVtemp4);
            Top1.Insert(iTR1 - 1, tempVtemp5);
            Top1.Insert(iTR1 - 1, tempVtemp6);
            Top1.Insert(iTR1 - 1, tempVtemp2); 
            Top1.Insert(iTR1 - 1, tempVtemp3);
            
            // Top2 uses the same index because it received exactly the same insertions as Top1.
            tempVt = Top2[iTR1 - 1]; tempVt.x = tempVt.x + tempCopeHt; Top2[iTR1 - 1] = tempVt;
            tempVtemp = tempVt; tempVtemp.z = tempVtemp.z - tempCopeLen + r1;
            tempVtemp1 = tempVtemp; tempVtemp1.x = tempVtemp1.x - r1;
            tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z - r1;
            tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z - tempCopeLen; tempVtemp3.x = tempVtemp3.x - tempCopeHt;
            tempVtemp4 = tempVtemp1; tempVtemp4.x = tempVtemp4.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            tempVtemp5 = tempVtemp1; tempVtemp5.x = tempVtemp5.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            tempVtemp6 = tempVtemp1; tempVtemp6.x = tempVtemp6.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            Top2.Insert(iTR1 - 1, tempVtemp);
            Top2.Insert(iTR1 - 1, tempVtemp4);
            Top2.Insert(iTR1 - 1, tempVtemp5);
            Top2.Insert(iTR1 - 1, tempVtemp6);
            Top2.Insert(iTR1 - 1, tempVtemp2);
            Top2.Insert(iTR1 - 1, tempVtemp3);
            

            iTR1 += 6;
            iTR2 += 6;
        }

        // The counters go back to the four-corner layout because the bottom flange lists start
        // with four fresh points.
        iTL1 = 1;
        iTL2 = 2;
        iTR1 = 3;
        iTR2 = 4;

        // The bottom flange corners follow the same order, with the inner face at y = -d1/2 + t1
        // going into Btm1 and the outer face at y = -d1/2 going into Btm2.
        Vector3 tBTL1 = new Vector3(0, -d1 / 2 + t1, -L1 / 2), tBTL2 = new Vector3(-b1, -d1 / 2 + t1, -L1 / 2), tBTR1 = new Vector3(-b1, -d1 / 2 + t1, L1 / 2), tBTR2 = new Vector3(0, -d1 / 2 + t1, L1 / 2),
                  tBBL1 = new Vector3(0, -d1 / 2, -L1 / 2), tBBL2 = new Vector3(-b1, -d1 / 2, -L1 / 2), tBBR1 = new Vector3(-b1, -d1 / 2, L1 / 2), tBBR2 = new Vector3(0, -d1 / 2, L1 / 2);

        if (Mathf.Abs(angyL) > 0)
        {
            tBTL2.z = tBTL2.z + b1 * Mathf.Tan(angyL);
            tBBL2.z = tBBL2.z + b1 * Mathf.Tan(angyL);
        }
        if (Mathf.Abs(angyR) > 0)
        {
            tBTR1.z = tBTR1.z + b1 * Mathf.Tan(angyR);
            tBBR1.z = tBBR1.z + b1 * Mathf.Tan(angyR);
        }

        // The tilt is subtracted here because these points have negative y. Each point still moves
        // by y*tan(angle), so the end stays one plane with the top flange.
        if (Mathf.Abs(angxL) > 0)
        {
            tBTL1.z = tBTL1.z - (d1 / 2 - t1) * Mathf.Tan(angxL);
            tBTL2.z = tBTL2.z - (d1 / 2 - t1) * Mathf.Tan(angxL);
            tBBL1.z = tBBL1.z - d1 / 2 * Mathf.Tan(angxL);
            tBBL2.z = tBBL2.z - d1 / 2 * Mathf.Tan(angxL);
        }
        if (Mathf.Abs(angxR) > 0)
        {
            tBTR1.z = tBTR1.z - (d1 / 2 - t1) * Mathf.Tan(angxR);
            tBTR2.z = tBTR2.z - (d1 / 2 - t1) * Mathf.Tan(angxR);
            tBBR1.z = tBBR1.z - d1 / 2 * Mathf.Tan(angxR);
            tBBR2.z = tBBR2.z - d1 / 2 * Mathf.Tan(angxR);
        }

        // The bottom copes use their own numbers, iLCopeB and iRCopeB, but read the same CopeLen
        // table as the top copes.
        if (iLCopeB > 0)
        {
            float tempCopeLen = c.CopeLen[iLCopeB - 1];
            tBTL1.z = tBTL1.z + tempCopeLen;
            tBTL2.z = tBTL2.z + tempCopeLen;
            
            tBBL1.z = tBBL1.z + tempCopeLen;
            tBBL2.z = tBBL2.z + tempCopeLen;
        }

        if (iRCopeB > 0)
        {
            float tempCopeLen = c.CopeLen[iRCopeB - 1];
           tBTR1.z = tBTR1.z - tempCopeLen;
           tBTR2.z = tBTR2.z - tempCopeLen;
            
            tBBR1.z = tBBR1.z - tempCopeLen;
            tBBR2.z = tBBR2.z - tempCopeLen;
        }

        Btm1.Add(tBTL1);
        Btm1.Add(tBTL2);
        Btm1.Add(tBTR1);
        Btm1.Add(tBTR2);

        Btm2.Add(tBBL1);
        Btm2.Add(tBBL2);
        Btm2.Add(tBBR1);
        Btm2.Add(tBBR2);
    
        // The same iLBlockN drives this block, so both flanges get identical notches at each end,
        // each measured from its own, possibly coped, tip.
        if (iLBlockN > 0)
        {
            float tempCopeLen = c.CopeLen[iLBlockN - 1];
            float tempCopeHt = c.CopeHt[iLBlockN - 1];

            // Btm1 and Btm2 were filled from empty, so index 1 is again the left tip.
            Vector3 tempVt = Btm1[1]; tempVt.x = tempVt.x + tempCopeHt; Btm1[1] = tempVt;
            Vector3 tempVtemp = tempVt; tempVtemp.z = tempVtemp.z + tempCopeLen - r1;
            Vector3 tempVtemp1 = tempVtemp; tempVtemp1.x = tempVtemp1.x - r1;
            Vector3 tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z + r1;
            Vector3 tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z + tempCopeLen; tempVtemp3.x = tempVtemp3.x - tempCopeHt;
            Vector3 tempVtemp4 = tempVtemp1; tempVtemp4.x = tempVtemp4.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            Vector3 tempVtemp5 = tempVtemp1; tempVtemp5.x = tempVtemp5.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            Vector3 tempVtemp6 = tempVtemp1; tempVtemp6.x = tempVtemp6.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            Btm1.Insert(2, tempVtemp3);
            Btm1.Insert(2, tempVtemp2);
            Btm1.Insert(2, tempVtemp6);
            Btm1.Insert(2, tempVtemp5);
            Btm1.Insert(2, tempVtemp4);
            Btm1.Insert(2, tempVtemp);

            tempVt = Btm2[1]; tempVt.x = tempVt.x + tempCopeHt; Btm2[1] = tempVt;
            tempVtemp = tempVt; tempVtemp.z = tempVtemp.z + tempCopeLen - r1;
            tempVtemp1 = tempVtemp; tempVtemp1.x = tempVtemp1.x - r1;
            tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z + r1;
            tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z + tempCopeLen; tempVtemp3.x = tempVtemp3.x - tempCopeHt;
            tempVtemp4 = tempVtemp1; tempVtemp4.x = tempVtemp4.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            tempVtemp5 = tempVtemp1; tempVtemp5.x = tempVtemp5.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            tempVtemp6 = tempVtemp1; tempVtemp6.x = tempVtemp6.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            Btm2.Insert(2, tempVtemp3);
            Btm2.Insert(2, tempVtemp2);
            Btm2.Insert(2, tempVtemp6);
            Btm2.Insert(2, tempVtemp5);
            Btm2.Insert(2, tempVtemp4);
            Btm2.Insert(2, tempVtemp);

            iTR1 += 6;
            iTR2 += 6;
        }

        // iTR1 was reset to 3 and advanced only by the bottom left block, so it points at the
        // bottom right tip.
        if (iRBlockN > 0)
        {
            float tempCopeLen = c.CopeLen[iRBlockN - 1];
            float tempCopeHt = c.CopeHt[iRBlockN - 1];

            Vector3 tempVt = Btm1[iTR1 - 1]; tempVt.x = tempVt.x + tempCopeHt; Btm1[iTR1 - 1] = tempVt;
            Vector3 tempVtemp = tempVt; tempVtemp.z = tempVtemp.z - tempCopeLen + r1;
            Vector3 tempVtemp1 = tempVtemp; tempVtemp1.x = tempVtemp1.x - r1;
            Vector3 tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z - r1;
            Vector3 tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z - tempCopeLen; tempVtemp3.x = tempVtemp3.x - tempCopeHt;
            Vector3 tempVtemp4 = tempVtemp1; tempVtemp4.x = tempVtemp4.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            Vector3 tempVtemp5 = tempVtemp1; tempVtemp5.x = tempVtemp5.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            Vector3 tempVtemp6 = tempVtemp1; tempVtemp6.x = tempVtemp6.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            Btm1.Insert(iTR1 - 1, tempVtemp);
            Btm1.Insert(iTR1 - 1, tempVtemp4);
            Btm1.Insert(iTR1 - 1, tempVtemp5);
            Btm1.Insert(iTR1 - 1, tempVtemp6);
            Btm1.Insert(iTR1 - 1, tempVtemp2);
            Btm1.Insert(iTR1 - 1, tempVtemp3);

            tempVt = Btm2[iTR1 - 1]; tempVt.x = tempVt.x + tempCopeHt; Btm2[iTR1 - 1] = tempVt;
            tempVtemp = tempVt; tempVtemp.z = tempVtemp.z - tempCopeLen + r1;
            tempVtemp1 = tempVtemp; tempVtemp1.x = tempVtemp1.x - r1;
            tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z - r1;
            tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z - tempCopeLen; tempVtemp3.x = tempVtemp3.x - tempCopeHt;
            tempVtemp4 = tempVtemp1; tempVtemp4.x = tempVtemp4.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            tempVtemp5 = tempVtemp1; tempVtemp5.x = tempVtemp5.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            tempVtemp6 = tempVtemp1; tempVtemp6.x = tempVtemp6.x + r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            Btm2.Insert(iTR1 - 1, tempVtemp);
            Btm2.Insert(iTR1 - 1, tempVtemp4);
            Btm2.Insert(iTR1 - 1, tempVtemp5);
            Btm2.Insert(iTR1 - 1, tempVtemp6);
            Btm2.Insert(iTR1 - 1, tempVtemp2);
            Btm2.Insert(iTR1 - 1, tempVtemp3);
            

            iTR1 += 6;
            iTR2 += 6;
        }

        // The counters are reset again for the web lists. Here position 3 is the bottom-right
        // corner and position 4 the top-right corner.
        iTL1 = 1;
        iTL2 = 2;
        iTR1 = 3;
        iTR2 = 4;

        // Web points sit on the two web faces at x = -w1 and x = 0, between the inner flange
        // faces at y = ±(d1/2 - t1).
        Vector3 tempWL1 = new Vector3(-w1, d1 / 2 - t1, -L1 / 2), tempWL2 = new Vector3(-w1, -d1 / 2 + t1, -L1 / 2),
                tempWR1 = new Vector3(-w1, -d1 / 2 + t1, L1 / 2), tempWR2 = new Vector3(-w1, d1 / 2 - t1, L1 / 2),
                tempWB = new Vector3(0, d1 / 2 - t1, -L1 / 2), tempWC = new Vector3(0, -d1 / 2 + t1, -L1 / 2),
                tempWD = new Vector3(0, -d1 / 2 + t1, L1 / 2), tempWE = new Vector3(0, d1 / 2 - t1, L1 / 2);

        // For a plan skew only the x = -w1 points move, by w1*tan(angle), which matches the flange
        // rule of shifting by the distance from x = 0.
        if (Mathf.Abs(angyL) > 0)
        {
            tempWL1.z = tempWL1.z + w1 * Mathf.Tan(angyL);
            tempWL2.z = tempWL2.z + w1 * Mathf.Tan(angyL);
        }
        if (Mathf.Abs(angyR) > 0)
        {
            tempWR1.z = tempWR1.z + w1 * Mathf.Tan(angyR);
            tempWR2.z = tempWR2.z + w1 * Mathf.Tan(angyR);
        }
        // Top web points shift forward and bottom ones back by the inner flange height times
        // tan(angle), the same y*tan rule the flanges use.
        if (Mathf.Abs(angxL) > 0)
        {
            tempWL1.z = tempWL1.z + (d1 / 2 - t1) * Mathf.Tan(angxL);
            tempWL2.z = tempWL2.z - (d1 / 2 - t1) * Mathf.Tan(angxL);
            tempWB.z = tempWB.z + (d1 / 2 - t1) * Mathf.Tan(angxL);
            tempWC.z = tempWC.z - (d1 / 2 - t1) * Mathf.Tan(angxL);

        }
        if (Mathf.Abs(angxR) > 0)
        {
            tempWR1.z = tempWR1.z - (d1 / 2 - t1) * Mathf.Tan(angxR);
            tempWR2.z = tempWR2.z + (d1 / 2 - t1) * Mathf.Tan(angxR);
            tempWD.z = tempWD.z - (d1 / 2 - t1) * Mathf.Tan(angxR);
            tempWE.z = tempWE.z + (d1 / 2 - t1) * Mathf.Tan(angxR);

        }

        // Each web ring runs top-left, bottom-left, bottom-right, top-right. WebL1 holds the x =
        // -w1 face and WebL2 the x = 0 face.
        WebL1.Add(tempWL1);
        WebL1.Add(tempWL2);
        WebL1.Add(tempWR1);
        WebL1.Add(tempWR2);

        WebL2.Add(tempWB);
        WebL2.Add(tempWC);
        WebL2.Add(tempWD);
        WebL2.Add(tempWE);

        // On the web a bottom cope cuts a notch rather than shortening the member. Only the cope
        // height less the flange thickness cuts into the web, because the web starts at the inner
        // flange face. Example: height 25, t1 = 10 and d1 = 200 lift the bottom-left corner from y
        // = -90 to -75.
        if (iLCopeB > 0)
        {
            float tempCopeLen = c.CopeLen[iLCopeB - 1];
            float tempCopeHt = c.CopeHt[iLCopeB - 1] - t1;

            // The notch has the same shape as the flange blocks but is built in y and z. The
            // corner moves up, and the six points run along z by the cope length, round the arc
            // and down to the original y.
            Vector3 tempVt = WebL1[1]; tempVt.y = tempVt.y + tempCopeHt; WebL1[1] = tempVt;
            Vector3 tempVtemp = tempVt; tempVtemp.z = tempVtemp.z + tempCopeLen - r1;
            Vector3 tempVtemp1 = tempVtemp; tempVtemp1.y = tempVtemp1.y - r1;
            Vector3 tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z + r1;
            Vector3 tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z + tempCopeLen; tempVtemp3.y = tempVtemp3.y - tempCopeHt;
            Vector3 tempVtemp4 = tempVtemp1; tempVtemp4.y = tempVtemp4.y + r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            Vector3 tempVtemp5 = tempVtemp1; tempVtemp5.y = tempVtemp5.y + r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            Vector3 tempVtemp6 = tempVtemp1; tempVtemp6.y = tempVtemp6.y + r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            // These points are inserted after the bottom-left corner, so the bottom-right and
            // top-right corners move from positions 3 and 4 to 9 and 10.
            WebL1.Insert(2, tempVtemp3);
            WebL1.Insert(2, tempVtemp2);
            WebL1.Insert(2, tempVtemp6);
            WebL1.Insert(2, tempVtemp5);
            WebL1.Insert(2, tempVtemp4);
            WebL1.Insert(2, tempVtemp);

            // WebL2 gets the same notch on the x = 0 face, so both web rings keep matching counts
            // and order.
            tempVt = WebL2[1]; tempVt.y = tempVt.y + tempCopeHt; WebL2[1] = tempVt;
            tempVtemp = tempVt; tempVtemp.z = tempVtemp.z + tempCopeLen - r1;
            tempVtemp1 = tempVtemp; tempVtemp1.y = tempVtemp1.y - r1;
            tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z + r1;
            tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z + tempCopeLen; tempVtemp3.y = tempVtemp3.y - tempCopeHt;
            tempVtemp4 = tempVtemp1; tempVtemp4.y = tempVtemp4.y + r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            tempVtemp5 = tempVtemp1; tempVtemp5.y = tempVtemp5.y + r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            tempVtemp6 = tempVtemp1; tempVtemp6.y = tempVtemp6.y + r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            WebL2.Insert(2, tempVtemp3);
            WebL2.Insert(2, tempVtemp2);
            WebL2.Insert(2, tempVtemp6);
            WebL2.Insert(2, tempVtemp5);
            WebL2.Insert(2, tempVtemp4);
            WebL2.Insert(2, tempVtemp);

            iTR1 += 6;
            iTR2 += 6;
        }
        // At this point WebL1[iTR1 - 1] is the bottom-right corner whether or not the left bottom
        // notch ran, because iTR1 was advanced along with it.
        if(iRCopeB>0)
        {
            float tempCopeLen = c.CopeLen[iRCopeB - 1];
            float tempCopeHt = c.CopeHt[iRCopeB - 1] - t1;

            Vector3 tempVt = WebL1[iTR1 - 1]; tempVt.y = tempVt.y + tempCopeHt; WebL1[iTR1 - 1] = tempVt;
            Vector3 tempVtemp = tempVt; tempVtemp.z = tempVtemp.z - tempCopeLen + r1;
            Vector3 tempVtemp1 = tempVtemp; tempVtemp1.y = tempVtemp1.y - r1;
            Vector3 tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z - r1;
            Vector3 tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z - tempCopeLen; tempVtemp3.y = tempVtemp3.y - tempCopeHt;
            Vector3 tempVtemp4 = tempVtemp1; tempVtemp4.y = tempVtemp4.y + r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            Vector3 tempVtemp5 = tempVtemp1; tempVtemp5.y = tempVtemp5.y + r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            Vector3 tempVtemp6 = tempVtemp1; tempVtemp6.y = tempVtemp6.y + r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            // The notch is spliced before the corner, so the ring passes it on the way from
            // bottom-left to bottom-right. Afterwards the top-right corner sits at iTR2.
            WebL1.Insert(iTR1 - 1, tempVtemp);
            WebL1.Insert(iTR1 - 1, tempVtemp4);
            WebL1.Insert(iTR1 - 1, tempVtemp5);
            WebL1.Insert(iTR1 - 1, tempVtemp6);
            WebL1.Insert(iTR1 - 1, tempVtemp2);
            WebL1.Insert(iTR1 - 1, tempVtemp3);

            tempVt = WebL2[iTR1 - 1]; tempVt.y = tempVt.y + tempCopeHt; WebL2[iTR1 - 1] = tempVt;
            tempVtemp = tempVt; tempVtemp.z = tempVtemp.z - tempCopeLen + r1;
            tempVtemp1 = tempVtemp; tempVtemp1.y = tempVtemp1.y - r1;
            tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z - r1;
            tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z - tempCopeLen; tempVtemp3.y = tempVtemp3.y - tempCopeHt;
            tempVtemp4 = tempVtemp1; tempVtemp4.y = tempVtemp4.y + r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            tempVtemp5 = tempVtemp1; tempVtemp5.y = tempVtemp5.y + r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            tempVtemp6 = tempVtemp1; tempVtemp6.y = tempVtemp6.y + r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            WebL2.Insert(iTR1 - 1, tempVtemp);
            WebL2.Insert(iTR1 - 1, tempVtemp4);
            WebL2.Insert(iTR1 - 1, tempVtemp5);
            WebL2.Insert(iTR1 - 1, tempVtemp6);
            WebL2.Insert(iTR1 - 1, tempVtemp2);
            WebL2.Insert(iTR1 - 1, tempVtemp3);

            iTR1 += 6;
            iTR2 += 6;
        }
        // Top copes cut down from the top inner face. The top-right corner drops by the cope
        // height less t1, and every y sign is flipped relative to the bottom notches.
        if(iRCopeT>0)
        {
            float tempCopeLen = c.CopeLen[iRCopeT - 1];
            float tempCopeHt = c.CopeHt[iRCopeT - 1] - t1;

            Vector3 tempVt = WebL1[iTR2 - 1]; tempVt.y = tempVt.y - tempCopeHt; WebL1[iTR2 - 1] = tempVt;
            Vector3 tempVtemp = tempVt; tempVtemp.z = tempVtemp.z - tempCopeLen + r1;
            Vector3 tempVtemp1 = tempVtemp; tempVtemp1.y = tempVtemp1.y + r1;
            Vector3 tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z - r1;
            Vector3 tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z - tempCopeLen; tempVtemp3.y = tempVtemp3.y + tempCopeHt;
            Vector3 tempVtemp4 = tempVtemp1; tempVtemp4.y = tempVtemp4.y - r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            Vector3 tempVtemp5 = tempVtemp1; tempVtemp5.y = tempVtemp5.y - r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            Vector3 tempVtemp6 = tempVtemp1; tempVtemp6.y = tempVtemp6.y - r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            // Inserting at iTR2 places the notch just after the top-right corner, on the leg that
            // runs back toward top-left. The reverse insertion leaves tempVtemp first and
            // tempVtemp3 last.
            WebL1.Insert(iTR2, tempVtemp3);
            WebL1.Insert(iTR2, tempVtemp2);
            WebL1.Insert(iTR2, tempVtemp6);
            WebL1.Insert(iTR2, tempVtemp5);
           WebL1.Insert(iTR2, tempVtemp4);
            WebL1.Insert(iTR2, tempVtemp);

            tempVt = WebL2[iTR2 - 1]; tempVt.y = tempVt.y - tempCopeHt; WebL2[iTR2 - 1] = tempVt;
            tempVtemp = tempVt; tempVtemp.z = tempVtemp.z - tempCopeLen + r1;
            tempVtemp1 = tempVtemp; tempVtemp1.y = tempVtemp1.y + r1;
            tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z - r1;
            tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z - tempCopeLen; tempVtemp3.y = tempVtemp3.y + tempCopeHt;
            tempVtemp4 = tempVtemp1; tempVtemp4.y = tempVtemp4.y - r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            tempVtemp5 = tempVtemp1; tempVtemp5.y = tempVtemp5.y - r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            tempVtemp6 = tempVtemp1; tempVtemp6.y = tempVtemp6.y - r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z - r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            WebL2.Insert(iTR2, tempVtemp3);
            WebL2.Insert(iTR2, tempVtemp2);
            WebL2.Insert(iTR2, tempVtemp6);
            WebL2.Insert(iTR2, tempVtemp5);
            WebL2.Insert(iTR2, tempVtemp4);
            WebL2.Insert(iTR2, tempVtemp);

            // Only iTR2 moves, because nothing was added before the bottom-right corner.
            iTR2 += 6;
        }
        // The top-left corner is index 0, and the leg that closes the ring runs from the last
        // point back to it. This notch is therefore appended in the order tempVtemp3, 2, 6, 5, 4,
        // tempVtemp, ending next to the lowered corner.
        if(iLCopeT>0)
        {
            float tempCopeLen = c.CopeLen[iLCopeT - 1];
            float tempCopeHt = c.CopeHt[iLCopeT - 1] - t1;

            Vector3 tempVt = WebL1[0]; tempVt.y = tempVt.y - tempCopeHt; WebL1[0] = tempVt;
            Vector3 tempVtemp = tempVt; tempVtemp.z = tempVtemp.z + tempCopeLen - r1;
            Vector3 tempVtemp1 = tempVtemp; tempVtemp1.y = tempVtemp1.y + r1;
            Vector3 tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z + r1;
            Vector3 tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z + tempCopeLen; tempVtemp3.y = tempVtemp3.y + tempCopeHt;
            Vector3 tempVtemp4 = tempVtemp1; tempVtemp4.y = tempVtemp4.y - r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
            Vector3 tempVtemp5 = tempVtemp1; tempVtemp5.y = tempVtemp5.y - r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
            Vector3 tempVtemp6 = tempVtemp1; tempVtemp6.y = tempVtemp6.y - r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            WebL1.Add(tempVtemp3);
            WebL1.Add(tempVtemp2);
            WebL1.Add(tempVtemp6);
            WebL1.Add(tempVtemp5);
            WebL1.Add(tempVtemp4);
            WebL1.Add(tempVtemp);


            // WebL2 is notched the same way from its own index 0, so both web faces match.
            tempVt = WebL2[0]; tempVt.y = tempVt.y - tempCopeHt; WebL2[0] = tempVt;
             tempVtemp = tempVt; tempVtemp.z = tempVtemp.z + tempCopeLen - r1;
             tempVtemp1 = tempVtemp; tempVtemp1.y = tempVtemp1.y + r1;
             tempVtemp2 = tempVtemp1; tempVtemp2.z = tempVtemp2.z + r1;
             tempVtemp3 = tempVt; tempVtemp3.z = tempVtemp3.z + tempCopeLen; tempVtemp3.y = tempVtemp3.y + tempCopeHt;
             tempVtemp4 = tempVtemp1; tempVtemp4.y = tempVtemp4.y - r1 * Mathf.Cos(Mathf.Deg2Rad * 11.25f); tempVtemp4.z = tempVtemp4.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 11.25f);
             tempVtemp5 = tempVtemp1; tempVtemp5.y = tempVtemp5.y - r1 * Mathf.Cos(Mathf.Deg2Rad * 22.5f); tempVtemp5.z = tempVtemp5.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 22.5f);
             tempVtemp6 = tempVtemp1; tempVtemp6.y = tempVtemp6.y - r1 * Mathf.Cos(Mathf.Deg2Rad * 33.750f); tempVtemp6.z = tempVtemp6.z + r1 * Mathf.Sin(Mathf.Deg2Rad * 33.750f);

            WebL2.Add(tempVtemp3);
            WebL2.Add(tempVtemp2);
            WebL2.Add(tempVtemp6);
            WebL2.Add(tempVtemp5);
            WebL2.Add(tempVtemp4);
            WebL2.Add(tempVtemp);
        }

        // WebR1 and WebR2 each receive only the origin point; no outline is built for them here.
        WebR1.Add(new Vector3(0, 0, 0));
        WebR2.Add(new Vector3(0, 0, 0));
       
        // This clears only the local reference; the View component itself is unaffected.
        c = null;
    }

    
}
