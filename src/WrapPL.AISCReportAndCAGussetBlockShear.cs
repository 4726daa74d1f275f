/*
 * Builds the AISC wrap plate design report for the selected horizontal bracing connection, and
 * holds one claw-angle gusset block shear check. WrapAISC reads the selected record from the
 * parallel WP arrays and the section tables on View, and stops on beam or bracing combinations it
 * does not support. ExChangeMember and CkBBInter then settle the member order and geometry in mm,
 * after which the values are converted to inches, ksi and kips and the Given data is appended to
 * the shared buffer str3 through the counter n3. Checks are then called according to the bolted or
 * welded flags, the section type and the force sign. Checks such as USCAGussetBlockShear2 append
 * their own working and raise the shared ratio Res0, which is displayed when the buffer becomes
 * strReport0.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class WrapPL : MonoBehaviour
{
    //aisc 14th
   
    public void WrapAISC(bool optLRFD)
    {
        // View holds the member, section and material tables; each lookup below subtracts one from
        // a 1-based section or material number.
        View fm = GameObject.Find("Main Camera").GetComponent<View>();
       // The selected record id is mapped to its position in the parallel WP arrays; a
       // non-positive id stops the method with a message before any array is read at that
       // position.
       int MRec= ReadInfoSelWrap();
        int RecNum = WPID.IndexOf(MRec);
        if (MRec <= 0)
        {
            txtMessage.text = "please select wrap plate first..";
            fm = null;
            return;
        }
        // Every WP array is read at the same record position. The report branches below show that
        // kr, kt and kv are positive when the bracing, beam-1 and beam-2 connections are bolted,
        // and welded otherwise.
        int i5 = WPBracing[RecNum];
        int k = WPEnd0[RecNum];
        int i6 = WPBeam1[RecNum];
        int i = WPEnd1[RecNum];
        int i7 = WPBeam2[RecNum];
        int i3 = WPEnd2[RecNum];
        int j3 = WPSection[RecNum];
        int i1 = WPCorner[RecNum];
        int j = WPLong[RecNum];
        int m2 = WPConPL[RecNum];
        int kr = WPBolted0[RecNum];
        int kt = WPBolted1[RecNum];
        int kv = WPBolted2[RecNum];
        int m5 = WPLink[RecNum];
        int m3 = WPClaw[RecNum];
        int m4 = WPClawSection[RecNum];
        // The claw angle leg size and thickness default to 1. They are read from the claw section
        // and converted from mm to inches only when a claw angle is set.
        float dim1 = 1f;
        float dim4 = 1f;
        if (m3 > 0)
        {
            dim1 = fm.ds[m4 - 1].Value / 25.4f;
            dim4 = fm.ts[m4 - 1].Value / 25.4f;
        }
        int iBR = fm.MemID.IndexOf(i5);
        int iB1 = fm.MemID.IndexOf(i6);
        int iB2 = fm.MemID.IndexOf(i7);
        // Both beams must be W or C shapes; any other type ends the run with a message.
        if (((fm.SType[fm.MSection[iB1] - 1] != "W") && (fm.SType[fm.MSection[iB1] - 1] != "C")) || ((fm.SType[fm.MSection[iB2] - 1] != "W") && (fm.SType[fm.MSection[iB2] - 1] != "C")))
        {
            txtMessage.text = "Beams must be W or C section..";
            fm = null;
            return;
        }
        // A bolted bracing connection (kr > 0) is refused when the bracing is HSS.
        if (fm.SType[fm.MSection[iBR] - 1] == "HSS" && kr>0)
        {
            txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
            fm = null;
            return;
        }
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        float angB, axBr2, xbr1 = 0.0f, ybr1 = 0.0f, xoff, yoff;
        float dimt3Br = 0f;
        // The factor 0.145 converts the tabled yield stress from MPa to ksi, so 345 MPa becomes
        // about 50.0 ksi; the tensile strengths are fixed at 65 ksi, not read from the tables.
        float fy = fm.Fy[fm.MatType[fm.MSection[iBR] - 1] - 1] * .145f;
        float fU = 65f;
        float fyp = fm.Fy[WPMatPL[RecNum] - 1] * .145f;
        float fUp = 65f;
        float fyb = fm.Fy[WPMatBolt[RecNum] - 1] * .145f;
        float fyw = fm.Fy[WPMatWeld[RecNum] - 1] * .145f;
        // Bracing section dimensions are stored in mm and divided by 25.4 here, so every value
        // reported or passed to a check is in inches.
        float dim1Br1 = fm.ds[fm.MSection[iBR] - 1].Value / 25.4f;
        float dimb1Br1 = fm.bs[fm.MSection[iBR] - 1].Value / 25.4f;
        float dimt1Br1 = fm.ts[fm.MSection[iBR] - 1].Value / 25.4f;
        float dimw1Br1 = fm.ws[fm.MSection[iBR] - 1].Value / 25.4f;
        string nmBr1 = fm.SType[fm.MSection[iBR] - 1]; string nsBr1=fm.SShape[fm.MSection[iBR] - 1];
        // A double angle is looked up as its single angle: the type becomes L, the first character
        // of the shape name is dropped, and the area is doubled afterwards.
        if (fm.SType[fm.MSection[iBR] - 1] == "2L") { nmBr1 = "L"; };
        if (fm.SType[fm.MSection[iBR] - 1] == "2L") { nsBr1 = nsBr1.Substring(1, nsBr1.Length - 1); };
        float axBr1 = 10f;
        // The area comes from the shape table for catalogued nations and from the section
        // dimensions for nation S.
        if (fm.SNation[fm.MSection[iBR] - 1] != "S") { cm.GetArea(nmBr1, fm.SNation[fm.MSection[iBR] - 1], nsBr1, out axBr1); }
        else { cm.GetArea(nmBr1, dim1Br1, dimb1Br1, dimt1Br1, dimw1Br1, out axBr1); }
        if (fm.SType[fm.MSection[iBR] - 1] == "2L") { axBr1 = 2f * axBr1; }
        // For nations A and C, x and y are read from the tables only for angle and tee shapes, and
        // stay 0 for other shapes; for the remaining nations they are computed from the
        // dimensions.
        if (fm.SNation[fm.MSection[iBR] - 1] == "A" || fm.SNation[fm.MSection[iBR] - 1] == "C")
        {
            if (fm.SType[fm.MSection[iBR] - 1] == "2L" || fm.SType[fm.MSection[iBR] - 1] == "L" || fm.SType[fm.MSection[iBR] - 1] == "WT") 
            { cm.GetX(nmBr1, fm.SNation[fm.MSection[iBR] - 1], nsBr1, out xbr1); cm.GetY(nmBr1, fm.SNation[fm.MSection[iBR] - 1], nsBr1, out ybr1); }      
        }
        else
        {
            cm.GetX(nmBr1, dim1Br1, dimb1Br1, dimt1Br1, dimw1Br1, out xbr1);
            cm.GetY(nmBr1, dim1Br1, dimb1Br1, dimt1Br1, dimw1Br1, out ybr1);
        }
        // Only sections of nation "A" come back from the lookup in inches; the "C" and "H" tables give
        // mm, so their area is divided by 25.4 squared. Table eccentricities are read for "A" and "C"
        // only, so only "C" ones are divided by 25.4; "S" area and "H"/"S" eccentricities come from the
        // dimensions, already in inches.
        if (fm.SNation[fm.MSection[iBR] - 1] != "A" && fm.SNation[fm.MSection[iBR] - 1] != "S") { axBr1 = axBr1 / 25.4f / 25.4f; }
        if (fm.SNation[fm.MSection[iBR] - 1] == "C") { xbr1 = xbr1 / 25.4f; ybr1 = ybr1 / 25.4f; }
        // The end flag k picks which end's axial force is used, and 0.225 converts kN to kips, so
        // 100 kN gives 22.5 kips. A force below View.zero0 is replaced by 10 kips so that the
        // ratios stay finite.
        if (k == 1) { axBr2 = fm.MAxial1[iBR] * .225f; } else { axBr2 = fm.MAxial2[iBR] * .225f; }
        if (Mathf.Abs(axBr2) < View.zero0) { axBr2 = 10f; };
        Vector3 v1, v2, v3, v4;
        Vector3[] LPoint = new Vector3[14];
        float wc;
        float tc;
        int jzzx = 0;
        // ExChangeMember may reorder the two beams through the ref arguments and reassigns the end
        // flags and geometry values; a false return ends the report.
        if (!ExChangeMember(i5, ref i6, ref i7, m5, out k, out i, out i3, out v1, out angB, out xoff, out yoff, out jzzx)) { fm = null; return; }
        // A positive jzzx means the beams were reordered, so the beam-1 and beam-2 bolted flags
        // are swapped to follow the new order.
        if (jzzx > 0)
        {
            int ntemp = kt;
            kt = kv;
            kv = ntemp;
        }
        float gap3 = WPcw[RecNum];
        float tp = WPtp[RecNum];
        float Edg0 = WPeg[RecNum];
        float e1 = WPe1[RecNum];
        float e2 = WPe2[RecNum];
        float Tw = WPw0[RecNum];
        float d1 = WPdb[RecNum];
        float s0 = WPg0[RecNum];
        float p0 = WPp0[RecNum];
        float e0 = WPe0[RecNum];
        int n0 = WPn0[RecNum];
        float Len1 = WPL1[RecNum];
        float g1 = WPg1[RecNum];
        float p1 = WPp1[RecNum];
        int n1 = WPn1[RecNum];
        float Len2 = WPL2[RecNum];
        float g2 = WPg2[RecNum];
        float p2 = WPp2[RecNum];
        int n2 = WPn2[RecNum];
        float s3 = WPg3[RecNum];
        float p3 = WPp3[RecNum];
        int nca = WPn3[RecNum];
       
        float twc = WPtc[RecNum];
        float Wcp = WPwc[RecNum];
        string LT11X;
        float Prm;
        float Ls3, Lc1, Lc2, Lc3, Lc4, Lc5, Lc6;
        int ic00, ic10, ic20, ic01, ic11, ic21, ic31;
        // CkBBInter works on the record's mm values and returns LPoint, Prm, the orientation flag
        // LT11X and further geometry. It must run before the mm-to-inch conversion below, and a
        // false return ends the report.
        if (!CkBBInter(i5, i6,i7, jzzx, j3, m2, v1, k, i,i3, kr, kt,kv, xoff, yoff, tp, Len1, Len2, Edg0,e1, e2, p1, p2, n1,n2, e0, p0, n0,  m3, m4, s3, p3, nca,
             out LT11X, out Prm, out LPoint,
             out Ls3, out Lc1, out Lc2, out Lc3, out Lc4, out Lc5, out Lc6,
             out ic00, out ic10, out ic20, out ic01, out ic11, out ic21, out ic31,
             out v2, out v4, out v3))
        { fm = null; return; };
                  
        // From here on the record lengths are in inches. LPoint distances and Prm remain in mm and
        // are divided by 25.4 where they are used.
        gap3 = gap3 / 25.4f;
        tp = tp / 25.4f;
        Edg0 = Edg0 / 25.4f;
        e1 = e1 / 25.4f;
        e2 = e2 / 25.4f;
        Tw = Tw / 25.4f;
        d1 = d1 / 25.4f;
        s0 = s0 / 25.4f;
        p0 = p0 / 25.4f;
        e0 = e0 / 25.4f;
        Len1 = Len1 / 25.4f;
        g1 = g1 / 25.4f;
        p1 = p1 / 25.4f;
        Len2 = Len2 / 25.4f;
        g2 = g2 / 25.4f;
        p2 = p2 / 25.4f;
        s3 = s3 / 25.4f;
        p3 = p3 / 25.4f;
        twc = twc / 25.4f;
        Wcp = Wcp / 25.4f;

        // Each FormStr0 call appends one line to str3 and advances n3, so the order of the calls
        // is the order of the report.
        if (optLRFD) { cm.FormStr0(ref n3, str3, "#Wrap Plate Design for Horizontal Bracing (LRFD)# *Reference: AISC 14th Edition* "); }
        else { cm.FormStr0(ref n3, str3, "#Wrap Plate Design for Horizontal Bracing (ASD)# *Reference: AISC 14th Edition* "); }
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "#Given:#");
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "  *Bracing Member:*  M-" + i5.ToString() + "  ", fm.SShape[fm.MSection[iBR] - 1]);
        int jc3 = 0;
        // For a double angle, jc3 records that the longer leg is the vertical back-to-back leg; it
        // decides the eccentricity swap below.
        if (fm.SType[fm.MSection[iBR] - 1] == "2L")
        {
            if (dim1Br1 > dimb1Br1) { jc3 = 1; cm.FormStr0(ref n3, str3, "     vertical leg (long leg B2B):   d@1@ = ", cm.Format0(dim1Br1, 2), " in."); cm.FormStr0(ref n3, str3, "     horrizontal leg:   b@1@ = ", cm.Format0(dimb1Br1, 2), " in."); }
            else { cm.FormStr0(ref n3, str3, "     vertical leg (short leg B2B):   d@1@ = ", cm.Format0(dim1Br1, 2), " in."); cm.FormStr0(ref n3, str3, "     horrizontal leg:   b@1@ = ", cm.Format0(dimb1Br1, 2), " in."); }
        }
        else if (fm.SType[fm.MSection[iBR] - 1] == "L")
        {
            cm.FormStr0(ref n3, str3, "     long leg:   d@1@ = ", cm.Format0(dim1Br1, 2), " in."); cm.FormStr0(ref n3, str3, "     short leg:   b@1@ = ", cm.Format0(dimb1Br1, 2), " in.");
        }
        else
        {
            cm.FormStr0(ref n3, str3, "     Height:   d@1@ = ", cm.Format0(dim1Br1, 2), " in."); cm.FormStr0(ref n3, str3, "     Width of flange:   b@1@ = ", cm.Format0(dimb1Br1, 2), " in.");
        }
        if (fm.SType[fm.MSection[iBR] - 1] == "W" || fm.SType[fm.MSection[iBR] - 1] == "WT")
        {
            cm.FormStr0(ref n3, str3, "     Thick. of web:   w@1@ = ", dimw1Br1.ToString(), " in."); cm.FormStr0(ref n3, str3, "     Thick. of flange:   t@1@ = ", dimt1Br1.ToString(), " in.");
        }
        else
        {
            cm.FormStr0(ref n3, str3, "     thick.:   t@1@ = ", dimt1Br1.ToString(), " in.");
        }
        // With the short legs back to back, the x and y eccentricities are exchanged before they
        // are reported and before they reach the tension checks.
        if (fm.SType[fm.MSection[iBR] - 1] == "2L" && jc3 <= 0) { float t11 = ybr1; ybr1 = xbr1; xbr1 = t11; }
        cm.FormStr0(ref n3, str3, "     Eccentricity:   x@1@ = ", cm.Format0(xbr1, 2), " in."); cm.FormStr0(ref n3, str3, "     Eccentricity:   y@1@ = ", cm.Format0(ybr1, 2), " in.");
        cm.FormStr0(ref n3, str3, "     Cross section area:   A@0@ = ", cm.Format0(axBr1, 2), " in.^2^");
        cm.FormStr0(ref n3, str3, "     Minimum specified yield strength:   F@y@ = ", cm.Format0(fy, 1), " ksi");
        cm.FormStr0(ref n3, str3, "     Minimum tensile strength:   F@u@ = ", cm.Format0(fU, 1), " ksi");
        cm.FormStr0(ref n3, str3, "     minimum angle between bracing and beams:   !a! = ", cm.Format0(angB, 1), "^o^ ");
        if (fm.SType[fm.MSection[iBR] - 1] == "L") { if(LT11X == "Y") { cm.FormStr0(ref n3, str3, " *Angle long leg vertical (LLV)* "); } else { cm.FormStr0(ref n3, str3, " *Angle short leg vertical (SLV)* "); } }
        if (fm.SType[fm.MSection[iBR] - 1] == "2L") { cm.FormStr0(ref n3, str3, " *Double Angle* "); }
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, " *General Inforation:*  ");
        cm.FormStr0(ref n3, str3, " Minimum specified yield strength of plates and connecting angles:   F@yp@ = ", cm.Format0(fyp, 1), " ksi");
        cm.FormStr0(ref n3, str3, "     Minimum tensile strength of plates and connecting angles:   F@up@ = ", cm.Format0(fUp, 1), " ksi");
        cm.FormStr0(ref n3, str3, "     Minimum tensile strength of bolts:   F@ub@ = ", cm.Format0(fyb, 1), " ksi");
        cm.FormStr0(ref n3, str3, "     Welding leg size:   w@0@ = ", cm.Format0(Tw, 2), " in.");
        cm.FormStr0(ref n3, str3, "     Edge distance between bracing and gusset plate:   e@g@ = ", cm.Format0(Edg0, 2), " in.");
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "  *Gusset Plate:*  ");
        cm.FormStr0(ref n3, str3, "     Thickness:   t@p@ = ", cm.Format0(tp, 3), " in.");
        cm.FormStr0(ref n3, str3, "-"); ;
        cm.FormStr0(ref n3, str3, "  *Bolts for Bracing:*  ");
        cm.FormStr0(ref n3, str3, " Diameter:   d@0@ = ", cm.Format0(d1, 2), " in.");
        // The hole diameter adds 1/16 in. to the bolt diameter, so a 0.75 in. bolt gives 0.8125
        // in.
        float diam0 = d1 + 0.0625f;
        cm.FormStr0(ref n3, str3, "     Hole diameter of bolt:   d@h@ = ", " d@0@ + 1/16 =", cm.Format0(diam0, 2), " in.");
        if (kr > 0)
        {
            cm.FormStr0(ref n3, str3, "     Rows of bolts:   n@0@ = ", n0.ToString());
            cm.FormStr0(ref n3, str3, "     Bolt edge distance:   e = ", cm.Format0(e0, 2), " in.");
            cm.FormStr0(ref n3, str3, "     Gauge:   g@0@ = ", cm.Format0(s0, 2), " in.");
            cm.FormStr0(ref n3, str3, "     Pitch:   p@0@ = ", cm.Format0(p0, 2), " in.");
        }
        else
        {
            // For a welded bracing, p0 holds the weld length, so the same field is reported under
            // a weld label.
            cm.FormStr0(ref n3, str3, "     Weld length:   L@Dw@ = ", cm.Format0(p0, 2), " in.");
        }
        if (kt > 0 || kv > 0)
        {
            cm.FormStr0(ref n3, str3, "-"); ;
            cm.FormStr0(ref n3, str3, "  *Connection to Beams:*  ");
            // wc first holds the fixed 15 mm clip angle edge distance for reporting only; it is
            // overwritten with the beam-1 web thickness before any check uses it.
            wc = 15f / 25.4f;
            cm.FormStr0(ref n3, str3, " Edge distance between clip angle and gusset plate:   e@3@ = ", cm.Format0(wc, 2), " in.");
            // This thickness and the clip angle values read below are converted to inches like the
            // other dimensions.
            dimt3Br = fm.ts[j3 - 1].Value / 25.4f;
            cm.FormStr0(ref n3, str3, "  Edge distance between beam web and gusset plate:   e@4@ = ", cm.Format0(dimt3Br, 2), " in.");
        }
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "  *Beam - 1:*  (the beam with bracing at minimum angle) M-", i6 + "  ", fm.SShape[fm.MSection[iB1] - 1]);
        // wc and tc, the web thicknesses of beam-1 and beam-2, are the values later passed to the
        // beam bolt and weld checks.
        wc = fm.ws[fm.MSection[iB1] - 1].Value / 25.4f;
        cm.FormStr0(ref n3, str3, "     Web thickness :   w@v@ = ", cm.Format0(wc, 2), " in.");
        cm.FormStr0(ref n3, str3, "        L@1@ = ", cm.Format0(Len1, 2), " in.");
        if (kt > 0)
        {
            cm.FormStr0(ref n3, str3, "     Rows of bolts:   n@1@ = ", n1.ToString());
            cm.FormStr0(ref n3, str3, "     Gauge of bolts:   g@1@ = ", cm.Format0(g1, 2), " in.");
            cm.FormStr0(ref n3, str3, "     Pitch of bolts:   p@1@ = ", cm.Format0(p1, 2), " in.");
            cm.FormStr0(ref n3, str3, "  Edge distance of bolts for beam-1:   e@1@ = ", cm.Format0(e1, 2), " in.");
        }
        else
        {
            // For a welded beam connection, g1 and p1 hold the weld size and length instead of the
            // gauge and pitch; the same holds for g2 and p2 on beam-2.
            cm.FormStr0(ref n3, str3, "     weld size:   D@w1@ = ", cm.Format0(g1, 2), " in.");
            cm.FormStr0(ref n3, str3, "     Weld length:   L@Dw1@ = ", cm.Format0(p1, 2), " in.");
        }
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "  *Beam - 2:*  M-", i7 + "  ", fm.SShape[fm.MSection[iB2] - 1]); 
        tc = fm.ws[fm.MSection[iB2] - 1].Value / 25.4f;
        cm.FormStr0(ref n3, str3, "     Web thickness :   w@h@ = ", cm.Format0(tc, 2), " in.");
        cm.FormStr0(ref n3, str3, "        L@2@ = ", cm.Format0(Len2, 2), " in.");
        if (kv > 0)
        {
            cm.FormStr0(ref n3, str3, "     Rows of bolts:   n@2@ = ", n2.ToString());
            cm.FormStr0(ref n3, str3, "     Gauge of bolts:   g@2@ = ", cm.Format0(g2, 2), " in.");
            cm.FormStr0(ref n3, str3, "     Pitch of bolts:   p@2@ = ", cm.Format0(p2, 2), " in.");
            cm.FormStr0(ref n3, str3, "  Edge distance of bolts with beam-2:   e@2@ = ", cm.Format0(e2, 2), " in.");
        }
        else
        {
            cm.FormStr0(ref n3, str3, "     weld size:   D@w2@ = ", cm.Format0(g2, 2), " in.");
            cm.FormStr0(ref n3, str3, "     Weld length:   L@Dw2@ = ", cm.Format0(p2, 2), " in.");
        }
        if (m2 > 0)
        {
            cm.FormStr0(ref n3, str3, "-");
            cm.FormStr0(ref n3, str3, "  *Double Connection Plates:*  ");
            cm.FormStr0(ref n3, str3, "     Width of plate:   w@c@ = ", cm.Format0(Wcp, 2), " in.");
            cm.FormStr0(ref n3, str3, "     Thickness of plate:   t@c@ = ", cm.Format0(twc, 3), " in.");
        }
        float wa = 0f, la = 0.0f,ta = 0.0f;
        if (kt > 0 || kv > 0)
        {
            cm.FormStr0(ref n3, str3, "-"); ;
            cm.FormStr0(ref n3, str3, "  *Clip Angles:*  ");
            cm.FormStr0(ref n3, str3, "     Connecting angle: ", fm.SShape[j3 - 1]);
            ta = fm.ts[j3 - 1].Value / 25.4f;
            cm.FormStr0(ref n3, str3, "     Thickness of angle:   t@a@ = ", cm.Format0(ta, 3), " in.");
            // By default the bs leg bears on the beams and the ds leg on the gusset plate; a
            // positive j swaps the two legs.
            wa = fm.bs[j3 - 1].Value / 25.4f;  la = fm.ds[j3 - 1].Value / 25.4f;
            if (j > 0) { wa = fm.ds[j3 - 1].Value / 25.4f; la = fm.bs[j3 - 1].Value / 25.4f; }
            cm.FormStr0(ref n3, str3, "     Leg length with beams:   L@a@ = ", cm.Format0(wa, 2), " in.");
            cm.FormStr0(ref n3, str3, "     Leg length with gusset plate:   w@a@ = ", cm.Format0(la, 2), " in.");
        }
      
        // Claw angles are reported only for W bracing, the same condition under which their checks
        // run below.
        if (m3 > 0 && fm.SType[fm.MSection[iBR] - 1] == "W")
        {
            cm.FormStr0(ref n3, str3, "-");
            cm.FormStr0(ref n3, str3, "  *Claw Angles:*  ");
            cm.FormStr0(ref n3, str3, "     leg size:   d@ca@ = ", dim1.ToString(), " in.");
            cm.FormStr0(ref n3, str3, "     leg thickness:   t@ca@ = ", dim4.ToString(), " in.");
            if (kr > 0)
            {
                cm.FormStr0(ref n3, str3, "  Rows of bolts:   n@ca@ = ", nca.ToString());
                cm.FormStr0(ref n3, str3, "  Gauge:   g@ca@ = ", s3.ToString(), " in.");
                cm.FormStr0(ref n3, str3, "  Pitch:   p@ca@ = ", p3.ToString(), " in.");
            }
            else
            {
                cm.FormStr0(ref n3, str3, "  weld size:   D@ca@ = ", s3.ToString(), " in.");
                cm.FormStr0(ref n3, str3, "  weld length:   L@ca@ = ", p3.ToString(), " in.");
            }
        }       
        cm.FormStr0(ref n3, str3, "- ");
        cm.FormStr0(ref n3, str3, "  *Forces:(tension is positive)*  ");
        // Without a license, the required force is set to 10 kips before it is reported or used,
        // and an alert panel is shown.
        if (!fm.blLicense) { axBr2 = 10f; fm.txtAlert.text = "for demo version, loading is default, Please purchase the license..."; fm.AlertPanel.SetActive(true); };
        if (optLRFD) { cm.FormStr0(ref n3, str3, "     Bracing Required axial force:   P@u@ = ", cm.Format0(axBr2, 1), " kips"); }
        else { cm.FormStr0(ref n3, str3, "     Bracing Required axial force:   P@a@ = ", cm.Format0(axBr2, 1), " kips"); }
        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "#Results:#");
        cm.FormStr0(ref n3, str3, "-");
        // d1X starts as the bracing depth and is replaced by the width used in the Whitmore
        // calculation.
        float d1X = dim1Br1; float ls3 = 0f; float d2;
        // The claw length is the distance between the two claw points minus both claw leg sizes;
        // dim1 is already in inches while the distance is in mm, so the distance is converted first.
        if (m3 > 0) { ls3 = Vector3.Distance(LPoint[12], LPoint[13]) / 25.4f - 2f * dim1; }
        // That width is the connection plate width for W with plates and the flange width for WT.
        // For 2L it is d or twice b, chosen by LT11X; for other shapes it is d or b, chosen by
        // LT11X.
        if (fm.SType[fm.MSection[iBR] - 1] == "W" && m2 > 0) { d1X = Wcp; }
        else if (fm.SType[fm.MSection[iBR] - 1] == "WT") { d1X = dimb1Br1; }
        else if (fm.SType[fm.MSection[iBR] - 1] == "2L") { if (LT11X == "X") { d1X = dim1Br1; } else { d1X = 2f * dimb1Br1; } }
        else { if (LT11X == "X") { d1X = dim1Br1; } else { d1X = dimb1Br1; } }
        // A W bracing with claw angles uses a Whitmore width built from the claw bolt pattern and
        // LPoint; every other case uses the bracing bolt pattern and d1X.
        if (m3 > 0 && (fm.SType[fm.MSection[iBR] - 1] == "W"))
        {
            d2 = USCAWhitMore(kr, LT11X, dimw1Br1, p3, s3, nca, dim1, ls3, LPoint);
        }
        else { d2 = USWhitMore(i5, kr, LT11X, p0,  s0,  n0, d1X); }
         // USGrossSec derives d3 and b3 from the Whitmore width d2 and the plate thickness; d3
         // feeds the gusset plate tension check.
         float d3, b3; USGrossSec( d2,  tp, out d3, out b3);
        // Tension is positive, so tensile fracture, block shear and gusset tension run only for a
        // tensile force. HSS bracing skips the fracture check, and the two bolt-pattern checks
        // also need kr > 0.
        if (axBr2 > 0f)
        {
            if (fm.SType[fm.MSection[iBR] - 1] != "HSS") { USTenFracture( kr,  optLRFD, i5, xbr1, ybr1, n0, axBr1, p0, dimb1Br1, dimt1Br1, dimw1Br1, diam0, m2, LT11X, fy, fU, axBr2); }
            if (kr > 0) { USBlockShear( optLRFD, i5, n0, s0, p0, e0, dim1Br1, dimb1Br1, dimt1Br1, dimw1Br1, diam0, LT11X, fy, fU, axBr2, axBr1, m3); }
            if (kr > 0) { USGPlateTen( optLRFD, fyp, fUp, d3, axBr2); }
        }
        // Bolt shear and every check after it run whatever the sign of the force.
        if (kr > 0) { USBoltShear( optLRFD, i5, m2, n0, axBr2, d1, fyb, twc, Wcp, tp, fyp, fUp, fy, fU, dimt1Br1, dimw1Br1, s0, e0, dim1Br1, axBr1, m3); }
        if (twc > 0 && fm.SType[fm.MSection[iBR] - 1] == "W") { USConPlate( kr,  m3,  optLRFD, axBr2,  twc, Wcp,  diam0,  fyp,  fUp, e0,  p0, s0, n0,  dimw1Br1, dimt1Br1, dim1Br1, axBr1); }
        // USWeldBeam1 and USWeldBeam2 have two forms: a clip-angle form used when the beam is
        // bolted, and a direct-weld form that takes g and p as the weld size and length.
        if (kt > 0) { USBoltBeam1( optLRFD, axBr2, n1, d1, fyb, angB, fyp, fUp, fU, ta, wc, e1); }
        if (kt > 0) { USWeldBeam1( optLRFD, axBr2, angB, dimt3Br, la, ta, wc, e1, p1, n1, fUp, Tw, fyw); } else { USWeldBeam1( optLRFD, axBr2, angB, g1, p1, fyw, tp, fyp, fUp); }
        if (kt > 0) { USBlockShearBeam1( optLRFD, n1, p1, g1, e1, ta, wa, fy, fU, axBr2, angB, d1); }
        if (kv > 0) { USBoltBeam2( optLRFD, axBr2, n2, d1, fyb, angB, fyp, fUp, fU, ta, tc, e2); }
        if (kv > 0) { USWeldBeam2( optLRFD, axBr2, angB, dimt3Br, la, ta, tc, e2, p2, n2, fUp, Tw, fyw); } else { USWeldBeam2( optLRFD, axBr2, angB, g2, p2, fyw, tp, fyp, fUp); }
        if (kv > 0) { USBlockShearBeam2( optLRFD, n2, p2, g2, e2, ta, wa, fy, fU, axBr2, angB, d1); }
        // ltx and lty are the distances from LPoint[7] to LPoint[10] and to LPoint[11], converted
        // to inches.
        float ltx = Vector3.Distance(LPoint[7], LPoint[10]) / 25.4f;
        float lty = Vector3.Distance(LPoint[7], LPoint[11]) / 25.4f;
        // ltz adds the bolt group length to Prm. With Prm = 254 mm, e0 = 1.5 in., n0 = 3 and p0 =
        // 3 in., ltz = 10 + 3 + 6 = 19 in.
        float ltz = Prm / 25.4f + 2f * e0 + (n0 - 1) * p0;
        // Section 1-1 is checked with the beam-2 length Len2 and section 2-2 with the beam-1
        // length Len1.
        USSection11( optLRFD, axBr2, angB, tp, Len2, ltx, lty, fyp); USSection22( optLRFD, axBr2, angB, tp, Len1, ltx, lty, fyp);
        USSection33( optLRFD, axBr2, angB, Len2, ltz, tp, fyp);
        // A welded bracing (kr < 1) gets a weld tension check, with a separate form for HSS.
        if (kr < 1) 
        {
            if (fm.SType[fm.MSection[iBR] - 1] == "HSS") { USWeldTensionHSS( optLRFD, i5, dimt1Br1, Tw, fyw, p0, axBr2, tp, fUp); }
            else { USWeldTension( optLRFD, i5, dim1Br1, dimb1Br1, dimw1Br1, m2, Wcp, LT11X, xbr1, ybr1, Tw, fyw, p0, axBr2, tp, fyp, fUp); }           
        }
        if (fm.SType[fm.MSection[iBR] - 1] == "W" && m3 > 0)
        {
            USClawAngle(optLRFD, dim1, dim4, s3, p3, e0, nca, diam0, fyp, fUp, dimb1Br1, dimt1Br1, dimw1Br1, axBr1, LT11X, axBr2, kr);
            if (kr > 0)
            {
                // LT11X chooses between the flange-side checks (X) and the web-side checks. Each
                // side has its own gusset block shear, member block shear and bolt check.
                if (LT11X == "X")
                {
                    USCAGussetBlockShear1( optLRFD, diam0, s3, p3, nca, dim1, tp, e0, dimb1Br1, dimt1Br1, axBr1, fyp, fUp, axBr2);
                    USCAFlangeBlockShear( optLRFD, nca, s3, p3, tp, e0, dimb1Br1, dimt1Br1, diam0, axBr1, fy, fU, axBr2);
                    USCAFlangeBolt( optLRFD, dim4, e0, dimt1Br1, nca, d1, dimb1Br1, axBr1, fy, fU, fyp, fUp, tp, fUp, fyb, axBr2);
                }
                else
                {
                    USCAGussetBlockShear2( optLRFD, diam0, s3, p3, nca, tp, e0, dimw1Br1, fyp, fUp, axBr2);
                    USCAWebBlockShear( optLRFD, nca, s3, p3, tp, e0, dimb1Br1, dimw1Br1, diam0, fy, fU, axBr2);
                    USCAWebBolt( optLRFD, dim4, e0, dimw1Br1, nca, d1, fy, fU, fyp, fUp, fyb, tp, fUp, axBr2);
                }
            }
            else
            {
                USCAWeldTension( optLRFD, dim1, dim4, s3, fyw, p3, axBr2, fyp, fUp);
            }
        }        
        // Res0 holds the largest ratio the checks recorded, as at the end of
        // USCAGussetBlockShear2; it is shown to two decimals before str3 becomes strReport0.
        inWrapUR.text = cm.Format0(Res0, 2).ToString();
        strReport0 = cm.ReportString0( n3, str3);
        fm = null; cm = null; 
    }

    /// <summary>
    /// Checks block shear of the gusset plate around the web-side claw angle bolts, over two shear
    /// planes along the bolt lines and one tension plane across both gauges and the web. It appends
    /// its working to str3 and raises Res0 when its ratio is larger. Lengths are in inches,
    /// stresses in ksi and Pu in kips.
    /// </summary>
    public void USCAGussetBlockShear2(bool optLRFD, float dh, float gca, float pca, int nca, float tp, float e0, float w1, float Fyp, float Fup, float Pu)
    {
        float q11;  string[] Var1;
        float[] fVar1;
        int[] iVar1;
        string strTemp0, strTemp1;
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        cm.FormStr0(ref n3, str3, "-"); ;
        cm.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts:#");
        // The gross shear area covers two planes of nca - 1 pitches plus the end distance. With
        // nca = 3, pca = 3, e0 = 1.5 and tp = 0.5, it is 2 x 7.5 x 0.5 = 7.5 sq. in.
        float ARn = 2f * ((nca - 1) * pca + e0) * tp;
        strTemp0 = " 2 x [(nca - 1) x pca + e0] x tp = ";
        Var1 = new string[] { "nca", "pca", "e0", "tp" };
        fVar1 = new float[] { nca, pca, e0, tp };
        iVar1 = new int[] { 0, 2, 2, 2 };
        // StrFormu fills the named values into the text form for the report; the last argument
        // equals the number of names passed.
        strTemp1 = cm.StrFormu(strTemp0, Var1, fVar1, iVar1, 4);
        cm.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@ca@ - 1).p@ca@ + e] . t@p@  = ", strTemp1, cm.Format0(ARn, 2), " in.^2^");
        // Each plane loses nca - 0.5 holes. With dh = 0.8125, the example loses 2 x 0.8125 x 2.5 x
        // 0.5 = 2.03, leaving 5.47 sq. in.
        float ATn = ARn - 2f * dh * (nca - 0.5f) * tp;
        strTemp0 = " Agv - 2 x dh x (nca - 0.5) x tp =";
        Var1 = new string[] { "Agv", "dh", "tp", "nca" };
        fVar1 = new float[] { ARn, dh, tp, nca };
        iVar1 = new int[] { 2, 3, 2, 0 };
        strTemp1 = cm.StrFormu(strTemp0, Var1, fVar1, iVar1, 4);
        cm.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 x d@h@ . (n@ca@ - 0.5) . t@p@ = ", strTemp1, cm.Format0(ATn, 2), " in.^2^");
        // Agt is the net tension area: both gauges plus w1, less one hole. With gca = 2 and w1 =
        // 0.3, it is (4 + 0.3 - 0.8125) x 0.5 = 1.74 sq. in.
        float Agt = (2f * gca + w1 - dh) * tp;
        strTemp0 = " (2 x gca + w1 - dh) x tp =";
        Var1 = new string[] { "dh", "tp", "gca", "w1" };
        fVar1 = new float[] { dh, tp, gca, w1 };
        iVar1 = new int[] { 3, 2, 2, 2 };
        strTemp1 = cm.StrFormu(strTemp0, Var1, fVar1, iVar1, 4);
        cm.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (2 g@ca@ + w@1@ - d@h@) . t@p@ = ", strTemp1, cm.Format0(Agt, 2), " in.^2^");
        float Pn, Pn1;
        if (optLRFD)
        {
            // Pn takes shear yield on the gross area with Fyp, and Pn1 takes shear rupture on the
            // net area with Fup, both with factor 0.75. With Fup = 65 and Fyp = 36, the example
            // gives 206.3 and 244.8 kips.
            Pn = 0.75f * (Agt * Fup + 0.6f * ARn * Fyp);
            strTemp0 = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
            Var1 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            fVar1 = new float[] { Agt, Fyp, ARn, Fup };
            iVar1 = new int[] { 2, 0, 2, 0 };
            strTemp1 = cm.StrFormu(strTemp0, Var1, fVar1, iVar1, 4);
            cm.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", strTemp1, cm.Format0(Pn, 1), " kips, *J4-5*  ");
            Pn1 = 0.75f * (Agt * Fup + 0.6f * ATn * Fup);
            strTemp0 = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
            Var1 = new string[] { "Ant", "Fup", "Anv" };
            fVar1 = new float[] { Agt, Fup, ATn };
            iVar1 = new int[] { 2, 0, 2 };
            strTemp1 = cm.StrFormu(strTemp0, Var1, fVar1, iVar1, 3);
            cm.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", strTemp1, cm.Format0(Pn1, 1), " kips, *J4-5*  ");
        }
        else
        {
            // ASD divides the same nominal strengths by 2 instead of multiplying by 0.75.
            Pn = (Agt * Fup + 0.6f * ARn * Fyp) / 2f;
            strTemp0 = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
            Var1 = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            fVar1 = new float[] { Agt, Fyp, ARn, Fup };
            iVar1 = new int[] { 2, 0, 2, 0 };
            strTemp1 = cm.StrFormu(strTemp0, Var1, fVar1, iVar1, 4);
            cm.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", strTemp1, cm.Format0(Pn, 1), " kips, *J4-5*  ");
            Pn1 = (Agt * Fup + 0.6f * ATn * Fup) / 2f;
            strTemp0 = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
            Var1 = new string[] { "Ant", "Fup", "Anv" };
            fVar1 = new float[] { Agt, Fup, ATn };
            iVar1 = new int[] { 2, 0, 2 };
            strTemp1 = cm.StrFormu(strTemp0, Var1, fVar1, iVar1, 3);
            cm.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", strTemp1, cm.Format0(Pn1, 1), " kips, *J4-5*  ");
        }
        // The smaller of the two strengths governs, so the example uses 206.3 kips.
        q11 = Pn;
        if (q11 > Pn1) { q11 = Pn1; };
        strTemp0 = " Min. [ Vc1,  Vc2] =";
        Var1 = new string[] { "Vc1", "Vc2" };
        fVar1 = new float[] { Pn, Pn1 };
        iVar1 = new int[] { 1, 1 };
        strTemp1 = cm.StrFormu(strTemp0, Var1, fVar1, iVar1, 2);
        cm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@] = ", strTemp1, cm.Format0(q11, 1), " kips");
       // The force is taken as absolute, so a compressive force is rated the same way; a zero
       // capacity with a nonzero force gives an infinite ratio.
       float ResTemp0= Mathf.Abs(Pu) / q11;
        strTemp0 = "  |Pu| / Vc =";
        Var1 = new string[] { "Pu", "Vc" };
        fVar1 = new float[] { Pu, q11 };
        iVar1 = new int[] { 1, 1 };
        strTemp1 = cm.StrFormu(strTemp0, Var1, fVar1, iVar1, 2);
        // Only the force label differs between LRFD and ASD.
        if (optLRFD)
        {
            cm.FormStr0(ref n3, str3, "   P@u@ / V@c@ = ", strTemp1, cm.Format0(ResTemp0, 2));
        }
        else
        {
            cm.FormStr0(ref n3, str3, "   P@a@ / V@c@ = ", strTemp1, cm.Format0(ResTemp0, 2));
        }
        // Res0 only ever increases here, so it ends as the highest ratio among the checks that
        // update it.
        if (ResTemp0 > Res0) { Res0 = ResTemp0; }
        Var1 = null;
        fVar1 = null;
        iVar1 = null;
        cm = null;
    }
}
