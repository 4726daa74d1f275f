/*
 * Builds a gusset plate where two members meet a third member (mid3), bolts each side to it, and
 * optionally adds an end plate bolted to mid3. The orientation of mid3 and the two sides' outline
 * points give an angle, local axes, plate size and corner cuts, which go to AddMiscPlate0.
 * AddCVNBolts then bolts each side. Every plate and hole is identified by reading oView.maxMPID or
 * oView.maxHoleID right after it is added, so each add call must come directly before its
 * read-back.
 */
using UnityEngine;
using System;

public partial class Chevron : MonoBehaviour
{

    /// <summary>
    /// pti1 and pti2 hold outline points for the two sides and are read at indices 2, 3, 4 and 6,
    /// so each needs at least seven elements. Element 6 of the shorter side is overwritten in the
    /// caller's array.
    /// </summary>
    public void AddChevron0(int mid1, int mid2, int mid3, int end1, int end2, int cplate1,
        int cplate2, int endPL1, int hv1, int bolt1, int bolt2, float tp,
        Vector3 v0,
        string strNormal1, float db, float g1, float p1, float e1, int n1,
        string strNormal2, float g2, float p2, float e2, int n2,
        string strNormal3, float g3, float p3, int n33,
        int sx1, int sy1, int sz1, int sx2, int sy2, int sz2, int sx3, int sy3,
        float e11, int claw1, int clawSection1, float g1c, float p1c, int n1c,
        Vector3 vxb1, Vector3 vyb1, Vector3 vzb1,
        int claw2, int clawSection2, float g2c, float p2c, int n2c,
        Vector3 vxb2, Vector3 vyb2, Vector3 vzb2,
        float Lx1, float Lz1, float Lx2, float Lz2,
        float x01, float z01, float x02, float z02, float Loc1, float Loc2,
        float tc1, float wc1, float tc2, float wc2,
        float te, float we,
        Vector3[] pti1, Vector3[] pti2, int matBolt1, int matPL1,
        string str0, bool blDraw)
    {
        var oView = GameObject.Find("Main Camera").GetComponent<View>();
        var oAddTools = GameObject.Find("Main Camera").GetComponent<AddTools>();
        var oCommons = GameObject.Find("Main Camera").GetComponent<Commons>();
        var oBoltMC = GameObject.Find("Main Camera").GetComponent<BoltMC>();

        int hid1 = 0, hid2 = 0;
        // Holes are 2 larger than the bolt diameter (db 20 gives 22). The single hole type ih is
        // reused for gusset, member and end-plate holes.
        float ht = db + 2.0f;
        int ih = oAddTools.AddHoleType(ht, 0);

        int iv, jBT;
        Vector3 v1, v2;
        float ang, midLoc, idx;
        // Reads mid3's end points through the joint tables. If mid3 or a joint id is not found,
        // IndexOf returns -1 and the array index throws.
        iv = oView.MemID.IndexOf(mid3);
        float lp1 = 0.0f, lp2 = 0.0f, lp = 0.0f;
        jBT = oView.JtID.IndexOf(oView.LJoint[iv]);
        v1 = new Vector3(oView.JX[jBT], oView.JY[jBT], oView.JZ[jBT]);
        jBT = oView.JtID.IndexOf(oView.RJoint[iv]);
        v2 = new Vector3(oView.JX[jBT], oView.JY[jBT], oView.JZ[jBT]);
        ang = oCommons.GetMPAngle(v1, v2, v0);

        float dx, idz;
        Vector3 vx, vy, vz;
        // lp1 is the span between the two sides' point 4 and becomes one plate dimension.
        lp1 = Vector3.Distance(pti2[4], pti1[4]);
        Vector3 vp1 = pti1[3], vp2 = pti2[3];
        // The side whose 4→6 edge is longer decides the layout. The shorter side's vp and point 6
        // are moved onto the longer side's 6→3 line, so both sides end on one common edge. lp2
        // takes the longer length.
        if (Vector3.Distance(pti2[4], pti2[6]) >
            Vector3.Distance(pti1[4], pti1[6]))
        {
            lp2 = Vector3.Distance(pti2[4], pti2[6]);
            oCommons.Line2Intersection(out vp1,
                pti1[2], (pti1[3] - pti1[2]).normalized,
                pti2[6], (pti2[3] - pti2[6]).normalized);
            // Passing pti1[6] as out writes the intersection into the caller's array.
            oCommons.Line2Intersection(out pti1[6],
                pti1[4], (pti1[2] - pti1[4]).normalized,
                pti2[6], (pti2[3] - pti2[6]).normalized);
            idz = z02;

            // hv1 below 1 leaves the second offset at 0; otherwise x01 is used. strNormal3 "Y"
            // puts idz in idx; any other value puts it in midLoc.
            if (hv1 < 1)
            {
                if (strNormal3 == "Y")
                {
                    idx = idz;
                    midLoc = 0.0f;
                }
                else
                {
                    idx = 0.0f;
                    midLoc = idz;
                }
            }
            else
            {
                if (strNormal3 == "Y")
                {
                    idx = idz;
                    midLoc = x01;
                }
                else
                {
                    idx = x01;
                    midLoc = idz;
                }
            }

            // Local axes vx, vy, vz of mid3 come from the longer side's location, Loc2 here or
            // Loc1 in the else branch.
            oCommons.GetVectorsofLongMP(mid3, Loc2, idx, midLoc, ang, out vx, out vy, out vz);
        }
        else
        {
            lp2 = Vector3.Distance(pti1[4], pti1[6]);
            oCommons.Line2Intersection(out vp2,
                pti2[2], (pti2[3] - pti2[2]).normalized,
                pti1[6], (pti1[3] - pti1[6]).normalized);
            oCommons.Line2Intersection(out pti2[6],
                pti2[4], (pti2[2] - pti2[4]).normalized,
                pti1[6], (pti1[3] - pti1[6]).normalized);
            idz = z01;
            if (hv1 < 1)
            {
                if (strNormal3 == "Y")
                {
                    idx = idz;
                    midLoc = 0.0f;
                }
                else
                {
                    idx = 0.0f;
                    midLoc = idz;
                }
            }
            else
            {
                if (strNormal3 == "Y")
                {
                    idx = idz;
                    midLoc = x01;
                }
                else
                {
                    idx = x01;
                    midLoc = idz;
                }
            }
            oCommons.GetVectorsofLongMP(mid3, Loc1, idx, midLoc, ang, out vx, out vy, out vz);
        }
        // The plate is centred midway between the two locations, e.g. Loc1 1000 and Loc2 1400 give
        // lp 1200.
        lp = (Loc1 + Loc2) / 2;
        lp1 = Mathf.Round(lp1);
        lp2 = Mathf.Round(lp2);
        int matPL;
        // lp1 and lp2 are rounded before sizing, so the plate type gets whole dimensions.
        matPL = oAddTools.AddMiscPLType(matPL1, lp1, lp2, tp);

        int chk = 0;
        int chk2, chk3, chk4;
        chk2 = 0; chk3 = 0; chk4 = 0;
        float chk15 = 0, chk21 = 0, chk25 = 0, chk27 = 0, chk28 = 0, chk29 = 0, chk31 = 0, chk35 = 0;
        // For each side, dx is the cut length along the shared edge and dy is the cut length from
        // point 2. The signs of the cut directions against vx and vz choose one of four corner
        // slots, which is set to 2 and given dx and dy.
        dx = Mathf.Round(Vector3.Distance(pti1[6], vp1));
        float dy = Mathf.Round(Vector3.Distance(pti1[6], pti1[2]));
        Vector3 v1a = (vp1 - pti1[6]).normalized;
        Vector3 vz2 = (pti1[6] - pti1[2]).normalized;
        float chkz = Vector3.Dot(v1a, vx);
        float chky = Vector3.Dot(vz2, vz);
        if (chkz > 0)
        {
            if (chky > 0)
            {
                chk2 = 2; chk15 = dx; chk29 = dy;
            }
            else
            {
                chk = 2; chk28 = dx; chk35 = dy;
            }
        }
        else
        {
            if (chky > 0)
            {
                chk3 = 2; chk21 = dx; chk27 = dy;
            }
            else
            {
                chk4 = 2; chk25 = dx; chk31 = dy;
            }
        }
        // The second side fills its slot the same way. If both sides land in the same slot, the
        // second side's values replace the first's.
        dx = Mathf.Round(Vector3.Distance(pti2[6], vp2));
        dy = Mathf.Round(Vector3.Distance(pti2[6], pti2[2]));
        Vector3 v2a = (vp2 - pti2[6]).normalized;
        vz2 = (pti2[6] - pti2[2]).normalized;
        chkz = Vector3.Dot(v2a, vx);
        chky = Vector3.Dot(vz2, vz);
        if (chkz > 0)
        {
            if (chky > 0)
            {
                chk2 = 2; chk15 = dx; chk29 = dy;
            }
            else
            {
                chk = 2; chk28 = dx; chk35 = dy;
            }
        }
        else
        {
            if (chky > 0)
            {
                chk3 = 2; chk21 = dx; chk27 = dy;
            }
            else
            {
                chk4 = 2; chk25 = dx; chk31 = dy;
            }
        }

        // Adds the gusset at lp with the offsets and angle found above. Any corner slot left at 0
        // passes zero dimensions.
        oAddTools.AddMiscPlate0(matPL, mid3, 2, lp, idx, midLoc, ang,
            70, 0, 0, 0, chk, chk28, chk35, chk2, chk15, chk29, chk3, chk21, chk27, chk4, chk25, chk31,
            0, 0, str0, blDraw);

        // Read straight after AddMiscPlate0, so hid1 identifies the gusset just added. Both
        // AddCVNBolts calls attach their holes to it.
        hid1 = oView.maxMPID;
        // Bolts the first side (mid1) through the gusset to mid3, using its own gauge, pitch,
        // count, claw and orientation vectors.
        AddCVNBolts(mid1,
            mid3,
            end1,
            cplate1,
            matPL1,
            matBolt1,
            bolt1,
            hid1,
            ang,
            ih,
            db,
            g1, p1, e1, n1,
            strNormal1,
            sz1,
            vxb1,
            vyb1,
            vzb1,
            pti1,
            claw1,
            clawSection1,
            g1c, p1c, n1c,
            tp,
            tc1, wc1,
            endPL1,
            x01,
            te, we,
            strNormal3,
            g3, p3, n33,
            e11,
            lp, lp1, lp2,
            hv1,
            sy3,
            str0, blDraw
            );

        // The second side (mid2) shares hid1, ang, ih, tp, lp, lp1 and lp2 with the first, but
        // uses its own bolt and geometry arguments.
        AddCVNBolts(mid2,
            mid3,
            end2,
            cplate2,
            matPL1,
            matBolt1,
            bolt2,
            hid1,
            ang,
            ih,
            db,
            g2, p2, e2, n2,
            strNormal2,
            sz2,
            vxb2,
            vyb2,
            vzb2,
            pti2,
            claw2,
            clawSection2,
            g2c, p2c, n2c,
            tp,
            tc2, wc2,
            endPL1,
            x02,
            te, we,
            strNormal3,
            g3, p3, n33,
            e11,
            lp, lp1, lp2,
            hv1,
            sy3,
            str0, blDraw
            );
        // The end plate is built only when endPL1 is positive. Otherwise the method ends after
        // bolting the gusset.
        if (endPL1 > 0)
        {
            float x02L, a1;
            int ihid = 0;
            x02L = x01;
            // The end plate is turned 90 degrees from the gusset and folded back into (0, 180]:
            // ang 120 gives 210, which becomes 30.
            a1 = ang + 90.0f;
            if (a1 > 180.0f)
                a1 -= 180.0f;
            Vector3 vP1, vP2, vN1, vN2;

            // The end plate is 50 longer than lp1 and uses we and te for its other two dimensions.
            float lp10 = lp1 + 50.0f;
            matPL = oAddTools.AddMiscPLType(matPL1, (lp10), we, te);

            if (hv1 < 1)
            {
                if (strNormal3 == "Y")
                {
                    idx = e11;
                    midLoc = 0.0f;
                }
                else
                {
                    idx = 0.0f;
                    midLoc = e11;
                }
            }
            else
            {
                if (strNormal3 == "Y")
                {
                    idx = e11;
                    midLoc = x02L;
                }
                else
                {
                    idx = x02L;
                    midLoc = e11;
                }
            }
            // Zeroing every corner slot adds the end plate with no corner cuts.
            chk = 0;
            chk2 = 0; chk3 = 0; chk4 = 0;
            chk15 = 0; chk21 = 0; chk25 = 0; chk27 = 0;
            chk28 = 0; chk29 = 0; chk31 = 0; chk35 = 0;

            oAddTools.AddMiscPlate0(matPL, mid3, 2, lp, idx, midLoc, a1,
            150, 0, 0, 0, chk, chk28, chk35, chk2, chk15, chk29, chk3, chk21, chk27, chk4, chk25, chk31,
            0, 0, str0, blDraw);

            // ihid identifies the end plate just added. Its holes are added with -ihid as the
            // member id.
            ihid = oView.maxMPID;
            // The bolt rows are centred on the plate. For lp10 250, n33 3 and p3 70: ipx = (250 -
            // 140) / 2 = 55, and ps = 125 - 55 = 70, giving rows at 70, 0 and -70. If n33 is 0 or
            // less, no bolts are added.
            float ipx = (lp10 - (n33 - 1) * p3) / 2;
            float ps = lp10 / 2.0f - ipx;
            int ij;
            // Each pass adds two bolts, at +g3/2 and -g3/2 across the plate, at the current ps.
            for (ij = 0; ij < n33; ij++)
            {

                // The plate hole is read back through maxHoleID to get its end points. Its
                // midpoint is projected onto mid3 to place the matching member hole.
                oAddTools.AddHole0(ih, -ihid, 0, ps, g3 / 2, 0, str0, blDraw);
                hid2 = oView.HoleID.IndexOf(oView.maxHoleID);
                vP1 = oView.HoleP1[hid2];
                vP2 = oView.HoleP2[hid2];

                // With strNormal3 "X", the sign of sy3 chooses mid3 face 0 or face 2. Any other
                // value uses face 1.
                if (strNormal3 == "X")
                {
                    if (sy3 > 0)
                    {
                        oCommons.HoleProjectOnMember((vP1 + vP2) / 2, mid3, 0, out dx, out dy);
                        oAddTools.AddHole0(ih, mid3, 0, dx, dy, 0, str0, blDraw);
                    }
                    else
                    {
                        oCommons.HoleProjectOnMember((vP1 + vP2) / 2, mid3, 2, out dx, out dy);
                        oAddTools.AddHole0(ih, mid3, 2, dx, dy, 0, str0, blDraw);
                    }
                }
                else
                {
                    oCommons.HoleProjectOnMember((vP1 + vP2) / 2, mid3, 1, out dx, out dy);
                    oAddTools.AddHole0(ih, mid3, 1, dx, dy, 0, str0, blDraw);
                }

                hid2 = oView.HoleID.IndexOf(oView.maxHoleID);
                vN1 = oView.HoleP1[hid2];
                vN2 = oView.HoleP2[hid2];
                Vector3 voB1 = Vector3.zero, voB2 = Vector3.zero;
                // A bolt is fitted through the member hole and the plate hole from their end
                // points, using diameter db.
                oBoltMC.GetBoltfrom2Holes(vN1, vN2, vP1, vP2, out voB1, out voB2);
                oAddTools.AddStructBolt0(matBolt1, voB1.x, voB1.y, voB1.z, voB2.x, voB2.y, voB2.z,
                    db, 34, str0, blDraw);

                //========================================
                oAddTools.AddHole0(ih, -ihid, 0, ps, -g3 / 2, 0, str0, blDraw);
                // Reads back the -g3/2 plate hole just added and repeats the projection, member
                // hole and bolt steps for it.
                hid2 = oView.HoleID.IndexOf(oView.maxHoleID);
                vP1 = oView.HoleP1[hid2];
                vP2 = oView.HoleP2[hid2];

                if (strNormal3 == "X")
                {
                    if (sy3 > 0)
                    {
                        oCommons.HoleProjectOnMember((vP1 + vP2) / 2, mid3, 0, out dx, out dy);
                        oAddTools.AddHole0(ih, mid3, 0, dx, dy, 0, str0, blDraw);
                    }
                    else
                    {
                        oCommons.HoleProjectOnMember((vP1 + vP2) / 2, mid3, 2, out dx, out dy);
                        oAddTools.AddHole0(ih, mid3, 2, dx, dy, 0, str0, blDraw);
                    }
                }
                else
                {
                    {
                        oCommons.HoleProjectOnMember((vP1 + vP2) / 2, mid3, 1, out dx, out dy);
                        oAddTools.AddHole0(ih, mid3, 1, dx, dy, 0, str0, blDraw);
                    }
                }

                hid2 = oView.HoleID.IndexOf(oView.maxHoleID);
                vN1 = oView.HoleP1[hid2];
                vN2 = oView.HoleP2[hid2];
                oBoltMC.GetBoltfrom2Holes(vN1, vN2, vP1, vP2, out voB1, out voB2);
                oAddTools.AddStructBolt0(matBolt1, voB1.x, voB1.y, voB1.z, voB2.x, voB2.y, voB2.z,
                    db, 34, str0, blDraw);
                // Moves to the next row down by one pitch.
                ps -= p3;
            }
        }
        // Clears the local component references before returning.
        oBoltMC = null;
        oCommons = null;
        oAddTools = null;
        oView = null;
    }
}
