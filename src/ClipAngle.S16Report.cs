/*
 * Builds a CSA S16 double clip angle connection report for the selected beam-to-column or
 * beam-to-girder connection. Connection settings come from the parallel CA* lists at the selected
 * connection's index. Section geometry, materials and end forces come from the View component on
 * the main camera. Report lines are appended to str3 through Commons.FormStr0, with n3 passed by
 * reference. The unity ratios worked out here raise the running maximum Res1, which is shown in
 * inCAngleUR, and the accumulated lines become strReport0.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

public partial class ClipAngle : MonoBehaviour
{
    /// <summary>
    /// Requires a clip angle connection to be selected; on a missing selection or an unsupported
    /// beam or support section it writes a message and returns before any report line is added.
    /// </summary>
    public void CAngleS16()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int ID0 = ReadInfoSelClipAngle();
        // n0 is the position of the selected connection in every CA* list, so all CA*[n0] reads
        // below describe the same connection.
        int n0 = CAID.IndexOf(ID0);

        // IndexOf has already run, but n0 is only used after this guard, so an unselected ID never
        // reaches the list reads.
        if (ID0 <= 0)
        {
            txtMessage.text = "please select clip angle connection first..";
            v = null;
            return;
        }

        int Beam0 = CABeam[n0];
        int Column0 = CAColumn[n0];
        int iEnd = CAEnd[n0]; //1=start node, 2 =end node
        // MBeam and MCol index View's per-member arrays, while MSection holds 1-based section
        // numbers, hence the "- 1" on every section lookup.
        int MBeam = v.MemID.IndexOf(Beam0);
        int MCol = v.MemID.IndexOf(Column0);
        int LR0 = CASide[n0]; // 1 or 2 = one angle on either side of the web, 3 = one on each side
        int Long = CALong[n0]; // 0=Short leg connected with beam, 1=Long leg connected with beam
        int iSect = CASection[n0]; // H11,H12...
        int BWType = CABWType[n0]; // 1 = bolted, 2 = welded to column/girder, 3 = bolted to column/girder and welded to beam

        if (v.SType[v.MSection[MBeam] - 1] != "W" && v.SType[v.MSection[MBeam] - 1] != "C")
        {
            txtMessage.text = "Beam must be W or C section";
            v = null;
            return;
        }
        // The supporting member may also be an HSS, which the beam may not; HSS supports get a
        // separate weld check further down.
        if (v.SType[v.MSection[MCol] - 1] != "W" && v.SType[v.MSection[MCol] - 1] != "C" && v.SType[v.MSection[MCol] - 1] != "HSS")
        {
            txtMessage.text = "Column or girder must be W, C, HSS";
            v = null;
            return;
        }
        //

        Commons f1 = GameObject.Find("Main Camera").GetComponent<Commons>();
        // Reset so that a ratio from an earlier report cannot remain as the maximum.
        Res1 = 0.0f;

        float dcol, bcol, tfcol, wwcol, kcol, Fycol, Fucol;
        dcol = v.ds[v.MSection[MCol] - 1].Value;
        bcol = v.bs[v.MSection[MCol] - 1].Value;
        tfcol = v.ts[v.MSection[MCol] - 1].Value;
        wwcol = 0.0f;
        kcol = 0.0f;
        // HSS sections have no separate web thickness or k value here, so wwcol and kcol stay 0
        // and the web rows are left out of the report.
        if (v.SType[v.MSection[MCol] - 1] != "HSS")
        {
            wwcol = v.ws[v.MSection[MCol] - 1].Value;
            kcol = v.Ks[v.MSection[MCol] - 1];
        }

        Fycol = v.Fy[v.MatType[v.MSection[MBeam] - 1] - 1];
        // Fycol above is the beam's steel; the support checks use the supporting member's own.
        float Fysupport = v.Fy[v.MatType[v.MSection[MCol] - 1] - 1];
        // The tensile strength is fixed at 450 MPa rather than read from the material table; Fu
        // below does the same for the angle.
        Fucol = 450.0f;

        float dbeam, bbeam, twbeam, wwbeam, kbeam, Fu, Fy;

        dbeam = v.ds[v.MSection[MBeam] - 1].Value;
        bbeam = v.bs[v.MSection[MBeam] - 1].Value;
        twbeam = v.ts[v.MSection[MBeam] - 1].Value;
        wwbeam = v.ws[v.MSection[MBeam] - 1].Value;
        kbeam = v.Ks[v.MSection[MBeam] - 1];

        Fu = 450.0f;
        // The angle's yield strength comes from the material of its own section iSect.
        Fy = v.Fy[v.MatType[iSect - 1] - 1];

        float tokr, wokr, dokr;
        // The bolt tensile strength is read from the same Fy table, indexed by the bolt material
        // chosen for this connection.
        float dwkr = v.Fy[CAMatBolt[n0] - 1];

        tokr = v.ts[iSect - 1].Value;
        wokr = v.bs[iSect - 1].Value;
        dokr = v.ds[iSect - 1].Value;
        //

        float db, p, g1, g2;
        int n;
        float Ze;
        float hg0, wg0;
        float tg0, wb0, dh;

        Ze = CAZe[n0];
        wg0 = CAw0[n0];
        tg0 = CAev[n0];
        db = CAdb[n0];
        g1 = CAg1[n0];
        p = CAp[n0];
        g2 = CAg2[n0];
        n = CAn[n0];
        //

        float Vy, Axial;
        // This selects the end forces by the stored end. iEnd is overwritten by CkBCInter below,
        // and the cope lookup then uses that returned value.
        if (iEnd == 1)
        {
            Vy = Mathf.Abs(v.MVy1[MBeam]);
            Axial = v.MAxial1[MBeam];
        }
        else
        {
            Vy = Mathf.Abs(v.MVy2[MBeam]);
            Axial = v.MAxial2[MBeam];
        }
        // Forces below View.zero0 become 10 kN, so each ratio below is computed against at least
        // that load. Axial otherwise keeps its sign, and the ratios take its absolute value.
        if (Mathf.Abs(Axial) < View.zero0) Axial = 10.0f;
        if (Vy < View.zero0) Vy = 10.0f;
        //=========

        // Beam vs Column....
        int LR1 = 0; // beam not connect with column
        int iSide = 1;

        float rx, ry;
        int iCope;
        string strInfo;
        // CkBCInter supplies LR1 (1 = column flange, 2 = column web, 3 = girder, as the report
        // branches read it) and iSide. When it returns false the method stops with nothing
        // written.
        if (CkBCInter(Beam0, Column0, out iEnd, out rx, out ry, out iCope, out iSide, out LR1, out strInfo) == false)
        {
            v = null; return;
        }

        float ex0;
        ex0 = 0.0f;
        // ex0 is the beam-top minus support-top elevation. Example: dbeam 400, dcol 600 and zero
        // eccentricities give 200 - 300 = -100 mm. iSide selects the sign of the eccentricity
        // terms.
        if (iSide > 0)
        {
            ex0 = dbeam / 2.0f + v.Eccy[MBeam] - dcol / 2.0f - v.Eccy[MCol];
        }
        else
        {
            ex0 = dbeam / 2.0f - v.Eccy[MBeam] - dcol / 2.0f + v.Eccy[MCol];
        }
        //=========

        f1.FormStr0(ref n3, str3, "#Double Angle Connection# *Reference: CSA S16-09* ");
        f1.FormStr0(ref n3, str3, "-");
        f1.FormStr0(ref n3, str3, "#Given:#");
        f1.FormStr0(ref n3, str3, "-");

        // column
        if (LR1 == 3)
        {
            f1.FormStr0(ref n3, str3, "  *Girder:*  M-" + Column0.ToString() + "  ", v.SShape[v.MSection[MCol] - 1]);
        }
        else
        {
            f1.FormStr0(ref n3, str3, "  *Column:*  M-" + Column0.ToString() + "  ", v.SShape[v.MSection[MCol] - 1]);

            if (LR1 == 2)
            {
                f1.FormStr0(ref n3, str3, " Angle Connected to Web of Column");
            }
            else
            {
                f1.FormStr0(ref n3, str3, " Angle Connected to Flange of Column");
            }
        }
        f1.FormStr0(ref n3, str3, "     Height:   d@1@ = ", dcol.ToString(), " mm");
        f1.FormStr0(ref n3, str3, "     Width of flange:   b@1@ = ", bcol.ToString(), " mm");
        f1.FormStr0(ref n3, str3, "     Thick. of flange:   t@1@ = ", tfcol.ToString(), " mm");
        if (v.SType[v.MSection[MCol] - 1] != "HSS")
        {
            f1.FormStr0(ref n3, str3, "     Thick. of web:   w@1@ = ", wwcol.ToString(), " mm");
            f1.FormStr0(ref n3, str3, "     k@1@ = ", kcol.ToString(), " mm");
        }

        f1.FormStr0(ref n3, str3, "-");

        // beam
        f1.FormStr0(ref n3, str3, "  *Beam:*  M-" + Beam0.ToString() + "  ", v.SShape[v.MSection[MBeam] - 1]);
        f1.FormStr0(ref n3, str3, "     Height:   d@2@ = ", dbeam.ToString(), " mm");
        f1.FormStr0(ref n3, str3, "     Width of flange:   b@2@ = ", bbeam.ToString(), " mm");
        f1.FormStr0(ref n3, str3, "     Thick. of web:   w@2@ = ", wwbeam.ToString(), " mm");
        f1.FormStr0(ref n3, str3, "     Thick. of flange:   t@2@ = ", twbeam.ToString(), " mm");
        f1.FormStr0(ref n3, str3, "     k@2@ = ", kbeam.ToString(), " mm");

        if (LR1 == 3)
        {
            // ex0 is only printed for a girder support.
            f1.FormStr0(ref n3, str3, " Elevation difference between top of girder and top of beam (beam above girder +) :   E@VB@ = ", f1.Format0(ex0, 1), " mm");
        }
        f1.FormStr0(ref n3, str3, "-");

        // clip
        f1.FormStr0(ref n3, str3, "  *Clip Angles:*  " + v.SShape[iSect - 1]);
        f1.FormStr0(ref n3, str3, "     Long leg:   d@p@ = ", dokr.ToString(), " mm");
        f1.FormStr0(ref n3, str3, "     Short leg:   b@p@ = ", wokr.ToString(), " mm");
        f1.FormStr0(ref n3, str3, "     Thickness:   t@p@ = ", tokr.ToString(), " mm");
        f1.FormStr0(ref n3, str3, "     Length:   L@p@ = ", Ze.ToString(), " mm");
        f1.FormStr0(ref n3, str3, " Elevation difference between top of angle and top of beam:   E@VP@ = ", tg0.ToString(), " mm");
        f1.FormStr0(ref n3, str3, "     Specified minimum yield strength:   F@yp@ = ", Fy.ToString(), " MPa");
        f1.FormStr0(ref n3, str3, "     Tensile strength:   F@up@ = ", Fu.ToString(), " MPa");

        // hb0/hg0 follow the leg orientation. With a 150x100 angle and Long > 0, the 150 leg (wb0)
        // sits on the beam and the 100 leg (hg0) on the support.
        if (Long > 0)
        {
            hg0 = wokr;
            wb0 = dokr;
            f1.FormStr0(ref n3, str3, "       Long leg connected with the beam.   (h@b0@ = d@p@,  h@g0@ = b@p@) ");
        }
        else
        {
            hg0 = dokr;
            wb0 = wokr;
            f1.FormStr0(ref n3, str3, "       Short leg connected with the beam.  (h@b0@ = b@p@,  h@g0@ = d@p@) ");
        }
        //=========

        // strength
        f1.FormStr0(ref n3, str3, "-");
        f1.FormStr0(ref n3, str3, "  *Strength of Girder, or Column, Beam:*  ");
        f1.FormStr0(ref n3, str3, "     Specified minimum yield strength:   F@y@ = ", Fycol.ToString(), " MPa");
        f1.FormStr0(ref n3, str3, "     Tensile strength:   F@u@ = ", Fucol.ToString(), " MPa");
        //=========

        // bolt
        f1.FormStr0(ref n3, str3, "-");
        f1.FormStr0(ref n3, str3, "  *Bolts:*  ");
        f1.FormStr0(ref n3, str3, "     Diameter:   d@0@ = ", db.ToString(), " mm");
        f1.FormStr0(ref n3, str3, "     Pitch:      s = ", p.ToString(), " mm");
        f1.FormStr0(ref n3, str3, "     Rows of bolts:   n = ", n.ToString());
        f1.FormStr0(ref n3, str3, "     Gauge for bolts with girder/column:      g@1@ = ", g1.ToString(), " mm");
        if (BWType == 1)
        {
            f1.FormStr0(ref n3, str3, "     Gauge for bolts with beam:      g@2@ = ", g2.ToString(), " mm");
        }
        f1.FormStr0(ref n3, str3, "     Tensile strength:     F@ub@ = ", dwkr.ToString(), " MPa");

        // The hole diameter is the bolt diameter plus 2 mm, e.g. a 20 mm bolt gives a 22 mm hole;
        // this value feeds the net-area terms.
        dh = db + 2.0f;
        f1.FormStr0(ref n3, str3, "     d@h@ = d@0@ + 2 = ", dh.ToString(), " mm");
        //========

        //cope
        float CopeL, CopeT, CopeB;
        CopeL = 0.0f;
        CopeT = 0.0f;
        CopeB = 0.0f;
        // Copes are only read for a girder support. The cope indices are 1-based, and 0 means no
        // cope.
        if (LR1 == 3)
        {
            if (iEnd == 1)
            {
                if (v.LCopeT[MBeam] > 0)
                {
                    CopeL = v.CopeLen[v.LCopeT[MBeam] - 1];
                    CopeT = v.CopeHt[v.LCopeT[MBeam] - 1];
                }
                // When both a top and a bottom cope exist, CopeL ends up taken from the bottom
                // cope because it is assigned second.
                if (v.LCopeB[MBeam] > 0)
                {
                    CopeL = v.CopeLen[v.LCopeB[MBeam] - 1];
                    CopeB = v.CopeHt[v.LCopeB[MBeam] - 1];
                }
            }
            else
            {
                if (v.RCopeT[MBeam] > 0)
                {
                    CopeL = v.CopeLen[v.RCopeT[MBeam] - 1];
                    CopeT = v.CopeHt[v.RCopeT[MBeam] - 1];
                }
                if (v.RCopeB[MBeam] > 0)
                {
                    CopeL = v.CopeLen[v.RCopeB[MBeam] - 1];
                    CopeB = v.CopeHt[v.RCopeB[MBeam] - 1];
                }
            }

            f1.FormStr0(ref n3, str3, "-");
            f1.FormStr0(ref n3, str3, "  *Cope of Beam:*  ");
            f1.FormStr0(ref n3, str3, "     Distance from edger of column/girder to edge of beam:   L@c1@ = ", f1.Format0(CopeL, 0), " mm");
            f1.FormStr0(ref n3, str3, "     Height of top cope:      d@c1@ = ", f1.Format0(CopeT, 0), " mm");
            f1.FormStr0(ref n3, str3, "     Height of bottom cope:   d@c2@ = ", f1.Format0(CopeB, 0), " mm");
        }
        //======

        float Fywelding;
        Fywelding = v.Fy[CAMatWeld[n0] - 1];

        // The weld size is printed whenever any leg is welded or the support is HSS, matching the
        // two weld checks below.
        if (BWType > 1 || v.SType[v.MSection[MCol] - 1] == "HSS")
        {
            f1.FormStr0(ref n3, str3, "-");
            f1.FormStr0(ref n3, str3, "  *Welding size (3 sides):*");
            f1.FormStr0(ref n3, str3, "     w@0@ = ", wg0.ToString(), " mm");
        }
        //=========

        // loading
        f1.FormStr0(ref n3, str3, "-");
        f1.FormStr0(ref n3, str3, "  *Loading:*");
        // Without a license, the design forces are replaced by 80 kN shear and 50 kN tension
        // before they are printed and used in every check.
        if (!v.blLicense)
        {
            Vy = 80.0f;
            Axial = 50f;
            v.txtAlert.text = "for demo version, some loadings are default, Please purchase the license...";
            v.AlertPanel.SetActive(true);
        }
        f1.FormStr0(ref n3, str3, "  Factored vertical shear force:   V@fy@ = ", f1.Format0(Vy, 1), " kN");
        f1.FormStr0(ref n3, str3, "  Factored axis tension:   P@f@ = ", f1.Format0(Axial, 1), " kN");
        //=========

        f1.FormStr0(ref n3, str3, "-");
        f1.FormStr0(ref n3, str3, "#Results:#");
        f1.FormStr0(ref n3, str3, "-");

        // The block runs along the bolts through the beam web, so it is only checked when the
        // beam leg is bolted (BWType 1); a welded beam leg has no such bolts.
        float Tr;
        float dRatio0 = 0.0f;
        if (BWType == 1)
        {
            f1.FormStr0(ref n3, str3, "-");
            f1.FormStr0(ref n3, str3, "  #Beam Web Block Tensile Rupture Unity Check:# *Cl. 13.11(b)* ");

            // Example: g2 = 40 and w2 = 8 give Agv = 2 x 30 x 8 = 480 mm².
            float Agv = 2.0f * (g2 - 10.0f) * wwbeam;
            f1.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2 (g@2@ - 10).  w@2@ = ", f1.StrFormu("  2 x (g2 - 10) x w2 = ", new[] { "w2", "g2" }, new[] { wwbeam, g2 }, new[] { 1, 1 }, 2), f1.Format0(Agv, 1), " mm^2^");

            // Example: n = 3, s = 75 and dh = 22 give Ant = 2 x 53 x 8 = 848 mm². A single bolt
            // row gives Ant = 0.
            float Ant = (float)(n - 1) * (p - dh) * wwbeam;
            f1.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (n - 1) (s - d@h@) . w@2@ = ", f1.StrFormu(" (n - 1) x (s - dh) x w2 =", new[] { "s", "dh", "w2", "n" }, new[] { p, dh, wwbeam, n }, new[] { 1, 1, 1, 0 }, 4), f1.Format0(Ant, 1), " mm^2^");

            // The code uses 0.6 for Ut. With Fy = 350 and the areas above: 0.75 x (228960 +
            // 115200) / 1000 = 258.1 kN. Fycol here is the beam's steel.
            Tr = 0.75f * (0.6f * Ant * Fucol + 0.6f * Agv * (Fycol + Fucol) / 2.0f) / 1000.0f;
            f1.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@ . [U@t@ .A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", f1.StrFormu(" 0.75 x [0.6 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =", new[] { "Ant", "Fu", "Agv", "Fy" }, new[] { Ant, Fucol, Agv, Fycol }, new[] { 1, 0, 1, 0 }, 4), f1.Format0(Tr, 1), " kN, *Cl. 13.11* ");

            // The check compares the axial tension against Tr, and the ratio is stored in dRatio0
            // so the support check below can replace it.
            dRatio0 = Mathf.Abs(Axial) / Tr;
            f1.FormStr0(ref n3, str3, " P@f@ / T@r@ = ", f1.StrFormu("  |Pf| / Tr =", new[] { "Pf", "Tr" }, new[] { Axial, Tr }, new[] { 1, 1 }, 2), f1.Format0(dRatio0, 2));
            if (dRatio0 > Res1) Res1 = dRatio0;
        }
        //=====

        // dcop
        if (CopeT > 0 && CopeB < View.zero0)
        {
            TopCope0(BWType, CopeL, g2, wb0, dbeam, bbeam, twbeam, wwbeam, CopeT, Fycol, Fucol, Vy);
        }
        if (CopeT > 0 && CopeB > 0)
        {
            TBCopes0(BWType, dbeam, p, CopeT, CopeB, n, wwbeam, g2, tokr, dh, Fycol, Fucol, Vy, CopeL, wb0, Axial, twbeam);
        }
        //=======

        // bolt connection
        AngleBolt0(MCol, LR0, g1, tokr, hg0, n, p, dh, Fy, Axial, dwkr, db, Vy, Fu, LR1, Fucol, tfcol, wwcol, Ze, BWType, wwbeam, wb0, g2);
        //=========

        //  welds
        if (BWType > 1)
        {
            // The weld checks are independent, so an HSS support with a welded beam leg runs both
            // AngleWeld0 and AngleWeldHSS0.
            AngleWeld0(LR0, wb0, tokr, Ze, Axial, Vy, Fywelding, wg0, Fu);
        }
        if (v.SType[v.MSection[MCol] - 1] == "HSS")
        {
            AngleWeldHSS0(LR0, hg0, tokr, Ze, Axial, Vy, Fywelding, wg0, Fu);
        }
        //=========

        // column check 
        f1.FormStr0(ref n3, str3, "-");
        // The support web or flange tension checks run only with angles on both sides of the beam
        // web. If no inner branch applies, as for an HSS column, dRatio0 keeps the block rupture
        // value.
        if (LR0 == 3)
        {
            float dlength, LPlate;
            if (LR1 == 3)
            {
                f1.FormStr0(ref n3, str3, "  #Supporting Girder Web Check from Tension:#");
                f1.FormStr0(ref n3, str3, " * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
                f1.FormStr0(ref n3, str3, " *  the bending failure in the web is due to the out-of-plane force from the double angles. *");

                // Girder case: c = (n - 1)s, for example 2 x 75 = 150. L = 2g1 + w2, for example 2
                // x 55 + 8 = 118.
                dlength = ((float)n - 1.0f) * p;
                f1.FormStr0(ref n3, str3, " c = (n-1). s = ", f1.Format0(dlength, 0), " mm");

                LPlate = 2.0f * g1 + wwbeam;
                f1.FormStr0(ref n3, str3, " L = ", " 2 g@1@ + w@2@ = ", f1.StrFormu(" 2 x g1 + w2 =", new[] { "g1", "w2" }, new[] { g1, wwbeam }, new[] { 0, 1 }, 2), f1.Format0(LPlate, 0), " mm");

                float bweb;
                // With d1 = 600 and k1 = 30, b = (540 - 150) / 2 = 195 mm. Here c is subtracted,
                // unlike in the column-web branch.
                bweb = (dcol - 2.0f * kcol - dlength) / 2.0f;
                f1.FormStr0(ref n3, str3, "   Yielding line dimension:  b = ", " [(d@1@ - 2 k@1@) - c] / 2 = ", f1.StrFormu(" [(d1 - 2 x k1) - c] / 2 =", new[] { "d1", "k1", "c" }, new[] { dcol, kcol, dlength }, new[] { 0, 0, 0 }, 3), f1.Format0(bweb, 0), " mm");

                float Pr;
                // The resistance uses the support's own yield strength, Fysupport, with the
                // bracket raised to the power 0.5.
                Pr = (float)(0.9f * Fysupport * wwcol * wwcol * (LPlate / bweb + 4.0f * Pow0(1.0f + dlength / 2.0f / bweb, 0.5f)) / 1000.0f);
                f1.FormStr0(ref n3, str3, "   Web resistance:  P@r@ = ", " !f! . F@y@ . w@1@^2^{L / b + 4[1 + c / (2b)]^0.5^ } = ", f1.StrFormu(" 0.9 x Fy x w1^2^ x {L / b + 4 x [1 + c / (2 x b)]^0.5^} / 1,000 =", new[] { "Fy", "c", "w1", "L", "b" }, new[] { Fysupport, dlength, wwcol, LPlate, bweb }, new[] { 0, 0, 1, 0, 0 }, 5), f1.Format0(Pr, 0), " kN");

                dRatio0 = Mathf.Abs(Axial) / Pr;
                f1.FormStr0(ref n3, str3, "   P@f@ / P@r@ = ", f1.StrFormu(" |Pf| / Pr =", new[] { "Pf", "Pr" }, new[] { Axial, Pr }, new[] { 0, 0 }, 2), f1.Format0(dRatio0, 2));
                if (dRatio0 > 1.0f)
                {
                    f1.FormStr0(ref n3, str3, " P@f@ &gt; P@r@,  * Add stiffener plates to the web of the supporting member*  ");
                }
                // A b of zero or less leaves no yield line, so the check fails.
                if (bweb <= 0) dRatio0 = float.PositiveInfinity;
            }
            else if (LR1 == 2 && v.SType[v.MSection[MCol] - 1] != "HSS")
            {
                f1.FormStr0(ref n3, str3, "  #Supporting Column Web Check from Tension:#");
                f1.FormStr0(ref n3, str3, " * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
                f1.FormStr0(ref n3, str3, " *  the bending failure in the web is due to the out-of-plane force from the double angles. *");

                // In the column-web case the roles are swapped: the bolt-group length (n - 1)s
                // becomes the L term, and 2g1 + w2 becomes the c term.
                dlength = ((float)n - 1.0f) * p;
                f1.FormStr0(ref n3, str3, " L = (n-1). s = ", dlength.ToString(), " mm");

                LPlate = 2.0f * g1 + wwbeam;

                f1.FormStr0(ref n3, str3, " c = ", " 2 g@1@ + w@2@ = ", f1.StrFormu(" 2 x g1 + w2 =", new[] { "g1", "w2" }, new[] { g1, wwbeam }, new[] { 0, 1 }, 2), f1.Format0(LPlate, 0), " mm");

                float bweb;
                // With the numbers above, b = (540 - 118) / 2 = 211 mm.
                bweb = (dcol - 2.0f * kcol - LPlate) / 2.0f;
                f1.FormStr0(ref n3, str3, " Yielding line dimension:  b = ", " [(d@1@ - 2 k@1@) - c] / 2 = ", f1.StrFormu(" [(d1 - 2 x k1) - c] / 2 =", new[] { "d1", "k1", "c" }, new[] { dcol, kcol, LPlate }, new[] { 0, 0, 0 }, 3), f1.Format0(bweb, 0), " mm");

                float Pr;
                Pr = (float)(0.9f * Fysupport * wwcol * wwcol * (dlength / bweb + 4.0f * Pow0(1.0f + LPlate / 2.0f / bweb, 0.5f)) / 1000.0f);
                f1.FormStr0(ref n3, str3, "   Web resistance:  P@r@ = ", " !f! . F@y@ . w@1@^2^{L / b + 4[1 + c / (2b)]^0.5^ } = ", f1.StrFormu(" 0.9 x Fy x w1^2^ x {L / b + 4 x [1 + c / (2 x b)]^0.5^} / 1,000 =", new[] { "Fy", "c", "w1", "L", "b" }, new[] { Fysupport, LPlate, wwcol, dlength, bweb }, new[] { 0, 0, 1, 0, 0 }, 5), f1.Format0(Pr, 0), " kN");

                dRatio0 = Mathf.Abs(Axial) / Pr;
                f1.FormStr0(ref n3, str3, "   P@f@ / P@r@ = ", f1.StrFormu(" |Pf| / Pr =", new[] { "Pf", "Pr" }, new[] { Axial, Pr }, new[] { 0, 0 }, 2), f1.Format0(dRatio0, 2));
                if (dRatio0 > 1.0f)
                {
                    f1.FormStr0(ref n3, str3, " P@f@ &gt; P@r@,  * Add stiffener plates to the web of the supporting member*  ");
                }
            }
            else if (LR1 == 1 && v.SType[v.MSection[MCol] - 1] != "HSS")
            {
                f1.FormStr0(ref n3, str3, "-");
                f1.FormStr0(ref n3, str3, "  #Supporting Column Flange under Tension:#");

                // 6.3 is 0.9 x 7, as printed. Example: t1 = 20 and Fy = 350 give 6.3 x 400 x 350 /
                // 1000 = 882 kN.
                Tr = 6.3f * tfcol * tfcol * Fysupport / 1000.0f;
                f1.FormStr0(ref n3, str3, " Factored resistance for the column flange: T@r@ = ", " !f!(7) t@1@^2^.F@y@ = ", f1.StrFormu(" 0.9 x 7 x t1^2^ x fy / 1,000 =", new[] { "t1", "fy" }, new[] { tfcol, Fysupport }, new[] { 1, 0 }, 2), f1.Format0(Tr, 1), "  kN");

                dRatio0 = Mathf.Abs(Axial) / Tr;
                f1.FormStr0(ref n3, str3, "   P@f@ / P@r@ = ", f1.StrFormu(" |Pf| / Tr =", new[] { "Pf", "Tr" }, new[] { Axial, Tr }, new[] { 0, 1 }, 2), f1.Format0(dRatio0, 2));
                if (dRatio0 > 1.0f)
                {
                    f1.FormStr0(ref n3, str3, " P@f@ &gt; T@r@,  * Add stiffener plates to the web of the supporting member*  ");
                }
            }

            // Whichever support check ran, its ratio only replaces Res1 when it is larger.
            if (dRatio0 > Res1) Res1 = dRatio0;
        }

        // Res1 is the largest ratio this method compared, shown to two decimals.
        inCAngleUR.text = f1.Format0(Res1, 2).ToString();
        // The str3 lines gathered through n3 are joined into the report text only after every
        // check has appended its lines.
        strReport0 = f1.ReportString0(n3, str3);

        v = null;
        f1 = null;
    }
}
