/*
 * Builds a CSA S16-09 wrap-plate design report for a horizontal bracing member meeting two beams.
 * WrapS16 reads the selected plate's record from the parallel WP* lists at one index and looks up
 * the brace and beam sections in the View component's 1-based section tables. It stops with a
 * message on a bad selection, beams that are not W or C, a bolted HSS brace, or a false return
 * from ExChangeMember or CkBBInter. Otherwise it writes the given data through Commons.FormStr0
 * into n3 and str3, then calls the check methods in a fixed order, choosing bolt or weld variants
 * from the Beamed flags and flange or web variants from s1. The two claw-angle gusset block shear
 * methods shown each raise the shared Res0 when their ratio is larger, and WrapS16 finally shows
 * Res0 and stores the report text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class WrapPL : MonoBehaviour
{
    public void WrapS16()
    {
        View View0 = GameObject.Find("Main Camera").GetComponent<View>();

        // ID0 is the selected plate's ID and ID0t its position in WPID; every WP* list below is
        // read at ID0t, so they must stay the same length and in the same order. The guard rejects
        // IDs below 1.
        int ID0 = ReadInfoSelWrap();
        int ID0t = WPID.IndexOf(ID0);
        if (ID0 < 1)
        {
            txtMessage.text = "please select wrap plate first..";
            View0 = null;
            return;

        }

        int Bracing = WPBracing[ID0t];
        int End0 = WPEnd0[ID0t];

        int Beam1 = WPBeam1[ID0t];
        int End1 = WPEnd1[ID0t];
        int Beam2 = WPBeam2[ID0t];
        int End2 = WPEnd2[ID0t];

        int BeamSection = WPSection[ID0t];
        int CW = WPCorner[ID0t];

        int Links = WPLong[ID0t];

        int ConPL = WPConPL[ID0t];

        int Beamed0 = WPBolted0[ID0t];
        int Beamed1 = WPBolted1[ID0t];
        int Beamed2 = WPBolted2[ID0t];

        int link = WPLink[ID0t];

        int claw = WPClaw[ID0t];
        int cwsec = WPClawSection[ID0t];

        // Claw-angle leg size and thickness default to 1 and are read from the claw section only
        // when claw is positive. Section numbers are 1-based, hence the "- 1" on every table
        // lookup in this method.
        float caw = 1;
        float cat = 1;
        if (claw > 0)
        {
            caw = View0.ds[cwsec - 1].Value;
            cat = View0.ts[cwsec - 1].Value;
        }

        // Member IDs are turned into row indices in View0's member tables; all later section
        // lookups for the brace and the two beams go through these three indices.
        int bracdx = View0.MemID.IndexOf(Bracing);
        int beam1dx = View0.MemID.IndexOf(Beam1);
        int beam2dx = View0.MemID.IndexOf(Beam2);
        // Both beams must have section type "W" or "C". If either one has any other type, the
        // method stops before any report text is written.
        if ((View0.SType[View0.MSection[beam1dx] - 1] != "W" && View0.SType[View0.MSection[beam1dx] - 1] != "C")
            || (View0.SType[View0.MSection[beam2dx] - 1] != "W" && View0.SType[View0.MSection[beam2dx] - 1] != "C"))
        {
            txtMessage.text = "Beams must be W or C section..";
            View0 = null;
            return;
        }
        // An HSS brace is accepted only with a welded brace-to-gusset connection, so a positive
        // Beamed0 stops the method here.
        if (View0.SType[View0.MSection[bracdx] - 1] == "HSS" && Beamed0 > 0)
        {
            txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
            View0 = null;
            return;
        }


        Commons Commons0 = GameObject.Find("Main Camera").GetComponent<Commons>();


        float beamdeg;

        float x0 = 0;
        float y0 = 0;

        float da;
        float db = 0;
        // dh is the brace's Fy, dn the plate's Fy, and dx and dy come from the same Fy table at
        // the bolt and weld material indices. dm and ds are fixed at 450 and printed later as
        // tensile strengths.
        float dh = View0.Fy[View0.MatType[View0.MSection[bracdx] - 1] - 1];
        float dm = 450;
        float dn = View0.Fy[WPMatPL[ID0t] - 1];
        float ds = 450;

        float dx = View0.Fy[WPMatBolt[ID0t] - 1];
        float dy = View0.Fy[WPMatWeld[ID0t] - 1];

        float d1 = View0.ds[View0.MSection[bracdx] - 1].Value;
        float b1 = View0.bs[View0.MSection[bracdx] - 1].Value;
        float t1 = View0.ts[View0.MSection[bracdx] - 1].Value;
        float w1 = View0.ws[View0.MSection[bracdx] - 1].Value;

        // For double angles ("2L"), area and centroid lookups are made as a single "L". The shape
        // name drops its first character, and the area is doubled afterwards.
        string SectionType = View0.SType[View0.MSection[bracdx] - 1];
        if (View0.SType[View0.MSection[bracdx] - 1] == "2L")
        {
            SectionType = "L";
        }

        string Section = View0.SShape[View0.MSection[bracdx] - 1];
        if (View0.SType[View0.MSection[bracdx] - 1] == "2L")
        {
            Section = Section.Substring(1, Section.Length - 1);
        }

        float ar0 = 100;

        // Sections whose nation code is not "S" get their area from the named-shape table. "S"
        // sections get it from the four dimensions d1, b1, t1 and w1.
        if (View0.SNation[View0.MSection[bracdx] - 1] != "S")
        {
            Commons0.GetArea(SectionType, View0.SNation[View0.MSection[bracdx] - 1], Section, out ar0);
        }
        else
        {
            Commons0.GetArea(SectionType, d1, b1, t1, w1, out ar0);
        }

        if (View0.SType[View0.MSection[bracdx] - 1] == "2L")
        {
            ar0 = 2 * ar0;
        }

        // For nation "A" or "C", centroid offsets are looked up only for L, 2L and WT shapes, so
        // for other shapes x0 and y0 stay 0. All other nations compute them from the dimensions.
        if (View0.SNation[View0.MSection[bracdx] - 1] == "A" || View0.SNation[View0.MSection[bracdx] - 1] == "C")
        {
            if (View0.SType[View0.MSection[bracdx] - 1] == "2L" || View0.SType[View0.MSection[bracdx] - 1] == "L"
                || View0.SType[View0.MSection[bracdx] - 1] == "WT")
            {
                Commons0.GetX(SectionType, View0.SNation[View0.MSection[bracdx] - 1], Section, out x0);
                Commons0.GetY(SectionType, View0.SNation[View0.MSection[bracdx] - 1], Section, out y0);
            }
        }
        else
        {
            Commons0.GetX(SectionType, d1, b1, t1, w1, out x0);
            Commons0.GetY(SectionType, d1, b1, t1, w1, out y0);
        }

        // The ASTM table values are in inches. For example, an area of 3 in² becomes 3 × 645.16 =
        // 1935.48 mm², and an offset of 1 in becomes 25.4 mm.
        if (View0.SNation[View0.MSection[bracdx] - 1] == "A") //** for ASTM sections, inch -> mm
        {
            ar0 = ar0 * 25.4f * 25.4f;
            x0 = x0 * 25.4f;
            y0 = y0 * 25.4f;
        }

        float ka;

        // The factored axial force is taken at the brace end that End0 names; any value other than
        // 1 selects the second end.
        if (End0 == 1)
        {
            ka = View0.MAxial1[bracdx];
        }
        else
        {
            ka = View0.MAxial2[bracdx];
        }

        // A force whose magnitude is below View.zero0 is replaced by 50 kN, so the checks always
        // have a nonzero load.
        if (Mathf.Abs(ka) < View.zero0)
        {
            ka = 50;
        }


        Vector3 caNNConPL;
        Vector3 caLLink, caLClaw, caRLink;
        string s1;
        Vector3[] en0 = new Vector3[14];
        float Lbrac;
        float eccBrac;
        int erLink = 0;

        // ExChangeMember can reorder Beam1 and Beam2 through ref and overwrites the three end
        // flags. It also supplies the minimum brace–beam angle, brace length and eccentricity. A
        // false return aborts the method with no report.
        if (ExChangeMember(Bracing, ref Beam1, ref Beam2, link, out End0, out End1, out End2, out caNNConPL, out beamdeg, out Lbrac, out eccBrac, out erLink) == false)
        {
            View0 = null;
            return;
        }

        // When erLink is positive, the Beamed1 and Beamed2 bolt/weld flags are exchanged. Every
        // later beam-1 and beam-2 step reads these flags.
        if (erLink > 0)
        {
            int ch1 = Beamed1;
            Beamed1 = Beamed2;
            Beamed2 = ch1;
        }

        float gcw = WPcw[ID0t];
        float gtp = WPtp[ID0t];
        float geg = WPeg[ID0t];
        float ge1 = WPe1[ID0t];
        float ge2 = WPe2[ID0t];
        float gw0 = WPw0[ID0t];
        float gdb = WPdb[ID0t];
        float gg0 = WPg0[ID0t];
        float gp0 = WPp0[ID0t];
        float ge0 = WPe0[ID0t];
        int gn0 = WPn0[ID0t];
        float gL1 = WPL1[ID0t];
        float gg1 = WPg1[ID0t];
        float gp1 = WPp1[ID0t];
        int gn1 = WPn1[ID0t];
        float gL2 = WPL2[ID0t];
        float gg2 = WPg2[ID0t];
        float gp2 = WPp2[ID0t];
        int gn2 = WPn2[ID0t];
        float gg3 = WPg3[ID0t];
        float gp3 = WPp3[ID0t];
        int gn3 = WPn3[ID0t];
        float gtc = WPtc[ID0t];
        float gwc = WPwc[ID0t];

        float contheta0;

        float norm1, norm2, norm3, norm4, norm5, norm6, norm7;
        int kl0, kl1, kl2, kl3, kl4, kl5, kl6;

        // CkBBInter supplies s1 (compared with "X" and "Y" below), the en0 points used for
        // distances later, and the claw and link vectors. A false return aborts before any report
        // text is written.
        if (CkBBInter(Bracing, Beam1, Beam2, erLink, BeamSection, ConPL, caNNConPL, End0, End1, End2
            , Beamed0, Beamed1, Beamed2, Lbrac, eccBrac, gtp, gL1, gL2, geg, ge1, ge2, gp1, gp2, gn1, gn2, ge0, gp0, gn0
            , claw, cwsec, gg3, gp3, gn3, out s1, out contheta0, out en0, out norm1, out norm2, out norm3, out norm4
            , out norm5, out norm6, out norm7, out kl0, out kl1, out kl2, out kl3, out kl4, out kl5, out kl6
            , out caLLink, out caLClaw, out caRLink)
            == false)
        {
            View0 = null;
            return;
        }


        // Each FormStr0 call receives n3 by ref together with str3. The heading and all later
        // lines are therefore written in call order, and the report's layout follows the order of
        // these calls.
        Commons0.FormStr0(ref n3, str3, "#Wrap Plate Design for Horizontal Bracing# *Reference: CSA S16-09* ");
        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "#Given:#");
        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "  *Bracing Member:*  M-" + Bracing.ToString() + "  ", View0.SShape[View0.MSection[bracdx] - 1]);

        int ldx0 = 0;
        // For double angles, ldx0 records whether d1 is the longer leg. It is used again below to
        // decide whether x0 and y0 are swapped.
        if (View0.SType[View0.MSection[bracdx] - 1] == "2L")
        {
            if (d1 > b1)
            {
                ldx0 = 1;
                Commons0.FormStr0(ref n3, str3, "     vertical leg (long leg B2B):   d@1@ = ", d1.ToString(), " mm");
                Commons0.FormStr0(ref n3, str3, "     horrizontal leg:   b@1@ = ", b1.ToString(), " mm");
            }
            else
            {
                Commons0.FormStr0(ref n3, str3, "     vertical leg (short leg B2B):   d@1@ = ", d1.ToString(), " mm");
                Commons0.FormStr0(ref n3, str3, "     horrizontal leg:   b@1@ = ", b1.ToString(), " mm");
            }
        }
        else if (View0.SType[View0.MSection[bracdx] - 1] == "L")
        {
            Commons0.FormStr0(ref n3, str3, "     long leg:   d@1@ = ", d1.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     short leg:   b@1@ = ", b1.ToString(), " mm");
        }
        else
        {
            Commons0.FormStr0(ref n3, str3, "     Height:   d@1@ = ", d1.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     Width of flange:   b@1@ = ", b1.ToString(), " mm");
        }

        if (View0.SType[View0.MSection[bracdx] - 1] == "W" || View0.SType[View0.MSection[bracdx] - 1] == "WT")
        {
            Commons0.FormStr0(ref n3, str3, "     Thick. of web:   w@1@ = ", w1.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     Thick. of flange:   t@1@ = ", t1.ToString(), " mm");
        }
        else
        {
            Commons0.FormStr0(ref n3, str3, "     thick.:   t@1@ = ", t1.ToString(), " mm");
        }

        // For double angles with d1 not longer than b1, x0 and y0 are exchanged before printing
        // and before their later use in TenFracture and WeldTension.
        if (View0.SType[View0.MSection[bracdx] - 1] == "2L" && ldx0 <= 0)
        {
            float ch1 = y0;
            y0 = x0;
            x0 = ch1;
        }

        Commons0.FormStr0(ref n3, str3, "     Eccentricity:   x@1@ = ", Commons0.Format0(x0, 1), " mm");
        Commons0.FormStr0(ref n3, str3, "     Eccentricity:   y@1@ = ", Commons0.Format0(y0, 1), " mm");
        Commons0.FormStr0(ref n3, str3, "     Cross section area:   A@0@ = ", ar0.ToString(), " mm^2^");

        Commons0.FormStr0(ref n3, str3, "     Minimum specified yield strength:   F@y@ = ", dh.ToString(), " MPa");
        Commons0.FormStr0(ref n3, str3, "     Minimum tensile strength:   F@u@ = ", dm.ToString(), " MPa");

        Commons0.FormStr0(ref n3, str3, "     minimum angle between bracing and beams:   !a! = ", Commons0.Format0(beamdeg, 1), "^o^ ");
        if (View0.SType[View0.MSection[bracdx] - 1] == "L")
        {
            if (s1 == "Y")
            {
                Commons0.FormStr0(ref n3, str3, " *Angle long leg vertical (LLV)* ");
            }
            else
            {
                Commons0.FormStr0(ref n3, str3, " *Angle short leg vertical (SLV)* ");
            }
        }

        if (View0.SType[View0.MSection[bracdx] - 1] == "2L")
        {
            Commons0.FormStr0(ref n3, str3, " *Double Angles* ");
        }
        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "  *General Inforation:*  ");

        Commons0.FormStr0(ref n3, str3, "     Minimum specified yield strength of plates and connecting angles:   F@yp@ = ", dn.ToString(), " MPa");
        Commons0.FormStr0(ref n3, str3, "     Minimum tensile strength of plates and connecting angles:   F@up@ = ", ds.ToString(), " MPa");
        Commons0.FormStr0(ref n3, str3, "     Minimum tensile strength of bolts:   F@ub@ = ", dx.ToString(), " MPa");
        Commons0.FormStr0(ref n3, str3, "     Welding leg size:   w@0@ = ", gw0.ToString(), " mm");
        Commons0.FormStr0(ref n3, str3, "     Edge distance between bracing and gusset plate:   e@g@ = ", geg.ToString(), " mm");

        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "  *Gusset Plate:*  ");
        Commons0.FormStr0(ref n3, str3, "     Thickness:   t@p@ = ", gtp.ToString(), " mm");

        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "  *Bolts for Bracing:*  ");

        Commons0.FormStr0(ref n3, str3, "  Diameter:   d@0@ = ", gdb.ToString(), " mm");
        // The hole diameter is the bolt diameter plus 2 mm. For example, a 20 mm bolt gives a 22
        // mm hole, and this value is what every net-area check receives.
        float gdbdh = gdb + 2;
        Commons0.FormStr0(ref n3, str3, "     Hole diameter of bolt:   d@h@ = ", " d@0@ + 2 =", gdbdh.ToString(), " mm");
        // With a welded brace (Beamed0 not positive), gp0 is printed as the weld length instead of
        // a pitch.
        if (Beamed0 > 0)
        {
            Commons0.FormStr0(ref n3, str3, "     Rows of bolts:   n@0@ = ", gn0.ToString());
            Commons0.FormStr0(ref n3, str3, "     Bolt edge distance:   e = ", ge0.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     Gauge:   g@0@ = ", gg0.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     Pitch:   p@0@ = ", gp0.ToString(), " mm");
        }
        else
        {
            Commons0.FormStr0(ref n3, str3, "     weld length:   L@Dw@ = ", gp0.ToString(), " mm");
        }

        // These two values are set only when either beam is bolted. da is fixed at 15 mm, and db
        // is the clip-angle thickness; otherwise db stays 0 when passed to the weld checks.
        if (Beamed1 > 0 || Beamed2 > 0)
        {
            Commons0.FormStr0(ref n3, str3, "-");
            Commons0.FormStr0(ref n3, str3, "  *Connection to Beams:*  ");
            da = 15;
            Commons0.FormStr0(ref n3, str3, "     Edge distance between clip angle and gusset plate:   e@3@ = ", da.ToString(), " mm");
            db = View0.ts[BeamSection - 1].Value;
            Commons0.FormStr0(ref n3, str3, "     Edge distance between beam web and gusset plate:   e@4@ = t@a@ = ", db.ToString(), " mm");
        }
        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "  *Beam - 1:* (the beam with bracing at minimum angle) M-", Beam1.ToString() + "  ", View0.SShape[View0.MSection[beam1dx] - 1]);
        float db1 = View0.ws[View0.MSection[beam1dx] - 1].Value;
        Commons0.FormStr0(ref n3, str3, "     Web thickness :   w@v@ = ", db1.ToString(), " mm");
        Commons0.FormStr0(ref n3, str3, "        L@1@ = ", gL1.ToString(), " mm");
        // When beam 1 is welded, gg1 and gp1 are reused as weld size and weld length rather than
        // gauge and pitch. The same reuse applies to beam 2 below.
        if (Beamed1 > 0)
        {
            Commons0.FormStr0(ref n3, str3, "     Rows of bolts:   n@1@ = ", gn1.ToString());
            Commons0.FormStr0(ref n3, str3, "     Gauge of bolts:   g@1@ = ", gg1.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     Pitch of bolts:   p@1@ = ", gp1.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     Edge distance of bolts for beam-1 :   e@1@ = ", ge1.ToString(), " mm");
        }
        else
        {
            Commons0.FormStr0(ref n3, str3, "     weld size:   D@w1@ = ", gg1.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     Weld length:   L@Dw1@ = ", gp1.ToString(), " mm");
        }

        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "  *Beam - 2:*  M-", Beam2.ToString() + "  ", View0.SShape[View0.MSection[beam2dx] - 1]);
        float db2 = View0.ws[View0.MSection[beam2dx] - 1].Value;
        Commons0.FormStr0(ref n3, str3, "     Web thickness :   w@h@ = ", db2.ToString(), " mm");
        Commons0.FormStr0(ref n3, str3, "     L@2@ = ", gL2.ToString(), " mm");
        if (Beamed2 > 0)
        {
            Commons0.FormStr0(ref n3, str3, "     Rows of bolts:   n@2@ = ", gn2.ToString());
            Commons0.FormStr0(ref n3, str3, "     Gauge of bolts:   g@2@ = ", gg2.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     Pitch of bolts:   p@2@ = ", gp2.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     Edge distance of bolts for beam-2 :   e@2@ = ", ge2.ToString(), " mm");
        }
        else
        {
            Commons0.FormStr0(ref n3, str3, "     weld size:   D@w2@ = ", gg2.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     Weld length:   L@Dw2@ = ", gp2.ToString(), " mm");
        }

        if (ConPL > 0)
        {
            Commons0.FormStr0(ref n3, str3, "-");
            Commons0.FormStr0(ref n3, str3, "  *Double Connection Plates for W Bracing:*  ");
            Commons0.FormStr0(ref n3, str3, "     Width of plate:   w@c@ = ", gwc.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     Thickness of plate:   t@c@ = ", gtc.ToString(), " mm");
        }

        float db6 = 0;
        float db5 = 0;
        float db7 = 0;
        // Clip-angle thickness and legs keep the value 0 unless a beam is bolted. By default, b is
        // the leg on the beam and d the leg on the gusset.
        if (Beamed1 > 0 || Beamed2 > 0)
        {
            Commons0.FormStr0(ref n3, str3, "-");
            Commons0.FormStr0(ref n3, str3, "  *Connecting Clip Angles:*  ");
            Commons0.FormStr0(ref n3, str3, "     Connecting angle: ", View0.SShape[BeamSection - 1]);

            db7 = View0.ts[BeamSection - 1].Value;
            Commons0.FormStr0(ref n3, str3, "     Thickness of angle:   t@a@ = ", db7.ToString(), " mm");

            db6 = View0.bs[BeamSection - 1].Value;
            db5 = View0.ds[BeamSection - 1].Value;

            // A positive Links value swaps which clip-angle leg is reported as lying on the beams
            // and which on the gusset.
            if (Links > 0)
            {
                db6 = View0.ds[BeamSection - 1].Value;
                db5 = View0.bs[BeamSection - 1].Value;
            }

            Commons0.FormStr0(ref n3, str3, "     Leg length with beams:   L@a@ = ", db6.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     Leg length with gusset plate:   w@a@ = ", db5.ToString(), " mm");
        }


        //**** for claw angle
        if (claw > 0 && View0.SType[View0.MSection[bracdx] - 1] == "W")
        {
            Commons0.FormStr0(ref n3, str3, "-");
            Commons0.FormStr0(ref n3, str3, "  *Claw Angles:*  ");
            Commons0.FormStr0(ref n3, str3, "     leg size:   d@ca@ = ", caw.ToString(), " mm");
            Commons0.FormStr0(ref n3, str3, "     leg thickness:   t@ca@ = ", cat.ToString(), " mm");
            if (Beamed0 > 0)
            {
                Commons0.FormStr0(ref n3, str3, "  Rows of bolts:   n@ca@ = ", gn3.ToString());
                Commons0.FormStr0(ref n3, str3, "  Gauge:   g@ca@ = ", gg3.ToString(), " mm");
                Commons0.FormStr0(ref n3, str3, "  Pitch:   p@ca@ = ", gp3.ToString(), " mm");
            }
            else
            {
                Commons0.FormStr0(ref n3, str3, "  weld size:   D@ca@ = ", gg3.ToString(), " mm");
                Commons0.FormStr0(ref n3, str3, "  weld length:   L@ca@ = ", gp3.ToString(), " mm");
            }
        }


        Commons0.FormStr0(ref n3, str3, "- ");
        Commons0.FormStr0(ref n3, str3, "  *Forces:(tension is positive)*  ");

        // Without a license, the factored force is forced to 50 kN before it is printed and an
        // alert panel is shown. Every check that follows uses this value.
        if (View0.blLicense == false)
        {
            ka = 50;
            View0.txtAlert.text = "for demo version, loading is default, Please purchase the license...";
            View0.AlertPanel.SetActive(true);
        }

        Commons0.FormStr0(ref n3, str3, "     Bracing factored axial force:   P@f@ = ", Commons0.Format0(ka, 1), " kN");

        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "#Results:#");
        Commons0.FormStr0(ref n3, str3, "-");


        float dw0 = d1;
        float dw0a = 0;
        // With claw angles, the effective width is the distance between en0 points 12 and 13 less
        // two claw leg sizes. For example, 300 − 2 × 100 = 100 mm.
        if (claw > 0)
        {
            dw0a = Vector3.Distance(en0[12], en0[13]) - 2 * caw;
        }
        // This sets the brace width passed to WhitMore. It is the plate width for a W brace with
        // connection plates, the flange width for WT, and for 2L either d1 (s1 "X") or both b1
        // legs. For other shapes it is d1 or b1 depending on s1.
        if (View0.SType[View0.MSection[bracdx] - 1] == "W" && ConPL > 0)
        {
            dw0 = gwc;
        }
        else if (View0.SType[View0.MSection[bracdx] - 1] == "WT")
        {
            dw0 = b1;
        }
        else if (View0.SType[View0.MSection[bracdx] - 1] == "2L")
        {
            if (s1 == "X")
            {
                dw0 = d1;
            }
            else
            {
                dw0 = 2 * b1;
            }
        }
        else if (s1 == "X")
        {
            dw0 = d1;
        }
        else
        {
            dw0 = b1;
        }

        // The Whitmore width is taken from the claw-angle bolt pattern only for a W brace with
        // claw angles. It then sets the gross section area ag0 used by GPlateTen.
        if (claw > 0 && View0.SType[View0.MSection[bracdx] - 1] == "W")
        {
            norm2 = CAWhitMore(Beamed0, s1, w1, gp3, gg3, gn3, caw, dw0a, en0);
        }
        else
        {
            norm2 = WhitMore(Bracing, Beamed0, s1, gp0, gg0, gn0, dw0);
        }
        float ts0;
        float ag0;

        GrossSec(norm2, gtp, out ag0, out ts0);

        // Tension-only checks run only for a positive (tension) force. The net-section fracture
        // check is skipped for HSS, and brace block shear needs bolts.
        if (ka > 0)
        {
            if (View0.SType[View0.MSection[bracdx] - 1] != "HSS")
            {
                TenFracture(Beamed0, Bracing, x0, y0, gn0, ar0, gp0, b1, t1, w1, gdbdh, ConPL, s1, dh, dm, ka);
            }

            if (Beamed0 > 0)
            {
                BlockShear(Bracing, gn0, gg0, gp0, ge0, d1, b1, t1, w1, gdbdh, s1, dh, dm, ka, ar0, claw);
            }

            GPlateTen(dn, ag0, ka);
        }

        if (Beamed0 > 0)
        {
            BoltShear(Bracing, ConPL, gn0, ka, gdb, dx, gtc, gwc, gtp, dn, ds
                , dh, dm, t1, w1, gg0, ge0, d1, ar0, claw);
        }

        if (ConPL > 0 && View0.SType[View0.MSection[bracdx] - 1] == "W")
        {
            ConPlate(Beamed0, claw, ka, gtc, gwc, gdbdh, dn, ds, ge0, gp0, gg0, gn0, w1, t1, d1, ar0);
        }

        if (Beamed1 > 0)
        {
            BoltBeam1(ka, gn1, gdb, dx, beamdeg, dn, ds, dm, db7, db1, ge1);
        }

        // One of the two WeldBeam1 overloads always runs. A bolted beam uses the clip-angle weld
        // form, and a welded beam uses gg1 and gp1 as weld size and length.
        if (Beamed1 > 0)
        {
            WeldBeam1(ka, beamdeg, db, db5, db1, ge1, gp1, gn1, ds, gw0, dy);
        }
        else
        {
            WeldBeam1(ka, beamdeg, gg1, gp1, dy, gtp, dn, ds);
        }

        if (Beamed1 > 0)
        {
            BlockShearBeam1(gn1, gp1, gg1, ge1, db7, db6, dh, dm, ka, beamdeg, gdb);
        }


        if (Beamed2 > 0)
        {
            BoltBeam2(ka, gn2, gdb, dx, beamdeg, dn, ds, dm, db7, db2, ge2);
        }

        if (Beamed2 > 0)
        {
            WeldBeam2(ka, beamdeg, db, db5, db2, ge2, gp2, gn2, ds, gw0, dy);
        }
        else
        {
            WeldBeam2(ka, beamdeg, gg2, gp2, dy, gtp, dn, ds);
        }

        if (Beamed2 > 0)
        {
            BlockShearBeam2(gn2, gp2, gg2, ge2, db7, db6, dh, dm, ka, beamdeg, gdb);
        }
        // lx0 and lx1 are distances from en0 point 7 to points 10 and 11 and feed the section
        // checks. lx2 adds the edge distance, two bolt edge distances and the bolt pitches. For
        // example, 20 + 2 × 35 + 2 × 75 = 240 mm, and with CW positive, 0.707 × 6 adds 4.24 mm.
        float lx0 = Vector3.Distance(en0[7], en0[10]);
        float lx1 = Vector3.Distance(en0[7], en0[11]);

        float lx2 = geg + 2 * ge0 + (gn0 - 1) * gp0;
        if (CW > 0)
        {
            lx2 = lx2 + 0.707f * gcw;
        }

        Section11(ka, beamdeg, gtp, gL2, lx0, lx1, dn);
        Section22(ka, beamdeg, gtp, gL1, lx0, lx1, dn);
        Section33(ka, beamdeg, gL2, lx2, gtp, dn);


        // The brace-to-gusset weld is checked only for a welded brace, with a separate form for
        // HSS.
        if (Beamed0 < 1)
        {
            if (View0.SType[View0.MSection[bracdx] - 1] == "HSS")
            {
                WeldTensionHSS(Bracing, t1, gw0, dy, gp0, ka, gtp, dn, ds, dh, dm);
            }
            else
            {
                WeldTension(Bracing, d1, b1, w1, ConPL, gwc, s1, x0, y0, gw0, dy, gp0, ka, gtp, dn, ds);
            }
        }

        // Claw angles are checked only on W braces. When they are bolted, s1 "X" selects the
        // flange-side gusset block shear, flange block shear and flange bolts; any other s1
        // selects the web-side versions.
        if (View0.SType[View0.MSection[bracdx] - 1] == "W" && claw > 0)
        {
            ClawAngle(caw, cat, gg3, gp3, ge0, gn3, gdbdh, dn, ds, b1, t1, ar0, s1, ka, Beamed0);
            if (Beamed0 > 0)
            {
                if (s1 == "X")
                {
                    CAGussetBlockShear1(gg3, gp3, gn3, caw, gdbdh, gtp, dn, ds, ge0, b1, t1, ar0, ka);
                }
                else
                {
                    CAGussetBlockShear2(gg3, gp3, gn3, gdbdh, gtp, dn, ds, ge0, w1, ka);
                }

                if (s1 == "X")
                { //**** Flange
                    CAFlangeBlockShear(gn3, gg3, gp3, gtp, ge0, b1, t1, gdbdh, dh, dm, ar0, ka);
                }
                else
                {     //**** Web
                    CAWebBlockShear(gn3, gg3, gp3, gtp, ge0, b1, w1, gdbdh, dh, dm, ka);
                }

                if (s1 == "X")
                {  //**** Flange
                    CAFlangeBolt(cat, ge0, t1, gn3, gdb, gtp, dn, ds, b1, ar0, dh, dm, dn, ds, dx, ka);
                }
                else
                {   //**** Web
                    CAWebBolt(cat, ge0, w1, gn3, gdb, gtp, dn, ds, dh, dm, dn, ds, dx, ka);
                }
            }
            else
            {
                CAWeldTension(caw, cat, gg3, dy, gp3, ka, dn, ds);
            }
        }

        // Res0 is shown to two decimals. The methods shown raise Res0 only when their own ratio is
        // larger, so the displayed value is the largest ratio any check has reached.
        inWrapUR.text = Commons0.Format0(Res0, 2);

        strReport0 = Commons0.ReportString0(n3, str3);
        View0 = null;
        Commons0 = null;
    }

    /// <summary>
    /// Checks block shear of the gusset around the bolts of claw angles on both sides of a web.
    /// This is the form WrapS16 calls when s1 is not "X". It writes each formula with its numbers
    /// to the report, and the ratio can raise Res0.
    /// </summary>
    public void CAGussetBlockShear2(float gca, float pca, int nca, float dh, float tp, float Fyp, float Fup, float e0, float w1, float Pf)
    {
        Commons Commons0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "  # Gusset Plate Block Shear for Claw Angle Bolts:# *Cl. 13.11(a)* ");

        // The gross shear area covers two lines, each running from the end bolt through the
        // pitches. For example, nca = 3, pca = 75, e0 = 35 and tp = 10 give 2 × (150 + 35) × 10 =
        // 3700 mm².
        float a0 = 2 * ((nca - 1) * pca + e0) * tp;

        string s = "  2 x [(nca - 1) x pca + e0] x tp = ";
        string[] strs = { "nca", "pca", "e0", "tp" };
        float[] fnums = { nca, pca, e0, tp };
        int[] decims = { 0, 0, 1, 0 };
        // StrFormu receives the printed template together with parallel arrays of names, values
        // and decimal places, plus their count. All three arrays must list the symbols in the same
        // order and have that count.
        string str1 = Commons0.StrFormu(s, strs, fnums, decims, 4);

        Commons0.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " 2 [(n@ca@ - 1).p@ca@ + e] . t@p@  = ", str1, Commons0.Format0(a0, 1), " mm^2^");

        // The net tension width is two gauges plus the web thickness less one hole. With gca = 50,
        // w1 = 8 and dh = 22, this gives (100 + 8 − 22) × 10 = 860 mm².
        float a01 = (2 * gca + w1 - dh) * tp;

        s = " (2 x gca + w1 - dh) x tp =";
        strs = new string[] { "dh", "w1", "gca" };
        fnums = new float[] { dh, w1, gca };
        decims = new int[] { 0, 1, 0 };
        str1 = Commons0.StrFormu(s, strs, fnums, decims, 3);

        Commons0.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (2 g@0@ + w@1@ - d@h@) . t@p@ = ", str1, Commons0.Format0(a01, 1), " mm^2^");

        // The resistance uses a factor of 0.75, a tension factor of 1.0 and the mean of Fyp and
        // Fup for shear; dividing by 1000 turns N into kN. For the example above, with Fyp = 350
        // and Fup = 450: 0.75 × (387000 + 0.6 × 3700 × 400) / 1000 = 956.25 kN.
        float vr = 0.75f * (1 * a01 * Fup + 0.6f * a0 * (Fyp + Fup) / 2) / 1000;

        s = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        strs = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        fnums = new float[] { a01, Fup, a0, Fyp };
        decims = new int[] { 1, 0, 1, 0 };
        str1 = Commons0.StrFormu(s, strs, fnums, decims, 4);

        Commons0.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", str1, Commons0.Format0(vr, 1), " kN");

        // The ratio uses the force magnitude, so compression gives the same ratio as tension. The
        // full force is used: 500 kN / 956.25 kN = 0.52. A vr of zero would make the ratio
        // infinite.
        float res1 = Mathf.Abs(Pf) / vr;

        s = "  |Pf| / Vr =";
        strs = new string[] { "Pf", "Vr" };
        fnums = new float[] { Pf, vr };
        decims = new int[] { 0, 0 };
        str1 = Commons0.StrFormu(s, strs, fnums, decims, 2);

        Commons0.FormStr0(ref n3, str3, " P@f@ / V@r@ = ", str1, Commons0.Format0(res1, 2));

        // Res0 is only ever raised here, never lowered, so it holds the largest ratio seen.
        if (res1 > Res0)
        {
            Res0 = res1;
        }

        Commons0 = null;
    }


    /// <summary>
    /// Checks block shear of the gusset at one claw angle's bolts on the flange side. This is the
    /// form WrapS16 calls when s1 is "X", and it charges the bolts with only a part of the brace
    /// force.
    /// </summary>
    public void CAGussetBlockShear1(float gca, float pca, int nca, float dca, float dh, float tp, float Fyp, float Fup, float e0, float b1, float t1, float A0,
        float Pf)
    {
        Commons Commons0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "  # Gusset Platr Block Shear for Claw Angle Bolts:# *Cl. 13.11(a)* ");

        // There is a single shear line here, unlike the web form. For example, (2 × 75 + 35) × 10
        // = 1850 mm².
        float a0 = ((nca - 1) * pca + e0) * tp;

        string s = "  [(nca - 1) x pca + e0] x tp = ";
        string[] strs = { "nca", "pca", "e0", "tp" };
        float[] fnums = { nca, pca, e0, tp };
        int[] decims = { 0, 0, 1, 0 };
        string str1 = Commons0.StrFormu(s, strs, fnums, decims, 4);

        Commons0.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " [(n@ca@ - 1).p@ca@ + e] . t@p@  = ", str1, Commons0.Format0(a0, 1), " mm^2^");

        // The tension width is the leg size less the gauge and half a hole, plus a fixed 20 mm.
        // For example, (100 − 55 − 11 + 20) × 10 = 540 mm².
        float a01 = (dca - gca - dh / 2 + 20) * tp;

        s = " (dca - gca - dh/ 2 + 20) x tp =";
        strs = new string[] { "dh", "tp", "gca", "dca" };
        fnums = new float[] { dh, tp, gca, dca };
        decims = new int[] { 0, 1, 0, 1 };
        str1 = Commons0.StrFormu(s, strs, fnums, decims, 4);

        Commons0.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (d@ca@ - g@0@ - d@h@/2 + 20) . t@p@ = ", str1, Commons0.Format0(a01, 1), " mm^2^");

        // For the example above, with Fyp = 350 and Fup = 450: 0.75 × (540 × 450 + 0.6 × 1850 ×
        // 400) / 1000 = 0.75 × 687 = 515.25 kN.
        float vr = 0.75f * (1 * a01 * Fup + 0.6f * a0 * (Fyp + Fup) / 2) / 1000;

        s = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
        strs = new string[] { "Ant", "Fup", "Agv", "Fyp" };
        fnums = new float[] { a01, Fup, a0, Fyp };
        decims = new int[] { 1, 0, 1, 0 };
        str1 = Commons0.StrFormu(s, strs, fnums, decims, 4);

        Commons0.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", str1, Commons0.Format0(vr, 1), " kN");

        // The force is scaled by b1·t1/A0 and halved. For example, 500 kN × 200 × 15 / 10000 / 2 =
        // 75 kN, and 75 / 515.25 = 0.146. A0 or vr equal to zero would make the ratio infinite or
        // undefined.
        float res1 = Mathf.Abs(Pf) * b1 * t1 / A0 / 2 / vr;

        s = "  |Pf| x b1 x t1 / (2 x A0 x Vr) =";
        strs = new string[] { "Pf", "Vr", "A0", "b1", "t1" };
        fnums = new float[] { Pf, vr, A0, b1, t1 };
        decims = new int[] { 0, 0, 1, 0, 1 };
        str1 = Commons0.StrFormu(s, strs, fnums, decims, 5);

        Commons0.FormStr0(ref n3, str3, " P@f@ . b@1@. t@1@ / (2 A@0@. V@r@) = ", str1, Commons0.Format0(res1, 2));
        // As in the web form, the ratio replaces Res0 only when it is larger.
        if (res1 > Res0)
        {
            Res0 = res1;
        }

        Commons0 = null;
    }
}
