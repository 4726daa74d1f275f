/*
 * Writes a design-check report for the selected beam end-plate shear connection, in LRFD or ASD
 * form. EndPLAISC finds the connection's row in the parallel EndPL lists. It reads section,
 * material and end-force data for the beam and its support from the View component on the main
 * camera. It converts these to the report's units and appends each report line to the shared str3
 * buffer through Commons.FormStr0, with n3 as the running line counter. It checks the weld first,
 * then runs checks that depend on the support type, and keeps the largest unity ratio in Res1. It
 * calls further check helpers, shows Res1 in inEndPLUR and builds strReport0 from the buffer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class EndPL : MonoBehaviour
{
    /// <summary>
    /// optLRFD picks the factored (LRFD) or allowable (ASD) formulas and labels throughout. The
    /// method returns early, with a message, when nothing is selected, when either member is not a
    /// W or C section, or when GetWeldLength rejects the plate position.
    /// </summary>
    public void EndPLAISC(bool optLRFD)
    {
        View obView = GameObject.Find("Main Camera").GetComponent<View>();
        // jj is the selected connection's position in the EndPL lists, and every EndPL* value
        // below is read at jj.
        int iSel = ReadInfoSelEPL();
        int jj = EndPLID.IndexOf(iSel);
        // An id of zero or less means no end-plate connection is selected. The lookup above has
        // already run by this point.
        if (iSel <= 0)
        {
            txtMessage.text = "please select end plate shear connection first..";
            return;
        }
        // iMem is the supported beam and nMem is the supporting column or girder. Their member ids
        // are turned into array positions nPosi and jPosi below.
        int iMem = EndPLBeam[jj];
        int nMem = EndPLColumn[jj];
        int ClipAngOpt = EndPLEnd[jj];
        int opt = EndPLBolted[jj];
        int nPosi = obView.MemID.IndexOf(iMem);
        int jPosi = obView.MemID.IndexOf(nMem);
        // Section types are read through MSection, which holds 1-based section numbers, hence the
        // -1. Both members must be W or C, or the method stops.
        if (((obView.SType[obView.MSection[nPosi] - 1] != "W") && (obView.SType[obView.MSection[nPosi] - 1] != "C")) ||
            ((obView.SType[obView.MSection[jPosi] - 1] != "W") && (obView.SType[obView.MSection[jPosi] - 1] != "C")))
        {
            txtMessage.text = "members must be W or C section";
            return;
        }
        Commons Cmm = GameObject.Find("Main Camera").GetComponent<Commons>();
        // Yield strengths come from the material table via section → material number, both
        // 1-based. They are scaled by 0.145 to match the ksi unit printed in the report.
        float Fyc = obView.Fy[obView.MatType[obView.MSection[nPosi] - 1] - 1];
        float Fy = Fyc * 0.145f;
        float Fy2 = obView.Fy[obView.MatType[obView.MSection[jPosi] - 1] - 1] * 0.145f;
        // The beam and plate tensile strengths Fu and Fup are a fixed 65 and are not read from the
        // material table.
        float Fue = 65;
        float Fu = Fue;
        float Fype = obView.Fy[EndPLMatPL[jj] - 1];
        float Fyp = Fype * 0.145f;
        float Fupe = 65;
        float Fup = Fupe;
        float Fube = obView.Fy[EndPLMatBolt[jj] - 1];
        float Fub = Fube * 0.145f;
        float Fyee = obView.Fy[EndPLMatWeld[jj] - 1];
        float Fye = Fyee * 0.145f;
        // Dimensions are divided by 25.4 to print in inches. Names ending in 2 belong to the
        // supporting member, and the plain names belong to the beam.
        float ds2 = obView.ds[obView.MSection[jPosi] - 1].Value / 25.4f;
        float bs2 = obView.bs[obView.MSection[jPosi] - 1].Value / 25.4f;
        float ts2 = obView.ts[obView.MSection[jPosi] - 1].Value / 25.4f;
        float ws2 = obView.ws[obView.MSection[jPosi] - 1].Value / 25.4f;
        float ks2 = obView.Ks[obView.MSection[jPosi] - 1] / 25.4f;
        float ds = obView.ds[obView.MSection[nPosi] - 1].Value / 25.4f;
        float bs = obView.bs[obView.MSection[nPosi] - 1].Value / 25.4f;
        float ts = obView.ts[obView.MSection[nPosi] - 1].Value / 25.4f;
        float ws = obView.ws[obView.MSection[nPosi] - 1].Value / 25.4f;
        float ks = obView.Ks[obView.MSection[nPosi] - 1] / 25.4f;
        // Plate, weld and bolt geometry of this connection, also converted to inches.
        float tp = EndPLte[jj] / 25.4f;
        float Lp = EndPLXe[jj] / 25.4f;
        float wp = EndPLZe[jj] / 25.4f;
        float wv = EndPLw1[jj] / 25.4f;
        float VP = EndPLev[jj] / 25.4f;
        float ed = Ended[jj] / 25.4f;
        float de = EndPLdb[jj] / 25.4f;
        float s = EndPLg[jj] / 25.4f;
        float g = EndPLp[jj] / 25.4f;
        int n = EndPLn[jj];
        // Vertical bolt edge distance left below the bolt group. For example, wp = 12, ed = 1.5, n
        // = 4 and g = 3 give 12 − 1.5 − 3·3 = 1.5.
        float Leng0 = wp - ed - (n - 1) * g;
        float Vu, Pu;
        // End 1 of the beam takes its shear and axial force from the end-1 arrays, and any other
        // end value takes the end-2 arrays. Shear is used as an absolute value and scaled by 0.225
        // to the printed kips.
        if (EndPLEnd[jj] == 1)
        {
            Vu = Mathf.Abs(obView.MVy1[nPosi]) * 0.225f;
            Pu = obView.MAxial1[nPosi] * 0.225f;
        }
        else
        {
            Vu = Mathf.Abs(obView.MVy2[nPosi]) * 0.225f;
            Pu = obView.MAxial2[nPosi] * 0.225f;
        }
        // An axial force at or below zero0, such as compression, is replaced by a nominal tension
        // of 2. This keeps every tension-based ratio below nonzero.
        if (Pu <= View.zero0) Pu = 2;
        int opts = 0;
        float[] upbLb = new float[5];
        float[] upbLt = new float[5];
        float[] TopEccen = new float[5];
        float[] BotEccen = new float[5];
        int nCopes;
        string aInter;
        // CkBCInter sets opts, which chooses the support checks further down. Per the labels, 3 is
        // a girder, 2 is a column web and any other value is a column flange. Its weld-length
        // output in upbLb[0] is overwritten before the weld check.
        CkBCInter(iMem, nMem, out ClipAngOpt, out upbLb[0], out upbLt[2], out nCopes, out opts, out aInter);
        if (optLRFD)
        {
            Cmm.FormStr0(ref n3, str3, "#Beam end Plate Connection (LRFD)# *Reference: AISC 14th Edition* ");
        }
        else
        {
            Cmm.FormStr0(ref n3, str3, "#Beam end Plate Connection (ASD)# *Reference: AISC 14th Edition* ");
        }
        Cmm.FormStr0(ref n3, str3, "-");
        Cmm.FormStr0(ref n3, str3, "#Given:#");
        Cmm.FormStr0(ref n3, str3, "-");
        // With opts 3 the support is reported as a girder. Otherwise it is reported as a column,
        // and opts 2 is described as the web side while any other value is the flange side.
        if (opts == 3)
        {
            Cmm.FormStr0(ref n3, str3, "  *Girder:*  M-" + nMem.ToString() + " " + obView.SShape[obView.MSection[jPosi] - 1]);
        }
        else
        {
            Cmm.FormStr0(ref n3, str3, "  *Column:* M- " + nMem.ToString() + " " + obView.SShape[obView.MSection[jPosi] - 1]);
            if (opts == 2)
            {
                Cmm.FormStr0(ref n3, str3, " End plate Connected to Web of Column");
            }
            else
            {
                Cmm.FormStr0(ref n3, str3, " End plate Connected to Flange of Column");
            }
        }
        Cmm.FormStr0(ref n3, str3, " Height:   d@1@ = ", Cmm.Format0(ds2, 2), " in.");
        Cmm.FormStr0(ref n3, str3, " Width of flange:   b@1@ = ", Cmm.Format0(bs2, 2), " in.");
        Cmm.FormStr0(ref n3, str3, " Thick. of web:   w@1@ = ", Cmm.Format0(ws2, 3), " in.");
        Cmm.FormStr0(ref n3, str3, " Thick. of flange:   t@1@ = ", Cmm.Format0(ts2, 3), " in.");
        Cmm.FormStr0(ref n3, str3, " k@1@ = ", Cmm.Format0(ks2, 3), " in.");
        Cmm.FormStr0(ref n3, str3, "-");
        Cmm.FormStr0(ref n3, str3, "  *Beam:*  M-" + iMem.ToString() + " " + obView.SShape[obView.MSection[nPosi] - 1]);
        Cmm.FormStr0(ref n3, str3, " Height:   d@2@ = ", Cmm.Format0(ds, 2), " in.");
        Cmm.FormStr0(ref n3, str3, " Width of flange:   b@2@ = ", Cmm.Format0(bs, 2), " in.");
        Cmm.FormStr0(ref n3, str3, " Thick. of web:   w@2@ = ", Cmm.Format0(ws, 3), " in.");
        Cmm.FormStr0(ref n3, str3, " Thick. of flange:   t@2@ = ", Cmm.Format0(ts, 3), " in.");
        Cmm.FormStr0(ref n3, str3, " k@2@ = ", Cmm.Format0(ks, 3), " in.");
        Cmm.FormStr0(ref n3, str3, "-");
        Cmm.FormStr0(ref n3, str3, "  *Strength of Girder or Column and Beam:*  ");
        Cmm.FormStr0(ref n3, str3, " Specified minimum yield strength:   F@y@ = ", Cmm.Format0(Fy, 1), " ksi");
        Cmm.FormStr0(ref n3, str3, " Tensile strength:   F@u@ = ", Cmm.Format0(Fu, 1), " ksi");
        Cmm.FormStr0(ref n3, str3, "-");
        Cmm.FormStr0(ref n3, str3, "  *Weld:*  ");
        Cmm.FormStr0(ref n3, str3, " Weld size:   w@0@ = ", Cmm.Format0(wv, 3), " in.");
        // 1.5 is the horizontal edge distance used when the connection is not bolted. The bolted
        // branch replaces it with the value derived from the plate width.
        float Leng1 = 1.5f;
        if (opt > 0)
        {
            Cmm.FormStr0(ref n3, str3, "-");
            Cmm.FormStr0(ref n3, str3, "  *Bolts:*  ");
            Cmm.FormStr0(ref n3, str3, "     Diameter:   d@0@ = ", Cmm.Format0(de, 3), " in.");
            // In the printed labels, Pitch s shows the local g and Gauge g shows the local s.
            // Likewise, L_p shows wp and w_p shows Lp. Keep this mapping when editing any formula.
            Cmm.FormStr0(ref n3, str3, "     Pitch:      s = ", Cmm.Format0(g, 2), " in.");
            Cmm.FormStr0(ref n3, str3, "     Rows of bolts:   n = ", n.ToString());
            Cmm.FormStr0(ref n3, str3, "     Gauge:      g = ", Cmm.Format0(s, 2), " in.");
            Cmm.FormStr0(ref n3, str3, "     Tensile strength:     F@ub@ = ", Cmm.Format0(Fub, 1), " ksi");
            Cmm.FormStr0(ref n3, str3, "-");
            Cmm.FormStr0(ref n3, str3, "  *End Plate:*  ");
            Cmm.FormStr0(ref n3, str3, " Thickness:   t@p@ = ", Cmm.Format0(tp, 3), " in.");
            Cmm.FormStr0(ref n3, str3, " Length:   L@p@ = ", Cmm.Format0(wp, 2), " in.");
            Cmm.FormStr0(ref n3, str3, "  Width:    w@p@ = ", Cmm.Format0(Lp, 2), " in.");
            Cmm.FormStr0(ref n3, str3, " Elevation difference between top of beam and top of plate:   E@VP@ = ", Cmm.Format0(VP, 2), " in.");
            string uStr = " (Lp - ed - (n - 1) x s = ";
            string[] uString0 = { "Lp", "n", "s", "ed" };
            float[] uVal0 = { wp, n, g, ed };
            int[] uNum0 = { 2, 0, 2, 2 };
            string uFormu0 = Cmm.StrFormu(uStr, uString0, uVal0, uNum0, 4);
            Cmm.FormStr0(ref n3, str3, "Vertical bolt edge distance of plate: L@ev@ = ", " L@p@ - e@d@ - (n - 1) . s = ", uFormu0, Cmm.Format0(Leng0, 2), " in.");
            // The vertical edge distance is capped at ed. For example, 2.0 against ed = 1.5
            // becomes 1.5 before it is passed to USPlateBolt.
            if (Leng0 > ed)
            {
                Leng0 = ed;
                Cmm.FormStr0(ref n3, str3, " L@ev@ > e@d@, L@ev@ = e@d@ = ", Cmm.Format0(Leng0, 2), " in.");
            }
            // The horizontal edge distance is half of what remains of the plate width after the
            // gauge. For example, (7.5 − 5.5) / 2 = 1.0.
            Leng1 = (Lp - s) / 2;
            uStr = " (wp - g) / 2 = ";
            string[] uString1 = { "wp", "g" };
            float[] uVal1 = { Lp, s };
            int[] uNum1 = { 2, 2 };
            string uFormu1 = Cmm.StrFormu(uStr, uString1, uVal1, uNum1, 2);
            Cmm.FormStr0(ref n3, str3, "Horizontal bolt edge distance of plate: L@eh@ = ", " (w@p@ - g) / 2 = ", uFormu1, Cmm.Format0(Leng1, 2), " in.");
            Cmm.FormStr0(ref n3, str3, " Specified minimum yield strength:   F@yp@ = ", Cmm.Format0(Fyp, 1), " ksi");
            Cmm.FormStr0(ref n3, str3, " Tensile strength:   F@up@ = ", Cmm.Format0(Fup, 1), " ksi");
        }
        float dcLr3 = 0;
        float dcLv3 = 0;
        float dcTr3 = 0;
        float dcTv3 = 0;
        // Cope data is read only when the support is a girder. For any other support, all four
        // cope values stay 0, so the cope sections and cope checks are skipped.
        if (opts == 3)
        {
            if (EndPLEnd[jj] == 1)
            {
                // Cope indices are 1-based, and 0 means no cope. End 1 uses the left-end cope
                // slots and the other end uses the right-end slots.
                if (obView.LCopeT[nPosi] > 0)
                {
                    dcLr3 = obView.CopeLen[obView.LCopeT[nPosi] - 1] / 25.4f;
                    dcLv3 = obView.CopeHt[obView.LCopeT[nPosi] - 1] / 25.4f;
                }
                if (obView.LCopeB[nPosi] > 0)
                {
                    dcTr3 = obView.CopeLen[obView.LCopeB[nPosi] - 1] / 25.4f;
                    dcTv3 = obView.CopeHt[obView.LCopeB[nPosi] - 1] / 25.4f;
                }
            }
            else
            {
                if (obView.RCopeT[nPosi] > 0)
                {
                    dcLr3 = obView.CopeLen[obView.RCopeT[nPosi] - 1] / 25.4f;
                    dcLv3 = obView.CopeHt[obView.RCopeT[nPosi] - 1] / 25.4f;
                }
                if (obView.RCopeB[nPosi] > 0)
                {
                    dcTr3 = obView.CopeLen[obView.RCopeB[nPosi] - 1] / 25.4f;
                    dcTv3 = obView.CopeHt[obView.RCopeB[nPosi] - 1] / 25.4f;
                }
            }
            if ((dcLr3 > 0) && (dcLv3 > 0))
            {
                Cmm.FormStr0(ref n3, str3, "-");
                Cmm.FormStr0(ref n3, str3, "  *Top Cope of Beam:*  ");
                Cmm.FormStr0(ref n3, str3, " Distance between welds and the top-left edge of beam:   L@c1@ = ", Cmm.Format0(dcLr3, 2), " in.");
                Cmm.FormStr0(ref n3, str3, " Height of cope:   d@c1@ = ", Cmm.Format0(dcLv3, 2), " in.");
            }
            if ((dcTr3 > 0) && (dcTv3 > 0))
            {
                Cmm.FormStr0(ref n3, str3, "-");
                Cmm.FormStr0(ref n3, str3, "  *Bottom Cope of Beam:*  ");
                Cmm.FormStr0(ref n3, str3, " Distance between welds and the bottom-left edge of beam:   L@c2@ = ", Cmm.Format0(dcTr3, 2), " in.");
                Cmm.FormStr0(ref n3, str3, " Height of cope:   d@c2@ = ", Cmm.Format0(dcTv3, 2), " in.");
            }
        }
        Cmm.FormStr0(ref n3, str3, "-");
        Cmm.FormStr0(ref n3, str3, "  *Loading:*");
        // Without a license, the shear and tension are replaced by 20 and 10 before they are
        // printed. Every check below then uses these values, not the member forces.
        if (!obView.blLicense)
        {
            Vu = 20;
            Pu = 10;
            obView.txtAlert.text = "for demo version, some loadings are default, Please purchase the license...";
            obView.AlertPanel.SetActive(true);
        }
        if (optLRFD)
        {
            Cmm.FormStr0(ref n3, str3, "  Required vertical shear force:   V@uy@ = ", Cmm.Format0(Vu, 1), " kips");
            Cmm.FormStr0(ref n3, str3, "  Required axis tension:   P@u@ = ", Cmm.Format0(Pu, 1), " kips");
        }
        else
        {
            Cmm.FormStr0(ref n3, str3, "  Required vertical shear force:   V@ay@ = ", Cmm.Format0(Vu, 1), " kips");
            Cmm.FormStr0(ref n3, str3, "  Required axis tension:   P@a@ = ", Cmm.Format0(Pu, 1), " kips");
        }
        Cmm.FormStr0(ref n3, str3, "-");
        Cmm.FormStr0(ref n3, str3, "#Results:#");
        Cmm.FormStr0(ref n3, str3, "-");
        Cmm.FormStr0(ref n3, str3, "-");
        Cmm.FormStr0(ref n3, str3, " #Connection Fillet Weld Unity Check:#");
        float WebHt = 0;
        float WebLen = 0;
        if (opt > 0)
        {
            // If GetWeldLength fails, the alert is shown and the method returns after part of the
            // report is already in str3. In that case inEndPLUR and strReport0 are not updated.
            if (!GetWeldLength(ds, dcLv3, dcTv3, VP, wp, out WebLen, out WebHt)) { obView.txtAlert.text = " end plate above top flange not applicable "; obView.AlertPanel.SetActive(true); return; }
            // The effective weld length deducts one weld size at each end of the available web
            // length.
            upbLb[0] = WebLen - 2 * wv;
            Cmm.FormStr0(ref n3, str3, " Effective weld length:  L@w@ = ", Cmm.Format0(upbLb[0], 2), " in.");
        }
        else
        {
            // For a welded connection, the weld runs the full web depth. From the beam depth it
            // subtracts, at top and bottom, the cope height where there is a cope and the flange
            // thickness where there is not.
            float webtrial0 = ts;
            if (dcLv3 > 0) webtrial0 = dcLv3;
            float webtrial1 = ts;
            if (dcTv3 > 0) webtrial1 = dcTv3;
            upbLb[0] = ds - webtrial0 - webtrial1;
            Cmm.FormStr0(ref n3, str3, "full weld all web of the beam:  L@w@ = ", Cmm.Format0(upbLb[0], 2), " in.");
        }
        // Force per inch is shared by two welds, one on each side of the web. For example, Pu = 10
        // and Lw = 10 give Fa = 0.5, and Vu = 20 gives Fs = 1.0.
        TopEccen[0] = Pu / (2 * upbLb[0]);
        string uStr1 = " Pu / (2 x Lw) =";
        string[] uString2 = { "Pu", "Lw" };
        float[] uVal2 = { Pu, (float)upbLb[0] };
        int[] uNum2 = { 1, 2 };
        string uFormu2 = Cmm.StrFormu(uStr1, uString2, uVal2, uNum2, 2);
        if (optLRFD)
        {
            Cmm.FormStr0(ref n3, str3, " Weld unit force due to axial tension:  F@a@ = ", " P@u@ / (2 L@w@) = ", uFormu2, Cmm.Format0(TopEccen[0], 1), " kips/in.");
        }
        else
        {
            Cmm.FormStr0(ref n3, str3, " Weld unit force due to axial tension:  F@a@ = ", " P@a@ / (2 L@w@) = ", uFormu2, Cmm.Format0(TopEccen[0], 1), " kips/in.");
        }
        BotEccen[0] = Vu / (2 * upbLb[0]);
        uStr1 = " Vuy / (2 x Lw) =";
        string[] uString3 = { "Vuy", "Lw" };
        float[] uVal3 = { Vu, (float)upbLb[0] };
        int[] uNum3 = { 1, 2 };
        string uFormu3 = Cmm.StrFormu(uStr1, uString3, uVal3, uNum3, 2);
        if (optLRFD)
        {
            Cmm.FormStr0(ref n3, str3, " Weld unit force due to shear:  F@s@ = ", "  V@uy@ / (2 L@w@) = ", uFormu3, Cmm.Format0(BotEccen[0], 1), " kips/in.");
        }
        else
        {
            Cmm.FormStr0(ref n3, str3, " Weld unit force due to shear:  F@s@ = ", "  V@ay@ / (2 L@w@) = ", uFormu3, Cmm.Format0(BotEccen[0], 1), " kips/in.");
        }
        // Vector resultant of the two unit forces. With the numbers above it is √(0.25 + 1.0) ≈
        // 1.12 kips/in.
        double Beplus0 = Pow0(Pow0((float)TopEccen[0], 2f) + Pow0((float)BotEccen[0], 2f), 0.5f);
        uStr1 = " [Fa^2^ + Fs^2^]^0.5^ =";
        string[] uString4 = { "Fa", "Fs" };
        float[] uVal4 = { (float)TopEccen[0], (float)BotEccen[0] };
        int[] uNum4 = { 1, 1 };
        string uFormu4 = Cmm.StrFormu(uStr1, uString4, uVal4, uNum4, 2);
        Cmm.FormStr0(ref n3, str3, " Resultant weld unit force:  V@r@ = ", " [F@a@^2^ + F@s@^2^]^0.5^ = ", uFormu4, Cmm.Format0((float)Beplus0, 1), " kips/in.");
        float qq3;
        // When shear is about zero, the angle is taken as 90°, which is the pure-tension
        // direction. This avoids dividing by Fs.
        if (BotEccen[0] <= View.zero0)
        {
            qq3 = 90;
            Cmm.FormStr0(ref n3, str3, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[F@a@ / F@s@] = ", Cmm.Format0(qq3, 1), " ^o^");
        }
        else
        {
            // The angle is converted from radians to degrees with 3.14, while the sine below
            // converts back with 3.1415927. For Fa/Fs = 0.5, the result is about 26.6°.
            qq3 = Mathf.Atan((float)TopEccen[0] / (float)BotEccen[0]) * 180f / 3.14f;
            uStr1 = " tan^-1^[Fa / Fs] =";
            string[] uString5 = { "Fa", "Fs" };
            float[] uVal5 = { (float)TopEccen[0], (float)BotEccen[0] };
            int[] uNum5 = { 1, 1 };
            string uFormu5 = Cmm.StrFormu(uStr1, uString5, uVal5, uNum5, 2);
            Cmm.FormStr0(ref n3, str3, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[F@a@ / F@s@] = ", uFormu5, Cmm.Format0(qq3, 1), " ^o^");

        }
        float Vcc1;
        float Vcc2;
        float Vccee;
        if (optLRFD)
        {
            // The LRFD capacity is the smaller of beam-web rupture, Vcc1 = 0.45·w2·Fu/2, and the
            // directional fillet-weld strength, Vcc2. The 0.31815 in Vcc2 is the product
            // 0.75·0.6·0.707 shown in uStr1.
            Vcc1 = 0.45f * ws * Fu / 2;
            Vcc2 = 0.31815f * wv * Fye *
                (1 + 0.5f * Pow0(Mathf.Sin(qq3 * 3.1415927f / 180), 1.5f));
            uStr1 = " Min. [0.6 x 0.75 x w2 x Fu / 2,    0.6 x 0.75 x (0.707 x w0) x Fexx x (1 + 0.5 x sin^1.5^(z1)]  = Min [ Vc1, Vc2] =";
            string[] uString6 = { "w0", "Fu", "Fexx", "z1", "Vc1", "Vc2", "w2" };
            float[] uVal6 = { wv, Fu, Fye, qq3, Vcc1, Vcc2, ws };
            int[] uNum6 = { 3, 0, 0, 1, 1, 1, 3 };
            string uFormu6 = Cmm.StrFormu(uStr1, uString6, uVal6, uNum6, 7);
            if (Vcc1 < Vcc2) Vccee = Vcc1;
            else Vccee = Vcc2;
            Cmm.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 !f! . w@2@. F@u@ , 0.6 !f! (0.707 w@0@). F@exx@. (1 + 0.5 sin^1.5^!q!)] = ", uFormu6, Cmm.Format0(Vccee, 1), " kips/in. *J4-4, J2-4,5*");
        }
        else
        {
            // The ASD capacity is the same pair without φ and divided by the Ω factors shown.
            // 0.42420003 is the product 0.6·0.707.
            Vcc1 = 0.6f * ws * Fu / 4.0f;
            Vcc2 = 0.42420003f * wv * Fye *
                (1 + 0.5f * Pow0(Mathf.Sin(qq3 * 3.1415927f / 180), 1.5f)) / 2;
            uStr1 = " Min. [0.6 x w2 x Fu / 4.0,    0.6 x (0.707 x w0) x Fexx x (1 + 0.5 x sin^1.5^(z1) / 2.0]  = Min [ Vc1, Vc2] =";
            string[] uString6 = { "w0", "Fu", "Fexx", "z1", "Vc1", "Vc2", "w2" };
            float[] uVal6 = { wv, Fu, Fye, qq3, Vcc1, Vcc2, ws };
            int[] uNum6 = { 3, 0, 0, 1, 1, 1, 3 };
            string uFormu6 = Cmm.StrFormu(uStr1, uString6, uVal6, uNum6, 7);
            if (Vcc1 < Vcc2) Vccee = Vcc1;
            else Vccee = Vcc2;
            Cmm.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ", " Min. [ 0.6 w@2@. F@u@/(2 &Omega;) , 0.6 (0.707 w@0@). F@exx@. (1 + 0.5 sin^1.5^!q!)/&Omega; ] = ", uFormu6, Cmm.Format0(Vccee, 1), " kips/in. *J4-4, J2-4,5*");
        }
        // qq3 is reused here, holding the weld unity ratio instead of the angle.
        qq3 = (float)Beplus0 / Vccee;
        uStr1 = " Vr / Vc =";
        string[] uString7 = { "Vr", "Vc" };
        float[] uVal7 = { (float)Beplus0, Vccee };
        int[] uNum7 = { 1, 1 };
        string uFormu7 = Cmm.StrFormu(uStr1, uString7, uVal7, uNum7, 2);
        Cmm.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", uFormu7, Cmm.Format0(qq3, 2));
        // Res1 starts from the weld ratio, and each later check only raises it. It therefore ends
        // up as the largest ratio printed.
        Res1 = qq3;
        // Girder support: the tension per inch punches the girder web, and the web is then checked
        // for bending under the plate's out-of-plane pull.
        if (opts == 3)
        {
            Cmm.FormStr0(ref n3, str3, "-");
            Cmm.FormStr0(ref n3, str3, "  #Girder Web Punching Shear Rupture Unity Check:#");
            Cmm.FormStr0(ref n3, str3, " Unit punching shear due to axis tension:  v@r@ = ", "  F@a@ = ", Cmm.Format0(TopEccen[0], 1), " kips/in.");
            if (optLRFD)
            {
                // Punching capacity per inch of girder web: 0.45·Fu·w1 for LRFD, and 0.6·Fu·w1 / 2
                // for ASD.
                Vccee = 0.45f * Fu * ws2;
                uStr1 = " 0.6 x 0.75 x Fu x w1 =";
                string[] uString8 = { "Fu", "w1" };
                float[] uVal8 = { Fu, ws2 };
                int[] uNum8 = { 0, 3 };
                string uFormu8 = Cmm.StrFormu(uStr1, uString8, uVal8, uNum8, 2);
                Cmm.FormStr0(ref n3, str3, " Unit punching shear capacity of girder:  v@c@ =  ", " 0.6 !f! . F@u@ . w@1@ = ", uFormu8, Cmm.Format0(Vccee, 1), " kips/in. *J4-4* ");
            }
            else
            {
                Vccee = 0.6f * Fu * ws2 / 2;
                uStr1 = " 0.6 x Fu x w1 / 2.0 =";
                string[] uString8 = { "Fu", "w1" };
                float[] uVal8 = { Fu, ws2 };
                int[] uNum8 = { 0, 3 };
                string uFormu8 = Cmm.StrFormu(uStr1, uString8, uVal8, uNum8, 2);
                Cmm.FormStr0(ref n3, str3, " Unit punching shear capacity of girder:  v@c@ =  ", " 0.6 F@u@ . w@1@ / &Omega; = ", uFormu8, Cmm.Format0(Vccee, 1), " kips/in. *J4-4* ");
            }
            qq3 = TopEccen[0] / Vccee;
            uStr1 = " Fa / Vc =";
            string[] uString9 = { "Fa", "Vc" };
            float[] uVal9 = { (float)TopEccen[0], Vccee };
            int[] uNum9 = { 1, 1 };
            string uFormu9 = Cmm.StrFormu(uStr1, uString9, uVal9, uNum9, 2);
            Cmm.FormStr0(ref n3, str3, " v@r@ / v@c@ = ", uFormu9, Cmm.Format0(qq3, 2));
            if (qq3 > Res1) Res1 = qq3;
            Cmm.FormStr0(ref n3, str3, "-");
            Cmm.FormStr0(ref n3, str3, "  #Supporting Girder Web Check from Tension:#");
            Cmm.FormStr0(ref n3, str3, " * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
            Cmm.FormStr0(ref n3, str3, " *   the bending failure in the web is due to the out-of-plane force from the end plate. *");
            float Eva0, Eva1;
            if (opt > 0)
            {
                // For a bolted plate on a girder, c is the depth of the bolt group and L is the
                // gauge. For a welded plate, c is the weld length and L is the weld size plus the
                // girder web thickness.
                Eva0 = (n - 1) * g;
                Eva1 = s;
                Cmm.FormStr0(ref n3, str3, "   c = (n-1). s = ", Cmm.Format0(Eva0, 2), " in.");
                Cmm.FormStr0(ref n3, str3, "   L = g = ", Cmm.Format0(Eva1, 2), " in.");
            }
            else
            {
                Eva0 = (float)upbLb[0];
                Eva1 = wv + ws2;
                Cmm.FormStr0(ref n3, str3, "   c = L@w@ = ", Cmm.Format0(Eva0, 2), " in.");
                Cmm.FormStr0(ref n3, str3, "   L = w@0@ + w@1@ = ", Cmm.Format0(Eva1, 2), " in.");
            }
            // b is half of the web's clear depth between the k-distances that is left after c. For
            // example, d1 = 18, k1 = 1.0 and c = 9 give (18 − 2 − 9) / 2 = 3.5.
            float evb = (ds2 - 2 * ks2 - Eva0) / 2;
            uStr1 = " [(d1 - 2 x k1) - c] / 2 =";
            string[] uString10 = { "d1", "k1", "c" };
            float[] uVal10 = { ds2, ks2, Eva0 };
            int[] uNum10 = { 2, 3, 2 };
            string uFormu10 = Cmm.StrFormu(uStr1, uString10, uVal10, uNum10, 3);
            Cmm.FormStr0(ref n3, str3, " Yielding line dimension:  b = ", " [(d@1@ - 2 k@1@) - c] / 2 = ", uFormu10, Cmm.Format0(evb, 2), " in.");
            float evc;
            if (optLRFD)
            {
                // Yield-line web strength. A ratio above 1 adds a line to the report recommending
                // stiffener plates, but the ratio still goes into Res1.
                evc = 0.9f * Fy2 * Pow0(ws2, 2f) * (Eva1 / evb + 4 * Pow0(1 + Eva0 / 2 / evb, 0.5f));
                uStr1 = " 0.9 x Fy x w1^2^ x {L / b + 4 x [1 + c / (2 x b)]^0.5^} =";
                string[] uString11 = { "Fy", "c", "w1", "L", "b" };
                float[] uVal11 = { Fy2, Eva0, ws2, Eva1, evb };
                int[] uNum11 = { 0, 2, 3, 2, 2 };
                string uFormu11 = Cmm.StrFormu(uStr1, uString11, uVal11, uNum11, 5);
                Cmm.FormStr0(ref n3, str3, "   Web resistance:  P@c@ = ", " !f! . F@y@ . w@1@^2^ {L / b + 4[1 + c / (2b)]^0.5^} = ", uFormu11, Cmm.Format0(evc, 1), " kips");
                qq3 = Pu / evc;
                uStr1 = " Pu / Pc =";
                string[] uString12 = { "Pu", "Pc" };
                float[] uVal12 = { Pu, evc };
                int[] uNum12 = { 1, 1 };
                string uFormu12 = Cmm.StrFormu(uStr1, uString12, uVal12, uNum12, 2);
                Cmm.FormStr0(ref n3, str3, " P@u@ / P@c@ = ", uFormu12, Cmm.Format0(qq3, 2));
                if (qq3 > 1)
                {
                    Cmm.FormStr0(ref n3, str3, " P@u@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  ");
                }
            }
            else
            {
                evc = Fy2 * Pow0(ws2, 2f) * (Eva1 / evb + 4 * Pow0(1 + Eva0 / 2 / evb, 0.5f)) / 1.67f;
                uStr1 = " Fy x w1^2^ x {L / b + 4 x [1 + c / (2 x b)]^0.5^} / 1.67 =";
                string[] uString11 = { "Fy", "c", "w1", "L", "b" };
                float[] uVal11 = { Fy2, Eva0, ws2, Eva1, evb };
                int[] uNum11 = { 0, 2, 3, 2, 2 };
                string uFormu11 = Cmm.StrFormu(uStr1, uString11, uVal11, uNum11, 5);
                Cmm.FormStr0(ref n3, str3, " Web resistance:  P@c@ = ", " F@y@ . w@1@^2^ {L / b + 4[1 + c / (2b)]^0.5^} / &Omega; = ", uFormu11, Cmm.Format0(evc, 1), " kips");
                qq3 = Pu / evc;
                uStr1 = " Pu / Pc =";
                string[] uString12 = { "Pu", "Pc" };
                float[] uVal12 = { Pu, evc };
                int[] uNum12 = { 1, 1 };
                string uFormu12 = Cmm.StrFormu(uStr1, uString12, uVal12, uNum12, 2);
                Cmm.FormStr0(ref n3, str3, " P@a@ / P@c@ = ", uFormu12, Cmm.Format0(qq3, 2));
                if (qq3 > 1)
                {
                    Cmm.FormStr0(ref n3, str3, " P@a@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  ");
                }
            }
            // A b of zero or less leaves no yield line, so the check fails.
            if (evb <= 0) qq3 = float.PositiveInfinity;
            if (qq3 > Res1) Res1 = qq3;
        }
        else if (opts == 2)
        {
            // Column-web support uses the same web yield-line formula, but with c and L swapped
            // compared with the girder case.
            Cmm.FormStr0(ref n3, str3, "-");
            Cmm.FormStr0(ref n3, str3, "  #Supporting Column Web Check from Tension:#");
            Cmm.FormStr0(ref n3, str3, " * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
            Cmm.FormStr0(ref n3, str3, " *   the bending failure in the web is due to the out-of-plane force from the end plate. *");
            float Eva0, Eva1;
            if (opt > 0)
            {
                // For a bolted plate, c is the gauge and L is the bolt-group depth. For a welded
                // plate, c is the weld size plus the column web thickness and L is the weld
                // length.
                Eva0 = s;
                Eva1 = (n - 1) * g;
                Cmm.FormStr0(ref n3, str3, "   c = g = ", Cmm.Format0(s, 2), " in.");
                Cmm.FormStr0(ref n3, str3, "   L = (n-1). s = ", Cmm.Format0(Eva1, 2), " in.");
            }
            else
            {
                Eva0 = wv + ws2;
                Eva1 = (float)upbLb[0];
                Cmm.FormStr0(ref n3, str3, "   c = w@0@ + w@1@ = ", Cmm.Format0(Eva0, 2), " in.");
                Cmm.FormStr0(ref n3, str3, "   L = L@w@ = ", Cmm.Format0(Eva1, 2), " in.");
            }
            float evb = (ds2 - 2 * ks2 - Eva0) / 2;
            uStr1 = " [(d1 - 2 x k1) - c] / 2 =";
            string[] uString10 = { "d1", "k1", "c" };
            float[] uVal10 = { ds2, ks2, Eva0 };
            int[] uNum10 = { 2, 3, 2 };
            string uFormu10 = Cmm.StrFormu(uStr1, uString10, uVal10, uNum10, 3);
            Cmm.FormStr0(ref n3, str3, " Yielding line dimension:  b = ", " [(d@1@ - 2 k@1@) - c] / 2 = ", uFormu10, Cmm.Format0(evb, 2), " in.");
            float evc;
            if (optLRFD)
            {
                evc = 0.9f * Fy2 * Pow0(ws2, 2f) * (Eva1 / evb + 4 * Pow0(1 + Eva0 / 2 / evb, 0.5f));
                uStr1 = " 0.9 x Fy x w1^2^ x {L / b + 4 x [1 + c / (2 x b)]^0.5^} =";
                string[] uString11 = { "Fy", "c", "w1", "L", "b" };
                float[] uVal11 = { Fy2, Eva0, ws2, Eva1, evb };
                int[] uNum11 = { 0, 2, 3, 2, 2 };
                string uFormu11 = Cmm.StrFormu(uStr1, uString11, uVal11, uNum11, 5);
                Cmm.FormStr0(ref n3, str3, " Web resistance:  P@c@ = ", " !f! . F@y@ . w@1@^2^ {L / b + 4[1 + c / (2b)]^0.5^} = ", uFormu11, Cmm.Format0(evc, 1), " kips");
                qq3 = Pu / evc;
                uStr1 = " Pu / Pc =";
                string[] uString12 = { "Pu", "Pc" };
                float[] uVal12 = { Pu, evc };
                int[] uNum12 = { 1, 1 };
                string uFormu12 = Cmm.StrFormu(uStr1, uString12, uVal12, uNum12, 2);
                Cmm.FormStr0(ref n3, str3, " P@u@ / P@c@ = ", uFormu12, Cmm.Format0(qq3, 2));
                if (qq3 > 1)
                {
                    Cmm.FormStr0(ref n3, str3, " P@u@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  ");
                }
            }
            else
            {
                evc = Fy2 * Pow0(ws2, 2f) * (Eva1 / evb + 4 * Pow0(1 + Eva0 / 2 / evb, 0.5f)) / 1.67f;
                uStr1 = " Fy x w1^2^ x {L / b + 4 x [1 + c / (2 x b)]^0.5^} / 1.67 =";
                string[] uString11 = { "Fy", "c", "w1", "L", "b" };
                float[] uVal11 = { Fy2, Eva0, ws2, Eva1, evb };
                int[] uNum11 = { 0, 2, 3, 2, 2 };
                string uFormu11 = Cmm.StrFormu(uStr1, uString11, uVal11, uNum11, 5);
                Cmm.FormStr0(ref n3, str3, " Web resistance:  P@c@ = ", " F@y@ . w@1@^2^ {L / b + 4[1 + c / (2b)]^0.5^} / &Omega; = ", uFormu11, Cmm.Format0(evc, 1), " kips");
                qq3 = Pu / evc;
                uStr1 = " Pu / Pc =";
                string[] uString12 = { "Pu", "Pc" };
                float[] uVal12 = { Pu, evc };
                int[] uNum12 = { 1, 1 };
                string uFormu12 = Cmm.StrFormu(uStr1, uString12, uVal12, uNum12, 2);
                Cmm.FormStr0(ref n3, str3, " P@a@ / P@c@ = ", uFormu12, Cmm.Format0(qq3, 2));
                if (qq3 > 1)
                {
                    Cmm.FormStr0(ref n3, str3, " P@a@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  ");
                }
            }
            if (qq3 > Res1) Res1 = qq3;
        }
        else if (opt > 0)
        {
            // The column-flange tension check runs only for a bolted plate. A welded plate on a
            // column flange gets no support check here.
            Cmm.FormStr0(ref n3, str3, "-");
            Cmm.FormStr0(ref n3, str3, "  #Supporting Column Flange Check under Tension:#");
            double Eva0;
            if (optLRFD)
            {
                // Flange strength is 6.25·t1²·Fy, with φ = 0.9 for LRFD or divided by 1.67 for
                // ASD. For example, t1 = 0.5 and Fy = 50 give 0.9·6.25·0.25·50 ≈ 70.3 kips.
                Eva0 = 0.9f * 6.25f * Pow0(ts2, 2f) * Fy2;
                uStr1 = " 0.9 x 6.25 x t1^2^ x fy =";
                string[] uString13 = { "t1", "fy" };
                float[] uVal13 = { ts2, Fy2 };
                int[] uNum13 = { 3, 0 };
                string uFormu13 = Cmm.StrFormu(uStr1, uString13, uVal13, uNum13, 2);
                Cmm.FormStr0(ref n3, str3, " Resistance:  T@c@ = ", " !f! (6.25) t@1@^2^. F@y@ = ", uFormu13, Cmm.Format0((float)Eva0, 1), "  kips, *J10-1* ");
            }
            else
            {
                Eva0 = 6.25f * Pow0(ts2, 2f) * Fy2 / 1.67f;
                uStr1 = " 6.25 x t1^2^ x fy / 1.67 =";
                string[] uString13 = { "t1", "fy" };
                float[] uVal13 = { ts2, Fy2 };
                int[] uNum13 = { 3, 0 };
                string uFormu13 = Cmm.StrFormu(uStr1, uString13, uVal13, uNum13, 2);
                Cmm.FormStr0(ref n3, str3, " Resistance:  T@c@ = ", " 6.25 t@1@^2^. F@y@ / &Omega; = ", uFormu13, Cmm.Format0((float)Eva0, 1), "  kips, *J10-1* ");
            }
            // The tension is compared with the flange strength. Ratios above 1 add the stiffener
            // note to the report.
            qq3 = Pu / (float)Eva0;
            uStr1 = " Pu / Tc =";
            string[] uString14 = { "Pu", "Tc" };
            float[] uVal14 = { Pu, (float)Eva0 };
            int[] uNum14 = { 1, 1 };
            string uFormu14 = Cmm.StrFormu(uStr1, uString14, uVal14, uNum14, 2);
            if (optLRFD)
            {
                Cmm.FormStr0(ref n3, str3, " P@u@ / T@c@ = ", uFormu14, Cmm.Format0(qq3, 2));
                if (qq3 > 1)
                {
                    Cmm.FormStr0(ref n3, str3, " P@u@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  ");
                }
            }
            else
            {
                Cmm.FormStr0(ref n3, str3, " P@a@ / T@c@ = ", uFormu14, Cmm.Format0(qq3, 2));
                if (qq3 > 1)
                {
                    Cmm.FormStr0(ref n3, str3, " P@a@ &gt; P@c@,  * Add stiffener plates to the web of the supporting member*  ");
                }
            }
            if (qq3 > Res1) Res1 = qq3;
        }
        if (opt > 0)
        {
            // The plate and bolt checks run only for bolted connections. They use the edge
            // distances and the local s/g mapping described earlier.
            USPlateBolt(s, ws, de, Leng1, Pu, n, g, Fub, Fup, tp, Vu, opts, ts2, ws2, Fu, wp, Fyp, Leng0, optLRFD);
        }
        // The bolted column-flange check also requires the column to be a W section, so a C column
        // is skipped.
        if ((opts == 1) && (opt > 0) && (obView.SType[obView.MSection[jPosi] - 1] == "W"))
        {
            USColumnFlange(s, ws2, de, bs2, Pu, n, g, Fub, Fu, ts2, optLRFD);
        }
        if (opts == 3)
        {
            // A top cope alone calls USTopCope, and top plus bottom copes call USTBCopes. A bottom
            // cope without a top cope calls neither.
            if ((dcLr3 > View.zero0) && (dcTr3 <= View.zero0))
            {
                USTopCope(dcLr3, dcLv3, ds, ts, ws, bs, Vu, Fu, Fy, optLRFD);
            }
            if ((dcLr3 > View.zero0) && (dcTr3 > View.zero0))
            {
                USTBCopes(dcLv3, dcTv3, ds, ws, Fu, Vu, Fy, dcLr3, ts, Pu, optLRFD);
            }
        }
        // The displayed unity value is written after every check and helper call above has run.
        inEndPLUR.text = Cmm.Format0(Res1, 2).ToString();
        // The finished report text is built from the n3 lines collected in str3.
        strReport0 = Cmm.ReportString0(n3, str3);

        upbLb = null;
        upbLt = null;
        TopEccen = null;
        BotEccen = null;
        Cmm = null;
    }
}
