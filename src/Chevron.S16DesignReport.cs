/*
 * Produces a design report for a chevron bracing connection in which two braces meet a supporting
 * W or C member through a gusset plate. The parameters of the selected connection are read from
 * the parallel CVN lists at index SelidM. Member, section and material data come from the View
 * tables on the main camera, and section areas, eccentricities and formatting come from Commons.
 * CkBBInter must succeed for both braces before any report text is written, because its angles,
 * orientation flags and point arrays feed everything after it. The Given block is written first
 * and the checks run afterwards, all appending through FormStr0 with the shared counter n3 and
 * buffer str3, and strReport0 is built at the end.
 */
using UnityEngine;
using System;

public partial class Chevron : MonoBehaviour {

    public void ChevronS16()
    {

        // Vvar holds the member, section, material and force tables used throughout. Setting it to
        // null before each early return only clears this local reference.
        View Vvar = (View)GameObject.Find("Main Camera").GetComponent(typeof(View));

        // ReadInfoSelCVN supplies the selected connection id. Its position in CVNID becomes
        // SelidM, the index used for every CVN list below. An id of zero or less stops the method
        // with a message before any list is indexed.
        int SelID0 = ReadInfoSelCVN();
        int SelidM = CVNID.IndexOf(SelID0);

        if (SelID0 <= 0) {
            txtMessage.text = "please select chevron connection first..";
            Vvar = null;
            return;
        }

        // The CVN lists run in parallel with one entry per chevron connection. The values read
        // here are the member ids, their end flags, the end-plate and connection-plate flags, the
        // bolted flags and the claw-angle flags with their section ids.
        int MemID1 = CVNBracing1[SelidM];
        int blEnd1 = CVNEnd1[SelidM];
        int MemID2 = CVNBracing2[SelidM];
        int blEnd2 = CVNEnd2[SelidM];
        int MemID3 = CVNBeam3[SelidM];
        int blEndPL = CVNEndPL[SelidM];
        int KondPL1 = CVNConPL1[SelidM];
        int KondPL2 = CVNConPL2[SelidM];
        int bolt1 = CVNBolted1[SelidM];
        int bolt2 = CVNBolted2[SelidM];
        int claw1 = CVNClaw1[SelidM];
        int clawsec1 = CVNClawSection1[SelidM];
        int claw2 = CVNClaw2[SelidM];
        int clawsec2 = CVNClawSection2[SelidM];
        // Without a claw angle, da and ta stay at 1. Claw section ids are 1-based positions in the
        // section tables, hence the -1.
        float da = 1f, ta = 1f;

        if (claw1 > 0) {
            da = Vvar.ds[clawsec1 - 1].Value;
            ta = Vvar.ts[clawsec1 - 1].Value;
        }

        float db = 1f, tb = 1f;

        if (claw2 > 0) {
            db = Vvar.ds[clawsec2 - 1].Value;
            tb = Vvar.ts[clawsec2 - 1].Value;
        }

        // Member ids are turned into positions in Vvar.MemID. At each position MSection gives a
        // 1-based section id, so every section and material lookup below subtracts 1.
        int memberID1 = Vvar.MemID.IndexOf(MemID1);
        int memberID2 = Vvar.MemID.IndexOf(MemID2);
        int memberID3 = Vvar.MemID.IndexOf(MemID3);

        // Only a W or C supporting member is accepted; any other type ends the method with a
        // message.
        if (Vvar.SType[Vvar.MSection[memberID3] - 1] != "W" && Vvar.SType[Vvar.MSection[memberID3] - 1] != "C") {
            txtMessage.text = "Supporting member must be W or C section..";
            Vvar = null;
            return;
        }

        // check of bolt hole for HSS
        if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "HSS" & bolt1 > 0) {
            // An HSS brace with a positive bolted flag is rejected here, and the brace-2 test
            // below does the same for the second brace. Both operands of the non-short-circuit &
            // are evaluated.
            txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
            Vvar = null;
            return;
        }

        if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "HSS" & bolt2 > 0) {
            txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
            Vvar = null;
            return;
        }

        // Commons from the same camera supplies GetArea, GetX and GetY, Format0, FormStr0 and
        // ReportString0.
        Commons bb = GameObject.Find("Main Camera").GetComponent<Commons>();

        // local variables
        float rx = 0f, ry = 0f, rx1 = 0f, rx2 = 0f, ry1 = 0f, ry0 = 0f;

        // Material and section ids are 1-based indexes into the View tables. Fu1 and FuG are fixed
        // at 450 MPa and do not come from the material table; Fu1 serves both members.
        float Fy1 = Vvar.Fy[(int)(Vvar.MatType[Vvar.MSection[memberID1] - 1] - 1)];
        // Each brace takes its yield strength from its own section material. MatType is stored as
        // a float and cast to int after the 1-based shift.
        float Fy2 = Vvar.Fy[(int)(Vvar.MatType[Vvar.MSection[memberID2] - 1] - 1)];
        float Fu1 = 450f;
        // The gusset, bolt and weld strengths come from the material ids stored on the connection.
        // Fyb is later printed as the bolt tensile strength F_ub.
        float FyG = Vvar.Fy[(int)(CVNMatPL[SelidM] - 1)];
        float FuG = 450f;
        float Fyb = Vvar.Fy[(int)(CVNMatBolt[SelidM] - 1)];
        float Fyw = Vvar.Fy[(int)(CVNMatWeld[SelidM] - 1)];

        // These are brace-1 section dimensions. The report prints them in mm, and they drive both
        // the dimension-based property calls and the net-width choices further down.
        float db1 =  Vvar.ds[Vvar.MSection[memberID1] -1].Value;
        float bb1 =  Vvar.bs[Vvar.MSection[memberID1] -1].Value;
        float tf1 =  Vvar.ts[Vvar.MSection[memberID1] -1].Value;
        float tw1 =  Vvar.ws[Vvar.MSection[memberID1] -1].Value;

        // For double angles, properties are looked up as a single "L" with the first character of
        // the shape name removed. The area is then doubled below.
        string chartype = Vvar.SType[Vvar.MSection[memberID1] - 1];
        if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "2L") { chartype = "L"; }
        string charshape = Vvar.SShape[Vvar.MSection[memberID1] - 1];
        if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "2L") { charshape = charshape.Substring(1, charshape.Length - 1); }

        float aa = 100f;

        // For any nation other than "S", the area comes from the shape name. For "S" it is
        // computed from the four dimensions.
        if (Vvar.SNation[Vvar.MSection[memberID1] - 1] != "S") {
            bb.GetArea(chartype, Vvar.SNation[Vvar.MSection[memberID1] - 1], charshape, out aa);
        } else {
            bb.GetArea(chartype, db1, bb1, tf1, tw1, out aa);
        }

        if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "2L") {
            aa = (float)2 * aa;
        }

        // For nations "A" or "C", centroid distances are looked up only for 2L, L and WT; other
        // types keep rx = ry = 0. Every other nation computes them from dimensions for any type.
        if (Vvar.SNation[Vvar.MSection[memberID1] - 1] == "A" || Vvar.SNation[Vvar.MSection[memberID1] - 1] == "C") {

            if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "2L" || Vvar.SType[Vvar.MSection[memberID1] - 1] == "L" ||
                Vvar.SType[Vvar.MSection[memberID1] - 1] == "WT") {
                bb.GetX(chartype, Vvar.SNation[Vvar.MSection[memberID1] - 1], charshape, out rx);
                bb.GetY(chartype, Vvar.SNation[Vvar.MSection[memberID1] - 1], charshape, out ry);
            }
        }
        else
        {
            bb.GetX(chartype, db1, bb1, tf1, tw1, out rx);
            bb.GetY(chartype, db1, bb1, tf1, tw1, out ry);
        }

        // Nation "A" values are converted from inches to mm. Area is scaled by 25.4², for example
        // 2.5 in² becomes 1612.9 mm², and distances are scaled by 25.4.
        if (Vvar.SNation[Vvar.MSection[memberID1] - 1] == "A") {
            aa = aa * (float)25.4 * (float)25.4;
            rx = rx * (float)25.4;
            ry = ry * (float)25.4;
        }

        // Brace 2 repeats the same lookup into ba, rx1 and ry1, including the 2L doubling and the
        // inch conversion.
        float db2 = Vvar.ds[Vvar.MSection[memberID2] - 1].Value;
        float bb2 = Vvar.bs[Vvar.MSection[memberID2] - 1].Value;
        float tf2 = Vvar.ts[Vvar.MSection[memberID2] - 1].Value;
        float tw2 = Vvar.ws[Vvar.MSection[memberID2] - 1].Value;

        chartype = Vvar.SType[Vvar.MSection[memberID2] - 1];
        if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "2L") { chartype = "L"; }
        charshape = Vvar.SShape[Vvar.MSection[memberID2] - 1];
        if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "2L") { charshape = charshape.Substring(1, charshape.Length - 1); }

        float ba = 100f;

        if (Vvar.SNation[Vvar.MSection[memberID2] - 1] != "S") {
            bb.GetArea(chartype, Vvar.SNation[Vvar.MSection[memberID2] - 1], charshape, out ba);
        } else {
            bb.GetArea(chartype, db2, bb2, tf2, tw2, out ba);
        }

        if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "2L") {
            ba = (float)2 * ba;
        }

        if (Vvar.SNation[Vvar.MSection[memberID2] - 1] == "A" || Vvar.SNation[Vvar.MSection[memberID2] - 1] == "C") {

            if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "2L" || Vvar.SType[Vvar.MSection[memberID2] - 1] == "L" ||
                Vvar.SType[Vvar.MSection[memberID2] - 1] == "WT") {
                bb.GetX(chartype, Vvar.SNation[Vvar.MSection[memberID2] - 1], charshape, out rx1);
                bb.GetY(chartype, Vvar.SNation[Vvar.MSection[memberID2] - 1], charshape, out ry1);
            }
        } else {
            bb.GetX(chartype, db2, bb2, tf2, tw2, out rx1);
            bb.GetY(chartype, db2, bb2, tf2, tw2, out ry1);
        }


        if (Vvar.SNation[Vvar.MSection[memberID2] - 1] == "A") {
            ba = ba * (float)25.4 * (float)25.4;
            rx1 = rx1 * (float)25.4;
            ry1 = ry1 * (float)25.4;
        }

        // supporting member
        float db3 = Vvar.ds[Vvar.MSection[memberID3] - 1].Value;
        float bb3 = Vvar.bs[Vvar.MSection[memberID3] - 1].Value;
        float tf3 = Vvar.ts[Vvar.MSection[memberID3] - 1].Value;
        float tw3 = Vvar.ws[Vvar.MSection[memberID3] - 1].Value;
        // k3 sets the clear web height hh3 = db3 − 2·k3 used in the web check.
        float k3 = Vvar.Ks[Vvar.MSection[memberID3] - 1];
        // The supporting member's yield strength uses the same 1-based material lookup as the
        // braces.
        float Fy3 = Vvar.Fy[(int)(Vvar.MatType[Vvar.MSection[memberID3] - 1] - 1)];

        // design force
        float P1 = 50f, P2 = 50f;

        // The end flag chooses which end's axial force applies: 1 gives MAxial1, any other value
        // gives MAxial2.
        if (blEnd1 == 1) {
            P1 = Vvar.MAxial1[memberID1];
        } else {
            P1 = Vvar.MAxial2[memberID1];
        }

        // A force with magnitude below View.zero0 is replaced by 50, so the checks never run with
        // a near-zero load. The sign convention is tension positive and compression negative.
        if (Mathf.Abs(P1) < View.zero0) { P1 = 50f; }

        if (blEnd2 == 1) {
            P2 = Vvar.MAxial1[memberID2];
        } else {
            P2 = Vvar.MAxial2[memberID2];
        }

        // Brace 2 gets the same near-zero replacement by 50.
        if (Mathf.Abs(P2) < View.zero0) { P2 = 50f; }

        // coordination
        Vector3 NN, NN1, NN2, N21, N22, N23, N24;
        float th3;
        float th1;
        string strAn, strAn1, strAn2;
        Vector3[] pts1 = new Vector3[11];
        Vector3[] pts2 = new Vector3[11];
        // These are the stored gusset, bolt, plate and claw-angle parameters: thickness tp, weld
        // leg w0, bolt diameter d0, and per brace the gauge, pitch, edge distance, row count and
        // connection plate. For a welded brace, g1 and p1 (and g2 and p2) are reported as weld
        // size and weld length.
        float tp = (float)CVNtp[SelidM];
        float w0 = (float)CVNw0[SelidM];
        float d0 = (float)CVNdb[SelidM];
        float g1 = (float)CVNg1[SelidM];
        float p1 = (float)CVNp1[SelidM];
        float e1 = (float)CVNe1[SelidM];
        int n1 = (int)CVNn1[SelidM];
        float tc1 = (float)CVNtc1[SelidM];
        float wc1 = (float)CVNwc1[SelidM];
        float g2 = (float)CVNg2[SelidM];
        float p2 = (float)CVNp2[SelidM];
        float e2 = (float)CVNe2[SelidM];
        int n2 = (int)CVNn2[SelidM];
        float tc2 = (float)CVNtc2[SelidM];
        float wc2 = (float)CVNwc2[SelidM];
        // End-plate thickness, width, gauge, pitch and row count are used only when blEndPL is
        // positive.
        float te = (float)CVNte[SelidM];
        float we = (float)CVNwe[SelidM];
        float ge = (float)CVNg3[SelidM];
        float pe = (float)CVNp3[SelidM];
        int ne = (int)CVNn3[SelidM];
        int HV = (int)CVNHV[SelidM];
        // The claw-angle bolt or weld pattern uses the same fields: rows, gauge and pitch when
        // bolted, size and length when welded.
        float g12 = (float)CVNg1c[SelidM];
        float p12 = (float)CVNp1c[SelidM];
        int n12 = (int)CVNn1c[SelidM];
        float g22 = (float)CVNg2c[SelidM];
        float p22 = (float)CVNp2c[SelidM];
        int n22 = (int)CVNn2c[SelidM];
        int loc11, loc12, loc13, loc14, loc15, loc16, loc17;
        float dcx1, dcx5, dcx7, dcx9;
        float dcy1, dcy5, dcy7, dcy9;

        // main program computation
        if (!CkBBInter(MemID1, MemID3, blEndPL, HV, KondPL1, bolt1, tp, g1, p1, e1, n1, te, claw1, clawsec1, g12, p12, n12, out NN, out blEnd1, out th3, out strAn,
                        out dcx9, out dcy9, out pts1, out loc11, out loc12, out strAn2, out loc15, out loc16, out dcx5, out dcy5, out dcx7, out dcy7, out dcx1, out dcy1, out loc13, out NN1, out NN2, out N21)) {
            // CkBBInter sets up the geometry of brace 1 against the supporting member. It also
            // overwrites blEnd1 and returns the weld angle th3, orientation strAn, points pts1 and
            // several distances. A false result ends the method before any report line is written.
            Vvar = null;
            return;
        }

        // The second call reuses NN, loc11, strAn2, loc15, loc16 and dcx5 through dcy7. After it,
        // those hold brace 2's values, so the strAn2 used by the web and end-plate checks comes
        // from this call.
        float dcx2, dcx6, dcx10, dcx11;
        float dcy2, dcy10;

        if (!CkBBInter(MemID2, MemID3, blEndPL, HV, KondPL2, bolt2, tp, g2, p2, e2, n2, te, claw2, clawsec2, g22, p22, n22, out NN, out blEnd2, out th1, out strAn1,
                    out dcx10, out dcy10, out pts2, out loc11, out loc14, out strAn2, out loc15, out loc16, out dcx5, out dcy5, out dcx7, out dcy7, out dcx2, out dcy2, out loc17, out N22, out N23, out N24)) {
            // If brace 2's geometry fails, the method stops with nothing added to the report.
            Vvar = null;
            return;
        }

        // ---- report 0
        bb.FormStr0(ref n3, str3, "#Chevron Connection Design# *Reference: CSA S16-09* ");
        // Every report line goes through FormStr0, which receives the counter n3 by reference and
        // the buffer str3. Lines therefore stay in call order.
        bb.FormStr0(ref n3, str3, "-");
        bb.FormStr0(ref n3, str3, "#Given:#");
        bb.FormStr0(ref n3, str3, "-");
        bb.FormStr0(ref n3, str3, "  *Bracing Member-1:*  M-" + MemID1.ToString() + "  ", Vvar.SShape[Vvar.MSection[memberID1] - 1]);

        // mark1 records whether the back-to-back leg of a 2L is the longer one (db1 > bb1). It
        // decides below whether the eccentricities are swapped.
        int mark1 = 0;

        if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "2L") {
            if (db1 > bb1) {
                mark1 = 1;
                bb.FormStr0(ref n3, str3, "     long leg B2B:   d@1@ = ", db1.ToString(), " mm");
                bb.FormStr0(ref n3, str3, "     another leg:   b@1@ = ", bb1.ToString(), " mm");
            } else {
                mark1 = 0;
                bb.FormStr0(ref n3, str3, "     short leg B2B:   d@1@ = ", db1.ToString(), " mm");
                bb.FormStr0(ref n3, str3, "     another leg:   b@1@ = ", bb1.ToString(), " mm");
            }
        } else if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "L") {
            bb.FormStr0(ref n3, str3, "     long leg:   d@1@ = ", db1.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "     short leg:   b@1@ = ", bb1.ToString(), " mm");
        } else {
            bb.FormStr0(ref n3, str3, "     Height:   d@1@ = ", db1.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "     Width of flange:   b@1@ = ", bb1.ToString(), " mm");
        }

        if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "W" || Vvar.SType[Vvar.MSection[memberID1] - 1] == "WT") {
            bb.FormStr0(ref n3, str3, "     Thick. of web:   w@1@ = ", tw1.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "     Thick. of flange:   t@1@ = ", tf1.ToString(), " mm");
        } else {
            bb.FormStr0(ref n3, str3, "     thick.:   t@1@ = ", tf1.ToString(), " mm");
        }

        // With short legs back to back, rx and ry are swapped. Either way ry0 ends equal to the
        // final ry and serves as the shear-lag eccentricity.
        if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "2L") {
            if (mark1 > 0) {
                ry0 = ry;
            } else {
                ry0 = rx;
                rx = ry;
                ry = ry0;
            }
        }

        // For a single angle, ry0 follows the leg orientation: "Y" takes ry and anything else
        // takes rx. Any type other than L or 2L leaves ry0 at 0.
        if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "L") {
            if (strAn == "Y") {
                ry0 = ry;
            } else {
                ry0 = rx;
            }
        }


        // Eccentricities are printed with one decimal through Format0.
        bb.FormStr0(ref n3, str3, "     Eccentricity:   x@1@ = ", bb.Format0(rx, 1), " mm");
        bb.FormStr0(ref n3, str3, "     Eccentricity:   y@1@ = ", bb.Format0(ry, 1), " mm");
        bb.FormStr0(ref n3, str3, "     Eccentricity for bracing shear lag:   x@01@ = ", bb.Format0(ry0, 1), " mm");
        bb.FormStr0(ref n3, str3, "     Cross section area:   A@1@ = ", aa.ToString(), " mm^2^");
        bb.FormStr0(ref n3, str3, "     Minimum specified yield strength:   F@y@ = ", Fy1.ToString(), " MPa");
        bb.FormStr0(ref n3, str3, "     Minimum tensile strength:   F@u@ = ", Fu1.ToString(), " MPa");
        bb.FormStr0(ref n3, str3, "     Welds and bracing angle:   !a!@1@ = ", bb.Format0(th3, 1), "^o^ ");

        if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "L") {
            if (strAn == "X") {
                bb.FormStr0(ref n3, str3, " *Angle long leg Parallel Gusset Plate* ");
            } else {
                bb.FormStr0(ref n3, str3, " *Angle short leg Parallel Gusset Plate* ");
            }
        }
        if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "2L") {
            bb.FormStr0(ref n3, str3, " *Double Angles* ");
        }

        // report string
        bb.FormStr0(ref n3, str3, "  *Bracing Member-2:*  M-" + MemID2.ToString() + "  ", Vvar.SShape[Vvar.MSection[memberID2] - 1]);

        // mark2 plays the same role for brace 2.
        int mark2 = 0;

        if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "2L") {
            if (db2 > bb2) {
                mark2 = 1;
                bb.FormStr0(ref n3, str3, "     long leg B2B:   d@2@ = ", db2.ToString(), " mm");
                bb.FormStr0(ref n3, str3, "     another leg:   b@2@ = ", bb2.ToString(), " mm");
            } else {
                mark2 = 0;
                bb.FormStr0(ref n3, str3, "     short leg B2B:   d@2@ = ", db2.ToString(), " mm");
                bb.FormStr0(ref n3, str3, "     another leg:   b@2@ = ", bb2.ToString(), " mm");
            }
        } else if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "L") {
            bb.FormStr0(ref n3, str3, "     long leg:   d@2@ = ", db2.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "     short leg:   b@2@ = ", bb2.ToString(), " mm");
        } else {
            bb.FormStr0(ref n3, str3, "     Height:   d@2@ = ", db2.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "     Width of flange:   b@2@ = ", bb2.ToString(), " mm");
        }
        if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "W" || Vvar.SType[Vvar.MSection[memberID2] - 1] == "WT") {
            bb.FormStr0(ref n3, str3, "     Thick. of web:   w@2@ = ", tw2.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "     Thick. of flange:   t@2@ = ", tf2.ToString(), " mm");
        } else {
            bb.FormStr0(ref n3, str3, "     thick.:   t@2@ = ", tf2.ToString(), " mm");
        }

        // For a brace-2 double angle, rx2 is the swap temporary and ends equal to the final ry1.
        // For a single angle, it follows strAn1.
        if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "2L") {
            if (mark2 > 0) {
                rx2 = ry1;
            } else {
                rx2 = rx1;
                rx1 = ry1;
                ry1 = rx2;
            }
        }

        if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "L") {
            if (strAn1 == "Y") {
                rx2 = ry1;
            } else {
                rx2 = rx1;
            }
        }

        bb.FormStr0(ref n3, str3, "     Eccentricity:   x@2@ = ", bb.Format0(rx1, 1), " mm");
        bb.FormStr0(ref n3, str3, "     Eccentricity:   y@2@ = ", bb.Format0(ry1, 1), " mm");
        bb.FormStr0(ref n3, str3, "     Eccentricity for bracing shear lag:   x@02@ = ", bb.Format0(rx2, 1), " mm");
        bb.FormStr0(ref n3, str3, "     Cross section area:   A@2@ = ", ba.ToString(), " mm^2^");
        // No yield or tensile strength line is printed for brace 2, although Fy2 is used in its
        // checks.
        bb.FormStr0(ref n3, str3, "     Welds and bracing angle:   !a!@2@ = ", bb.Format0(th1, 1), "^o^ ");

        if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "L") {
            if (strAn1 == "X") {
                bb.FormStr0(ref n3, str3, " *Angle long leg Parallel Gusset Plate* ");
            } else {
                bb.FormStr0(ref n3, str3, " *Angle short leg Parallel Gusset Plate* ");
            }
        }

        if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "2L") {
            bb.FormStr0(ref n3, str3, " *Double Angles* ");
        }

        // gusset plate
        bb.FormStr0(ref n3, str3, "-");
        bb.FormStr0(ref n3, str3, "  *Gusset Plate:*  ");
        bb.FormStr0(ref n3, str3, "  Thickness:   t@p@ = ", tp.ToString(), " mm");
        bb.FormStr0(ref n3, str3, "  Minimum specified yield strength:   F@yp@ = ", FyG.ToString(), " MPa");
        bb.FormStr0(ref n3, str3, " Minimum tensile strength:   F@up@ = ", FuG.ToString(), " MPa");

        // bolts
        bb.FormStr0(ref n3, str3, "-");
        bb.FormStr0(ref n3, str3, "  *Bolts:*  ");
        bb.FormStr0(ref n3, str3, " Diameter:   d@0@ = ", d0.ToString(), " mm");
        // The hole diameter is the bolt diameter plus 2 mm, for example a 20 mm bolt gives 22 mm
        // holes. It is passed to every net-section, block-shear and plate check.
        float dbh = d0 + (float)2;
        bb.FormStr0(ref n3, str3, "  Hole diameter of bolt:   d@h@ = ", " d@0@ + 2 =", dbh.ToString(), " mm");

        // Bolt pattern lines for a brace appear only when that brace is bolted.
        if (bolt1 > 0) {
            bb.FormStr0(ref n3, str3, "  Rows of bolts:   n@1@ = ", n1.ToString());
            bb.FormStr0(ref n3, str3, "  Gauge:   g@1@ = ", g1.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "  Pitch:   p@1@ = ", p1.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "  Bolt edge distance:   e@1@ = ", e1.ToString(), " mm");
        }

        if (bolt2 > 0) {
            bb.FormStr0(ref n3, str3, "  Rows of bolts:   n@2@ = ", n2.ToString());
            bb.FormStr0(ref n3, str3, "  Gauge:   g@2@ = ", g2.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "  Pitch:   p@2@ = ", p2.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "  Bolt edge distance:   e@2@ = ", e2.ToString(), " mm");
        }

        // Fyb, taken from the bolt material's Fy entry, is printed under the tensile strength
        // label.
        bb.FormStr0(ref n3, str3, "  Minimum tensile strength:   F@ub@ = ", Fyb.ToString(), " MPa");

        // weld between gusset and beam
        bb.FormStr0(ref n3, str3, "-");
        bb.FormStr0(ref n3, str3, "  *Welds between Gusset Plate and Member or End Plate:*  ");
        bb.FormStr0(ref n3, str3, "  Leg size:   w@0@ = ", w0.ToString(), " mm");

        bb.FormStr0(ref n3, str3, "-");
        bb.FormStr0(ref n3, str3, "  *Supporting Member-3:* M-" + MemID3.ToString() + "  ", Vvar.SShape[Vvar.MSection[memberID3] - 1]);
        bb.FormStr0(ref n3, str3, " height:   d@3@ = ", db3.ToString(), " mm");
        bb.FormStr0(ref n3, str3, " Thickness of flange: t@3@ = ", tf3.ToString(), " mm");
        bb.FormStr0(ref n3, str3, " width of flange:   b@3@ = ", bb3.ToString(), " mm");
        bb.FormStr0(ref n3, str3, " Web thickness:   w@3@ = ", tw3.ToString(), " mm");
        bb.FormStr0(ref n3, str3, "  k@3@ = ", k3.ToString(), " mm");

        // For example, db3 = 350 and k3 = 30 give hh3 = 290 mm.
        float hh3 = db3 - (float)2 * k3;

        bb.FormStr0(ref n3, str3, "  Web length between flanges (d - 2k) :   h@3@ = ", bb.Format0(hh3, 0), " mm");
        bb.FormStr0(ref n3, str3, "  Minimum specified yield strength:   F@y3@ = ", Fy3.ToString(), " MPa");

        // Connection plates are reported, and checked later, only for a W brace with its
        // connection-plate flag set.
        if (KondPL1 > 0 && Vvar.SType[Vvar.MSection[memberID1] - 1] == "W") {
            bb.FormStr0(ref n3, str3, "-");
            bb.FormStr0(ref n3, str3, "  *Double Connection Plates:*  ");
            bb.FormStr0(ref n3, str3, "  Width of plate:   w@c1@ = ", wc1.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "  Thickness of plate:   t@c1@ = ", tc1.ToString(), " mm");
        }

        if (KondPL2 > 0 && Vvar.SType[Vvar.MSection[memberID2] - 1] == "W") {
            bb.FormStr0(ref n3, str3, "-");
            bb.FormStr0(ref n3, str3, "  *Double Connection Plates:*  ");
            bb.FormStr0(ref n3, str3, "  Width of plate:   w@c2@ = ", wc2.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "  Thickness of plate:   t@c2@ = ", tc2.ToString(), " mm");
        }

        // End-plate data is printed only when the connection has an end plate. The same flag later
        // switches from the web check to PlateBolt.
        if (blEndPL > 0) {
            bb.FormStr0(ref n3, str3, "-");
            bb.FormStr0(ref n3, str3, "  *End Plate:*  ");
            bb.FormStr0(ref n3, str3, "  Width of plate:   w@e@ = ", we.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "  Thickness of plate:   t@e@ = ", te.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "  Rows of bolts:   n@3@ = ", ne.ToString());
            bb.FormStr0(ref n3, str3, "  Gauge:   g@3@ = ", ge.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "  Pitch:   p@3@ = ", pe.ToString(), " mm");
        }

        // welds between braces and plates
        if (bolt1 < 1) {
            // For a welded brace, the gauge and pitch fields are printed as weld size and weld
            // length.
            bb.FormStr0(ref n3, str3, "-");
            bb.FormStr0(ref n3, str3, "  *Welding between Braicng-1 and Gusset Plate:*  ");
            bb.FormStr0(ref n3, str3, "  welding size:   D@w1@ = ", g1.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "  welding length:   L@Dw1@ = ", p1.ToString(), " mm");
        }

        if (bolt2 < 1) {
            bb.FormStr0(ref n3, str3, "-");
            bb.FormStr0(ref n3, str3, "  *Welding between Braicng-2 and Gusset Plate:*  ");
            bb.FormStr0(ref n3, str3, "  welding size:   D@w2@ = ", g2.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "  welding length:   L@Dw2@ = ", p2.ToString(), " mm");
        }

        // claw angles
        if (claw1 > 0 && Vvar.SType[Vvar.MSection[memberID1] - 1] == "W") {
            // Claw-angle data applies only to W braces. Its pattern is printed as bolts or as a
            // weld depending on the brace's bolted flag.
            bb.FormStr0(ref n3, str3, "-");
            bb.FormStr0(ref n3, str3, "  *Claw Angles for Bracing -1:*  ");
            bb.FormStr0(ref n3, str3, "     leg size:   d@ca1@ = ", da.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "     leg thickness:   t@ca1@ = ", ta.ToString(), " mm");

            if (bolt1 > 0) {
                bb.FormStr0(ref n3, str3, "  Rows of bolts:   n@1c@ = ", n12.ToString());
                bb.FormStr0(ref n3, str3, "  Gauge:   g@1c@ = ", g12.ToString(), " mm");
                bb.FormStr0(ref n3, str3, "  Pitch:   p@1c@ = ", p12.ToString(), " mm");
            } else {
                bb.FormStr0(ref n3, str3, "  weld size:   D@1c@ = ", g12.ToString(), " mm");
                bb.FormStr0(ref n3, str3, "  weld length:   L@1c@ = ", p12.ToString(), " mm");
            }
        }

        if (claw2 > 0 && Vvar.SType[Vvar.MSection[memberID2] - 1] == "W") {
            bb.FormStr0(ref n3, str3, "-");
            bb.FormStr0(ref n3, str3, "  *Claw Angles for Bracing -2:*  ");
            bb.FormStr0(ref n3, str3, "     leg size:   d@ca2@ = ", db.ToString(), " mm");
            bb.FormStr0(ref n3, str3, "     leg thickness:   t@ca2@ = ", tb.ToString(), " mm");

            if (bolt2 > 0) {
                bb.FormStr0(ref n3, str3, "  Rows of bolts:   n@2c@ = ", n22.ToString());
                bb.FormStr0(ref n3, str3, "  Gauge:   g@2c@ = ", g22.ToString(), " mm");
                bb.FormStr0(ref n3, str3, "  Pitch:   p@2c@ = ", p22.ToString(), " mm");
            } else {
                bb.FormStr0(ref n3, str3, "  weld size:   D@2c@ = ", g22.ToString(), " mm");
                bb.FormStr0(ref n3, str3, "  weld length:   L@2c@ = ", p22.ToString(), " mm");
            }
        }

        bb.FormStr0(ref n3, str3, "- ");
        bb.FormStr0(ref n3, str3, "  *Forces:*  ");

        // When Vvar.blLicense is false, both forces are reset to 50 before they are printed and
        // used, and the alert panel is shown.
        if (!Vvar.blLicense) {
            P1 = 50f;
            P2 = 50f;
            Vvar.txtAlert.text = "for demo version, loading is default, Please purchase the license...";
            Vvar.AlertPanel.SetActive(true);
        }

        // Forces are shown with one decimal in kN, after the near-zero and licence substitutions.
        bb.FormStr0(ref n3, str3, "     Bracing-1 factored axial force (tension +, compression -):   P@f1@ = ", bb.Format0(P1, 1), " kN");
        bb.FormStr0(ref n3, str3, "     Bracing-2 factored axial force (tension +, compression -):   P@f2@ = ", bb.Format0(P2, 1), " kN");

        // string buffer
        bb.FormStr0(ref n3, str3, "-");
        bb.FormStr0(ref n3, str3, "#Results:#");
        bb.FormStr0(ref n3, str3, "-");

        //  compute net area
        float wn1 = db1;
        // phbolt1 stays 0 unless brace 1 has a claw angle. In that case it is the distance between
        // pts1[9] and pts1[10] minus two claw leg sizes; for example 220 − 2·100 = 20.
        float phbolt1 = (float)0;

        if (claw1 > 0) {
            phbolt1 = Vector3.Distance(pts1[9], pts1[10]) - (float)2 * da;
        }

        // wn1 is the width passed to WhitMore1. A W with connection plates uses the plate width, a
        // WT uses its flange width, and angles use db1 when strAn is "X". Otherwise a 2L uses
        // 2·bb1 and other sections use bb1.
        if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "W" & KondPL1 > 0) {
            wn1 = wc1;
        } else if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "WT") {
            wn1 = bb1;
        } else if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "2L") {
            if (strAn == "X") {
                wn1 = db1;
            } else {
                wn1 = (float)2 * bb1;
            }
        } else {
            if (strAn == "X") {
                wn1 = db1;
            } else {
                wn1 = bb1;
            }
        }

        // A W brace with claw angles takes the value for dcx11 from CAWhitMore1 with the claw
        // pattern and points. All other braces use WhitMore1 with wn1.
        if (claw1 > 0 && Vvar.SType[Vvar.MSection[memberID1] - 1] == "W") {
            dcx11 = CAWhitMore1(bolt1, strAn, tw1, p12, g12, n12, da, phbolt1, pts1);
        } else {
            dcx11 = WhitMore1(MemID1, bolt1, strAn, p1, g1, n1, wn1);
        }

        // Brace 2 uses the same width choice, and its result overwrites the dcx10 returned by
        // CkBBInter.
        float wn2 = db2;
        float phbolt2 = (float)0;

        if (claw2 > 0) {
            phbolt2 = Vector3.Distance(pts2[9], pts2[10]) - (float)2 * db;
        }

        if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "W" & KondPL2 > 0) {
            wn2 = wc2;
        } else if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "WT") {
            wn2 = bb2;
        } else if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "2L") {
            if (strAn1 == "X") {
                wn2 = db2;
            } else {
                wn2 = (float)2 * bb2;
            }
        } else {
            if (strAn1 == "X") {
                wn2 = db2;
            } else {
                wn2 = bb2;
            }
        }

        if (claw2 > 0 && Vvar.SType[Vvar.MSection[memberID2] - 1] == "W") {
            dcx10 = CAWhitMore2(bolt2, strAn1, tw2, p22, g22, n22, db, phbolt2, pts2);
        } else {
            dcx10 = WhitMore2(MemID2, bolt2, strAn1, p2, g2, n2, wn2);
        }

        // cox1 is the distance from pts1[0] to pts1[7], plus the edge distance e1 for bolted
        // braces; for example 160 + 40 = 200 mm. It is used only in the compression check.
        float cox1 = e1 + Vector3.Distance(pts1[0], pts1[7]);
        float cox2 = e2 + Vector3.Distance(pts2[0], pts2[7]);

        if (bolt1 < 1) {
            cox1 = Vector3.Distance(pts1[0], pts1[7]);
        }

        if (bolt2 < 1) {
            cox2 = Vector3.Distance(pts2[0], pts2[7]);
        }

        // GrossSec1 and GrossSec2 derive dcx1/dcx5 and dcx2/dcx6 from tp and the Whitmore values,
        // replacing the CkBBInter outputs before the gusset checks.
        GrossSec1(tp, dcx11, out dcx1, out dcx5);
        GrossSec2(tp, dcx10, out dcx2, out dcx6);

        // A positive force runs the tension path: member fracture, skipped for HSS, then gusset
        // tension. Zero or negative runs the gusset compression check.
        if (P1 > (float)0) {

            if (Vvar.SType[Vvar.MSection[memberID1] - 1] != "HSS") {
                TenFracture1(bolt1, MemID1, ry0, aa, n1, p1, db1, bb1, tf1, tw1, dbh, KondPL1, Fy1, Fu1, P1);
            }

            GPlateTen1(bolt1, MemID1, strAn, tp, dcx1, FyG, FuG, P1, n1, p1, e1, g1, dbh);
        } else {
            GPlateCom1(cox1, dcx5, FyG, dcx1, P1);
        }

        if (P2 > (float)0) {

            if (Vvar.SType[Vvar.MSection[memberID2] - 1] != "HSS") {
                // Member 2 is checked with its own Fy2 and the common Fu1.
                TenFracture2(bolt2, MemID2, rx2, ba, n2, p2, db2, bb2, tf2, tw2, dbh, KondPL2, Fy2, Fu1, P2);
            }

            GPlateTen2(bolt2, MemID2, strAn1, tp, dcx2, FyG, FuG, P2, n2, p2, e2, g2, dbh);
        } else {
            GPlateCom2(cox2, dcx6, FyG, dcx2, P2);
        }

        // check of block shear
        if (bolt1 > 0) {
            // Block shear and bolt shear run only for bolted braces. The claw flag is passed so
            // those routines see the claw-angle case.
            BlockShear1(MemID1, strAn, n1, g1, p1, e1, db1, bb1, tf1, tw1, Fy1, Fu1, dbh, P1, aa, claw1);
        }

        if (bolt2 > 0) {
            BlockShear2(MemID2, strAn1, n2, g2, p2, e2, db2, bb2, tf2, tw2, Fy2, Fu1, dbh, P2, ba, claw2);
        }
        //  check of bolt shear
        if (bolt1 > 0) {
            BoltShear1(MemID1, KondPL1, n1, P1, d0, e1, Fyb, tp, FyG, FuG, Fy1, Fu1, tf1, tw1, tc1, db1, aa, claw1);
        }

        if (bolt2 > 0) {
            BoltShear2(MemID2, KondPL2, n2, P2, d0, e2, Fyb, tp, FyG, FuG, Fy2, Fu1, tf2, tw2, tc2, db2, ba, claw2);
        }

        // check the connection plates
        if (KondPL1 > 0 && Vvar.SType[Vvar.MSection[memberID1] - 1] == "W") {
            // Connection-plate checks use the same W-and-flag condition as the report lines above.
            ConPlate1(bolt1, claw1, P1, tc1, wc1, dbh, FyG, FuG, n1, g1, p1, e1, tw1, tf1, db1, aa);
        }

        if (KondPL2 > 0 && Vvar.SType[Vvar.MSection[memberID2] - 1] == "W") {
            ConPlate2(bolt2, claw2, P2, tc2, wc2, dbh, FyG, FuG, n2, g2, p2, e2, tw2, tf2, db2, ba);
        }

        // check the welds : bracing to plate to beam
        WeldShear(th3, th1, w0, Fyw, Vector3.Distance(pts1[4], pts2[4]), P1, P2, tp, FyG, FuG);

        // The distance between pts1[4] and pts2[4] is the gusset-to-member weld length used by
        // WeldShear. The web check runs only when brace 2's geometry gives "Y" and there is no end
        // plate.
        if (strAn2 == "Y" && blEndPL < 1) {
            WebCheck(Fy3, tp, tw3, hh3, Vector3.Distance(pts1[4], pts2[4]), P1, P2, th3, th1);
        }

        // check the end plate
        if (blEndPL > 0) {
            // PlateBolt receives that same distance plus 50 mm as the end-plate length.
            PlateBolt(ne, ge, pe, d0, Fyb, FyG, FuG, te, we, (Vector3.Distance(pts1[4], pts2[4]) + (float)50), tf3, tw3, Fu1, tp, th3, th1, strAn2, P1, P2);
        }

        // check the welds of bracing to gusset when the bracing is welded
        if (bolt1 < 1) {
            // For a welded brace, HSS sections use their own weld routine with the member
            // strengths. Other sections pass eccentricities, orientation and connection-plate
            // data.
            if (Vvar.SType[Vvar.MSection[memberID1] - 1] != "HSS") {
                WeldTension1(MemID1, db1, bb1, tw1, KondPL1, wc1, strAn, rx, ry, g1, Fyw, p1, P1, tp, FyG, FuG);
            } else {
                WeldTensionHSS1(MemID1, tf1, g1, Fyw, p1, P1, tp, FyG, FuG, Fy1, Fu1);
            }
        }

        if (bolt2 < 1) {
            if (Vvar.SType[Vvar.MSection[memberID2] - 1] != "HSS") {
                WeldTension2(MemID2, db2, bb2, tw2, KondPL2, wc2, strAn1, rx1, ry1, g2, Fyw, p2, P2, tp, FyG, FuG);
            } else {
                WeldTensionHSS2(MemID2, tf2, g2, Fyw, p2, P2, tp, FyG, FuG, Fy2, Fu1);
            }
        }
        //  ---- check the weld or bolt connect of claw angle
        if (Vvar.SType[Vvar.MSection[memberID1] - 1] == "W" & claw1 > 0) {
            // Claw-angle checks for a W brace: with bolts, "X" runs the flange-side gusset block
            // shear, flange block shear and flange bolt checks, and any other orientation runs the
            // web-side set. Without bolts, only the claw weld is checked.
            ClawAngle1(da, ta, g12, p12, e1, n12, dbh, FyG, FuG, bb1, tf1, aa, strAn, P1, bolt1);

            if (bolt1 > 0) {
                if (strAn == "X") {
                    CAGussetBlockShear1f(g12, p12, n12, da, dbh, tp, FyG, FuG, e1, bb1, tf1, aa, P1);
                    CAFlangeBlockShear1(n12, g12, p12, tp, e1, bb1, tf1, dbh, Fy1, Fu1, aa, P1);
                    CAFlangeBolt1(ta, e1, tf1, n12, d0, tp, FyG, FuG, bb1, aa, Fy1, Fu1, FyG, FuG, Fyb, P1);
                } else {
                    CAGussetBlockShear1w(g12, p12, n12, dbh, tp, FyG, FuG, e1, tw1, P1);
                    CAWebBlockShear1(n12, g12, p12, tp, e1, bb1, tw1, dbh, Fy1, Fu1, P1);
                    CAWebBolt1(ta, e1, tw1, n12, d0, tp, FyG, FuG, Fy1, Fu1, FyG, FuG, Fyb, P1);
                }
            } else {
                CAWeldTension1(da, ta, g12, Fyw, p12, P1, FyG, FuG);
            }
        }

        // Brace 2's claw angles follow the same branching with db, tb and the brace-2 pattern.
        if (Vvar.SType[Vvar.MSection[memberID2] - 1] == "W" & claw2 > 0) {
            ClawAngle2(db, tb, g22, p22, e2, n22, dbh, FyG, FuG, bb2, tf2, ba, strAn1, P2, bolt2);

            if (bolt2 > 0) {
                if (strAn1 == "X") {
                    CAGussetBlockShear2f(g22, p22, n22, db, dbh, tp, FyG, FuG, e2, bb2, tf2, ba, P2);
                    CAFlangeBlockShear2(n22, g22, p22, tp, e2, bb2, tf2, dbh, Fy2, Fu1, ba, P2);
                    CAFlangeBolt2(tb, e2, tf2, n22, d0, tp, FyG, FuG, bb2, ba, Fy2, Fu1, FyG, FuG, Fyb, P2);
                } else {
                    CAGussetBlockShear2w(g22, p22, n22, dbh, tp, FyG, FuG, e2, tw2, P2);
                    CAWebBlockShear2(n22, g22, p22, tp, e2, bb2, tw2, dbh, Fy2, Fu1, P2);
                    CAWebBolt2(tb, e2, tw2, n22, d0, tp, FyG, FuG, Fy2, Fu1, FyG, FuG, Fyb, P2);
                }
            } else {
                CAWeldTension2(db, tb, g22, Fyw, p22, P2, FyG, FuG);
            }
        }

        // Res0, which this method never assigns, is shown with two decimals in inCVNUR.
        inCVNUR.text = bb.Format0(Res0, 2).ToString();

        // ReportString0 assembles the n3 lines collected in str3 into strReport0.
        strReport0 = bb.ReportString0(n3, str3);

        // Only the local references are cleared here; the View and Commons components remain on
        // the camera.
        Vvar = null;
        bb = null;
    }
}
