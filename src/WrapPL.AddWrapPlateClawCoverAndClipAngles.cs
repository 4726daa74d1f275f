/*
 * Builds a wrap-plate connection in the model. It adds one main plate tp thick on mid1 and can add
 * cover plates, packing plates and claw plates on mid0, plus angle legs on mid1 and mid2, each
 * with matched hole pairs and bolts. AddWrap0 reads section sizes and joint coordinates from the
 * View component and adds plate types, plates, holes and bolts through AddTools. After each add it
 * reads maxMPID or maxHoleID to get the ID of the new item. Later steps depend on those IDs, so a
 * plate must exist before any hole that pierces it, and mpNumber01 must still hold the wrap plate
 * while its bolts are placed. Every bolt is made the same way: a hole on one part, its midpoint
 * projected onto the next part for a matching hole, and GetBoltfrom2Holes joining the outer pair
 * of holes.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

public partial class WrapPL : MonoBehaviour {
    /// <summary>
    /// pti is indexed up to 13 when claws are built and up to 9 otherwise, so it must be at least
    /// that long. sx1, sx2, sy1, sy2 and sz0 act as sign multipliers that put parts on one side of
    /// a member or the other. str0 and blDraw are passed unchanged to every add call below.
    /// </summary>
    public void AddWrap0(int mid0, int mid1, int mid2, int ca1, int cplate1, int end0, int end1, int end2, int bolt0, int bolt1, int bolt2, float cw, float tp, float eg, float e1, float e2, float db, float g0,
        float p0, float e0, int n0,
        float L1, float g1, float p1, int n1,
        float L2, float g2, float p2, int n2,
        string strNormal, Vector3[] pti, float y1, float z1, float y2, float z2, float z0,
        float Lx, float Lz, int sx1, int sx2, int sz0, int sz1, int sz2, int sy1, int sy2, float tc, float wc, int claw3, int clawSection3, float g3, float p3, int n33,
        Vector3 vxb, Vector3 vyb, Vector3 vzb,
        int matBolt1, int matPL1, int corner1, int long1, Vector3 v0, string str0, bool blDraw) {
        // Each helper component is fetched from the GameObject named Main Camera, so the scene
        // must contain that object with all five components attached.
        View vv = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        Commons cc = GameObject.Find("Main Camera").GetComponent<Commons>();
        BoltMC bm = GameObject.Find("Main Camera").GetComponent<BoltMC>();

        // k1, k2 and k3 are the positions of mid0, mid1 and mid2 in MemID. They index every
        // per-member array below (MSection, LJoint, RJoint, Eccx, LOff, ROff, MLen0), so all three
        // IDs must be present in MemID.
        int k1 = vv.MemID.IndexOf(mid0);
        int k2 = vv.MemID.IndexOf(mid1);
        int k3 = vv.MemID.IndexOf(mid2);
        // mpNumber01 to mpNumber05 hold plate IDs read from maxMPID. mpNumber04 stays 0 unless
        // packing plates are added, and the cover bolt loop tests it for exactly that.
        int mpNumber01 = 0;
        int mpNumber02 = 0;
        int mpNumber03 = 0;
        int mpNumber04 = 0;
        int mpNumber05 = 0;
        int hid;
        int h11,h21,h31,h41,h12,h22,h32,h42;
        // Section tables are 1-based, so ca1 and every MSection entry are reduced by one before
        // indexing ts, ws, ds or bs.
        float tb = vv.ts[ca1 - 1].Value;
        float tw = vv.ws[vv.MSection[k2] - 1].Value;
        float bf = vv.ws[vv.MSection[k3] - 1].Value;
        // Hole diameter is the bolt size plus 2, so db 20 gives 22. Every hole in this method uses
        // this single hole type.
        float lhole0 = db + 2f;
        int holeType0 = at.AddHoleType(lhole0, 0f);
        float yy, zz, aa1;
        // aa2 is set only when cover plates exist. Starting it at 0 keeps the row loop's stepping
        // of it harmless in the other cases.
        float aa2 = 0f;
        Vector3 bp1, bp2, bpa1,bpa2,bpb1,bpb2;

        // The end joints of mid0 give v1 and v2. Together with v0 they fix angg, the rotation used
        // for the wrap plate, the cover and packing plates, the claws and the second leg of each
        // angle.
        int jk1 = vv.JtID.IndexOf(vv.LJoint[k1]);
        Vector3 v1 = new Vector3(vv.JX[jk1], vv.JY[jk1], vv.JZ[jk1]);
        jk1 = vv.JtID.IndexOf(vv.RJoint[k1]);
        Vector3 v2 = new Vector3(vv.JX[jk1], vv.JY[jk1], vv.JZ[jk1]);
        float angg = cc.GetMPAngle(v1, v2, v0);

        // Main plate type: Lx by Lz by tp, in material matPL1.
        int mptype0 = at.AddMiscPLType(matPL1, Lx, Lz, tp);
        // The four codes and eight distances describe the four plate edges. They are handed to
        // AddMiscPlate0 in the order nDirn1, nOn1, nDirn2, nOn2, each followed by its pair of
        // distances.
        int nDirn1, nOn1;
        int nDirn2, nOn2;
        float dis1p1;
        float dis1p2;
        float dis2p1;
        float dis2p2;
        float dis3p1;
        float dis3p2;
        float dis4p1;
        float dis4p2;

        // end1 and the sign of sx1 decide which of the four edges gets the L1/L2 values. The other
        // three edges use distances between pti points. Every case rotates the same four sources:
        // pti[4] to pti[9], pti[5] to pti[8], pti[6] to pti[2] and pti[3], and L1/L2.
        if (end1 == 1) {
            if (sx1 > 0) {
                nDirn1 = 1;
                dis1p1 = 0f;
                dis1p2 = Vector3.Distance(pti[4], pti[9]);
                // An edge distance under 25 counts as no feature. Its code and both of its values
                // are then set to 0.
                if (dis1p2 < 25) {
                    nDirn1 = 0;
                    dis1p1 = 0f;
                    dis1p2 = 0f;
                }
                // If L1 or L2 exceeds 25, the edge gets code 4, or 3 when corner1 is 1. L1 and L2
                // are then cut back by the eccentricity, half the section width and tb: L1 300,
                // sx2 1, Eccx 10, bf 200, tb 10 gives 300 − 10 − 100 − 10 = 180. Otherwise code 2
                // keeps L1 and L2 unchanged.
                if (L1 > 25 || L2 > 25) {
                    nOn1 = 4;
                    if (corner1 == 1) { nOn1 = 3; }
                    dis2p1 = L1 - sx2 * vv.Eccx[k3] - bf / 2f - tb;
                    dis2p2 = L2 - sx1 * vv.Eccx[k2] - tw / 2f - tb;
                } else {
                    nOn1 = 2;
                    dis2p1 = L1;
                    dis2p2 = L2;
                }
                nDirn2 = 1;
                // The pti[5]–pti[8] distance is negated in the end1 == 1 cases and kept positive
                // otherwise, so its sign is part of the edge data. The 25 test looks at its
                // absolute value.
                dis3p1 = -Vector3.Distance(pti[5], pti[8]);
                dis3p2 = 0f;
                if (Mathf.Abs(dis3p1) < 25f) {
                    nDirn2 = 0;
                    dis3p1 = 0;
                    dis3p2 = 0;
                }
                nOn2 = 2;
                dis4p1 = Vector3.Distance(pti[6], pti[2]);
                dis4p2 = Vector3.Distance(pti[6], pti[3]);
                // This edge is dropped only when both distances are under 25. If either one
                // reaches 25, both are kept.
                if (dis4p1 < 25 && dis4p2 < 25) {
                    nOn2 = 0;
                    dis4p1 = 0;
                    dis4p2 = 0;
                }
            } else {
                // With sx1 not positive, the L1/L2 edge moves to the first slot and the pti-based
                // edges shift round one place.
                if (L1 > 25 || L2 > 25) {
                    nDirn1 = 4;
                    if (corner1 == 1) { nDirn1 = 3; }
                    dis1p1 = L1 - sx2 * vv.Eccx[k3] - bf / 2f - tb;
                    dis1p2 = L2 - sx1 * vv.Eccx[k2] - tw / 2f - tb;
                } else {
                    nDirn1 = 2;
                    dis1p1 = L1;
                    dis1p2 = L2;
                }
                nOn1 = 1;
                dis2p1 = 0f;
                dis2p2 = -Vector3.Distance(pti[4], pti[9]);
                if (Mathf.Abs(dis2p2) < 25f) {
                    nOn1 = 0;
                    dis2p1 = 0f;
                    dis2p2 = 0f;
                }
                nDirn2 = 2;
                dis3p1 = Vector3.Distance(pti[6], pti[2]);
                dis3p2 = Vector3.Distance(pti[6], pti[3]);
                if (dis3p1 < 25 && dis3p2 < 25) {
                    nDirn2 = 0;
                    dis3p1 = 0;
                    dis3p2 = 0;
                }
                nOn2 = 1;
                dis4p1 = -Vector3.Distance(pti[5], pti[8]);
                dis4p2 = 0f;
                if (Mathf.Abs(dis4p1) < 25) {
                    nOn2 = 0;
                    dis4p1 = 0;
                    dis4p2 = 0;
                }
            }
        } else {
            // When end1 is not 1, the L1/L2 edge sits in the third slot for positive sx1 and in
            // the fourth slot otherwise.
            if (sx1 > 0) {
                nDirn1 = 2;
                dis1p1 = Vector3.Distance(pti[6], pti[2]);
                dis1p2 = Vector3.Distance(pti[6], pti[3]);
                if (dis1p1 < 25 && dis1p2 < 25) {
                    nDirn1 = 0;
                    dis1p1 = 0f;
                    dis1p2 = 0f;
                }
                nOn1 = 1;
                dis2p1 = Vector3.Distance(pti[5], pti[8]);
                dis2p2 = 0f;
                if (dis2p1 < 25) {
                    nOn1 = 0;
                    dis2p1 = 0f;
                    dis2p2 = 0f;
                }
                if (L1 > 25 || L2 > 25) {
                    nDirn2 = 4;
                    if (corner1 == 1) { nDirn2 = 3; }
                    dis3p1 = L1 - sx2 * vv.Eccx[k3] - bf / 2f - tb;
                    dis3p2 = L2 - sx1 * vv.Eccx[k2] - tw / 2f - tb;
                } else {
                    nDirn2 = 2;
                    dis3p1 = L1;
                    dis3p2 = L2;
                }
                nOn2 = 1;
                dis4p1 = 0f;
                dis4p2 = Vector3.Distance(pti[4], pti[9]);
                if (dis4p2 < 25) {
                    nOn2 = 0;
                    dis4p1 = 0f;
                    dis4p2 = 0f;
                }
            } else {
                nDirn1 = 1;
                dis1p1 = Vector3.Distance(pti[5], pti[8]);
                dis1p2 = 0f;
                if (dis1p1 < 25) {
                    nDirn1 = 0;
                    dis1p1 = 0f;
                    dis1p2 = 0f;
                }
                nOn1 = 2;
                dis2p1 = Vector3.Distance(pti[6], pti[2]);
                dis2p2 = Vector3.Distance(pti[6], pti[3]);
                if (dis2p1 < 25 && dis2p2 < 25) {
                    nOn1 = 0;
                    dis2p1 = 0f;
                    dis2p2 = 0f;
                }
                nDirn2 = 1;
                dis3p1 = 0f;
                dis3p2 = -Vector3.Distance(pti[4], pti[9]);
                if (Mathf.Abs(dis3p2) < 25f) {
                    nDirn2 = 0;
                    dis3p1 = 0f;
                    dis3p2 = 0f;
                }
                if (L1 > 25 || L2 > 25) {
                    nOn2 = 4;
                    if (corner1 == 1) { nOn2 = 3; }
                    dis4p1 = L1 - sx2 * vv.Eccx[k3] - bf / 2f - tb;
                    dis4p2 = L2 - sx1 * vv.Eccx[k2] - tw / 2f - tb;
                } else {
                    nOn2 = 2;
                    dis4p1 = L1;
                    dis4p2 = L2;
                }
            }
        }
        // All eight distances are rounded to whole units before being passed on, so 179.6 becomes
        // 180.
        dis1p1 = Mathf.Round(dis1p1);
        dis1p2 = Mathf.Round(dis1p2);
        dis2p1 = Mathf.Round(dis2p1);
        dis2p2 = Mathf.Round(dis2p2);
        dis3p1 = Mathf.Round(dis3p1);
        dis3p2 = Mathf.Round(dis3p2);
        dis4p1 = Mathf.Round(dis4p1);
        dis4p2 = Mathf.Round(dis4p2);
        float es;
        // es places the plate centre across mid1 as half the web, plus tb when bolt1 is set, plus
        // half Lz, signed by sx1. For example, tw 10, tb 8, Lz 100 and sx1 1 give 5 + 8 + 50 = 63.
        if (bolt1> 0) {
            es = sx1 * (tw / 2f + tb + Lz / 2f);
            // For section type C the offset is measured from one face. The half-web term is
            // dropped on the positive side, and the full web is added on the negative side. With
            // the same numbers the result is 58 or −68.
            if (vv.SType[vv.MSection[k2]-1]=="C") {
                if (sx1>0) {
                    es = sx1 * (tb + Lz / 2f);
                } else {
                    es = sx1 * (tw + tb + Lz / 2f);
                }
            }
        } else {
            // Without bolt1 no angle leg sits between the plate and the web, so tb is left out.
            es = sx1 * (tw / 2f + 0 + Lz / 2f);
            if (vv.SType[vv.MSection[k2] - 1] == "C") {
                if (sx1 > 0) {
                    es = sx1 * (0f + Lz / 2f);
                } else {
                    es = sx1 * (tw + 0f + Lz / 2f);
                }
            }
        }
        // The wrap plate is placed on mid1 at z0, es, y1 with angle angg and the edge data above.
        // maxMPID read right after the call is taken as this plate's ID, and many later holes
        // pierce this plate.
        at.AddMiscPlate0(mptype0, mid1, 2, z0, es, y1, angg, 70, 0, 0f, 0f, nDirn1, dis1p1, dis1p2, nOn1, dis2p1, dis2p2, nDirn2, dis3p1, dis3p2, nOn2, dis4p1, dis4p2, cw, cw, str0, blDraw);
        mpNumber01 = vv.maxMPID;
        // The claw sizes stay at 0 unless the claw block below runs.
        float bhh = 0f;
        float bww = 0f;
        float es3 = 0f;
        float clawThick=0f;
        float clawAngle=0f;
        float clawY=0f;
        int clawMPType0 = 0;
        int clawMPType2 = 0;
        Vector3 t1 = Vector3.zero;
        Vector3 t9,t10,t11,t13;
        // sign01 and sign02 default to 1 and are changed only by the X-normal claw branch.
        int sign01 = 1;
        int sign02 = 1;
        float PJET1 = 0f;
        float PJET2 = 0f;

        //// claw bit ---------------------------------------- start
        if (claw3>0 && vv.SType[vv.MSection[k1]-1]=="W") {
            // bhh and bww come from ds and ts of clawSection3, and clawY is the full claw height.
            bhh = vv.ds[clawSection3 - 1].Value;
            bww = vv.ts[clawSection3 - 1].Value;
            clawY = bhh;
            // Claw plate length holds two bolt groups plus a 10 gap. With e0 40, p3 70 and n33 3
            // it is 2 × (80 + 140) + 10 = 450. Without bolts it is 2 × p3 + 10.
            if (bolt1>0) {es3 = 2f * (2f * e0 + p3 * (n33 - 1)) + 10; } else { es3 = 2f * p3 + 10f; }
            // This creates two claw plate types, both bww thick: one bhh high and one bhh − bww
            // high. The shorter one stands at right angles against the first.
            clawMPType0= at.AddMiscPLType(matPL1, es3, clawY, bww);
            clawMPType2 = at.AddMiscPLType(matPL1, es3, clawY - bww, bww);
        }
        //// claw bit ---------------------------------------- end

        float esk = 0f;
        // Cover plates and claws are added only for section type W on mid0. In every other case
        // esk keeps 0.
        if (vv.SType[vv.MSection[k1] - 1] == "W") {
            //// cover plate -------------------------- start
            if (cplate1 > 0 && strNormal == "X") {
                // Cover length follows the same rule as the claw length: e0 40, n0 3 and p0 70
                // give 450. Without bolt0 it is 2 × p0 + 10.
                if (bolt0 > 0) { esk = 2f * (2f * e0 + (n0 - 1f) * p0) + 10; } else { esk = 2f * p0 + 10; }
                // The cover type is esk long, wc wide and tc thick.
                int mptype1 = at.AddMiscPLType(matPL1, esk, wc, tc); // web cover plates
                // The cover centre reference is 5 beyond the member end. It lies before the left
                // end past LOff, or past MLen0 plus ROff when end0 is 2.
                float holez1 = -vv.LOff[k1] - 5f;
                if (end0 == 2) { holez1 = vv.MLen0[k1] + vv.ROff[k1] + 5f; }
                // Two covers are added, one on each side of the tp plate and centred tp/2 + tc/2
                // from it. Their IDs become mpNumber02 and mpNumber03, and both cover bolt groups
                // pass through them.
                at.AddMiscPlate0(mptype1, mid0, 2, holez1, -tp / 2f - tc / 2f, 0f, angg, 171, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                mpNumber02 = vv.maxMPID;
                at.AddMiscPlate0(mptype1, mid0, 2, holez1, tp / 2f + tc / 2f, 0f, angg, 171, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                mpNumber03 = vv.maxMPID;
                float webThk2 = vv.ws[vv.MSection[k1] - 1].Value;
                // Packing plates are added only when tp exceeds mid0's web thickness by more than
                // 2. Each one is half the difference thick, so tp 20 with web 12 gives 4.
                if ((tp - webThk2) > 2f) {
                    float tc1 = (tp - webThk2) / 2f;
                    // Packing length is half the cover length without its 10 gap, so a 450 cover
                    // gives 220.
                    int mptype2 = at.AddMiscPLType(matPL1, ((esk - 10f) / 2f), wc, tc1); // web cover plates thk = half the diff. in thk
                    float holez3;
                    if (bolt0 > 0) {
                        // Packing is centred on one bolt group, at e0 + (n0 − 1) × p0 / 2 from the
                        // member end (40 + 70 = 110 with the numbers above). It is measured back
                        // from the right end when end0 is 2.
                        holez3 = -vv.LOff[k1] + (e0 + (n0 - 1f) * p0 / 2f);
                        if (end0 == 2) {
                            holez3 = vv.MLen0[k1] + vv.ROff[k1] - (e0 + (n0 - 1f) * p0 / 2f);
                        }
                    } else {
                        holez3 = -vv.LOff[k1] + (p0 / 2f);
                        if (end0 == 2) {
                            holez3 = vv.MLen0[k1] + vv.ROff[k1] - (p0 / 2f);
                        }
                    }
                    // One packing plate goes on each side of the web. mpNumber04 and mpNumber05
                    // record them for the second cover bolt group.
                    at.AddMiscPlate0(mptype2, mid0, 2, holez3, -webThk2 / 2f - tc1 / 2f, 0f, angg, 150, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    mpNumber04 = vv.maxMPID;
                    at.AddMiscPlate0(mptype2, mid0, 2, holez3, webThk2 / 2f + tc1 / 2f, 0f, angg, 150, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    mpNumber05 = vv.maxMPID;
                }
            }
            //// cover plate -------------------------- end
            if (claw3 > 0) {
                //// claw bit 1 & 3 ---------------------------------------- start
                if (strNormal == "X") {
                    // The direction from pti[12] to pti[0] is compared with vyb to choose the face
                    // codes, 2 or 0. The claw pair at pti[12] uses sign01 and the pair at pti[13]
                    // uses sign02, and the two codes always differ.
                    if (Vector3.Dot((pti[0]-pti[12]).normalized,vyb.normalized) > 0) {
                        sign01 = 2;
                        sign02 = 0;
                    } else {
                        sign01 = 0;
                        sign02 = 2;
                    }

                    if (bolt1 > 0) {
                        // t1 is the claw centre along the member. Its offset is half of es3 (225
                        // when es3 is 450), so the claw runs from pti[12] to es3 away along sz0 ×
                        // vzb.
                        t1 = pti[12] + sz0 * vzb * (2f * e0 + (n33 - 1f) * p3 + 5);
                    } else {
                        t1 = pti[12] + sz0 * vzb * (p3 + 5);
                    }
                    // t9 is the centre of the first full-height claw. It sits bww/2 beyond the tp
                    // plate face along vxb and bhh/2 out from the start point toward pti[0].
                    t9 = t1 + (tp / 2f + bww / 2f) * vxb.normalized;
                    t9 += (bhh / 2f) * (pti[0]-pti[12]).normalized;
                    // t13 is the centre of the shorter claw. It sits beyond the first claw's outer
                    // face and bww/2 short of its far edge.
                    t13 = t1 + (tp / 2f + bww + (bhh - bww) / 2f) * vxb.normalized;
                    t13 += (bhh - bww / 2f) * (pti[0]-pti[12]).normalized;

                    // clawThick is the offset across the tp plate. clawAngle is half the depth of
                    // mid0 plus half the claw, negated when sign01 is nonzero so the claw goes to
                    // the chosen side.
                    clawThick = bww / 2f + tp / 2f;
                    clawAngle = vv.ds[vv.MSection[k1] - 1].Value/2f + bhh / 2f;
                    if (sign01>0) { clawAngle = -clawAngle; }
                    // Projecting t9 onto mid0 on face sign01 yields PJET2, which is passed as the
                    // claw's position along the member.
                    cc.HoleProjectOnMember(t9, mid0, sign01, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType0, mid0, 2, PJET2, clawThick, clawAngle, angg, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    // h11 to h42 keep the IDs of the eight claw plates for the bolt loops that
                    // follow.
                    h11 = vv.maxMPID;

                    // Moves t9 from the claw centre to the first bolt: g3 in from the claw's far
                    // edge, and back from the centre by 5 + e0. With e0 40, p3 70 and n33 3, the
                    // loop's bolts then fall 180, 110 and 40 from pti[12].
                    t9 += (bhh / 2f - g3) * (pti[0] - pti[12]).normalized;
                    t9 -= (sz0 * vzb * (5f + e0));

                    clawThick = bww + tp / 2f + (bhh - bww) / 2f;
                    clawAngle = vv.ds[vv.MSection[k1] - 1].Value/2f + bww / 2f;
                    if (sign01>0) { clawAngle = -clawAngle; }
                    cc.HoleProjectOnMember(t13, mid0, sign01, out PJET1, out PJET2);
                    // The shorter claw is turned 90 degrees from angg.
                    at.AddMiscPlate0(clawMPType2, mid0, 2, PJET2, clawThick, clawAngle, angg + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h12 = vv.maxMPID;

                    // t13 moves across to g3 from the tp plate face and forward 5 + e0 past the
                    // centre. Its bolts at 270, 340 and 410 mirror the first group about 225, so
                    // each group ends e0 from a plate end.
                    t13 += (-bhh / 2f - bww / 2f + g3) * vxb.normalized;
                    t13 += (sz0 * vzb * (5f + e0));
                    // Each pass adds a hole in the short claw, projects that hole's midpoint onto
                    // mid0 for a matching hole, and joins the two with a bolt, then steps p3 along
                    // sz0 × vzb. Negative IDs in AddHole0 denote plates and positive IDs denote
                    // members throughout.
                    if (bolt1>0) {
                        for (int k = 0; k < n33; k++) {
                            cc.HoleProjectOnMiscPL(t13, h12, out yy, out zz);
                            at.AddHole0(holeType0, -h12, 0, yy, zz, 0f, str0, blDraw);
                            // The new hole is found by looking up maxHoleID in HoleID. HoleP1 and
                            // HoleP2 are its two end points.
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bp1 = vv.HoleP1[hid];
                            bp2 = vv.HoleP2[hid];
                            cc.HoleProjectOnMember((bp1 + bp2) / 2f, mid0, sign01, out yy, out zz);
                            at.AddHole0(holeType0, mid0, sign01, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bpa1 = vv.HoleP1[hid];
                            bpa2 = vv.HoleP2[hid];
                            // The bolt is fitted from the end points of both holes. The value 34
                            // is passed unchanged to every AddStructBolt0 call.
                            bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                            at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                            t13 += (sz0 * vzb * p3);
                        }
                    }

                    // This is the mirror of the first claw on the other side of the tp plate,
                    // along minus vxb.
                    t10 = t1 - (tp / 2f + bww / 2f) * vxb.normalized;
                    t10 += (bhh / 2f) * (pti[0] - pti[12]).normalized;
                    clawThick = -bww / 2f - tp / 2f;
                    clawAngle = vv.ds[vv.MSection[k1] - 1].Value/2f + bhh / 2f;
                    if (sign01>0) { clawAngle = -clawAngle; }
                    cc.HoleProjectOnMember(t10, mid0, sign01, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType0, mid0, 2, PJET2, clawThick, clawAngle, angg, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h21 = vv.maxMPID;


                    // This loop must come after h21 is added, because each bolt passes through
                    // h11, the wrap plate mpNumber01 and h21. The bolt is fitted from the h11 and
                    // h21 holes, which form the outer pair.
                    if (bolt1>0) {
                        for (int k = 0; k < n33; k++) {
                            cc.HoleProjectOnMiscPL(t9, h11, out yy, out zz);
                            at.AddHole0(holeType0, -h11, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bp1 = vv.HoleP1[hid];
                            bp2 = vv.HoleP2[hid];
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                            at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, h21, out yy, out zz);
                            at.AddHole0(holeType0, -h21, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bpa1 = vv.HoleP1[hid];
                            bpa2 = vv.HoleP2[hid];
                            bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                            at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                            t9 -= (sz0 * vzb * p3);
                        }
                    }

                    // This is the short claw on the minus-vxb side, at the same depth as its
                    // partner at t13.
                    t10 = t1 - (tp / 2f + bww + (bhh - bww) / 2f) * vxb.normalized;
                    t10 += (bhh - bww / 2f) * (pti[0] - pti[12]).normalized;
                    clawThick = -bww - tp / 2f - (bhh - bww) / 2f;
                    clawAngle = vv.ds[vv.MSection[k1] - 1].Value/2f + bww / 2f;
                    if (sign01>0) { clawAngle = -clawAngle; }
                    cc.HoleProjectOnMember(t10, mid0, sign01, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType2, mid0, 2, PJET2, clawThick, clawAngle, angg + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h22 = vv.maxMPID;

                    // The across shift is subtracted because the direction along vxb is reversed,
                    // which leaves the bolts at tp/2 + g3 on this side.
                    t10 -= (-bhh / 2f - bww / 2f + g3) * vxb.normalized;
                    t10 += (sz0 * vzb * (5f + e0));
                    if (bolt1>0) {
                        for (int k = 0; k < n33; k++) {
                            cc.HoleProjectOnMiscPL(t10, h22, out yy, out zz);
                            at.AddHole0(holeType0, -h22, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bp1 = vv.HoleP1[hid];
                            bp2 = vv.HoleP2[hid];
                            cc.HoleProjectOnMember((bp1 + bp2) / 2f, mid0, sign01, out yy, out zz);
                            at.AddHole0(holeType0, mid0, sign01, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bpa1 = vv.HoleP1[hid];
                            bpa2 = vv.HoleP2[hid];
                            bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                            at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                            t10 += (sz0 * vzb * p3);
                        }
                    }


                    // A second claw set is built at pti[13] in the same way, using sign02 and the
                    // direction pti[0] − pti[13].
                    if (bolt1 > 0) {
                        t1 = pti[13] + sz0 * vzb * (2f * e0 + (n33 - 1) * p3 + 5);
                    } else {
                        t1 = pti[13] + sz0 * vzb * (p3 + 5);
                    }
                    t9 = t1 + (tp / 2f + bww / 2f) * vxb.normalized;
                    t9 += (bhh / 2f) * (pti[0] - pti[13]).normalized;
                    clawThick = bww / 2f + tp / 2f;
                    clawAngle = vv.ds[vv.MSection[k1] - 1].Value/2f + bhh / 2f;
                    if (sign02>0) { clawAngle = -clawAngle; }
                    cc.HoleProjectOnMember(t9, mid0, sign02, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType0, mid0, 2, PJET2, clawThick, clawAngle, angg, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h31 = vv.maxMPID;

                    // The same shift to the first bolt as at pti[12]: g3 in from the far edge and
                    // 5 + e0 back from the centre.
                    t9 += (bhh / 2f - g3 ) * (pti[0] - pti[13]).normalized;
                    t9 -= (sz0 * vzb * (5f + e0));
                    t11 = t1 + (tp / 2f + bww + (bhh - bww) / 2f) * vxb.normalized;
                    t11 += (bhh - bww / 2f) * (pti[0] - pti[13]).normalized;
                    clawThick = bww + tp / 2f + (bhh - bww) / 2f;
                    clawAngle = vv.ds[vv.MSection[k1] - 1].Value/2f + bww / 2f;
                    if (sign02>0) { clawAngle = -clawAngle; }
                    cc.HoleProjectOnMember(t11, mid0, sign02, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType2, mid0, 2, PJET2, clawThick, clawAngle, angg + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h32 = vv.maxMPID;

                    // t11 moves to g3 from the tp plate face and 5 + e0 forward, mirroring the
                    // group above.
                    t11 += (-bhh / 2f - bww / 2f + g3) * vxb.normalized;
                    t11 += (sz0 * vzb * (5f + e0));
                    if (bolt1>0) {
                        for (int k = 0; k < n33; k++) {
                            cc.HoleProjectOnMiscPL(t11, h32, out yy, out zz);
                            at.AddHole0(holeType0, -h32, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bp1 = vv.HoleP1[hid];
                            bp2 = vv.HoleP2[hid];
                            cc.HoleProjectOnMember((bp1 + bp2) / 2f, mid0, sign02, out yy, out zz);
                            at.AddHole0(holeType0, mid0, sign02, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bpa1 = vv.HoleP1[hid];
                            bpa2 = vv.HoleP2[hid];
                            bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                            at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                            t11 += (sz0 * vzb * p3);
                        }
                    }

                    t10 = t1 - (tp/2f + bww/2f)*vxb.normalized;
                    t10 += (bhh / 2f) * (pti[0] - pti[13]).normalized;
                    clawThick = -bww/2f-tp/2f;
                    clawAngle = vv.ds[vv.MSection[k1] - 1].Value / 2f + bhh / 2f;
                    if (sign02 > 0) { clawAngle = -clawAngle; }
                    cc.HoleProjectOnMember(t10, mid0, sign02, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType0, mid0, 2, PJET2, clawThick, clawAngle, angg, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h41 = vv.maxMPID;

                    // As at pti[12], this loop waits for h41 so each bolt can run through h31, the
                    // wrap plate and h41.
                    if (bolt1>0) {
                        for (int k = 0; k < n33; k++) {
                            cc.HoleProjectOnMiscPL(t9, h31, out yy, out zz);
                            at.AddHole0(holeType0, -h31, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bp1 = vv.HoleP1[hid];
                            bp2 = vv.HoleP2[hid];
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                            at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, h41, out yy, out zz);
                            at.AddHole0(holeType0, -h41, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bpa1 = vv.HoleP1[hid];
                            bpa2 = vv.HoleP2[hid];
                            bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                            at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                            t9 -= (sz0 * vzb * p3);
                        }
                    }

                    t10 = t1 - (tp / 2f + bww + (bhh - bww) / 2f) * vxb.normalized;
                    t10 += (bhh / 2f) * (pti[0] - pti[13]).normalized;
                    clawThick = -bww-tp / 2f - (bhh - bww) / 2f;
                    clawAngle = vv.ds[vv.MSection[k1] - 1].Value/2f + bww / 2f;
                    if (sign02>0) { clawAngle = -clawAngle; }
                    cc.HoleProjectOnMember(t10, mid0, sign02, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType2, mid0, 2, PJET2, clawThick, clawAngle, angg + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h42 = vv.maxMPID;

                    t10 -= (-bhh / 2f - bww / 2f + g3) * vxb.normalized;
                    t10 += (sz0 * vzb * (5f + e0));
                    if (bolt1>0) {
                        for (int k = 0; k < n33; k++) {
                            cc.HoleProjectOnMiscPL(t10, h42, out yy, out zz);
                            at.AddHole0(holeType0, -h42, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bp1 = vv.HoleP1[hid];
                            bp2 = vv.HoleP2[hid];
                            cc.HoleProjectOnMember((bp1 + bp2) / 2f, mid0, sign02, out yy, out zz);
                            at.AddHole0(holeType0, mid0, sign02, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bpa1 = vv.HoleP1[hid];
                            bpa2 = vv.HoleP2[hid];
                            bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                            at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                            t10 += (sz0 * vzb * p3);
                        }
                    }

                //// claw bit 1 & 3 ---------------------------------------- end
                } else {
                    // For any normal other than X, the claws are offset along vyb instead of vxb
                    // and every member hole goes on face 1. The two offsets also change slots: the
                    // web term goes in clawThick and the across distance in clawAngle.
                    if (bolt1 > 0) {
                        t1 = pti[12] + sz0 * vzb * (2f * e0 + (n33 - 1) * p3 + 5f);
                    } else {
                        t1 = pti[12] + sz0 * vzb * (p3 + 5);
                    }

                    t9 = t1 + (tp / 2f + bww / 2f) * vyb.normalized;
                    t9 += (bhh / 2f) * (pti[0] - pti[12]).normalized;
                    t13 = t1 + (tp / 2f + bww + (bhh - bww) / 2f) * vyb.normalized;
                    t13 += (bhh - bww / 2f) * (pti[0] - pti[12]).normalized;

                    // mid0's web half-thickness comes from ws here, whereas the X branch uses the
                    // depth from ds.
                    clawThick = vv.ws[vv.MSection[k1] - 1].Value/2f + bhh / 2f;
                    clawAngle = bww / 2f  + tp / 2f ;
                    cc.HoleProjectOnMember(t9, mid0, 1, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType0, mid0, 2, PJET2, clawThick, clawAngle, angg, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h11 = vv.maxMPID;

                    t9 += (bhh / 2f - g3) * (pti[0] - pti[12]).normalized;
                    t9 -= (sz0 * vzb * (5f + e0));
                    clawThick = vv.ws[vv.MSection[k1] - 1].Value/2f + bww / 2f;
                    clawAngle = bww + tp / 2f + (bhh - bww) / 2f;
                    cc.HoleProjectOnMember(t13, mid0, 1, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType2, mid0, 2, PJET2, clawThick, clawAngle, angg + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h12 = vv.maxMPID;

                    t13 += (-bhh / 2f - bww / 2f + g3) * vyb.normalized;
                    t13 += (sz0 * vzb * (5f + e0));

                    t10 = t1 - (tp / 2f + bww / 2f) * vyb.normalized;
                    t10 += (bhh / 2f) * (pti[0] - pti[12]).normalized;
                    clawThick = vv.ws[vv.MSection[k1] - 1].Value/2f + bhh / 2f;
                    clawAngle = - bww / 2f - tp / 2f;
                    cc.HoleProjectOnMember(t10, mid0, 1, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType0, mid0, 2, PJET2, clawThick, clawAngle, angg, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h21 = vv.maxMPID;

                    // Each bolt passes through h11, the wrap plate and h21. The bolt is fitted
                    // from the h11 and h21 holes.
                    if (bolt1>0) {
                        for (int k = 0; k < n33; k++) {
                            cc.HoleProjectOnMiscPL(t9, h11, out yy, out zz);
                            at.AddHole0(holeType0, -h11, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bp1 = vv.HoleP1[hid];
                            bp2 = vv.HoleP2[hid];
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                            at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, h21, out yy, out zz);
                            at.AddHole0(holeType0, -h21, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bpa1 = vv.HoleP1[hid];
                            bpa2 = vv.HoleP2[hid];
                            bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                            at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                            t9 -= (sz0 * vzb * p3);
                        }
                    }

                    t10 = t1 - (tp / 2f + bww + (bhh - bww) / 2f) * vyb.normalized;
                    t10 += (bhh - bww / 2f) * (pti[0] - pti[12]).normalized;
                    clawThick = vv.ws[vv.MSection[k1] - 1].Value/2f + bww / 2f;
                    clawAngle = -bww - tp / 2f - (bhh - bww) / 2f;
                    cc.HoleProjectOnMember(t10, mid0, 1, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType2, mid0, 2, PJET2, clawThick, clawAngle, angg + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h22 = vv.maxMPID;

                    t10 -= (-bhh / 2f - bww / 2f + g3) * vyb.normalized;
                    t10 += (sz0 * vzb * (5f + e0));

                    // The pti[13] set starts here. Its clawThick values are negated so that it
                    // lands on the other side of mid0's web.
                    if (bolt1 > 0) {
                        t1 = pti[13] + sz0 * vzb * (2f * e0 + (n33 - 1) * p3 + 5f);
                    } else {
                        t1 = pti[13] + sz0 * vzb * (p3 + 5);
                    }

                    t9 = t1 + (tp / 2f + bww / 2f) * vyb.normalized;
                    t9 += (bhh / 2f) * (pti[0] - pti[13]).normalized;
                    clawThick = -vv.ws[vv.MSection[k1] - 1].Value/2f - bhh / 2f;
                    clawAngle = bww / 2f + tp / 2f ;
                    cc.HoleProjectOnMember(t9, mid0, 1, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType0, mid0, 2, PJET2, clawThick, clawAngle, angg, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h31 = vv.maxMPID;

                    t9 += (bhh / 2f - g3) * (pti[0] - pti[13]).normalized;
                    t9 -= (sz0 * vzb * (5f + e0));
                    t11 = t1 + (tp / 2f + bww + (bhh - bww) / 2f) * vyb.normalized;
                    t11 += (bhh - bww / 2f) * (pti[0] - pti[13]).normalized;
                    clawThick = -vv.ws[vv.MSection[k1] - 1].Value/2f - bww / 2f;
                    clawAngle = bww + tp / 2f + (bhh - bww) / 2f;
                    cc.HoleProjectOnMember(t11, mid0, 1, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType2, mid0, 2, PJET2, clawThick, clawAngle, angg + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h32 = vv.maxMPID;

                    t11 += (-bhh / 2f - bww / 2f + g3) * vyb.normalized;
                    t11 += (sz0 * vzb * (5f + e0));
                    // Each bolt passes through h32, mid0 face 1 and h12, the short claw at
                    // pti[12]. That is why h12 gets its holes in this loop rather than just after
                    // it was added. The bolt is fitted from the h32 and h12 holes.
                    if (bolt1>0) {
                        for (int k = 0; k < n33; k++) {
                            cc.HoleProjectOnMiscPL(t11, h32, out yy, out zz);
                            at.AddHole0(holeType0, -h32, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bp1 = vv.HoleP1[hid];
                            bp2 = vv.HoleP2[hid];
                            cc.HoleProjectOnMember((bp1 + bp2) / 2f, mid0, 1, out yy, out zz);
                            at.AddHole0(holeType0, mid0, 1, yy, zz, 0f, str0, blDraw);
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, h12, out yy, out zz);
                            at.AddHole0(holeType0, -h12, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bpa1 = vv.HoleP1[hid];
                            bpa2 = vv.HoleP2[hid];
                            bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                            at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                            t11 += (sz0 * vzb * p3);
                        }
                    }

                    t10 = t1 - (tp / 2f + bww / 2f) * vyb.normalized;
                    t10 += (bhh / 2f) * (pti[0] - pti[13]).normalized;
                    clawThick = -vv.ws[vv.MSection[k1] - 1].Value / 2f - bhh / 2f;
                    clawAngle = - bww/2f- tp / 2f;
                    cc.HoleProjectOnMember(t10, mid0, 1, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType0, mid0, 2, PJET2, clawThick, clawAngle, angg, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h41 = vv.maxMPID;

                    // This loop waits for h41, since each bolt passes through h31, the wrap plate
                    // and h41.
                    if (bolt1>0) {
                        for (int k = 0; k < n33; k++) {
                            cc.HoleProjectOnMiscPL(t9, h31, out yy, out zz);
                            at.AddHole0(holeType0, -h31, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bp1 = vv.HoleP1[hid];
                            bp2 = vv.HoleP2[hid];
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                            at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, h41, out yy, out zz);
                            at.AddHole0(holeType0, -h41, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bpa1 = vv.HoleP1[hid];
                            bpa2 = vv.HoleP2[hid];
                            bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                            at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                            t9 -= (sz0 * vzb * p3);
                        }
                    }

                    t10 = t1 - (tp / 2f + bww + (bhh - bww) / 2f) * vyb.normalized;
                    t10 += (bhh / 2f) * (pti[0] - pti[13]).normalized;
                    clawThick = -vv.ws[vv.MSection[k1] - 1].Value / 2f - bww / 2f;
                    clawAngle = - bww - tp / 2f - (bhh - bww) / 2f;
                    cc.HoleProjectOnMember(t10, mid0, 1, out PJET1, out PJET2);
                    at.AddMiscPlate0(clawMPType2, mid0, 2, PJET2, clawThick, clawAngle, angg + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
                    h42 = vv.maxMPID;

                    t10 -= (-bhh / 2f - bww / 2f + g3) * vyb.normalized;
                    t10 += (sz0 * vzb * (5f + e0));
                    // In the same way, each bolt joins h42 and h22 through mid0 face 1.
                    if (bolt1>0) {
                        for (int k = 0; k < n33; k++) {
                            cc.HoleProjectOnMiscPL(t10, h42, out yy, out zz);
                            at.AddHole0(holeType0, -h42, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bp1 = vv.HoleP1[hid];
                            bp2 = vv.HoleP2[hid];
                            cc.HoleProjectOnMember((bp1 + bp2) / 2f, mid0, 1, out yy, out zz);
                            at.AddHole0(holeType0, mid0, 1, yy, zz, 0f, str0, blDraw);
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, h22, out yy, out zz);
                            at.AddHole0(holeType0, -h22, 0, yy, zz, 0f, str0, blDraw);
                            hid = vv.HoleID.IndexOf(vv.maxHoleID);
                            bpa1 = vv.HoleP1[hid];
                            bpa2 = vv.HoleP2[hid];
                            bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                            at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                            t10 += (sz0 * vzb * p3);
                        }
                    }

                }
            }
        }
        //// web cover bolts if bolt0>0 -- start
        if (vv.SType[vv.MSection[k1] - 1] == "W" && cplate1 > 0) {
            // With cover plates, the first group's position is in the cover plate's own
            // coordinates from its centre: −esk/2 + e0, which is −185 for esk 450 and e0 40. aa2
            // starts 5 + e0 past the centre, at 45. When end0 is 2, both signs flip.
            aa1 = -esk / 2f + e0;
            if (end0 == 2) { aa1 = -aa1; }
            aa2 = 5f + e0;
            if (end0 == 2) { aa2 = -aa2; }
        } else {
            // Without cover plates, the first row sits e0 from the member end in mid0's length
            // coordinate.
            aa1 = -vv.LOff[k1] + e0;
            if (end0 == 2) { aa1 = vv.MLen0[k1] + vv.ROff[k1] - e0; }
        }
        // The loop makes n0 rows p0 apart, stepping in a direction that follows end0. With the
        // numbers above, aa1 runs −185, −115, −45 and aa2 runs 45, 115, 185.
        if (bolt0 > 0) {
            for (int q1 = 0; q1 < n0; q1++) {
                // For WT and 2L sections, each row has two holes at ±g0/2 on mid0 face 0, each
                // matched by a hole in the wrap plate.
                if (vv.SType[vv.MSection[k1] - 1] == "WT") {
                    at.AddHole0(holeType0, mid0, 0, -g0 / 2f, aa1, 0f, str0, blDraw);
                    bp1 = vv.HoleP1[vv.NHoles - 1];
                    bp2 = vv.HoleP2[vv.NHoles - 1];
                    cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                    at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                    hid = vv.HoleID.IndexOf(vv.maxHoleID);
                    bpa1 = vv.HoleP1[hid];
                    bpa2 = vv.HoleP2[hid];
                    bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                    at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);

                    at.AddHole0(holeType0, mid0, 0, g0 / 2f, aa1, 0f, str0, blDraw);
                    hid = vv.HoleID.IndexOf(vv.maxHoleID);
                    bp1 = vv.HoleP1[hid];
                    bp2 = vv.HoleP2[hid];
                    cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                    at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                    hid = vv.HoleID.IndexOf(vv.maxHoleID);
                    bpa1 = vv.HoleP1[hid];
                    bpa2 = vv.HoleP2[hid];
                    bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                    at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                } else if (vv.SType[vv.MSection[k1] - 1] == "2L") {
                    at.AddHole0(holeType0, mid0, 0, -g0 / 2f, aa1, 0f, str0, blDraw);
                    hid = vv.HoleID.IndexOf(vv.maxHoleID);
                    bp1 = vv.HoleP1[hid];
                    bp2 = vv.HoleP2[hid];
                    cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                    at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                    hid = vv.HoleID.IndexOf(vv.maxHoleID);
                    bpa1 = vv.HoleP1[hid];
                    bpa2 = vv.HoleP2[hid];
                    bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                    at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);

                    at.AddHole0(holeType0, mid0, 0, g0 / 2f, aa1, 0f, str0, blDraw);
                    hid = vv.HoleID.IndexOf(vv.maxHoleID);
                    bp1 = vv.HoleP1[hid];
                    bp2 = vv.HoleP2[hid];
                    cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                    at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                    hid = vv.HoleID.IndexOf(vv.maxHoleID);
                    bpa1 = vv.HoleP1[hid];
                    bpa2 = vv.HoleP2[hid];
                    bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                    at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                } else if (vv.SType[vv.MSection[k1] - 1] == "W") {
                    // With covers, the first group passes through cover mpNumber02, the wrap plate
                    // and cover mpNumber03. The bolt is fitted from the two cover holes.
                    if (cplate1 > 0 && strNormal == "X") {
                        at.AddHole0(holeType0, -mpNumber02, 0, aa1, -g0 / 2f, 0f, str0, blDraw);
                        hid = vv.HoleID.IndexOf(vv.maxHoleID);
                        bp1 = vv.HoleP1[hid];
                        bp2 = vv.HoleP2[hid];
                        cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                        at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                        at.AddHole0(holeType0, -mpNumber03, 0, aa1, -g0 / 2f, 0f, str0, blDraw);
                        hid = vv.HoleID.IndexOf(vv.maxHoleID);
                        bpa1 = vv.HoleP1[hid];
                        bpa2 = vv.HoleP2[hid];
                        bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                        at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                        at.AddHole0(holeType0, -mpNumber02, 0, aa1, g0 / 2f, 0f, str0, blDraw);
                        hid = vv.HoleID.IndexOf(vv.maxHoleID);
                        bp1 = vv.HoleP1[hid];
                        bp2 = vv.HoleP2[hid];
                        cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                        at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                        at.AddHole0(holeType0, -mpNumber03, 0, aa1, g0 / 2f, 0f, str0, blDraw);
                        hid = vv.HoleID.IndexOf(vv.maxHoleID);
                        bpa1 = vv.HoleP1[hid];
                        bpa2 = vv.HoleP2[hid];
                        bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                        at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);

                        // The second group passes through cover mpNumber02, mid0 face 1, the
                        // packing plates when mpNumber04 is set, and cover mpNumber03.
                        at.AddHole0(holeType0, -mpNumber02, 0, aa2, -g0 / 2f, 0f, str0, blDraw);
                        hid = vv.HoleID.IndexOf(vv.maxHoleID);
                        bp1 = vv.HoleP1[hid];
                        bp2 = vv.HoleP2[hid];
                        cc.HoleProjectOnMember((bp1 + bp2) / 2f, mid0,1, out yy, out zz);
                        at.AddHole0(holeType0, mid0,1, yy, zz, 0f, str0, blDraw);
                        if (mpNumber04>0) {
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber04, out yy, out zz);
                            at.AddHole0(holeType0, -mpNumber04, 0, yy, zz, 0f, str0, blDraw);
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber05, out yy, out zz);
                            at.AddHole0(holeType0, -mpNumber05, 0, yy, zz, 0f, str0, blDraw);
                        }
                        at.AddHole0(holeType0, -mpNumber03, 0, aa2, -g0 / 2f, 0f, str0, blDraw);
                        hid = vv.HoleID.IndexOf(vv.maxHoleID);
                        bpa1 = vv.HoleP1[hid];
                        bpa2 = vv.HoleP2[hid];
                        bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                        at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                        at.AddHole0(holeType0, -mpNumber02, 0, aa2, g0 / 2f, 0f, str0, blDraw);
                        hid = vv.HoleID.IndexOf(vv.maxHoleID);
                        bp1 = vv.HoleP1[hid];
                        bp2 = vv.HoleP2[hid];
                        cc.HoleProjectOnMember((bp1 + bp2) / 2f, mid0,1, out yy, out zz);
                        at.AddHole0(holeType0, mid0,1, yy, zz, 0f, str0, blDraw);
                        if (mpNumber04 > 0) {
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber04, out yy, out zz);
                            at.AddHole0(holeType0, -mpNumber04, 0, yy, zz, 0f, str0, blDraw);
                            cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber05, out yy, out zz);
                            at.AddHole0(holeType0, -mpNumber05, 0, yy, zz, 0f, str0, blDraw);
                        }
                        at.AddHole0(holeType0, -mpNumber03, 0, aa2, g0 / 2f, 0f, str0, blDraw);
                        hid = vv.HoleID.IndexOf(vv.maxHoleID);
                        bpa1 = vv.HoleP1[hid];
                        bpa2 = vv.HoleP2[hid];
                        bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                        at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                    } else if (strNormal == "X") {
                        at.AddHole0(holeType0, mid0, 1, -g0 / 2f, aa1, 0f, str0, blDraw);
                        hid = vv.HoleID.IndexOf(vv.maxHoleID);
                        bp1 = vv.HoleP1[hid];
                        bp2 = vv.HoleP2[hid];
                        cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                        at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                        hid = vv.HoleID.IndexOf(vv.maxHoleID);
                        bpa1 = vv.HoleP1[hid];
                        bpa2 = vv.HoleP2[hid];
                        bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                        at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);

                        at.AddHole0(holeType0, mid0, 1, g0 / 2f, aa1, 0f, str0, blDraw);
                        hid = vv.HoleID.IndexOf(vv.maxHoleID);
                        bp1 = vv.HoleP1[hid];
                        bp2 = vv.HoleP2[hid];
                        cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                        at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                        hid = vv.HoleID.IndexOf(vv.maxHoleID);
                        bpa1 = vv.HoleP1[hid];
                        bpa2 = vv.HoleP2[hid];
                        bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                        at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                    }
                } else {
                    // Other section types get one hole per row at g0. It goes on face 0 at −g0 for
                    // a Y normal and on face 1 at +g0 otherwise.
                    if (strNormal == "Y") {
                        at.AddHole0(holeType0, mid0, 0, -g0, aa1, 0f, str0, blDraw);
                    } else {
                        at.AddHole0(holeType0, mid0, 1, g0, aa1, 0f, str0, blDraw);
                    }
                    hid = vv.HoleID.IndexOf(vv.maxHoleID);
                    bp1 = vv.HoleP1[hid];
                    bp2 = vv.HoleP2[hid];
                    cc.HoleProjectOnMiscPL((bp1 + bp2) / 2f, mpNumber01, out yy, out zz);
                    at.AddHole0(holeType0, -mpNumber01, 0, yy, zz, 0f, str0, blDraw);
                    hid = vv.HoleID.IndexOf(vv.maxHoleID);
                    bpa1 = vv.HoleP1[hid];
                    bpa2 = vv.HoleP2[hid];
                    bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                    at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                }
                // Both rows advance by p0, forward when end0 is 1 and backward otherwise, which
                // keeps them moving away from the start edge.
                if (end0 == 1) {
                    aa1 = aa1 + p0;
                    aa2 = aa2 + p0;
                } else {
                    aa1 = aa1 - p0;
                    aa2 = aa2 - p0;
                }
            }
        }

        //// web cover bolts if bolt0>0 -- end

        GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        // The angle on mid1 takes its rotation from mid1's end joints and the x vector returned by
        // VxyzMember.
        int jk = vv.JtID.IndexOf(vv.LJoint[k2]);

        Vector3 v3 = new Vector3(vv.JX[jk], vv.JY[jk], vv.JZ[jk]);
        int jk2 = vv.JtID.IndexOf(vv.RJoint[k2]);

        Vector3 v4 = new Vector3(vv.JX[jk2], vv.JY[jk2], vv.JZ[jk2]);
        Vector3 vmx, vmy, vmz;
        gp.VxyzMember(mid1, out vmx, out vmy, out vmz);

        float ang = cc.GetMPAngle(v3, v4, vmx);
        // tp2 and looo3 are the two leg sizes of section ca1, taken from bs and ds. long1 swaps
        // them.
        float tp2 = vv.bs[ca1-1].Value;
        float looo3 = vv.ds[ca1 - 1].Value;
        if (long1>0) {
            tp2 = vv.ds[ca1 - 1].Value;
            looo3 = vv.bs[ca1 - 1].Value;
        }
        
        // With bolt1, mid1 gets an angle made of two plates, both tb thick. One leg is tp2 wide
        // and lies against mid1; the other is looo3 − tb wide.
        if (bolt1 > 0) {
            // es1 centres the first leg tb/2 beyond mid1's web face, with the same C-section rule
            // as es.
            float es1 = sx1 * (tw / 2f + tb / 2f);
            if (vv.SType[vv.MSection[k2]-1]=="C") {
                if (sx1>0) {
                    es1 = sx1 * (tb / 2f);
                } else {
                    es1 = sx1 * (tw + tb / 2f);
                }
            }
            // Leg length covers the bolt row: 2 × e1 + (n1 − 1) × p1, so e1 35, n1 3 and p1 75
            // give 220.
            mptype0 = at.AddMiscPLType(matPL1, 2f * e1 + (n1 - 1) * p1, tp2, tb);
            // The leg sits tp/2 + tp2/2 from y1 on the sy1 side. From this point mpNumber01 holds
            // this leg, so every wrap plate hole has to be made before it.
            at.AddMiscPlate0(mptype0, mid1, 2, z1, es1, y1+sy1*(tp/2f+tp2/2f), ang, 70, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
            mpNumber01 = vv.maxMPID;

            // The second leg is centred half its own width, (looo3 − tb)/2, beyond tb.
            float es1a = sx1 * (tw / 2f + tb + (looo3 - tb) / 2f);
            if (vv.SType[vv.MSection[k2] - 1] == "C") {
                if (sx1 > 0) {
                    es1a = sx1 * (tb + (looo3 - tb) / 2f);
                } else {
                    es1a = sx1 * (tw + tb + (looo3 - tb) / 2f);
                }
            }
            mptype0 = at.AddMiscPLType(matPL1, 2f * e1 + (n1 - 1) * p1, looo3 - tb, tb);
            // This leg's offset from y1 is only tp/2 + tb/2, and it is turned by angg rather than
            // ang.
            at.AddMiscPlate0(mptype0, mid1, 2, z1, es1a, y1 + sy1 * (tp / 2f + tb / 2f), angg, 70, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);

            // Bolts are centred on the first leg. The first sits at half the length less e1, 110 −
            // 35 = 75 with the numbers above, and the rest follow at 0 and −75, each g1 from the
            // leg's edge.
            aa1 = (2f * e1 + (n1 - 1) * p1) / 2f - e1;
            for (int q1 = 0; q1 < n1; q1++) {
                // Each hole pair joins the first leg and mid1 face 1. The second leg gets no
                // holes.
                at.AddHole0(holeType0, -mpNumber01, 0, aa1, tp2 / 2f - g1, 0f, str0, blDraw);
                hid = vv.HoleID.IndexOf(vv.maxHoleID);
                bp1 = vv.HoleP1[hid];
                bp2 = vv.HoleP2[hid];
                cc.HoleProjectOnMember((bp1 + bp2) / 2f, mid1, 1, out yy, out zz);
                at.AddHole0(holeType0, mid1, 1, yy, zz, 0f, str0, blDraw);
                hid = vv.HoleID.IndexOf(vv.maxHoleID);
                bpa1 = vv.HoleP1[hid];
                bpa2 = vv.HoleP2[hid];
                bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                aa1 = aa1 - p1;
            }
        }

        // The same angle is built on mid2 using sx2, bf, z2, y2 and sy2 and the bolt row e2, p2,
        // n2 and g2.
        if (bolt2 > 0) {
            int jk3 = vv.JtID.IndexOf(vv.LJoint[k3]);
            Vector3 v5 = new Vector3(vv.JX[jk3], vv.JY[jk3], vv.JZ[jk3]);
            int jk4 = vv.JtID.IndexOf(vv.RJoint[k3]);
            Vector3 v6 = new Vector3(vv.JX[jk4], vv.JY[jk4], vv.JZ[jk4]);
            gp.VxyzMember(mid2, out vmx, out vmy, out vmz);

            // ang2 is mid2's own rotation, used for the first leg. The second leg again uses angg.
            float ang2 = cc.GetMPAngle(v5, v6, vmx);
            float estt = sx2 * (bf / 2f + tb / 2f);
            if (vv.SType[vv.MSection[k3] - 1] == "C") {
                if (sx2 > 0) {
                    estt = sx2 * (tb / 2f);
                } else {
                    estt = sx2 * (bf + tb / 2f);
                }
            }
            mptype0 = at.AddMiscPLType(matPL1, 2f * e2 + (n2 - 1) * p2, tp2, tb);
            at.AddMiscPlate0(mptype0, mid2, 2, z2, estt, y2 + sy2 * (tp / 2f + tp2 / 2f), ang2, 70, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
            mpNumber01 = vv.maxMPID;
            float es2 = sx2 * (bf / 2f + tb + (looo3 - tb) / 2f);
            if (vv.SType[vv.MSection[k3] - 1] == "C") {
                if (sx2 > 0) {
                    es2 = sx2 * (tb + (looo3 - tb) / 2f);
                } else {
                    es2 = sx2 * (bf + tb + (looo3 - tb) / 2f);
                }
            }
            mptype0 = at.AddMiscPLType(matPL1, 2f * e2 + (n2 - 1) * p2, looo3 - tb, tb);
            at.AddMiscPlate0(mptype0, mid2, 2, z2, es2, y2 + sy2 * (tp / 2f + tb / 2f), angg, 70, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);

            // The mid2 bolts are centred on its leg in the same way, starting at half the leg
            // length less e2.
            aa1 = (2f * e2 + (n2 - 1) * p2) / 2f - e2;
            for (int q1 = 0; q1 < n2; q1++) {
                at.AddHole0(holeType0, -mpNumber01, 0, aa1, tp2 / 2f - g2, 0f, str0, blDraw);
                hid = vv.HoleID.IndexOf(vv.maxHoleID);
                bp1 = vv.HoleP1[hid];
                bp2 = vv.HoleP2[hid];
                cc.HoleProjectOnMember((bp1 + bp2) / 2f, mid2, 1, out yy, out zz);
                at.AddHole0(holeType0, mid2, 1, yy, zz, 0f, str0, blDraw);
                hid = vv.HoleID.IndexOf(vv.maxHoleID);
                bpa1 = vv.HoleP1[hid];
                bpa2 = vv.HoleP2[hid];
                bm.GetBoltfrom2Holes(bpa1, bpa2, bp1, bp2, out bpb1, out bpb2);
                at.AddStructBolt0(matBolt1, bpb1.x, bpb1.y, bpb1.z, bpb2.x, bpb2.y, bpb2.z, db, 34, str0, blDraw);
                aa1 = aa1 - p2;
            }
        }
        // The component references are cleared before returning. The components themselves stay on
        // the scene object.
        cc = null;
        bm = null;
        gp = null;
        vv = null;
        at = null;
    }
}
