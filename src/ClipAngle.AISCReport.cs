/*
 * Builds the AISC 14th Edition design report for one double-angle connection between a beam and
 * its supporting column or girder, in LRFD or ASD form as optLRFD selects. It looks up the
 * selected connection's stored settings by index, then reads beam, support and angle section data
 * from the View component on the Main Camera, turning millimetres into inches and yield strengths
 * into ksi. It prints the given data and the loads, then runs the bolt, weld and cope checks in
 * helper methods, and after them the beam-web block rupture and the support web or flange tension
 * checks coded here. Each local check raises the shared Res1 to its ratio when larger. Res1 ends
 * up in inCAngleUR, and the report lines gathered through n3 and str3 become strReport0.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using static UnityEngine.Mathf;


public partial class ClipAngle : MonoBehaviour
{
    //----------------------------------------
    // ## Double Angle Connection ##############
    public void CAngleAISC(bool optLRFD)
    {
        // View holds the model's member and section tables (MemID, MSection, SType, ds, bs and the
        // rest) that every lookup below reads.
        View ifrm = GameObject.Find("Main Camera").GetComponent<View>();
        // vIndex0 is the position of this connection in the parallel CA lists (CABeam, CAColumn,
        // CAn and so on). It is looked up before connID is checked, but it is not used on the
        // early-exit path.
        int connID = ReadInfoSelClipAngle();
        int vIndex0 = CAID.IndexOf(connID);

        // No selected connection (an ID of 0 or below) ends the report at once, with a message and
        // no other output.
        if (connID <= 0)
        {
            txtMessage.text = "please select clip angle connection first..";
            ifrm = null; return;
        }

        int Beam = CABeam[vIndex0];
        int Column = CAColumn[vIndex0];
        int zero1 = CAEnd[vIndex0];

        // Member IDs are turned into positions in the View member arrays. MSection at that
        // position is then a 1-based section number, which is why every section lookup subtracts
        // 1.
        int iB = ifrm.MemID.IndexOf(Beam);
        int iZ = ifrm.MemID.IndexOf(Column);
        int side = CASide[vIndex0];
        int iLong = CALong[vIndex0];
        int opt = CASection[vIndex0];
        int optBW = CABWType[vIndex0];

        // Only W and C beams can be reported. Any other beam section stops the report before any
        // line is written.
        if (ifrm.SType[ifrm.MSection[iB] - 1] != "W" && ifrm.SType[ifrm.MSection[iB] - 1] != "C")
        {
            txtMessage.text = "Beam must be W or C section"; ifrm = null; return;
        }
        // The support may also be HSS. The HSS case changes which support dimensions are read,
        // which checks run and whether the support-side weld check is added.
        if (ifrm.SType[ifrm.MSection[iZ] - 1] != "W" && ifrm.SType[ifrm.MSection[iZ] - 1] != "C" &&
            ifrm.SType[ifrm.MSection[iZ] - 1] != "HSS")
        {
            txtMessage.text = "Column or girder must be W, C, HSS"; ifrm = null; return;
        }

        Commons common = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Res1 is cleared before any check, so the unity value shown at the end comes from this
        // run only.
        Res1 = 0;

        string[] strFormu; float[] vFormu; int[] nFormu;
        string strF0, strF1;

        float Fyb3, Fub3;
        // Yield strength comes from the material table through the section's 1-based material
        // number and is scaled by 0.145 from MPa to ksi. For example, 345 MPa gives about 50.0
        // ksi.
        Fyb3 = ifrm.Fy[ifrm.MatType[ifrm.MSection[iB] - 1] - 1] * 0.145f;
        // The supporting member may be of another steel; its yield strength serves the support checks.
        float Fyz3 = ifrm.Fy[ifrm.MatType[ifrm.MSection[iZ] - 1] - 1] * 0.145f;
        // The ultimate strength of the beam and of the angles is a fixed 65 ksi and is not read
        // from the material table.
        Fub3 = 65;

        float db3, bb3, wb3, tb3, kb3;
        float dL3, tL3, bL3;
        float hb0, hg0;
        float dz3, bz3, tz3, wz3, kz3;
        float de3;
        float Fyp3, Fup3;

        // opt is the angle's section number. The angle's yield strength, and its legs and
        // thickness below, are read from the same section tables as the members.
        Fyp3 = ifrm.Fy[ifrm.MatType[opt - 1] - 1] * 0.145f;
        Fup3 = 65;

        float Fubb3, Fywb3;
        // Bolt and weld strengths index the Fy table directly with their stored material numbers.
        // Unlike the members, they skip the MatType step.
        Fubb3 = ifrm.Fy[CAMatBolt[vIndex0] - 1] * 0.145f;
        Fywb3 = ifrm.Fy[CAMatWeld[vIndex0] - 1] * 0.145f;

        float Vu, Pu;
        int n0;

        dz3 = ifrm.ds[ifrm.MSection[iZ] - 1].Value / 25.4f;
        bz3 = ifrm.bs[ifrm.MSection[iZ] - 1].Value / 25.4f; tz3 = ifrm.ts[ifrm.MSection[iZ] - 1].Value / 25.4f;
        // For an HSS support the web thickness and k distance stay 0, because only non-HSS
        // sections read ws and Ks.
        wz3 = 0; kz3 = 0;

        if (ifrm.SType[ifrm.MSection[iZ] - 1] != "HSS")
        {
            wz3 = ifrm.ws[ifrm.MSection[iZ] - 1].Value / 25.4f;
            kz3 = ifrm.Ks[ifrm.MSection[iZ] - 1] / 25.4f;
        }

        db3 = ifrm.ds[ifrm.MSection[iB] - 1].Value / 25.4f;
        bb3 = ifrm.bs[ifrm.MSection[iB] - 1].Value / 25.4f; wb3 = ifrm.ws[ifrm.MSection[iB] - 1].Value / 25.4f;
        tb3 = ifrm.ts[ifrm.MSection[iB] - 1].Value / 25.4f; kb3 = ifrm.Ks[ifrm.MSection[iB] - 1] / 25.4f;

        tL3 = ifrm.ts[opt - 1].Value / 25.4f;
        bL3 = ifrm.bs[opt - 1].Value / 25.4f;
        dL3 = ifrm.ds[opt - 1].Value / 25.4f;

        // All stored connection dimensions are in millimetres, and dividing by 25.4 gives inches.
        // For example, a 228.6 mm angle length becomes 9.0 in.
        de3 = CAZe[vIndex0] / 25.4f; //in
        var w0 = CAw0[vIndex0] / 25.4f; //in
        var ev = CAev[vIndex0] / 25.4f; //in
        var db = CAdb[vIndex0] / 25.4f; // bolt diameter, in

        var g1 = CAg1[vIndex0] / 25.4f;
        var p = CAp[vIndex0] / 25.4f;

        var bpn2 = CAg2[vIndex0] / 25.4f;

        // n0 is the number of bolt rows. It sets the block-shear tension area and the web
        // yield-line length c or L.
        n0 = CAn[vIndex0];

        // Beam and column
        if (zero1 == 1)
        {
            // zero1 (from CAEnd) picks the beam end that meets the support: 1 uses the end-1
            // forces and any other value uses end 2. The factor 0.225 scales the forces to kips.
            // Shear is taken as an absolute value, but axial force keeps its sign.
            Vu = Abs(ifrm.MVy1[iB]) * 0.225f;
            Pu = ifrm.MAxial1[iB] * 0.225f;
        }
        else
        {
            Vu = Abs(ifrm.MVy2[iB]) * 0.225f;
            Pu = ifrm.MAxial2[iB] * 0.225f;
        }
        // Near-zero axial or shear force is replaced by 2 kips. The report and the ratios then
        // never work with a zero load. For example, Pu = 0.0001 becomes 2.
        if (Abs(Pu) < View.zero0)
        {
            Pu = 2;
        }
        if (Vu < View.zero0)
        {
            Vu = 2;
        }

        // check Beam to Column or Girder
        int jConType = 0;
        int qBeam = 1; float kV3, yV3; int zeroX;
        string strBC;
        // CkBCInter overwrites zero1 with its own out value. The cope lookup below therefore uses
        // that end flag, while the forces above used the value from CAEnd. A false result ends the
        // report before its header is written.
        bool matchCon = CkBCInter(Beam, Column, out zero1, out yV3, out kV3, out zeroX, out qBeam, out jConType, out strBC);
        if (!matchCon)
        {
            ifrm = null;
            return;
        }

        float dm3 = 0;
        // dm3 is the beam-top to support-top elevation difference printed for girders. It is the
        // half-depth difference plus the two members' Eccy offsets, and the signs of the offsets
        // flip when qBeam is not positive. For example, db3 = 18, dz3 = 24 and zero offsets give 9
        // - 12 = -3 in.
        if (qBeam > 0)
        {
            dm3 = db3 / 2 + ifrm.Eccy[iB] / 25.4f - dz3 / 2 - ifrm.Eccy[iZ] / 25.4f;
        }
        else
        {
            dm3 = db3 / 2 - ifrm.Eccy[iB] / 25.4f - dz3 / 2 + ifrm.Eccy[iZ] / 25.4f;
        }

        // Report ...................................
        if (optLRFD)
        {
            // The report is built in call order through the shared n3 counter and str3 buffer. The
            // header, the given data, the loads and then the results must be emitted in this
            // sequence.
            common.FormStr0(ref n3, str3, "#Double Angle Connection (LRFD)# *Reference: AISC 14th Edition* ");
        }
        else
        {
            common.FormStr0(ref n3, str3, "#Double Angle Connection (ASD)# *Reference: AISC 14th Edition* ");
        }
        common.FormStr0(ref n3, str3, "-");
        common.FormStr0(ref n3, str3, "#Given:#");
        common.FormStr0(ref n3, str3, "-");

        // jConType drives the labels here: 3 is reported as a girder, 2 as a column web connection
        // and anything else as a column flange connection. The same codes later choose the support
        // check.
        if (jConType == 3)
        {
            common.FormStr0(ref n3, str3, "  *Girder:*  M-" + Column.ToString() + "  ", ifrm.SShape[ifrm.MSection[iZ] - 1]);
        }
        else
        {
            common.FormStr0(ref n3, str3, "  *Column:*  M-" + Column.ToString() + "  ", ifrm.SShape[ifrm.MSection[iZ] - 1]);
            if (jConType == 2)
            {
                common.FormStr0(ref n3, str3, " Angle Connected to Web of Column");
            }
            else
            {
                common.FormStr0(ref n3, str3, " Angle Connected to Flange of Column");
            }
        }

        common.FormStr0(ref n3, str3, "     Height:   d@1@ = ", common.Format0(dz3, 2), " in.");
        common.FormStr0(ref n3, str3, "     Width of flange:   b@1@ = ", common.Format0(bz3, 2), " in.");
        common.FormStr0(ref n3, str3, "     Thick. of flange:   t@1@ = ", common.Format0(tz3, 3), " in.");
        // Web thickness and k are printed only for non-HSS supports, since they stay 0 otherwise.
        if (ifrm.SType[ifrm.MSection[iZ] - 1] != "HSS")
        {
            common.FormStr0(ref n3, str3, "     Thick. of web:   w@1@ = ", common.Format0(wz3, 3), " in.");
            common.FormStr0(ref n3, str3, "    k@1@ = ", common.Format0(kz3, 2), " in.");
        }
        common.FormStr0(ref n3, str3, "-");
        common.FormStr0(ref n3, str3, "  *Beam:*  M-" + Beam.ToString() + "  ", ifrm.SShape[ifrm.MSection[iB] - 1]);
        common.FormStr0(ref n3, str3, "     Height:   d@2@ = ", common.Format0(db3, 2), " in.");
        common.FormStr0(ref n3, str3, "     Width of flange:   b@2@ = ", common.Format0(bb3, 2), " in.");
        common.FormStr0(ref n3, str3, "     Thick. of web:   w@2@ = ", common.Format0(wb3, 3), " in.");
        common.FormStr0(ref n3, str3, "     Thick. of flange:   t@2@ = ", common.Format0(tb3, 3), " in.");
        common.FormStr0(ref n3, str3, "     k@2@ = ", common.Format0(kb3, 2), " in.");
        // The elevation difference dm3 is printed only for girder supports.
        if (jConType == 3)
        {
            common.FormStr0(ref n3, str3, " Elevation difference between top of girder and top of beam (beam above girder +):   E@VB@ = ", common.Format0(dm3, 2), " in.");
        }
        common.FormStr0(ref n3, str3, "-");
        common.FormStr0(ref n3, str3, "  *Angles:*  ", ifrm.SShape[opt - 1]);
        common.FormStr0(ref n3, str3, "     Long leg:   d@p@ = ", common.Format0(dL3, 2), " in.");
        common.FormStr0(ref n3, str3, "     Short leg:   b@p@ = ", common.Format0(bL3, 2), " in.");
        common.FormStr0(ref n3, str3, "     Thickness:   t@p@ = ", common.Format0(tL3, 3), " in.");
        common.FormStr0(ref n3, str3, "     Length:   L@p@ = ", common.Format0(de3, 2), " in.");
        common.FormStr0(ref n3, str3, "     Elevation difference between top of angle and top of beam:   E@VP@ = ", common.Format0(ev, 2), " in.");
        // hb0 is the angle leg on the beam and hg0 the leg on the support. When iLong is positive
        // the long leg dL3 goes to the beam, otherwise the short leg does. Both values feed the
        // bolt, weld and cope helpers below.
        if (iLong > 0)
        {
            hb0 = dL3; hg0 = bL3;
            common.FormStr0(ref n3, str3, " Long leg connected with the beam.   (h@b0@ = d@p@,  h@g0@ = b@p@) ");
        }
        else
        {
            hb0 = bL3; hg0 = dL3;
            common.FormStr0(ref n3, str3, " Short leg connected with the beam.  (h@b0@ = b@p@,  h@g0@ = d@p@) ");
        }

        common.FormStr0(ref n3, str3, "-");
        common.FormStr0(ref n3, str3, "  *Strength of Girder and Beam:*  ");
        common.FormStr0(ref n3, str3, "     Specified minimum yield strength:   F@y@ = ", common.Format0(Fyb3, 1), " ksi");
        common.FormStr0(ref n3, str3, "     Tensile strength:   F@u@ = ", common.Format0(Fub3, 1), " ksi");
        common.FormStr0(ref n3, str3, "-");
        common.FormStr0(ref n3, str3, "  *Bolts:*  ");
        common.FormStr0(ref n3, str3, "     Diameter:   d@0@ = ", common.Format0(db, 3), " in.");
        common.FormStr0(ref n3, str3, "     Pitch:      s = ", common.Format0(p, 2), " in.");
        common.FormStr0(ref n3, str3, "     Rows of bolts:   n = ", common.Format0(n0, 0));
        common.FormStr0(ref n3, str3, "     Gauge for bolts with girder/column:      g@1@ = ", common.Format0(g1, 2), " in.");
        // The beam-side gauge g2 applies only when the beam leg is bolted (optBW 1). It is also
        // the basis of the block-shear areas further on.
        if (optBW == 1)
        {
            common.FormStr0(ref n3, str3, "     Gauge for bolts with beam:      g@2@ = ", common.Format0(bpn2, 2), " in.");
        }
        common.FormStr0(ref n3, str3, "     Tensile strength:     F@ub@ = ", common.Format0(Fubb3, 1), " ksi");
        // The hole diameter is the bolt diameter plus 1/16 in. For example, a 0.75 in. bolt gives
        // dh = 0.8125 in.
        float dh; dh = db + 1f / 16;
        common.FormStr0(ref n3, str3, "     d@h@ = d@0@ + 1/16 = ", common.Format0(dh, 3), " in.");
        common.FormStr0(ref n3, str3, "     Specified minimum yield strength:   F@yp@ = ", common.Format0(Fyp3, 1), " ksi");
        common.FormStr0(ref n3, str3, "     Tensile strength:   F@up@ = ", common.Format0(Fup3, 1), " ksi");

        float copeLen, copetop, copebot;
        copeLen = 0; copetop = 0; copebot = 0;
        // Cope dimensions are read only for girder connections. For column supports they stay 0,
        // so neither cope check below runs.
        if (jConType == 3)
        {
            // Cope tables are indexed by 1-based cope numbers kept per beam end, left or right,
            // and 0 means no cope. If both a top and a bottom cope exist, the bottom cope's length
            // replaces the top one's in copeLen.
            if (zero1 == 1)
            {
                if (ifrm.LCopeT[iB] > 0)
                {
                    copeLen = ifrm.CopeLen[ifrm.LCopeT[iB] - 1] / 25.4f;
                    copetop = ifrm.CopeHt[ifrm.LCopeT[iB] - 1] / 25.4f;
                }
                if (ifrm.LCopeB[iB] > 0)
                {
                    copeLen = ifrm.CopeLen[ifrm.LCopeB[iB] - 1] / 25.4f;
                    copebot = ifrm.CopeHt[ifrm.LCopeB[iB] - 1] / 25.4f;
                }
            }
            else
            {
                if (ifrm.RCopeT[iB] > 0)
                {
                    copeLen = ifrm.CopeLen[ifrm.RCopeT[iB] - 1] / 25.4f;
                    copetop = ifrm.CopeHt[ifrm.RCopeT[iB] - 1] / 25.4f;
                }
                if (ifrm.RCopeB[iB] > 0)
                {
                    copeLen = ifrm.CopeLen[ifrm.RCopeB[iB] - 1] / 25.4f;
                    copebot = ifrm.CopeHt[ifrm.RCopeB[iB] - 1] / 25.4f;
                }
            }
            common.FormStr0(ref n3, str3, "-");
            common.FormStr0(ref n3, str3, "  *Cope of Beam:*  ");
            common.FormStr0(ref n3, str3, "     Length of cope:   L@c1@ = ", common.Format0(copeLen, 2), " in.");
            common.FormStr0(ref n3, str3, "     Height of top cope:      d@c1@ = ", common.Format0(copetop, 2), " in.");
            common.FormStr0(ref n3, str3, "     Height of bottom cope:   d@c2@ = ", common.Format0(copebot, 2), " in.");
        }

        // The weld size is shown whenever a weld check follows: a welded beam leg (optBW above 1)
        // or an HSS support.
        if (optBW > 1 || ifrm.SType[ifrm.MSection[iZ] - 1] == "HSS")
        {
            common.FormStr0(ref n3, str3, "-");
            common.FormStr0(ref n3, str3, "  *Welding size (3 sides):*");
            common.FormStr0(ref n3, str3, "  w@0@ = ", common.Format0(w0, 3), " in.");
        }

        common.FormStr0(ref n3, str3, "-");
        common.FormStr0(ref n3, str3, "  *Loading:*");
        // Without a license, the loads are replaced by fixed values of 20 kips shear and 15 kips
        // axial, and an alert panel is shown. This happens after the earlier load setup, so these
        // values are the ones every following check uses.
        if (!ifrm.blLicense)
        {
            Vu = 20; Pu = 15;

            ifrm.txtAlert.text = "for demo version, some loadings are default, Please purchase the license...";
            ifrm.AlertPanel.SetActive(true);
        }
        // The force values are the same in both modes. Only the symbols change, with u subscripts
        // for LRFD and a subscripts for ASD.
        if (optLRFD)
        {
            common.FormStr0(ref n3, str3, "  Required shear force:   V@uy@ = ", common.Format0(Vu, 1), " kips");
            common.FormStr0(ref n3, str3, "  Required axis tension :   P@u@ = ", common.Format0(Pu, 1), " kips");
        }
        else
        {
            common.FormStr0(ref n3, str3, "  Required shear force:   V@ay@ = ", common.Format0(Vu, 1), " kips");
            common.FormStr0(ref n3, str3, "  Required axis tension :   P@a@ = ", common.Format0(Pu, 1), " kips");
        }
        common.FormStr0(ref n3, str3, "-");
        common.FormStr0(ref n3, str3, "#Results:#");
        common.FormStr0(ref n3, str3, "-");

        // ####################### //
        //  Double Angleon Column  //
        // ####################### //
        AngleBolt2(optLRFD, iZ, side, g1, tL3, hg0, db, n0, Pu, p, Fubb3, Fup3, jConType, optBW, Vu, tz3, Fub3, wz3, de3, Fyp3, wb3, hb0, bpn2);

        // AngleBolt2 runs for every connection. The beam-leg weld check is added only for welded
        // beam legs.
        if (optBW > 1)
        {
            AngleWeld2(side, optLRFD, hb0, de3, tL3, Pu, Vu, Fup3, w0, Fywb3);
        }
        // An HSS support adds the support-side weld check, independent of how the beam leg is
        // attached.
        if (ifrm.SType[ifrm.MSection[iZ] - 1] == "HSS")
        {
            AngleWeldHSS2(side, optLRFD, hg0, de3, tL3, Pu, Vu, Fup3, w0, Fywb3);
        }

        // #######################################//
        //  Beam Web Block Tensile Rupture        //
        // #######################################//
        // The block runs along the bolts through the beam web, so it is only checked when the
        // beam leg is bolted (optBW 1); a welded beam leg has no such bolts.
        float Vc3a, Vc3b;
        // ratio1 starts at 0. If neither the block check nor a support check sets it, the
        // comparisons into Res1 leave Res1 as it was.
        float ratio1 = 0;
        if (optBW == 1)
        {
            common.FormStr0(ref n3, str3, "-");
            common.FormStr0(ref n3, str3, "  #Beam Web Block Tensile Rupture Unity Check:#");

            float Agtnv;
            // The gross shear area takes two shear planes, each of length g2 - 0.4, through web
            // thickness w2. For example, g2 = 2.75 and w2 = 0.355 give 2 x 2.35 x 0.355 = 1.67
            // in.^2.
            Agtnv = 2 * (bpn2 - 0.4f) * wb3;
            strF1 = " 2 x (g2 - 0.4) x w2 =";
            // The three arrays run in parallel (name, value and an integer per name), and the last
            // StrFormu argument matches their length. They are rebuilt before each formula line.
            strFormu = new string[] { "g2", "w2" }; vFormu = new float[] { bpn2, wb3 }; nFormu = new int[] { 2, 3 };
            strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 2);
            common.FormStr0(ref n3, str3, " Gross area in shear for block failure:  A@gv@ = ", " 2 (g@2@ - 0.4) . w@2@ = ", strF0, common.Format0(Agtnv, 2), " in.^2^");

            float Antnv;
            // Only one hole width is deducted from the gross shear area, giving 1.67 - 0.8125 x
            // 0.355 = 1.38 in.^2 with the numbers above.
            Antnv = Agtnv - dh * wb3;
            strF1 = " Agv - dh x w2 =";
            strFormu = new string[] { "Agv", "dh", "w2" }; vFormu = new float[] { Agtnv, dh, wb3 }; nFormu = new int[] { 2, 3, 3 };
            strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 3);
            common.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . w@2@ = ", strF0, common.Format0(Antnv, 2), " in.^2^");

            float Antnt;
            // The tension area spans the n - 1 clear gaps between bolt holes along the pitch. For
            // example, n = 3, s = 3 and dh = 0.8125 give 2 x 2.1875 x 0.355 = 1.55 in.^2.
            Antnt = (n0 - 1) * (p - dh) * wb3;
            strF1 = " (n - 1) x (s - dh) x w2 =";
            strFormu = new string[] { "s", "dh", "w2", "n" }; vFormu = new float[] { p, dh, wb3, n0 }; nFormu = new int[] { 2, 3, 3, 0 };
            strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 4);
            common.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (n - 1) . (s - d@h@). w@2@ = ", strF0, common.Format0(Antnt, 2), " in.^2^");

            if (optLRFD)
            {
                // The two J4-5 forms differ only in the shear term: gross area at Fy here, and net
                // area at Fu in Vc3b. LRFD applies phi = 0.75, while ASD divides by 2.
                Vc3a = 0.75f * (Antnt * Fub3 + 0.6f * Agtnv * Fyb3);
                strF1 = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
                strFormu = new string[] { "Ant", "Fy", "Agv", "Fu" }; vFormu = new float[] { Antnt, Fyb3, Agtnv, Fub3 }; nFormu = new int[] { 2, 0, 2, 0 };
                strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 4);
                common.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", strF0, common.Format0(Vc3a, 1), " kips, *J4-5* ");

                Vc3b = 0.75f * (Antnt * Fub3 + 0.6f * Antnv * Fub3);
                strF1 = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
                strFormu = new string[] { "Ant", "Fu", "Anv", }; vFormu = new float[] { Antnt, Fub3, Antnv }; nFormu = new int[] { 2, 0, 2 };
                strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 3);
                common.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", strF0, common.Format0(Vc3b, 1), " kips, *J4-5* ");
            }
            else
            {
                Vc3a = (Antnt * Fub3 + 0.6f * Agtnv * Fyb3) / 2;
                strF1 = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
                strFormu = new string[] { "Ant", "Fy", "Agv", "Fu" }; vFormu = new float[] { Antnt, Fyb3, Agtnv, Fub3 }; nFormu = new int[] { 2, 0, 2, 0 };
                strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 4);
                common.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", strF0, common.Format0(Vc3a, 1), " kips, *J4-5* ");

                Vc3b = (Antnt * Fub3 + 0.6f * Antnv * Fub3) / 2;
                strF1 = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
                strFormu = new string[] { "Ant", "Fu", "Anv", }; vFormu = new float[] { Antnt, Fub3, Antnv }; nFormu = new int[] { 2, 0, 2 };
                strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 3);
                common.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", strF0, common.Format0(Vc3b, 1), " kips, *J4-5* ");
            }

            // The governing capacity is the smaller of the two forms.
            float Vc3c = Vc3a;
            if (Vc3c > Vc3b) Vc3c = Vc3b;
            strF1 = " Min. [ Vc1,  Vc2] =";
            strFormu = new string[] { "Vc1", "Vc2" }; vFormu = new float[] { Vc3a, Vc3b }; nFormu = new int[] { 1, 1 };
            strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 2);
            common.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", strF0, common.Format0(Vc3c, 1), " kips");

            // The magnitude of the axial force is compared with the block capacity, so tension and
            // compression give the same ratio.
            ratio1 = Abs(Pu) / Vc3c;
            strF1 = " |Pu| / Vc =";
            strFormu = new string[] { "Pu", "Vc" }; vFormu = new float[] { Pu, Vc3c }; nFormu = new int[] { 1, 1 };
            strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 2);
            if (optLRFD)
            {
                common.FormStr0(ref n3, str3, "    P@u@ / V@c@ = ", strF0, common.Format0(ratio1, 2));
            }
            else
            {
                common.FormStr0(ref n3, str3, "    P@a@ / V@c@ = ", strF0, common.Format0(ratio1, 2));
            }
            if (ratio1 > Res1) Res1 = ratio1;
        }

        // #######################################//
        //  Copes at the top                      //
        // #######################################//
        if (copetop > 0 && copebot < View.zero0)
        {
            TopCope2(optLRFD, copeLen, bpn2, hb0, optBW, db3, tb3, copetop, wb3, bb3, Vu, Fub3, Fyb3);
        }

        // #######################################//
        //  Copes at the top and bottom           //
        // #######################################//
        if (copetop > 0 && copebot > 0)
        {
            TBCopes2(optLRFD, optBW, db3, copetop, copebot, n0, p, wb3, db, bpn2, tL3, Fyb3, Fub3, Vu, copeLen, hb0, tb3, Pu);
        }

        // #######################################
        // *** Web Check of support             //
        // #######################################
        if (side == 3)
        {
            common.FormStr0(ref n3, str3, "-");

            float c03, Aw0, bAx1;

            if (jConType == 3) // if its a girder.
            {
                common.FormStr0(ref n3, str3, "  #Supporting Girder Web Check from Tension:#");
                common.FormStr0(ref n3, str3, " * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
                common.FormStr0(ref n3, str3, " *  the bending failure in the web is due to the out-of-plane force from the double angles. *");
                // For a girder, c runs along the bolt rows and L spans across the two bolt lines.
                // The column-web branch swaps these two roles.
                c03 = (n0 - 1) * p;
                Aw0 = 2 * g1 + wb3;
                common.FormStr0(ref n3, str3, "   c = (n-1). s = ", common.Format0(c03, 2), " in.");

                strF1 = " 2 x g1 + w2 =";
                strFormu = new string[] { "g1", "w2" }; vFormu = new float[] { g1, wb3 }; nFormu = new int[] { 2, 3 };
                strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 2);
                common.FormStr0(ref n3, str3, " L = ", " 2 g@1@ + w@2@ = ", strF0, common.Format0(Aw0, 2), " in.");

                // b is half of the clear web depth left after c. For example, d1 = 24, k1 = 1.5
                // and c = 6 give b = (24 - 3 - 6) / 2 = 7.5 in. With L = 5.355, Fy = 50 and w1 =
                // 0.5, LRFD gives 0.9 x 50 x 0.25 x (0.714 + 4 x 1.183) = 61.3 kips.
                bAx1 = (dz3 - 2 * kz3 - c03) / 2;
                strF1 = " [(d1 - 2 x k1) - c] / 2 =";
                strFormu = new string[] { "d1", "k1", "c" }; vFormu = new float[] { dz3, kz3, c03 }; nFormu = new int[] { 2, 3, 2 };
                strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 3);
                common.FormStr0(ref n3, str3, " Yielding line dimension:  b = ", " [(d@1@ - 2 k@1@) - c] / 2 = ", strF0, common.Format0(bAx1, 2), " in.");

                if (optLRFD)
                {
                    // This is Kapp's yield-line capacity: phi·Fy·w1²·(L/b + 4·√(1 + c/(2b))). LRFD
                    // uses phi = 0.9 and ASD uses Omega = 1.67. Fy here is the supporting member's
                    // yield strength, Fyz3.
                    Vc3a = 0.9f * Fyz3 * wz3 * wz3 * (Aw0 / bAx1 + 4 * Pow0(1f + c03 / 2f / bAx1, 0.5f));
                    strF1 = " 0.9 x Fy x w1^2^ x {L / b + 4 x [1 + c / (2 x b)]^0.5^} =";
                    strFormu = new string[] { "Fy", "c", "w1", "L", "b" }; vFormu = new float[] { Fyz3, c03, wz3, Aw0, bAx1 }; nFormu = new int[] { 0, 2, 3, 2, 2 };
                    strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 5);
                    common.FormStr0(ref n3, str3, " Web resistance:  P@c@ = ", " !f! . F@y@ . w@1@^2^ {L / b + 4[1 + c / (2b)]^0.5^ } = ", strF0, common.Format0(Vc3a, 1), " kips");

                    ratio1 = Abs(Pu) / Vc3a;
                    strF1 = " |Pu| / Pc =";
                    strFormu = new string[] { "Pu", "Pc" }; vFormu = new float[] { Pu, Vc3a }; nFormu = new int[] { 1, 1 };
                    strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 2);
                    common.FormStr0(ref n3, str3, " P@u@ / P@c@ = ", strF0, common.Format0(ratio1, 2));

                    if (ratio1 > 1)
                    {
                        common.FormStr0(ref n3, str3, " P@u@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  ");
                    }
                }
                else
                {
                    Vc3a = Fyz3 * wz3 * wz3 * (Aw0 / bAx1 + 4 * Pow0(1f + c03 / 2f / bAx1, 0.5f)) / 1.67f;
                    strF1 = " Fy x w1^2^ x {L / b + 4 x [1 + c / (2 x b)]^0.5^} / 1.67 =";
                    strFormu = new string[] { "Fy", "c", "w1", "L", "b" }; vFormu = new float[] { Fyz3, c03, wz3, Aw0, bAx1 }; nFormu = new int[] { 0, 2, 3, 2, 2 };
                    strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 5);
                    common.FormStr0(ref n3, str3, "   Web resistance:  P@c@ = ", " F@y@ . w@1@^2^ {L / b + 4[1 + c / (2b)]^0.5^} / &Omega; = ", strF0, common.Format0(Vc3a, 1), " kips");

                    ratio1 = Abs(Pu) / Vc3a;
                    strF1 = " |Pu| / Pc =";
                    strFormu = new string[] { "Pu", "Pc" }; vFormu = new float[] { Pu, Vc3a }; nFormu = new int[] { 1, 1 };
                    strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 2);
                    common.FormStr0(ref n3, str3, "   P@a@ / P@c@ = ", strF0, common.Format0(ratio1, 2));

                    if (ratio1 > 1)
                    {
                        common.FormStr0(ref n3, str3, " P@a@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  ");
                    }
                }
                // When the clear depth leaves no positive yield-line width, the girder ratio is
                // forced to infinity, whatever the capacity line printed above. Res1 then reports
                // the web as failing.
                if (bAx1 <= 0) ratio1 = float.PositiveInfinity;
            }
            else
            {
                // The column-web check applies only to non-HSS supports with the web connection
                // code 2. An HSS support or any other code falls through to the flange branch.
                if (jConType == 2 && ifrm.SType[ifrm.MSection[iZ] - 1] != "HSS") // if it's a column.
                {

                    common.FormStr0(ref n3, str3, "  #Supporting Column Web Check from Tension:#");
                    common.FormStr0(ref n3, str3, " * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
                    common.FormStr0(ref n3, str3, " *  the bending failure in the web is due to the out-of-plane force from the double angles. *");
                    // Here L is the bolt-row length (n - 1) x s and c is the bolt-line span 2 g1 +
                    // w2, reversed from the girder case. b uses the same clear-depth formula.
                    Aw0 = (n0 - 1) * p;
                    common.FormStr0(ref n3, str3, " L = (n-1). s = ", common.Format0(Aw0, 2), " in.");

                    c03 = 2 * g1 + wb3;
                    strF1 = " 2 x g1 + w2 =";
                    strFormu = new string[] { "g1", "w2" }; vFormu = new float[] { g1, wb3 }; nFormu = new int[] { 2, 3 };
                    strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 2);
                    common.FormStr0(ref n3, str3, " c = ", " 2 g@1@ + w@2@ = ", strF0, common.Format0(c03, 2), " in.");

                    bAx1 = (dz3 - 2 * kz3 - c03) / 2;
                    strF1 = " [(d1 - 2 x k1) - c] / 2 =";
                    strFormu = new string[] { "d1", "k1", "c" }; vFormu = new float[] { dz3, kz3, c03 }; nFormu = new int[] { 2, 3, 2 };
                    strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 3);
                    common.FormStr0(ref n3, str3, "   Yielding line dimension:  b = ", " [(d@1@ - 2 k@1@) - c] / 2 = ", strF0, common.Format0(bAx1, 2), " in.");

                    if (optLRFD)
                    {
                        Vc3a = 0.9f * Fyz3 * wz3 * wz3 * (Aw0 / bAx1 + 4 * Pow0(1f + c03 / 2f / bAx1, 0.5f));
                        strF1 = " 0.9 x Fy x w1^2^ x {L / b + 4 x [1 + c / (2 x b)]^0.5^} =";
                        strFormu = new string[] { "Fy", "c", "w1", "L", "b" }; vFormu = new float[] { Fyz3, c03, wz3, Aw0, bAx1 }; nFormu = new int[] { 0, 2, 3, 2, 2 };
                        strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 5);
                        common.FormStr0(ref n3, str3, "   Web resistance:  P@c@ = ", " !f! . F@y@ . w@1@^2^ {L / b + 4[1 + c / (2b)]^0.5^ } = ", strF0, common.Format0(Vc3a, 1), " kips");

                        ratio1 = Abs(Pu) / Vc3a;
                        strF1 = " |Pu| / Pc =";
                        strFormu = new string[] { "Pu", "Pc" }; vFormu = new float[] { Pu, Vc3a }; nFormu = new int[] { 1, 1 };
                        strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 2);
                        common.FormStr0(ref n3, str3, "  P@u@ / P@c@ = ", strF0, common.Format0(ratio1, 2));

                        if (ratio1 > 1)
                        {
                            common.FormStr0(ref n3, str3, " P@u@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  ");
                        }
                    }
                    else
                    {
                        Vc3a = Fyz3 * wz3 * wz3 * (Aw0 / bAx1 + 4 * Pow0(1f + c03 / 2f / bAx1, 0.5f)) / 1.67f;
                        strF1 = " Fy x w1^2^ x {L / b + 4 x [1 + c / (2 x b)]^0.5^} / 1.67 =";
                        strFormu = new string[] { "Fy", "c", "w1", "L", "b" }; vFormu = new float[] { Fyz3, c03, wz3, Aw0, bAx1 }; nFormu = new int[] { 0, 2, 3, 2, 2 };
                        strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 5);
                        common.FormStr0(ref n3, str3, "   Web resistance:  P@c@ = ", " F@y@ . w@1@^2^ {L / b + 4[1 + c / (2b)]^0.5^} / &Omega; = ", strF0, common.Format0(Vc3a, 1), " kips");

                        ratio1 = Abs(Pu) / Vc3a;
                        strF1 = " |Pu| / Pc =";
                        strFormu = new string[] { "Pu", "Pc" }; vFormu = new float[] { Pu, Vc3a }; nFormu = new int[] { 1, 1 };
                        strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 2);
                        common.FormStr0(ref n3, str3, " P@a@ / P@c@ = ", strF0, common.Format0(ratio1, 2));

                        if (ratio1 > 1)
                        {
                            common.FormStr0(ref n3, str3, " P@a@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  ");
                        }
                    }

                }
                else
                {
                    // The flange check needs a non-HSS support with code 1. Other combinations,
                    // such as an HSS support, run no support check at all.
                    if (jConType == 1 && ifrm.SType[ifrm.MSection[iZ] - 1] != "HSS") // if its a column flange.
                    {
                        common.FormStr0(ref n3, str3, "-");
                        common.FormStr0(ref n3, str3, "  #Supporting Column Flange Check under Tension:#");

                        float colst;
                        if (optLRFD)
                        {
                            // The flange capacity uses 6.25 t1^2 Fy, with phi = 0.9 for LRFD or
                            // Omega = 1.67 for ASD. For example, t1 = 0.75 and Fy = 50 give 0.9 x
                            // 6.25 x 0.5625 x 50 = 158.2 kips.
                            colst = 0.9f * 6.25f * tz3 * tz3 * Fyz3;
                            strF1 = " 0.9 x 6.25 x t1^2^ x fy =";
                            strFormu = new string[] { "t1", "fy" }; vFormu = new float[] { tz3, Fyz3 }; nFormu = new int[] { 3, 0 };
                            strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 2);
                            common.FormStr0(ref n3, str3, " Resistance:  T@c@ = ", " !f! (6.25) t@1@^2^. F@y@ = ", strF0, common.Format0(colst, 1), "  kips, *J10-1* ");

                        }
                        else
                        {
                            colst = 6.25f * tz3 * tz3 * Fyz3 / 1.67f;
                            strF1 = " 6.25 x t1^2^ x fy / 1.67 =";
                            strFormu = new string[] { "t1", "fy" }; vFormu = new float[] { tz3, Fyz3 }; nFormu = new int[] { 3, 0 };
                            strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 2);
                            common.FormStr0(ref n3, str3, " Resistance:  T@c@ = ", " 6.25 t@1@^2^. F@y@ / &Omega; = ", strF0, common.Format0(colst, 1), "  kips, *J10-1* ");

                        }

                        // This ratio uses signed Pu. A compressive (negative) axial force gives a
                        // negative ratio, which cannot raise Res1.
                        ratio1 = Pu / colst;
                        strF1 = " Pu / Tc =";
                        strFormu = new string[] { "Pu", "Tc" }; vFormu = new float[] { Pu, colst }; nFormu = new int[] { 1, 1 };
                        strF0 = common.StrFormu(strF1, strFormu, vFormu, nFormu, 2);
                        if (optLRFD)
                        {
                            common.FormStr0(ref n3, str3, " P@u@ / T@c@ = ", strF0, common.Format0(ratio1, 2));

                            if (ratio1 > 1)
                            {
                                common.FormStr0(ref n3, str3, " P@u@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  ");
                            }
                        }
                        else
                        {
                            common.FormStr0(ref n3, str3, " P@a@ / T@c@ = ", strF0, common.Format0(ratio1, 2));
                            if (ratio1 > 1)
                            {
                                common.FormStr0(ref n3, str3, " P@a@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  ");
                            }
                        }

                    }
                }
            }

            // If no support branch ran, ratio1 still holds the block-shear ratio (or 0), and this
            // comparison simply repeats the earlier one.
            if (ratio1 > Res1)
            {
                Res1 = ratio1;
            }
        }

        // The governing unity ratio is shown with two decimals in the connection's result field.
        inCAngleUR.text = common.Format0(Res1, 2);

        // The lines gathered through n3 and str3 are turned into the finished report text stored
        // in strReport0.
        strReport0 = common.ReportString0(n3, str3);
        strFormu = null; vFormu = null; nFormu = null; ifrm = null; common = null;

    }

}
