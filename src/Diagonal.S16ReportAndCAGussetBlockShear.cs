/*
 * Builds a CSA S16 design report for the selected diagonal bracing connection and computes its
 * governing utilisation ratio. DiagS16 reads that connection's stored settings from the parallel
 * Diag* lists and looks up section and material data on the View component. It rejects unsupported
 * section types, then asks CkBCBInter for the connection geometry, and stops before writing any
 * report lines if that call fails. It then appends "Given" lines to the shared str3 buffer through
 * Commons.FormStr0, which advances the shared counter n3. Next it runs a chain of check routines
 * chosen by bracing type, bolted or welded joint, end plates and claw option. The two claw-angle
 * block shear methods shown here each print their working and raise the shared Res0 when their
 * demand/capacity ratio is larger; the final Res0 and the assembled report text are published at
 * the end.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Diagonal : MonoBehaviour {
    /// <summary>
    /// Gathers inputs, validates them, prints the given data, then dispatches to the checks in a
    /// fixed order. Transfer must run before the weld and plate-bolt checks because it produces the
    /// force components they consume.
    /// </summary>
    void DiagS16() {
        View s16View0 = GameObject.Find("Main Camera").GetComponent<View>();
        // ReadInfoSelDiag supplies the selected connection ID; BracingPos is that ID's index into
        // every Diag* list.
        int DiagID0 = ReadInfoSelDiag(), BracingPos;
        int Bracing0, k0, Column0, Beam0, iEnd2, ColEndPL0, EndPL0, ConPL, FullL1, FullL2, iBolted;
        int ClawOption, ClawSection;
        float SipW=1, TipT=1;
        BracingPos = DiagID.IndexOf(DiagID0);
        // A non-positive ID means no connection is selected, so the method shows a message and
        // returns before BracingPos is used as an index.
        if (DiagID0 <= 0) {
            txtMessage.text = "please select diagonal bracing connection first..";
            s16View0 = null;
            return;
        }
        // All Diag* lists are parallel, so one index yields every setting of this connection.
        Bracing0 = DiagBracing[BracingPos];
        k0 = DiagEnd0[BracingPos];
        Column0 = DiagColumn[BracingPos];
        Beam0 = DiagBeam[BracingPos];
        iEnd2 = DiagEnd2[BracingPos];
        ColEndPL0 = DiagColEndPL[BracingPos];
        EndPL0 = DiagBmEndPL[BracingPos];
        ConPL = DiagConPL[BracingPos];
        FullL1 = DiagFullL1[BracingPos];
        FullL2 = DiagFullL2[BracingPos];
        iBolted = DiagBolted[BracingPos];
        ClawOption = DiagClaw[BracingPos];
        ClawSection = DiagClawSection[BracingPos];
        // ClawSection is a 1-based section number, hence the -1. Without a claw, SipW and TipT
        // keep their placeholder value of 1.
        if (ClawOption > 0) {
            SipW=s16View0.ds[ClawSection-1].Value;
            TipT=s16View0.ts[ClawSection-1].Value;
        }
        // MemID maps member IDs to positions in the View member tables.
        int iBrace = s16View0.MemID.IndexOf(Bracing0); // get the bracing, column and beam positions
        int iColumn = s16View0.MemID.IndexOf(Column0);
        int iBeam;
        // A negative Beam0 names a misc plate rather than a beam member; for example, Beam0 = -3
        // is looked up as MPID.IndexOf(3).
        if (Beam0 > 0)
            iBeam = s16View0.MemID.IndexOf(Beam0);
        else
            iBeam = s16View0.MPID.IndexOf(-Beam0);
        // MSection holds 1-based section numbers, so each section table is read at MSection - 1.
        if (s16View0.SType[s16View0.MSection[iColumn] - 1] != "W" && s16View0.SType[s16View0.MSection[iColumn] - 1] != "C") {
            txtMessage.text = "Column must be W or C section..";
            s16View0 = null;
            return;
        }
        // The W/C rule applies only when the beam side is a real member; misc plates skip it.
        if (Beam0 > 0 && s16View0.SType[s16View0.MSection[iBeam] - 1] != "W" && s16View0.SType[s16View0.MSection[iBeam] - 1] != "C") {
            txtMessage.text = "Beam must be W or C section..";
            s16View0 = null;
            return;
        }
        int k = s16View0.MSection[iBrace];
        // The joint between an HSS brace and the gusset cannot be bolted here, so the combination
        // is rejected before any report output.
        if (s16View0.SType[k - 1] == "HSS" && iBolted > 0) {
            txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
            s16View0 = null;
            return;
        }
        Commons comm0 = GameObject.Find("Main Camera").GetComponent<Commons>();
        float d1;
        float Ks0 = 0, Bs0 = 0, xs0 = 0;
        float w1, xc, Pf, bt3, dw, dp, dg;
        // ss1 is the brace yield strength taken from its material type. Both tensile strengths,
        // ss2 and Fup, are fixed at 450 MPa whatever the material.
        float ss1 = s16View0.Fy[s16View0.MatType[k - 1] - 1];
        float ss2 = 450;
        float Fyp = s16View0.Fy[DiagMatPL[BracingPos] - 1];
        float Fup = 450;
        // Bolt and weld strengths are read from the same Fy table, indexed by the bolt and weld
        // material numbers.
        float Fub4 = s16View0.Fy[DiagMatBolt[BracingPos] - 1];
        float Fxx = s16View0.Fy[DiagMatWeld[BracingPos] - 1];
        float ds0 = s16View0.ds[k - 1].Value;
        float bs0 = s16View0.bs[k - 1].Value;
        float ts0 = s16View0.ts[k - 1].Value;
        float ws0 = s16View0.ws[k - 1].Value;
        // A double angle is looked up as a single angle: the shape name loses its first character
        // and the area is doubled further down.
        string aType0 = s16View0.SType[k - 1];
        if (s16View0.SType[k - 1] == "2L")
            aType0 = "L";
        string SiP0x = s16View0.SShape[k - 1];
        if (s16View0.SType[k - 1] == "2L") 
            SiP0x = SiP0x.Substring(1, SiP0x.Length-1);       
        float As0 = 100;
        // Nation "S" sections get their area from their dimensions; every other nation uses the
        // shape-name table lookup.
        if (s16View0.SNation[k - 1]!="S")
            comm0.GetArea(aType0, s16View0.SNation[k - 1], SiP0x, out As0);
        else
            comm0.GetArea(aType0, ds0, bs0, ts0, ws0, out As0);
        if (s16View0.SType[k - 1] == "2L") {
            As0 = 2.0f * As0;
        }
        // For nations A and C, only L, 2L and WT sections read Ks0 and Bs0 from the table, so
        // other types there keep 0. Every other nation computes both values from dimensions.
        if (s16View0.SNation[k - 1] == "A" || s16View0.SNation[k - 1] == "C") {
            if (s16View0.SType[k - 1] == "2L" || s16View0.SType[k - 1] == "L" || s16View0.SType[k - 1] == "WT") {
                comm0.GetX(aType0, s16View0.SNation[k - 1], SiP0x, out Ks0);
                comm0.GetY(aType0, s16View0.SNation[k - 1], SiP0x, out Bs0);
            }
        } else {
            comm0.GetX(aType0, ds0, bs0, ts0, ws0, out Ks0);
            comm0.GetY(aType0, ds0, bs0, ts0, ws0, out Bs0);
        }
        // Nation "A" data is converted from inches: areas scale by 25.4², so 1.00 in² becomes
        // 645.16 mm², and lengths scale by 25.4.
        if (s16View0.SNation[k - 1] == "A") {
            As0 = As0 * 25.4f * 25.4f;
            Ks0 = Ks0 * 25.4f;
            Bs0 = Bs0 * 25.4f;
        }
        float ds1 = s16View0.ds[s16View0.MSection[iColumn] - 1].Value;
        float bs1 = s16View0.bs[s16View0.MSection[iColumn] - 1].Value;
        float ts1 = s16View0.ts[s16View0.MSection[iColumn] - 1].Value;
        float ws1 = s16View0.ws[s16View0.MSection[iColumn] - 1].Value;
        // w1 is the column's k distance; it is used below as h1 = d1 - 2·k1.
        w1 = s16View0.Ks[s16View0.MSection[iColumn] - 1];
        float Fup2 = s16View0.Fy[s16View0.MatType[s16View0.MSection[iColumn] - 1] - 1];
        float ds2 = 0, bs2 = 0, ts2 = 0, ws2 = 0;
        if (Beam0 > 0) {
            ds2 = s16View0.ds[s16View0.MSection[iBeam] - 1].Value;
            bs2 = s16View0.bs[s16View0.MSection[iBeam] - 1].Value;
            ts2 = s16View0.ts[s16View0.MSection[iBeam] - 1].Value;
            ws2 = s16View0.ws[s16View0.MSection[iBeam] - 1].Value;
        } else {
            // For a misc plate only ds2 is set, from MiscPt; the other beam dimensions stay 0.
            ds2 = s16View0.MiscPt[s16View0.MiscPLType[iBeam] - 1];
        }
        // k0 selects which end of the brace supplies the axial force. CkBCBInter later overwrites
        // k0 through its out parameter.
        if (k0 == 1)
            Pf = s16View0.MAxial1[iBrace];
        else
            Pf = s16View0.MAxial2[iBrace];
        // A force that is effectively zero is replaced by 50 kN, so every ratio check still has a
        // demand to report.
        if (Mathf.Abs(Pf) < View.zero0)
            Pf = 50;
        float tp = Diagtp[BracingPos], db = Diagdb[BracingPos],
            g0 = Diagg0[BracingPos], p0 = Diagp0[BracingPos], e0 = Diage0[BracingPos];
        int n0 = Diagn0[BracingPos];
        float w0c = Diagw0c[BracingPos], te1 = Diagte1[BracingPos], we1 = Diagwe1[BracingPos],
            g1 = Diagg1[BracingPos], p1 = Diagp1[BracingPos];
        int n1 = Diagn1[BracingPos];
        float w0b = Diagw0b[BracingPos], te2 = Diagte2[BracingPos], we2 = Diagwe2[BracingPos],
            g2 = Diagg2[BracingPos], p2 = Diagp2[BracingPos];
        int n2 = Diagn2[BracingPos];
        float g3 = Diagg3[BracingPos], p3 = Diagp3[BracingPos];
        int nCA = Diagn3[BracingPos];
        float tc = Diagtc[BracingPos], wc = Diagwc[BracingPos];
        Vector3 a2p0, b2p0, c2p0, d2p0;
        int sa0, nb0, nc0, kp0, ve0, ee0;
        float aw, aw1, bw1, cw1, Ey, dk, z1, Fc1, xw1, xw2, Ywb0;
        float zg = 0;
        float Ywc0, Yw0, dc;
        string Bestr, Brace0, Bestr0;
        int fc = 0, aj = 0;
        Vector3[] Cneti = new Vector3[17];
        // CkBCBInter fills the geometry used below: the angle d1, the orientation strings Bestr,
        // Brace0 and Bestr0, the key points Cneti (read up to index 16), and the weld and force
        // terms. A false result aborts the method with no report lines written.
        if (!CkBCBInter(Bracing0, Column0, Beam0, ColEndPL0, EndPL0, ConPL, FullL1, FullL2, iBolted
                        , tp, g0, p0, e0, n0, te1, te2, p1, n1, p2
                        , n2, ClawOption, ClawSection, g3, p3, nCA, out a2p0, out k0, out d1,
                        out Bestr, out Ywc0, out zg, out Cneti, out kp0, out ve0, out ee0,
                        out Brace0, out nb0, out nc0, out Yw0, out z1, out iEnd2,
                        out Bestr0, out sa0, out dc, out Ey, out Fc1, out Ywb0,
                        out aw, out aw1, out bw1, out cw1, out dk, out xw1, out xw2,
                        out fc, out aj, out b2p0, out c2p0, out d2p0))
        {
            s16View0 = null;
            return;
        }
        // Report lines accumulate in str3, and n3 is advanced by reference with each FormStr0
        // call.
        comm0.FormStr0(ref n3, str3, "#Diagonal Bracing Connection Design# *Reference: CSA S16-09* ");
        comm0.FormStr0(ref n3, str3, "-");
        comm0.FormStr0(ref n3, str3, "#Given:#");
        comm0.FormStr0(ref n3, str3, "-");
        comm0.FormStr0(ref n3, str3, "  *Bracing Member:*  M-" + Bracing0.ToString() + " , ", s16View0.SShape[k - 1]);
        int ha0 = 0;
        // ha0 records whether the double angles are back to back on the longer leg (ds0 > bs0); it
        // decides the eccentricity swap further down.
        if (s16View0.SType[k - 1] == "2L") {
            if (ds0 > bs0) {
                ha0 = 1;
                comm0.FormStr0(ref n3, str3, "     long leg B2B:   d@0@ = ", ds0.ToString(), " mm");
                comm0.FormStr0(ref n3, str3, "     another leg:   b@0@ = ", bs0.ToString(), " mm");
            } else {
                comm0.FormStr0(ref n3, str3, "     short leg B2B:   d@0@ = ", ds0.ToString(), " mm");
                comm0.FormStr0(ref n3, str3, "     another leg:   b@0@ = ", bs0.ToString(), " mm");
            }
        } else if (s16View0.SType[k - 1] == "L") {
            comm0.FormStr0(ref n3, str3, "     long leg:   d@0@ = ", ds0.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, "     short leg:   b@0@ = ", bs0.ToString(), " mm");
        } else {
            comm0.FormStr0(ref n3, str3, "     Height:   d@0@ = ", ds0.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, "     Width of flange:   b@0@ = ", bs0.ToString(), " mm");
        }
        if (s16View0.SType[k - 1] == "W" || s16View0.SType[k - 1] == "WT") {
            comm0.FormStr0(ref n3, str3, "     Thick. of web:   w@0@ = ", ws0.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, "     Thick. of flange:   t@0@ = ", ts0.ToString(), " mm");
        } else {
            comm0.FormStr0(ref n3, str3, "     thick.:   t@0@ = ", ts0.ToString(), " mm");
        }
        // For 2L, the short-leg case swaps Ks0 and Bs0, and in both cases xs0 ends up equal to the
        // final Bs0. For example, Ks0 = 20 and Bs0 = 30 become Ks0 = 30, Bs0 = 20 and xs0 = 20.
        if (s16View0.SType[k - 1] == "2L") {
            if (ha0 > 0) {
                xs0 = Bs0;
            }
            else {
                xs0 = Ks0; Ks0 = Bs0; Bs0 = xs0;
            }
        }
        // A single angle takes its shear-lag eccentricity from the axis named by Bestr; all other
        // types leave xs0 at 0.
        if (s16View0.SType[k - 1] == "L") {
            if (Bestr == "Y") {
                xs0 = Bs0;
            }
            else {
                xs0 = Ks0;
            }
        }
        comm0.FormStr0(ref n3, str3, "     Eccentricity:   x@1@ = ", comm0.Format0(Ks0, 1), " mm");
        comm0.FormStr0(ref n3, str3, "     Eccentricity:   y@1@ = ", comm0.Format0(Bs0, 1), " mm");
        comm0.FormStr0(ref n3, str3, "     Eccentricity for bracing shear lag:   x@0@ = ", comm0.Format0(xs0, 1), " mm");
        comm0.FormStr0(ref n3, str3, "     Cross section area:   A@0@ = ", As0.ToString(), " mm^2^");
        comm0.FormStr0(ref n3, str3, "     Minimum specified yield strength:   F@y@ = ", ss1.ToString(), " MPa");
        comm0.FormStr0(ref n3, str3, "     Minimum tensile strength:   F@u@ = ", ss2.ToString(), " MPa");
        comm0.FormStr0(ref n3, str3, "     angle between column and bracing:   !a! = ", comm0.Format0(d1, 1), "^o^ ");
        if (s16View0.SType[k - 1] == "L") {
            if (Bestr == "X")
                comm0.FormStr0(ref n3, str3, " *Angle long leg Parallel Gusset Plate* ");
            else
                comm0.FormStr0(ref n3, str3, " *Angle short leg Parallel Gusset Plate* ");
        }
        if (s16View0.SType[k - 1] == "2L") {            
            comm0.FormStr0(ref n3, str3, " *Double Angles* ");
        }
        comm0.FormStr0(ref n3, str3, "-");
        comm0.FormStr0(ref n3, str3, "  *Gusset Plate:*  ");
        comm0.FormStr0(ref n3, str3, "  Thickness:   t@p@ = ", tp.ToString(), " mm");
        comm0.FormStr0(ref n3, str3, "  Minimum specified yield strength:   F@yp@ = ", Fyp.ToString(), " MPa");
        comm0.FormStr0(ref n3, str3, " Minimum tensile strength:   F@up@ = ", Fup.ToString(), " MPa");
        if (iBolted > 0) {
            comm0.FormStr0(ref n3, str3, "-");
            comm0.FormStr0(ref n3, str3, "  *Bolts:*  ");
            comm0.FormStr0(ref n3, str3, " Diameter:   d@b@ = ", db.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, "  Minimum tensile strength:   F@ub@ = ", Fub4.ToString(), " MPa");
        }
        // The hole diameter is the bolt diameter plus 2 mm (20 → 22 mm). It is computed and passed
        // to the checks even for welded joints.
        bt3 = db + 2;
        comm0.FormStr0(ref n3, str3, "  Hole diameter of bolt:   d@h@ = ", " d@b@ + 2 =", bt3.ToString(), " mm");
        comm0.FormStr0(ref n3, str3, "  Rows of bolts:   n@0@ = ", n0.ToString());
        comm0.FormStr0(ref n3, str3, "  Gauge:   g@0@ = ", g0.ToString(), " mm");
        comm0.FormStr0(ref n3, str3, "  Pitch:   p@0@ = ", p0.ToString(), " mm");
        comm0.FormStr0(ref n3, str3, "  Bolt edge distance:   e@0@ = ", e0.ToString(), " mm");
        if (ConPL > 0 && s16View0.SType[k - 1] == "W") {
            comm0.FormStr0(ref n3, str3, "-");
            comm0.FormStr0(ref n3, str3, "  *Double Connection Plates:*  ");
            comm0.FormStr0(ref n3, str3, "  Width of plate:   w@c@ = ", wc.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, "  Thickness of plate:   t@c@ = ", tc.ToString(), " mm");
        }
        comm0.FormStr0(ref n3, str3, "-");
        comm0.FormStr0(ref n3, str3, "  *Column:* M-" + Column0.ToString() + " , ", s16View0.SShape[s16View0.MSection[iColumn] - 1]);
        comm0.FormStr0(ref n3, str3, " height:   d@1@ = ", ds1.ToString(), " mm");
        comm0.FormStr0(ref n3, str3, " Thickness of flange: t@1@ = ", ts1.ToString(), " mm");
        comm0.FormStr0(ref n3, str3, " width of flange:   b@1@ = ", bs1.ToString(), " mm");
        comm0.FormStr0(ref n3, str3, " Web thickness:   w@1@ = ", ws1.ToString(), " mm");
        comm0.FormStr0(ref n3, str3, "  k@1@ = ", w1.ToString(), " mm");
        // xc is the clear web depth; for example, d1 = 310 and k1 = 30 give 250 mm.
        xc = ds1 - 2 * w1;
        comm0.FormStr0(ref n3, str3, "  Web length between flanges (d - 2k) :   h@1@ = ", comm0.Format0(xc, 0), " mm");
        comm0.FormStr0(ref n3, str3, "  Minimum specified yield strength:   F@y1@ = ", Fup2.ToString(), " MPa");
        comm0.FormStr0(ref n3, str3, "-");
        comm0.FormStr0(ref n3, str3, "  *Welds between Gusset Plate and Column or Its End Plate:*  ");
        comm0.FormStr0(ref n3, str3, "  Leg size:   w@0c@ = ", w0c.ToString(), " mm");
        if (ColEndPL0 > 0) {
            comm0.FormStr0(ref n3, str3, "-");
            comm0.FormStr0(ref n3, str3, "  *Column End Plate:*  ");
            comm0.FormStr0(ref n3, str3, "  Width of plate:   w@e1@ = ", we1.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, "  Thickness of plate:   t@e1@ = ", te1.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, "  Rows of bolts:   n@1@ = ", n1.ToString());
            comm0.FormStr0(ref n3, str3, "  Gauge:   g@1@ = ", g1.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, "  Pitch:   p@1@ = ", p1.ToString(), " mm");
        }
        comm0.FormStr0(ref n3, str3, "-");
        if (Beam0 > 0) {
            comm0.FormStr0(ref n3, str3, "  *Beam:* M-" + Beam0.ToString() + " , ", s16View0.SShape[s16View0.MSection[iBeam] - 1]);
            comm0.FormStr0(ref n3, str3, " height:   d@2@ = ", ds2.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, " Thickness of flange: t@2@ = ", ts2.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, " width of flange:   b@2@ = ", bs2.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, " Web thickness:   w@2@ = ", ws2.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, "-");
            comm0.FormStr0(ref n3, str3, "  *Welds between Gusset Plate and beam or Its End Plate:*  ");
            comm0.FormStr0(ref n3, str3, "  Leg size:   w@0b@ = ", w0b.ToString(), " mm");
            if (EndPL0 > 0) {
                comm0.FormStr0(ref n3, str3, "-");
                comm0.FormStr0(ref n3, str3, "  *Beam End Plate:*  ");
                comm0.FormStr0(ref n3, str3, "  Width of plate:   w@e2@ = ", we2.ToString(), " mm");
                comm0.FormStr0(ref n3, str3, "  Thickness of plate:   t@e2@ = ", te2.ToString(), " mm");
                comm0.FormStr0(ref n3, str3, "  Rows of bolts:   n@2@ = ", n2.ToString());
                comm0.FormStr0(ref n3, str3, "  Gauge:   g@2@ = ", g2.ToString(), " mm");
                comm0.FormStr0(ref n3, str3, "  Pitch:   p@2@ = ", p2.ToString(), " mm");
            }
        }
        else {
            comm0.FormStr0(ref n3, str3, "  *Misc. Plate:* MP- " + (-Beam0).ToString() + " , ", s16View0.MiscTag[s16View0.MiscPLType[iBeam] - 1]);
            comm0.FormStr0(ref n3, str3, "  *Welds between Gusset Plate and Beam:*  ");
            comm0.FormStr0(ref n3, str3, "  Leg size:   w@0b@ = ", w0b.ToString(), " mm");
        }
        if (iBolted < 1) {
            comm0.FormStr0(ref n3, str3, "-");
            comm0.FormStr0(ref n3, str3, "  *Welding between Gusset Plate and Bracing:*  ");
            // In a welded joint, g0 and p0 are reused to hold the weld size and the weld length.
            comm0.FormStr0(ref n3, str3, " weld size:   D@w@ = ", g0.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, " Weld length:   L@Dw@ = ", p0.ToString(), " mm");
        }
        if (ClawOption > 0 && s16View0.SType[k - 1]=="W") {
            comm0.FormStr0(ref n3, str3, "-");
            comm0.FormStr0(ref n3, str3, "  *Claw Angles:*  ");
            comm0.FormStr0(ref n3, str3, "     leg size:   d@ca@ = ", SipW.ToString(), " mm");
            comm0.FormStr0(ref n3, str3, "     leg thickness:   t@ca@ = ", TipT.ToString(), " mm");
            if (iBolted > 0) {
                comm0.FormStr0(ref n3, str3, "  Rows of bolts:   n@ca@ = ", nCA.ToString());
                comm0.FormStr0(ref n3, str3, "  Gauge:   g@ca@ = ", g3.ToString(), " mm");
                comm0.FormStr0(ref n3, str3, "  Pitch:   p@ca@ = ", p3.ToString(), " mm");
            } else {
                // For welded claw angles, g3 and p3 likewise hold the weld size and length instead
                // of gauge and pitch.
                comm0.FormStr0(ref n3, str3, "  weld size:   D@ca@ = ", g3.ToString(), " mm");
                comm0.FormStr0(ref n3, str3, "  weld length:   L@ca@ = ", p3.ToString(), " mm");
            }
        }
        comm0.FormStr0(ref n3, str3, "- ");
        comm0.FormStr0(ref n3, str3, "  *Forces:*  ");
        // Without a license, the factored force is forced to 50 kN before it is printed or used.
        if (!s16View0.blLicense) {
            Pf = 50;
            s16View0.txtAlert.text = "for demo version, loading is default. Please purchase the license...";
            s16View0.AlertPanel.SetActive(true);
        }
        comm0.FormStr0(ref n3, str3, "     Bracing factored axial force (tension +, compression -):   P@f@ = ", comm0.Format0(Pf, 1), " kN");
        comm0.FormStr0(ref n3, str3, "-");
        comm0.FormStr0(ref n3, str3, "#Results:#");
        comm0.FormStr0(ref n3, str3, "-");
        // a1 is the connected width handed to WhitMore. It is chosen by section type: the
        // connection plate width for a W with plates, the flange width for a WT, and the leg width
        // along the axis given by Bestr for angles.
        float a1 = ds0;
        float aCA = 0;
        // aCA is the gap between the two claw-angle reference points, less one leg size on each
        // side.
        if (ClawOption > 0)
            aCA = Vector3.Distance(Cneti[15], Cneti[16]) - 2.0f * SipW;
        if (s16View0.SType[k - 1] == "W" && ConPL > 0)
            a1 = wc;
        else if (s16View0.SType[k - 1] == "WT")
            a1 = bs0;
        else if (s16View0.SType[k - 1] == "2L") {
            if (Bestr == "X")
                a1 = ds0;
            else
                a1 = 2.0f * bs0;
        } else if (Bestr == "X")
            a1 = ds0;
        else
            a1 = bs0;
        // W braces with claw angles take the Whitmore width from the claw-angle bolt or weld
        // group; all others use the brace's own group.
        if (ClawOption > 0 && s16View0.SType[k - 1]=="W")
            dw = CAWhitMore(iBolted, Bestr, ws0, p3, g3, nCA, SipW, aCA, Cneti);
        else
            dw = WhitMore(Bracing0, iBolted, Bestr, p0, g0, n0, Cneti, a1, aj);
        // For bolted joints, yc adds the end distance e0 to the span between points 0 and 7;
        // welded joints use the span alone.
        float yc = e0 + Vector3.Distance(Cneti[0], Cneti[7]);
        if (iBolted < 1) {
            yc = Vector3.Distance(Cneti[0], Cneti[7]);
        }
        // GrossSec turns the plate thickness and the Whitmore width into dp and dg, which the
        // tension and compression checks then use.
        GrossSec(tp, dw, out dp, out dg);
        // A positive Pf means tension: plate tension is checked, plus brace net-section fracture
        // for non-HSS braces. Otherwise the gusset is checked in compression with yc as its
        // length.
        if (Pf > 0) {
            if (s16View0.SType[k - 1] != "HSS") {
                TenFracture(iBolted, Bracing0, xs0, As0, n0, p0, ds0, bs0, ts0, ws0, bt3, ConPL, ss1, ss2, Pf);
            }
            GPlateTen(iBolted, Bracing0, Bestr, tp, dp, Fyp, Fup, Pf, n0, p0, e0, g0, bt3);
        }
        else {
            GPlateCom(yc, dg, Fyp, dp, Pf);
        }
        // Block shear and bolt shear apply only to bolted joints.
        if (iBolted > 0) {
            BlockShear(Bracing0, Bestr, n0, g0, p0, e0, ds0, bs0, ts0, ws0, ss1, ss2, bt3, Pf, As0, ClawOption);
        }
        if (iBolted > 0) {
            BoltShear(Bracing0, ConPL, n0, Pf, db, e0, Fub4, tp, Fyp,
                 Fup, ss1, ss2, ts0, ws0, tc, ds0, As0, ClawOption);               
        }
        // Connection plates are checked only on W braces that have them.
        if (ConPL > 0 && s16View0.SType[k - 1] == "W") {
            ConPlate(iBolted, ClawOption, Pf, tc, wc, bt3, Fyp, Fup, n0, g0, p0, e0, ws0, ts0, ds0, As0);
        }
        // dWeb0 and dWeb1 extend the weld lengths along the column (xi) and along the beam (ye).
        float dWeb0 = Vector3.Distance(Cneti[8], Cneti[13]);
        float dWeb1 = Vector3.Distance(Cneti[8], Cneti[14]);        
        float ye = xw2 + dWeb1;
        float xi = xw1 + dWeb0;
        float ab0, ac0, ad0, ae0, af0, ag0;
        // Transfer splits Pf into the column-side terms (ab0, ac0, ad0) and the beam-side terms
        // (ae0, af0, ag0) consumed by the weld and plate-bolt checks.
        Transfer(ColEndPL0, EndPL0, Beam0, Pf, ds2, ds1, ws1, Brace0, d1, dWeb1, dWeb0,
            out af0, out ae0, out ag0, out ac0, out ab0, out ad0);
        // The column web is checked only when Brace0 is "Y" and the gusset is welded directly to
        // the column with no end plate.
        if (Brace0 == "Y") {
            if (ColEndPL0 < 1)
                WebCheck1(Fup2, tp, ws1, xc, xi, ab0);
        }
        WeldShear1(ColEndPL0, w0c, Fxx, xi, ab0, ac0, ad0, tp, Fyp, Fup);
        if (ColEndPL0 > 0) {
            PlateBolt1(n1, g1, p1, db, Fub4, Fyp, Fup, te1, we1, xi, ts1, ws1, ss2, tp,
              Brace0, ab0, ac0, ad0);
        }
        // The beam-side weld check runs for misc plates too, but the end-plate bolts are checked
        // only for a real beam with an end plate.
        WeldShear2(Beam0, EndPL0, w0b, Fxx, ye, ae0, af0, ag0, tp, Fyp, Fup);
        if (EndPL0 > 0 && Beam0 > 0) {
            PlateBolt2(n2, g2, p2, db, Fub4, Fyp, Fup, te2, we2, ye, ts2, ws2, ss2,
                        tp, Bestr0, ae0, af0, ag0);                        
        }
        // The brace-to-gusset weld is checked only for welded joints, with a separate routine for
        // HSS braces.
        if (iBolted < 1) {
            if (s16View0.SType[k - 1] != "HSS") {
                WeldTension(Bracing0, ds0, bs0, ws0, ConPL, wc, Bestr, Ks0, Bs0, g0, Fxx, p0, Pf, tp, Fyp, Fup);                
            }
            else {
                WeldTensionHSS(Bracing0, ts0, g0, Fxx, p0, Pf, tp, Fyp, Fup, ss1, ss2);
            }
        }
        // Claw angles are checked only on W braces. Orientation "X" checks the flange-side claws;
        // any other value checks the web-side claws.
        if (s16View0.SType[k - 1] == "W") {
            if (ClawOption > 0) {
                ClawAngle(SipW, TipT, g3, p3, e0, nCA, bt3, Fyp, Fup, bs0, ts0, As0, Bestr, Pf, iBolted);
                if (iBolted > 0) {
                    if (Bestr == "X") {
                        CAGussetBlockShear1(g3, p3, nCA, SipW, bt3, tp, Fyp, Fup, e0, bs0, ts0, As0, Pf);
                        CAFlangeBlockShear(nCA, g3, p3, tp, e0, bs0, ts0, bt3, ss1, ss2, As0, Pf);
                        CAFlangeBolt(TipT, e0, ts0, nCA, db, tp, Fyp, Fup, bs0, As0, ss1, ss2, Fyp, Fup, Fub4, Pf);
                    } else {
                        CAGussetBlockShear2(g3, p3, nCA, bt3, tp, Fyp, Fup, e0, ws0, Pf);
                        CAWebBlockShear(nCA, g3, p3, tp, e0, bs0, ws0, bt3, ss1, ss2, Pf);
                        CAWebBolt(TipT, e0, ws0, nCA, db, tp, Fyp, Fup, ss1, ss2, Fyp, Fup, Fub4, Pf);
                    }
                } else {
                    CAWeldTension(SipW, TipT, g3, Fxx, p3, Pf, Fyp, Fup);
                }
            }
        }
        // Res0 holds the largest ratio raised by the checks and is shown with two decimals.
        inDiagUR.text = comm0.Format0(Res0, 2);
        strReport0 = comm0.ReportString0(n3, str3);
        s16View0 = null;
        comm0 = null;
    }
    /// <summary>
    /// Gusset block shear for claw angles on the web side. There are two shear planes, and the
    /// tension plane spans both gauges plus the web thickness less one hole. Example: nca = 3, pca
    /// = 75, e0 = 35, tp = 12 give Agv = 2·(150+35)·12 = 4440 mm². Then gca = 50, w0 = 10, dh = 22
    /// give Ant = (100+10-22)·12 = 1056 mm². With Fyp = 350 and Fup = 450, Vr = 0.75·(475200 +
    /// 0.6·4440·400)/1000 = 1155.6 kN.
    /// </summary>
    public void CAGussetBlockShear2(float gca, float pca, int nca, float dh, float tp, float Fyp
                                   , float Fup, float e0, float w0, float Pf) {
        string[] s0;
        float[] xx;
        int[] nd;
        string Fstr0, Bestr0;
        Commons comm0 = GameObject.Find("Main Camera").GetComponent<Commons>();
        comm0.FormStr0(ref n3, str3, "-");
        comm0.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts:# *Cl. 13.11(a)* ");
        // The factor 2 counts the two shear planes, one along each line of claw-angle bolts.
        float Agv = 2 * ((nca - 1) * pca + e0) * tp;
        Fstr0 = "  2 x [(nca - 1) x pca + e0] x tp = ";
        s0 = new string[] { "nca", "pca", "e0", "tp" };
        xx = new float[] { nca, pca, e0, tp };
        // Each nd array holds one entry per name in s0, in the same order, and the count argument
        // to StrFormu matches the array length.
        nd = new int[] { 0, 0, 1, 0 };
        Bestr0 = comm0.StrFormu(Fstr0, s0, xx, nd, 4);
        comm0.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " 2 [(n@ca@ - 1).p@ca@ + e] . t@p@  = ", Bestr0, comm0.Format0(Agv, 1), " mm^2^");
        // Only one hole diameter is deducted from the tension plane.
        float Ant = (2 * gca + w0 - dh) * tp;
        Fstr0 = " (2 x gca + w0 - dh) x tp =";
        s0 = new string[] { "dh", "w0", "gca" };
        xx = new float[] { dh, w0, gca };
        nd = new int[] { 0, 1, 0 };
        Bestr0 = comm0.StrFormu(Fstr0, s0, xx, nd, 3);
        comm0.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (2 g@0@ + w@0@ - d@h@) . t@p@ = ", Bestr0, comm0.Format0(Ant, 1), " mm^2^");
        // mm² times MPa gives newtons, so dividing by 1000 reports Vr in kN.
        float Vr = 0.75f * (1.0f * Ant * Fup + 0.6f * Agv * (Fyp + Fup) / 2.0f) / 1000;
        Fstr0 = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        s0 = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        xx = new float[] { Ant, Fup, Agv, Fyp };
        nd = new int[] { 1, 0, 1, 0 };
        Bestr0 = comm0.StrFormu(Fstr0, s0, xx, nd, 4);
        comm0.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", Bestr0, comm0.Format0(Vr, 1), " kN");
        // The full |Pf| is compared against Vr, so tension and compression are treated alike. Res0
        // keeps the maximum ratio across all checks.
        float ss = Mathf.Abs(Pf) / Vr;
        Fstr0 = "  |Pf| / Vr =";
        s0 = new string[] { "Pf", "Vr" };
        xx = new float[] { Pf, Vr };
        // This nd is a zero-filled array with one entry for each of Pf and Vr.
        nd = new int[2];
        Bestr0 = comm0.StrFormu(Fstr0, s0, xx, nd, 2);        
        comm0.FormStr0(ref n3, str3, " P@f@ / V@r@ = ", Bestr0, comm0.Format0(ss, 2));
        // Res0 is only ever raised here, never lowered.
        if (ss > Res0)
            Res0 = ss;
        s0 = null;
        xx = null;
        nd = null;
        comm0 = null;
    }

    /// <summary>
    /// Gusset block shear for claw angles on the flange side. Unlike the web-side version there is
    /// a single shear plane, and the demand is only the share of Pf carried by one flange's angles.
    /// The flange-to-section area ratio b0·t0/A0 is halved, so each of the two flanges takes its
    /// portion. Vr is built with the same φ = 0.75 formula as CAGussetBlockShear2.
    /// </summary>
    public void CAGussetBlockShear1(float gca, float pca, int nca, float dca, float dh, float tp, float Fyp
                                   , float Fup, float e0, float b0, float t0, float A0, float Pf) {
        string[] s0;
        float[] xx;
        int[] nd;
        string Fstr0, Bestr0;
        Commons comm0 = GameObject.Find("Main Camera").GetComponent<Commons>();
        comm0.FormStr0(ref n3, str3, "-");
        comm0.FormStr0(ref n3, str3, "  # Gusset Platr Block Shear for Claw Angle Bolts:# *Cl. 13.11(a)* ");
        // There is one shear plane per claw angle, so no factor of 2 here.
        float Agv = ((nca - 1) * pca + e0) * tp;
        Fstr0 = "  [(nca - 1) x pca + e0] x tp = ";
        s0 = new string[] { "nca", "pca", "e0", "tp" };
        xx = new float[] { nca, pca, e0, tp };
        nd = new int[] { 0, 0, 1, 0 };
        Bestr0 = comm0.StrFormu(Fstr0, s0, xx, nd, 4);
        comm0.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " [(n@ca@ - 1).p@ca@ + e] . t@p@  = ", Bestr0, comm0.Format0(Agv, 1), " mm^2^");
        // The tension width is the claw leg size less the gauge and half a hole, plus a fixed 20
        // mm, all times the plate thickness.
        float Ant = (dca - gca - dh / 2 + 20) * tp;
        Fstr0 = " (dca - gca - dh/ 2 + 20) x tp =";
        s0 = new string[] { "dh", "tp", "gca", "dca" };
        xx = new float[] { dh, tp, gca, dca };
        nd = new int[] { 0, 1, 0, 1 };
        Bestr0 = comm0.StrFormu(Fstr0, s0, xx, nd, 4);
        comm0.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (d@ca@ - g@0@ - d@h@/2 + 20) . t@p@ = ", Bestr0, comm0.Format0(Ant, 1), " mm^2^");
        // As in the web-side check, the force is in N and is converted to kN by dividing by 1000.
        float Vr = 0.75f * (1.0f * Ant * Fup + 0.6f * Agv * (Fyp + Fup) / 2.0f) / 1000;
        Fstr0 = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        s0 = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        xx = new float[] { Ant, Fup, Agv, Fyp };
        nd = new int[] { 1, 0, 1, 0 };
        Bestr0 = comm0.StrFormu(Fstr0, s0, xx, nd, 4);
        comm0.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", Bestr0, comm0.Format0(Vr, 1), " kN");
        // Example: Pf = 500 kN, b0 = 200, t0 = 15, A0 = 10000 give a demand of 500·3000/10000/2 =
        // 75 kN, which is then divided by Vr.
        float ss = Mathf.Abs(Pf) * b0 * t0 / A0 / 2.0f / Vr;
        Fstr0 = "  |Pf| x b0 x t0 / (2 x A0 x Vr) =";
        s0 = new string[] { "Pf", "Vr", "A0", "b0", "t0" };
        xx = new float[] { Pf, Vr, A0, b0, t0 };
        nd = new int[] { 0, 0, 1, 0, 1 };
        Bestr0 = comm0.StrFormu(Fstr0, s0, xx, nd, 5);        
        comm0.FormStr0(ref n3, str3, " P@f@ . b@0@. t@0@ / (2 A@0@. V@r@) = ", Bestr0, comm0.Format0(ss, 2));
        // The governing ratio is updated only when this check exceeds the current Res0.
        if (ss > Res0)
            Res0 = ss;
        s0 = null;
        xx = null;
        nd = null;
        comm0 = null;
    }
}
