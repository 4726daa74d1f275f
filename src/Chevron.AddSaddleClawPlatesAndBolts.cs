/*
 * Builds the end connection of one member: saddle plates, claw plates, holes and structural bolts,
 * all recorded in the shared View lists. Plate types are sized with AddMiscPLType and placed with
 * AddMiscPlate0, and each new plate's id is read from myView.maxMPID straight after the call that
 * created it. Each bolt follows one chain: drill a hole in one part, find that hole through
 * HoleID.IndexOf(maxHoleID), project its midpoint onto the next part, drill a matching hole there,
 * then span a bolt between the two holes. Because the ids are read back from "latest" counters,
 * the add calls and the reads after them must stay in this order.
 */
using UnityEngine;
using System;

public partial class Chevron : MonoBehaviour
{
  /// <summary>
  /// Returns nothing; everything it makes is appended to View through AddTools. end0 picks the
  /// member end (2 means the far end, any other value the start), cplate1 &gt; 0 turns on saddle
  /// plates, claw &gt; 0 turns on claw plates, and bolt0 &gt; 0 turns on holes and bolts.
  /// strNormal0 "X" chooses one orientation and any other value the second. Only pti[0], pti[9] and
  /// pti[10] are read. Saddle plate ids stay 0 when their branch does not run.
  /// </summary>
  public void AddCVNBolts(int mid0, int mi1, int end0, int cplate1, int matPL1, int matBolt1, int bolt0, int idMiscP1, float ang1, int jh, float db, float g0, float p0, float e0,  int n0, string strNormal0, int sz0, 
  Vector3 vxb, Vector3 vyb, Vector3 vzb, Vector3[] pti, int claw, int clawSection, float gc, float pc, int nc, float tp,  float tc, float wc, int endPL1, float x0, float te, float we,
  string strNormal1, float g1, float p1, int n1, float e11, float Loc, float Lx, float Lz, int hv1, int sy1, string str0, bool blDraw) {
    // All four components are looked up on the object named "Main Camera" on each call. If that
    // object is missing, Find returns null and these lines throw.
    View myView = GameObject.Find("Main Camera").GetComponent<View>();
    AddTools myTools = GameObject.Find("Main Camera").GetComponent<AddTools>();
    Commons myC = GameObject.Find("Main Camera").GetComponent<Commons>();
    BoltMC myBolt = GameObject.Find("Main Camera").GetComponent<BoltMC>();
    // idMiscP3 stays 0 unless filler plates are made, and the bolt code below checks idMiscP3 > 0
    // to decide whether to drill fillers.
    int idMiscP0 = 0, idMiscP2 = 0, idMiscP3 = 0, idMiscP4 = 0, tpID = 0;
    Vector3 p1a, p2b, p3b, p4;
    float xFound = 0f, zFound = 0f, dzb = 0f;
    // memI indexes every per-member list in View. If mid0 is not in MemID, IndexOf gives -1 and
    // the first list access that uses it throws.
    int memI = myView.MemID.IndexOf(mid0);
    int holeI = 0;
    float doff = 0f;
    float midOff = 0f, tlen = 0f, wdth = 0f, tcs = 0f, tpc = 0f, midOff2 = 0f;
    float wx = 0f;
    int tpID3 = 0;
    int tpID6 = 0;
    int tpID1, tpID4, tpID5, tpID7, tpID8, tpID9;
    Vector3 zbase2 = Vector3.zero;
    int dir2 = 1, dir3 = 1;
    float ardz = 0f;
    float wdthPL = 0f;
    // For Claws
    if (claw > 0 && myView.SType[myView.MSection[memI] - 1] == "W") {
      // clawSection is 1-based, hence the -1. The claw plate length tlen comes from that section's
      // ds entry and its thickness tcs from its ts entry.
      tlen = myView.ds[clawSection - 1].Value;
      tcs = myView.ts[clawSection - 1].Value;
      tpc = tlen;
      if (bolt0 > 0) {
        // The width covers two bolt groups plus 10. For example, e0 = 40, pc = 75 and nc = 3 give
        // 2 * (80 + 150) + 10 = 470. Without bolts, the width falls back to 2 * pc + 10.
        wdth = 2f * (2f * e0 + pc * (nc - 1)) + 10f;
      } else {
        wdth = 2f * pc + 10f;
      }
      tpID = myTools.AddMiscPLType(matPL1, wdth, tpc, tcs);
      // tpID3 is tcs shorter than tpID. Its centre sits at tp/2 + tcs + (tlen - tcs)/2, so it runs
      // from tp/2 + tcs to tp/2 + tlen. It starts just outside the tcs-thick tpID plate, and both
      // plates end at the same outer line.
      tpID3 = myTools.AddMiscPLType(matPL1, wdth, tpc - tcs, tcs);
    }
    // Saddle and claw plates are built only when the member's section type is "W".
    if (myView.SType[myView.MSection[memI] - 1] == "W") {
      float cangle0 = myView.MAngle[memI];
      /////////// Saddle Plates /////////////////////
      if (cplate1 > 0 && strNormal0 == "X") {
        if (bolt0 > 0) {
          // wdthPL is sized the same way as the claw width, using n0 and p0. For example, e0 = 40,
          // n0 = 3 and p0 = 75 give 470.
          wdthPL = 2f * (2f * e0 + (n0 - 1) * p0) + 10f;
        } else {
          wdthPL = 2f * p0 + 10f;
        }
        // tpID2 is one plate type shared by both saddle plates.
        int tpID2 = myTools.AddMiscPLType(matPL1, wdthPL, wc, tc);
        // The saddle plates sit 5 beyond the member end. At the start that is -(LOff + 5). For
        // end0 == 2 it is the member length plus ROff plus 5.
        float x01 = -(myView.LOff[memI] + 5f);
        if (end0 == 2) {
          x01 = myView.MLen0[memI] + myView.ROff[memI] + 5f;
        }
        // The two saddle plates are mirrored at ±(tp/2 + tc/2), so their inner faces are tp apart.
        // Each id is taken from maxMPID right after its own add call.
        myTools.AddMiscPlate0(tpID2, mid0, 2, x01, -tp / 2f - tc / 2f, 0f, cangle0, 171, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
        idMiscP0 = myView.maxMPID;
        myTools.AddMiscPlate0(tpID2, mid0, 2, x01, tp / 2f + tc / 2f, 0f, cangle0, 171, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
        idMiscP2 = myView.maxMPID;
        float wsm = myView.ws[myView.MSection[memI] - 1].Value;
        // Fillers are made only when the gap exceeds 2. delta is half the gap, one filler per
        // side. For example, tp = 20 and wsm = 12 give delta = 4. Each filler is centred at ±8,
        // spanning 6 to 10, which fills from the wsm face out to tp/2.
        if (tp - wsm > 2f) {
          float delta = (tp - wsm) / 2f;
          // The filler width is half of wdthPL less 10. A 470 saddle gives 230.
          int tpIDF = myTools.AddMiscPLType(matPL1, (wdthPL - 10f) / 2f, wc, delta);
          float matX = 0f;
          if (bolt0 > 0) {
            // matX centres the filler on the bolt group, e0 + (n0 - 1) * p0 / 2 in from the member
            // end. For example, 40 + 75 = 115. For end0 == 2 it is measured back from the far end.
            matX = -myView.LOff[memI] + (e0 + (n0 - 1) * p0 / 2f);
            if (end0 == 2) {
              matX = myView.MLen0[memI] + myView.ROff[memI] - (e0 + (n0 - 1) * p0 / 2f);
            }
          } else {
            matX = -myView.LOff[memI] + p0 / 2f;
            if (end0 == 2) {
              matX = myView.MLen0[memI] + myView.ROff[memI] - p0 / 2f;
            }
          }
          myTools.AddMiscPlate0(tpIDF, mid0, 2, matX, -wsm / 2f - delta / 2f, 0f, cangle0, 150, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          idMiscP3 = myView.maxMPID;
          myTools.AddMiscPlate0(tpIDF, mid0, 2, matX, wsm / 2f + delta / 2f, 0f, cangle0, 150, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          idMiscP4 = myView.maxMPID;
        }
      }
      if (claw > 0) {
        if (strNormal0 == "X") {
          // The direction from pti[9] to pti[0] is compared with vyb to choose the member faces
          // for each side. dir2 and dir3 are always the opposite pair 2 and 0, and they are passed
          // as the face argument to HoleProjectOnMember and AddHole0.
          if (Vector3.Dot((pti[0] - pti[9]).normalized, vyb.normalized) > 0f) {
            dir2 = 2; dir3 = 0;
          } else {
            dir2 = 0; dir3 = 2;
          }
          // Front Face Left Side
          if (bolt0 > 0) {
            // zbase2 is moved from pti[9] along sz0 * vzb by the whole bolt group length plus 5: 2
            // * e0 + (nc - 1) * pc + 5. Without bolts it moves by pc + 5.
            zbase2 = pti[9] + sz0 * vzb * (2f * e0 + (nc - 1) * pc + 5f);
          } else {
            zbase2 = pti[9] + sz0 * vzb * (pc + 5f);
          }
          // cPos is the centre of the first tpID claw plate. It is tp/2 + tcs/2 across along vxb
          // and tlen/2 from zbase2 toward pti[0].
          Vector3 cPos = zbase2 + (tp / 2f + tcs / 2f) * vxb.normalized;
          cPos += tlen / 2f * (pti[0] - pti[9]).normalized;
          dzb = tcs / 2f + tp / 2f;
          // ardz is half the member's ds entry plus half tlen, negated when dir2 is face 2. In
          // these claw calls, zFound from the projection is passed in the position the saddle
          // calls use for x01.
          ardz = myView.ds[myView.MSection[memI] - 1].Value / 2f + tlen / 2f;
          if (dir2 > 0) {
            ardz = -ardz;
          }
          myC.HoleProjectOnMember(cPos, mid0, dir2, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID, mid0, 2, zFound, dzb,  ardz, cangle0, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID6 = myView.maxMPID;
          // This turns the plate centre into the first bolt point. It moves tlen/2 - gc further
          // toward pti[0] and back 5 + e0 along vzb. With bolts, that point is e0 + (nc - 1) * pc
          // from pti[9]. The loop then steps back by pc each time, so with 40, 75 and 3 the points
          // are 190, 115 and 40.
          cPos += (tlen / 2f - gc) * (pti[0] - pti[9]).normalized;
          cPos -= sz0 * vzb * (5f + e0);
          // tp/2 + tcs + (tlen - tcs)/2 equals tp/2 + tcs/2 + tlen/2, the across-centre of the
          // tpID3 plate. That plate is turned 90 degrees from the tpID plates.
          Vector3 cPos2 = zbase2 + (tp / 2f + tcs + (tlen - tcs) / 2f) * vxb.normalized;
          cPos2 += (tlen - tcs / 2f) * (pti[0] - pti[9]).normalized;
          dzb = tcs + tp / 2f + (tlen - tcs) / 2f;
          ardz = myView.ds[myView.MSection[memI] - 1].Value / 2f + tcs / 2f;
          if (dir2 > 0) {
            ardz = -ardz;
          }
          myC.HoleProjectOnMember(cPos2, mid0, dir2, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID3, mid0, 2, zFound, dzb, ardz, cangle0 + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID1 = myView.maxMPID;
          // Subtracting tlen/2 + tcs/2 and adding gc leaves the across position at tp/2 + gc. This
          // is where the bolt line crosses the turned plate.
          cPos2 += (-tlen / 2f - tcs / 2f + gc) * vxb.normalized;
          // This bolt row starts 5 + e0 beyond zbase2 and steps by +pc along sz0 * vzb, the
          // opposite way to cPos.
          cPos2 += sz0 * vzb * (5f + e0);
          if (bolt0 > 0) {
            for (int i = 0; i < nc; i++) {
              // Plates are passed to AddHole0 and HoleProjectOnMiscPL as negated ids, and members
              // as their own id.
              myC.HoleProjectOnMiscPL(cPos2, tpID1, out doff, out wx);
              myTools.AddHole0(jh, -tpID1, 0, doff, wx, 0f, str0, blDraw);
              // maxHoleID must be read right after AddHole0. Any other hole added in between would
              // make p1a and p4 come from the wrong hole.
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p1a = myView.HoleP1[holeI];
              p4 = myView.HoleP2[holeI];
              // Projecting the midpoint of the plate hole onto the member face keeps both holes on
              // one axis.
              myC.HoleProjectOnMember((p1a + p4) / 2f, mid0, dir2, out doff, out wx);
              myTools.AddHole0(jh, mid0, dir2, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p2b = myView.HoleP1[holeI];
              p3b = myView.HoleP2[holeI];
              Vector3 bsta, bend;
              // GetBoltfrom2Holes is given the second hole's ends first and the first hole's ends
              // last. The resulting start and end points feed AddStructBolt0.
              myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
              myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
              cPos2 += sz0 * vzb * pc;
            }
          }
          Vector3 cPos3 = zbase2 - (tp / 2f + tcs / 2f) * vxb.normalized;
          cPos3 += tlen / 2f * (pti[0] - pti[9]).normalized;
          dzb = -tcs / 2f - tp / 2f;
          ardz = myView.ds[myView.MSection[memI] - 1].Value / 2f + tlen / 2f;
          if (dir2 > 0) {
            ardz = -ardz;
          }
          myC.HoleProjectOnMember(cPos3, mid0, dir2, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID, mid0, 2, zFound, dzb, ardz, cangle0, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID9 = myView.maxMPID;
          if (bolt0 > 0) {
            for (int i = 0; i < nc; i++) {
              // Three plies are drilled: tpID6, idMiscP1 and tpID9. The idMiscP1 hole's ends are
              // not read. The bolt spans the tpID6 hole and the tpID9 hole, which was added last.
              myC.HoleProjectOnMiscPL(cPos, tpID6, out doff, out wx);
              myTools.AddHole0(jh, -tpID6, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p1a = myView.HoleP1[holeI];
              p4 = myView.HoleP2[holeI];
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx);
              myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, tpID9, out doff, out wx);
              myTools.AddHole0(jh, -tpID9, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p2b = myView.HoleP1[holeI];
              p3b = myView.HoleP2[holeI];
              Vector3 bsta, bend;
              myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
              myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
              // This moves the bolt point back toward pti[9] by pc for the next bolt.
              cPos -= sz0 * vzb * pc;
            }
          }
          // cPos4 mirrors cPos2 across the centre line using the negated vxb offsets.
          Vector3 cPos4 = zbase2 - (tp / 2f + tcs + (tlen - tcs) / 2f) * vxb.normalized;
          cPos4 += (tlen - tcs / 2f) * (pti[0] - pti[9]).normalized;
          dzb = -tcs - tp / 2f - (tlen - tcs) / 2f;
          ardz = myView.ds[myView.MSection[memI] - 1].Value / 2f + tcs / 2f;
          if (dir2 > 0) {
            ardz = -ardz;
          }
          myC.HoleProjectOnMember(cPos4, mid0, dir2, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID3, mid0, 2, zFound, dzb, ardz, cangle0 + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID4 = myView.maxMPID;
          // Mirroring the cPos2 shift, this leaves the across position at -(tp/2 + gc).
          cPos4 -= (-tlen / 2f - tcs / 2f + gc) * vxb.normalized;
          cPos4 += sz0 * vzb * (5f + e0);
          if (bolt0 > 0) {
            for (int i = 0; i < nc; i++) {
              myC.HoleProjectOnMiscPL(cPos4, tpID4, out doff, out wx);
              myTools.AddHole0(jh, -tpID4, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p1a = myView.HoleP1[holeI];
              p4 = myView.HoleP2[holeI];
              myC.HoleProjectOnMember((p1a + p4) / 2f, mid0, dir2, out doff, out wx);
              myTools.AddHole0(jh, mid0, dir2, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p2b = myView.HoleP1[holeI];
              p3b = myView.HoleP2[holeI];
              Vector3 bsta, bend;
              myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
              myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
              cPos4 += sz0 * vzb * pc;
            }
          }
          /////// Far Side ///////
          if (bolt0 > 0) {
            // The far side repeats the near side's layout from pti[10], using dir3 for the member
            // face.
            zbase2 = pti[10] + sz0 * vzb * (2f * e0 + (nc - 1) * pc + 5f);
          } else {
            zbase2 = pti[10] + sz0 * vzb * (pc + 5f);
          }
          Vector3 cPos5 = zbase2 + (tp / 2f + tcs / 2f) * vxb.normalized;
          cPos5 += tlen / 2f * (pti[0] - pti[10]).normalized;
          dzb = tcs / 2f + tp / 2f;
          ardz = myView.ds[myView.MSection[memI] - 1].Value / 2f + tlen / 2f;
          if (dir3 > 0) {
            ardz = -ardz;
          }
          myC.HoleProjectOnMember(cPos5, mid0, dir3, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID, mid0, 2, zFound, dzb, ardz, cangle0, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          // tpID6 is overwritten here with the far-side plate. The cPos5 bolt loop below needs
          // this new value, so the plate must be added before that loop.
          tpID6 = myView.maxMPID;
          // cPos5 gets the same shift as cPos, ending e0 + (nc - 1) * pc from pti[10] when bolts
          // are on.
          cPos5 += (tlen / 2f - gc) * (pti[0] - pti[10]).normalized;
          cPos5 -= sz0 * vzb * (5f + e0);
          Vector3 cPos6 = zbase2 + (tp / 2f + tcs + (tlen - tcs) / 2f) * vxb.normalized;
          cPos6 += (tlen - tcs / 2f) * (pti[0] - pti[10]).normalized;
          dzb = tcs + tp / 2f + (tlen - tcs) / 2f;
          ardz = myView.ds[myView.MSection[memI] - 1].Value / 2f + tcs / 2f;
          if (dir3 > 0) {
            ardz = -ardz;
          }
          myC.HoleProjectOnMember(cPos6, mid0, dir3, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID3, mid0, 2, zFound, dzb, ardz, cangle0 + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID5 = myView.maxMPID;
          cPos6 += (-tlen / 2f - tcs / 2f + gc) * vxb.normalized;
          cPos6 += sz0 * vzb * (5f + e0);
          if (bolt0 > 0) {
            for (int i = 0; i < nc; i++) {
              myC.HoleProjectOnMiscPL(cPos6, tpID5, out doff, out wx);
              myTools.AddHole0(jh, -tpID5, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p1a = myView.HoleP1[holeI];
              p4 = myView.HoleP2[holeI];
              myC.HoleProjectOnMember((p1a + p4) / 2f, mid0, dir3, out doff, out wx);
              myTools.AddHole0(jh, mid0, dir3, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p2b = myView.HoleP1[holeI];
              p3b = myView.HoleP2[holeI];
              Vector3 bsta, bend;
              myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
              myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
              cPos6 += sz0 * vzb * pc;
            }
          }
          Vector3 cPos7 = zbase2 - (tp / 2f + tcs / 2f) * vxb.normalized;
          cPos7 += tlen / 2f * (pti[0] - pti[10]).normalized;
          dzb = -tcs / 2f - tp / 2f;
          ardz = myView.ds[myView.MSection[memI] - 1].Value / 2f + tlen / 2f;
          if (dir3 > 0) {
            ardz = -ardz;
          }
          myC.HoleProjectOnMember(cPos7, mid0, dir3, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID, mid0, 2, zFound, dzb, ardz, cangle0, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID7 = myView.maxMPID;
          if (bolt0 > 0) {
            for (int i = 0; i < nc; i++) {
              // Like the near-side three-ply loop, this drills tpID6, idMiscP1 and tpID7, then
              // bolts between the tpID6 and tpID7 holes.
              myC.HoleProjectOnMiscPL(cPos5, tpID6, out doff, out wx);
              myTools.AddHole0(jh, -tpID6, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p1a = myView.HoleP1[holeI];
              p4 = myView.HoleP2[holeI];
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx);
              myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, tpID7, out doff, out wx);
              myTools.AddHole0(jh, -tpID7, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p2b = myView.HoleP1[holeI];
              p3b = myView.HoleP2[holeI];
              Vector3 bsta, bend;
              myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
              myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
              cPos5 -= sz0 * vzb * pc;
            }
          }
          Vector3 cPos8 = zbase2 - (tp / 2f + tcs + (tlen - tcs) / 2f) * vxb.normalized;
          cPos8 += tlen / 2f * (pti[0] - pti[10]).normalized;
          dzb = -tcs - tp / 2f - (tlen - tcs) / 2f;
          ardz = myView.ds[myView.MSection[memI] - 1].Value / 2f + tcs / 2f;
          if (dir3 > 0) {
            ardz = -ardz;
          }
          myC.HoleProjectOnMember(cPos8, mid0, dir3, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID3, mid0, 2, zFound, dzb, ardz, cangle0 + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID8 = myView.maxMPID;
          // cPos8 ends up across at -(tp/2 + gc), like cPos4.
          cPos8 -= (-tlen / 2f - tcs / 2f + gc) * vxb.normalized;
          cPos8 += sz0 * vzb * (5f + e0);
          if (bolt0 > 0) {
            for (int i = 0; i < nc; i++) {
              myC.HoleProjectOnMiscPL(cPos8, tpID8, out doff, out wx);
              myTools.AddHole0(jh, -tpID8, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p1a = myView.HoleP1[holeI];
              p4 = myView.HoleP2[holeI];
              myC.HoleProjectOnMember((p1a + p4) / 2f, mid0, dir3, out doff, out wx);
              myTools.AddHole0(jh, mid0, dir3, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p2b = myView.HoleP1[holeI];
              p3b = myView.HoleP2[holeI];
              Vector3 bsta, bend;
              myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
              myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
              cPos8 += sz0 * vzb * pc;
            }
          }
        } else {
          // Weak Axis
          if (bolt0 > 0) {
            // For this orientation the across direction is vyb instead of vxb, and every member
            // projection and hole uses face 1. ardz now carries the across offset and dzb carries
            // half the member's ws entry plus half the plate length. The tpID plates take cangle0
            // + 90 and the tpID3 plates take cangle0, the reverse of the "X" case.
            zbase2 = pti[9] + sz0 * vzb * (2f * e0 + (nc - 1) * pc + 5f);
          } else {
            zbase2 = pti[9] + sz0 * vzb * (pc + 5f);
          }
          Vector3 cPos = zbase2 + (tp /2f + tcs / 2f) * vyb.normalized;
          cPos += tlen / 2f * (pti[0] - pti[9]).normalized;
          // ardz is tp/2 + tcs/2 here, the same across offset the "X" branch gives to dzb.
          ardz = tcs / 2f + tp / 2f;
          dzb = myView.ws[myView.MSection[memI] - 1].Value / 2f + tlen / 2f;
          myC.HoleProjectOnMember(cPos, mid0, 1, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID, mid0, 2, zFound, dzb, ardz, cangle0 + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID6 = myView.maxMPID;
          cPos += (tlen / 2f - gc) * (pti[0] - pti[9]).normalized;
          cPos -= sz0 * vzb * (5f + e0);
          Vector3 cPos2 = zbase2 + (tp / 2f + tcs + (tlen - tcs) / 2f) * vyb.normalized;
          cPos2 += (tlen - tcs / 2f) * (pti[0] - pti[9]).normalized;
          ardz = tcs + tp / 2f + (tlen - tcs) / 2f;
          dzb = myView.ws[myView.MSection[memI] - 1].Value / 2f + tcs / 2f;
          myC.HoleProjectOnMember(cPos2, mid0, 1, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID3, mid0, 2, zFound, dzb, ardz, cangle0, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID1 = myView.maxMPID;
          cPos2 += (-tlen / 2f - tcs / 2f + gc) * vyb.normalized;
          cPos2 += sz0 * vzb * (5f + e0);
          Vector3 cPos3 = zbase2 - (tp /2f + tcs / 2f) * vyb.normalized;
          cPos3 += tlen / 2f * (pti[0] - pti[9]).normalized;
          ardz = -tcs / 2f - tp / 2f;
          dzb = myView.ws[myView.MSection[memI] - 1].Value / 2f + tlen / 2f;
          myC.HoleProjectOnMember(cPos3, mid0, 1, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID, mid0, 2, zFound, dzb, ardz, cangle0 + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID9 = myView.maxMPID;
          if (bolt0 > 0) {
            for (int i = 0; i < nc; i++) {
              // The same three-ply pattern as the "X" branch: tpID6, idMiscP1 and tpID9, with the
              // bolt spanning the tpID6 and tpID9 holes.
              myC.HoleProjectOnMiscPL(cPos, tpID6, out doff, out wx);
              myTools.AddHole0(jh, -tpID6, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p1a = myView.HoleP1[holeI];
              p4 = myView.HoleP2[holeI];
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx);
              myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, tpID9, out doff, out wx);
              myTools.AddHole0(jh, -tpID9, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p2b = myView.HoleP1[holeI];
              p3b = myView.HoleP2[holeI];
              Vector3 bsta, bend;
              myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
              myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
              cPos -= sz0 * vzb * pc;
            }
          }
          Vector3 cPos4 = zbase2 - (tp / 2f + tcs + (tlen - tcs) / 2f) * vyb.normalized;
          cPos4 += (tlen - tcs / 2f) * (pti[0] - pti[9]).normalized;
          ardz = -tcs - tp / 2f - (tlen - tcs) / 2f;
          dzb = myView.ws[myView.MSection[memI] - 1].Value / 2f + tcs / 2f;
          myC.HoleProjectOnMember(cPos4, mid0, 1, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID3, mid0, 2, zFound, dzb, ardz, cangle0, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID4 = myView.maxMPID;
          cPos4 -= (-tlen / 2f - tcs / 2f + gc) * vyb.normalized;
          cPos4 += sz0 * vzb * (5f + e0);
          if (bolt0 > 0) {
            // zbase2 is rebased on pti[10] for the far side. Unlike the "X" branch, this side is
            // set apart by negating dzb rather than by switching faces.
            zbase2 = pti[10] + sz0 * vzb * (2f * e0 + (nc - 1) * pc + 5f);
          } else {
            zbase2 = pti[10] + sz0 * vzb * (pc + 5f);
          }
          Vector3 cPos5 = zbase2 + (tp /2f + tcs / 2f) * vyb.normalized;
          cPos5 += tlen / 2f * (pti[0] - pti[10]).normalized;
          ardz = tcs / 2f + tp / 2f;
          // The negative dzb places the far-side plates on the other side of the member's ws
          // width.
          dzb = -myView.ws[myView.MSection[memI] - 1].Value / 2f - tlen / 2f;
          myC.HoleProjectOnMember(cPos5, mid0, 1, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID, mid0, 2, zFound, dzb, ardz, cangle0 + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID6 = myView.maxMPID;
          cPos5 += (tlen / 2f - gc) * (pti[0] - pti[10]).normalized;
          cPos5 -= sz0 * vzb * (5f + e0);
          Vector3 cPos6 = zbase2 + (tp / 2f + tcs + (tlen - tcs) / 2f) * vyb.normalized;
          cPos6 += (tlen - tcs / 2f) * (pti[0] - pti[10]).normalized;
          ardz = tcs + tp / 2f + (tlen - tcs) / 2f;
          dzb = -myView.ws[myView.MSection[memI] - 1].Value / 2f - tcs / 2f;
          myC.HoleProjectOnMember(cPos6, mid0, 1, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID3, mid0, 2, zFound, dzb, ardz, cangle0, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID5 = myView.maxMPID;
          cPos6 += (-tlen / 2f - tcs / 2f + gc) * vyb.normalized;
          cPos6 += sz0 * vzb * (5f + e0);
          if (bolt0 > 0) {
            for (int i = 0; i < nc; i++) {
              myC.HoleProjectOnMiscPL(cPos6, tpID5, out doff, out wx);
              myTools.AddHole0(jh, -tpID5, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p1a = myView.HoleP1[holeI];
              p4 = myView.HoleP2[holeI];
              // Each bolt here passes through tpID5, the member on face 1 and tpID1. Its ends come
              // from the tpID5 hole and the tpID1 hole, which was added last.
              myC.HoleProjectOnMember((p1a + p4) / 2f, mid0, 1, out doff, out wx);
              myTools.AddHole0(jh, mid0, 1, doff, wx, 0f, str0, blDraw);
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, tpID1, out doff, out wx);
              myTools.AddHole0(jh, -tpID1, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p2b = myView.HoleP1[holeI];
              p3b = myView.HoleP2[holeI];
              Vector3 bsta, bend;
              myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
              myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
              cPos6 += sz0 * vzb * pc;
            }
          }
          Vector3 cPos7 = zbase2 - (tp / 2f + tcs / 2f) * vyb.normalized;
          cPos7 += tlen / 2f * (pti[0] - pti[10]).normalized;
          ardz = -tcs / 2f - tp / 2f;
          dzb = -myView.ws[myView.MSection[memI] - 1].Value / 2f - tlen / 2f;
          myC.HoleProjectOnMember(cPos7, mid0, 1, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID, mid0, 2, zFound, dzb, ardz, cangle0 + 90f, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID7 = myView.maxMPID;
          if (bolt0 > 0) {
            for (int i = 0; i < nc; i++) {
              // cPos5 steps back by pc each pass, the same way cPos does in the near-side loop.
              myC.HoleProjectOnMiscPL(cPos5, tpID6, out doff, out wx);
              myTools.AddHole0(jh, -tpID6, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p1a = myView.HoleP1[holeI];
              p4 = myView.HoleP2[holeI];
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx);
              myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, tpID7, out doff, out wx);
              myTools.AddHole0(jh, -tpID7, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p2b = myView.HoleP1[holeI];
              p3b = myView.HoleP2[holeI];
              Vector3 bsta, bend;
              myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
              myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
              cPos5 -= sz0 * vzb * pc;
            }
          }
          Vector3 cPos8 = zbase2 - (tp / 2f + tcs + (tlen - tcs) / 2f) * vyb.normalized;
          cPos8 += tlen / 2f * (pti[0] - pti[10]).normalized;
          ardz = -tcs - tp / 2f - (tlen - tcs) / 2f;
          dzb = -myView.ws[myView.MSection[memI] - 1].Value / 2f - tcs / 2f;
          myC.HoleProjectOnMember(cPos8, mid0, 1, out xFound, out zFound);
          myTools.AddMiscPlate0(tpID3, mid0, 2, zFound, dzb, ardz, cangle0, 171, 2, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
          tpID8 = myView.maxMPID;
          cPos8 -= (-tlen / 2f - tcs / 2f + gc) * vyb.normalized;
          cPos8 += sz0 * vzb * (5f + e0);
          if (bolt0 > 0) {
            for (int i = 0; i < nc; i++) {
              myC.HoleProjectOnMiscPL(cPos8, tpID8, out doff, out wx);
              myTools.AddHole0(jh, -tpID8, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p1a = myView.HoleP1[holeI];
              p4 = myView.HoleP2[holeI];
              myC.HoleProjectOnMember((p1a + p4) / 2f, mid0, 1, out doff, out wx);
              myTools.AddHole0(jh, mid0, 1, doff, wx, 0f, str0, blDraw);
              // This mirrors the tpID5 loop: tpID8, member face 1 and tpID4, with the bolt between
              // the tpID8 and tpID4 holes.
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, tpID4, out doff, out wx);
              myTools.AddHole0(jh, -tpID4, 0, doff, wx, 0f, str0, blDraw);
              holeI = myView.HoleID.IndexOf(myView.maxHoleID);
              p2b = myView.HoleP1[holeI];
              p3b = myView.HoleP2[holeI];
              Vector3 bsta, bend;
              myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
              myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
              cPos8 += sz0 * vzb * pc;
            }
          }
        }
      } // end claws
    }
    // Start offsets of the bolt rows
    if (myView.SType[myView.MSection[memI] - 1] == "W" && cplate1 > 0) { 
      // With saddle plates, midOff is measured on the plate from its centre. For example, wdthPL =
      // 470 and e0 = 40 give -235 + 40 = -195, and end0 == 2 flips the sign. midOff2 = 5 + e0
      // starts the second row set just off the member end.
      midOff = -wdthPL / 2f + e0;
      if (end0 == 2) {
        midOff = -midOff;
      }
      midOff2 = 5f + e0;
      if (end0 == 2) {
        midOff2 = -midOff2;
      }
    } else {
      // Without saddle plates, rows are measured along the member. They start e0 inside -LOff at
      // the start, or e0 before MLen0 + ROff at the far end.
      midOff = -myView.LOff[memI] + e0;
      if (end0 == 2) {
        midOff = myView.MLen0[memI] + myView.ROff[memI] - e0;
      }
    }
    // Each of the n0 passes adds one row, with one or more bolts depending on the section type.
    // Unlisted W cases add none.
    if (bolt0 > 0) {
      // Front BOLTS //
      for (int i = 0; i < n0; i++) {
        if (myView.SType[myView.MSection[memI] - 1] == "WT") {
          // For "WT", each row has two holes on face 0 at ±g0/2. Each is matched on idMiscP1 and
          // bolted through both.
          myTools.AddHole0(jh, mid0, 0, -g0 / 2f, midOff, 0f, str0, blDraw); 
          holeI = myView.HoleID.IndexOf(myView.maxHoleID);
          p1a = myView.HoleP1[holeI];
          p4 = myView.HoleP2[holeI];
          myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx);
          myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
          holeI = myView.HoleID.IndexOf(myView.maxHoleID);
          p2b = myView.HoleP1[holeI];
          p3b = myView.HoleP2[holeI];
          Vector3 bsta, bend;
          myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
          myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
          myTools.AddHole0(jh, mid0, 0, g0 / 2f, midOff, 0f, str0, blDraw);
          holeI = myView.HoleID.IndexOf(myView.maxHoleID);
          p1a = myView.HoleP1[holeI];
          p4 = myView.HoleP2[holeI];
          myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx);
          myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
          holeI = myView.HoleID.IndexOf(myView.maxHoleID);
          p2b = myView.HoleP1[holeI];
          p3b = myView.HoleP2[holeI];
          myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
          myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
        } else if (myView.SType[myView.MSection[memI] - 1] == "2L") {
          if (strNormal0 == "Y") {
            myTools.AddHole0(jh, mid0, 0, -g0 / 2f, midOff, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p1a = myView.HoleP1[holeI];
            p4 = myView.HoleP2[holeI];
            myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx); 
            myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p2b = myView.HoleP1[holeI];
            p3b = myView.HoleP2[holeI];
            Vector3 bsta, bend;
            myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
            myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
            myTools.AddHole0(jh, mid0, 0, g0 / 2f, midOff, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p1a = myView.HoleP1[holeI];
            p4 = myView.HoleP2[holeI];
            myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx); 
            myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p2b = myView.HoleP1[holeI];
            p3b = myView.HoleP2[holeI];
            myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
            myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
          } else {
            // For "2L" with a normal other than "Y", only one hole on face 1 at g0 is made. The
            // bolt runs along that member hole's own ends, and the idMiscP1 hole only receives a
            // matching hole.
            myTools.AddHole0(jh, mid0, 1, g0, midOff, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p1a = myView.HoleP1[holeI];
            p4 = myView.HoleP2[holeI];
            myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx);
            myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
            myTools.AddStructBolt0(matBolt1, p1a.x, p1a.y, p1a.z, p4.x, p4.y, p4.z, db, 34, str0, blDraw); 
          }
        } else if (myView.SType[myView.MSection[memI] - 1] == "W") {
          if (cplate1 > 0 && strNormal0 == "X") {
            // With saddle plates, each row gets four bolts. Two at midOff pass through idMiscP0,
            // idMiscP1 and idMiscP2. Two at midOff2 pass through idMiscP0, the member on face 1,
            // any fillers and idMiscP2. On the plates the offset comes first and ±g0/2 second, the
            // reverse of the member hole calls.
            myTools.AddHole0(jh, -idMiscP0, 0, midOff, -g0 / 2f, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p1a = myView.HoleP1[holeI];
            p4 = myView.HoleP2[holeI];
            myC.HoleProjectOnMiscPL((p1a + p4) / 2f,idMiscP1, out doff, out wx);
            myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw); 
            myTools.AddHole0(jh, -idMiscP2, 0, midOff, -g0 / 2f, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p2b = myView.HoleP1[holeI];
            p3b = myView.HoleP2[holeI];
            Vector3 bsta, bend;
            // The bolt spans the idMiscP0 hole and the idMiscP2 hole. The idMiscP1 hole lies
            // between them on the same axis.
            myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
            myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
            myTools.AddHole0(jh, -idMiscP0, 0, midOff, g0 / 2f, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p1a = myView.HoleP1[holeI];
            p4 = myView.HoleP2[holeI];
            myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx); 
            myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
            myTools.AddHole0(jh, -idMiscP2, 0, midOff, g0 / 2f, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p2b = myView.HoleP1[holeI];
            p3b = myView.HoleP2[holeI];
            myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
            myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
            myTools.AddHole0(jh, -idMiscP0, 0, midOff2, -g0 / 2f, 0f, str0, blDraw); 
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p1a = myView.HoleP1[holeI];
            p4 = myView.HoleP2[holeI];
            myC.HoleProjectOnMember((p1a + p4) / 2f, mid0, 1, out doff, out wx);
            myTools.AddHole0(jh, mid0, 1, doff, wx, 0f, str0, blDraw);
            // idMiscP3 and idMiscP4 are set only when filler plates were made, so these holes are
            // skipped when there are no fillers.
            if (idMiscP3 > 0) {
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP3, out doff, out wx);
              myTools.AddHole0(jh, -idMiscP3, 0, doff, wx, 0f, str0, blDraw);
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP4, out doff, out wx);
              myTools.AddHole0(jh, -idMiscP4, 0, doff, wx, 0f, str0, blDraw);
            }
            myTools.AddHole0(jh, -idMiscP2, 0, midOff2, -g0 / 2f, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p2b = myView.HoleP1[holeI];
            p3b = myView.HoleP2[holeI];
            myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
            myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
            myTools.AddHole0(jh, -idMiscP0, 0, midOff2, g0 / 2f, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p1a = myView.HoleP1[holeI];
            p4 = myView.HoleP2[holeI];
            myC.HoleProjectOnMember((p1a + p4) / 2f, mid0, 1, out doff, out wx);
            myTools.AddHole0(jh, mid0, 1, doff, wx, 0f, str0, blDraw);
            if (idMiscP3 > 0) {
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP3, out doff, out wx);
              myTools.AddHole0(jh, -idMiscP3, 0, doff, wx, 0f, str0, blDraw);
              myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP4, out doff, out wx);
              myTools.AddHole0(jh, -idMiscP4, 0, doff, wx, 0f, str0, blDraw);
            }
            myTools.AddHole0(jh, -idMiscP2, 0, midOff2, g0 / 2f, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p2b = myView.HoleP1[holeI];
            p3b = myView.HoleP2[holeI];
            myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
            myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
          } else if (strNormal0 == "X") {
            // W members without saddle plates get two holes on face 1 at ±g0/2. Each is matched on
            // idMiscP1 and bolted.
            myTools.AddHole0(jh, mid0, 1, -g0 / 2f, midOff, 0f, str0, blDraw); 
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p1a = myView.HoleP1[holeI];
            p4 = myView.HoleP2[holeI];
            myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx); 
            myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p2b = myView.HoleP1[holeI];
            p3b = myView.HoleP2[holeI];
            Vector3 bsta, bend;
            myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
            myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
            myTools.AddHole0(jh, mid0, 1, g0 / 2f, midOff, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p1a = myView.HoleP1[holeI];
            p4 = myView.HoleP2[holeI];
            myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx);
            myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
            holeI = myView.HoleID.IndexOf(myView.maxHoleID);
            p2b = myView.HoleP1[holeI];
            p3b = myView.HoleP2[holeI];
            myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
            myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
          } 
        } else {
            // For any other section type, a "Y" normal puts one hole on face 0 at -g0, and any
            // other normal puts it on face 1 at g0.
            if (strNormal0 == "Y") {
            myTools.AddHole0(jh, mid0, 0, -g0, midOff, 0f, str0, blDraw);
          } else {
            myTools.AddHole0(jh, mid0, 1, g0, midOff, 0f, str0, blDraw);
          }
          holeI = myView.HoleID.IndexOf(myView.maxHoleID);
          p1a = myView.HoleP1[holeI];
          p4 = myView.HoleP2[holeI];
          myC.HoleProjectOnMiscPL((p1a + p4) / 2f, idMiscP1, out doff, out wx);
          myTools.AddHole0(jh, -idMiscP1, 0, doff, wx, 0f, str0, blDraw);
          holeI = myView.HoleID.IndexOf(myView.maxHoleID);
          p2b = myView.HoleP1[holeI];
          p3b = myView.HoleP2[holeI];
          Vector3 bsta, bend;
          myBolt.GetBoltfrom2Holes(p2b, p3b, p1a, p4, out bsta, out bend);
          myTools.AddStructBolt0(matBolt1, bsta.x, bsta.y, bsta.z, bend.x, bend.y, bend.z, db, 34, str0, blDraw);
        }
        // End 1 steps forward by p0 and any other end steps back. For example, midOff -195 with p0
        // = 75 gives -195, -120 and -45. For end0 == 2 it starts at 195 and falls to 120 and 45.
        // midOff2 moves with it but is read only by the saddle branch.
        if (end0 == 1) {
          midOff += p0;
          midOff2 += p0;
        } else {
          midOff -= p0;
          midOff2 -= p0;
        }
      }
    }
    // Only these local references are cleared. The components on "Main Camera" and the View lists
    // keep everything that was added.
    myBolt = null;
    myC = null;
    myTools = null;
    myView = null;
  }
}
