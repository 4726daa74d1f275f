/*
 * Checks a stiffened extended shear tab joining a beam to a column web against a series of
 * strength limits and builds a step-by-step calculation report that ends in one governing ratio.
 * SESTabAISC takes tab geometry from the SESTab* arrays at the selected connection's position,
 * member sizes and end forces from the View component, and stiffener and doubler thicknesses plus
 * strong-axis beam forces from the BoltMC or WeldMC record the tab points to. Each check appends
 * rows to one string table through Commons.FormStr0 and may raise the running maximum ur0. At the
 * end ur0 goes to inSESTabUR and the table to strReport0.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

using System.Linq;

using UnityEngine.EventSystems;

using System.Security.Cryptography;
using Random = UnityEngine.Random;


public partial class SESTab : MonoBehaviour

{
    /// <summary>
    /// optLRFD true multiplies resistances by factors such as 0.9 and 0.75 and prints LRFD symbols;
    /// false divides by factors such as 1.5, 1.67 or 2.0 and prints ASD symbols, while the input
    /// forces are used unchanged either way. SESTabBolted01 chooses between bolted and welded tab
    /// checks. The method can stop at three points: no selection, a weak-axis beam that is neither
    /// W nor C, and a non-positive Von Mises term; only the last stores strReport0, and none of
    /// them writes inSESTabUR.
    /// </summary>
    public void SESTabAISC(bool optLRFD)
    {
        // Member data sits in parallel arrays on the View component of the object named Main
        // Camera; the member arrays are indexed by the position Vi.MemID.IndexOf returns for a
        // member id, not by the id itself. BoltMC, WeldMC and Commons are fetched from the same
        // object further down.
        View Vi = GameObject.Find("Main Camera").GetComponent<View>();

        // ReadInfoSelSESTab gives the selected connection id; zero or a negative value counts as
        // no selection, so the method leaves before touching any SESTab array and no report is
        // rebuilt.
        int SESTID01 = ReadInfoSelSESTab();
        if (SESTID01 <= 0)
        {
            // The message is the only feedback on this path; strReport0 and inSESTabUR keep
            // whatever the previous run left in them.
            txtMessage.text = "please select stiffenered shear tab connection first..";
            Vi = null;
            return;
        }

        // SESTID02 is the list position of the selected id; every SESTab* array read below (type,
        // number, beam, end, bolted flag, materials and geometry) is indexed with it, so those
        // arrays must stay aligned with SESTID entry by entry.
        int SESTID02 = SESTID.IndexOf(SESTID01);

        // SESTabMCType01 names the kind of moment connection whose record supplies the column, the
        // strong-axis beam, the stiffener thickness and the doubler thickness: 1 reads BoltMC, any
        // other value reads WeldMC. SESTabMCNum01 is the id searched for inside that component's
        // id list.
        int SESTabMCType01 = SESTabMCType[SESTID02];
        int SESTabMCNum01 = SESTabMCNum[SESTID02];

        int BMCType01 = 0;
        int WMCtype01 = 0;
        int ColumnID01 = 0;
        int BeamID01 = 0;
        int MemColumn01 = 0;
        int MemBeam01 = 0;
        // ech0 ends up as the strong-axis beam end moment magnitude in kip-ft and Pu2 as that
        // beam's signed axial force in kips; wt0 and dt0 become the stiffener and doubler
        // thicknesses in inches. The if/else below assigns all of them on either path.
        float ech0 = 0;
        float Pu2 = 0;
        float wt0 = 0;
        float dt0 = 0;

        // SESTabBeam01 is the member id of the beam framing into the column weak axis. SESTabEnd01
        // picks which end of that member supplies forces (1 reads the end-1 arrays, any other
        // value the end-2 arrays). SESTabBolted01 above zero selects the bolted tab; zero or below
        // selects the welded tab, and that flag gates most sections further on.
        int SESTabBeam01 = SESTabBeam[SESTID02];
        int SESTabEnd01 = SESTabEnd[SESTID02];
        int SESTabSide01 = SESTabSide[SESTID02];
        int SESTabBolted01 = SESTabBolted[SESTID02];

        // MemID01 is the weak-axis beam's position in the View arrays; it drives the d2, b2, w2,
        // t2 section lookups and the V1x, V1y and Pu end forces.
        int MemID01 = Vi.MemID.IndexOf(SESTabBeam01);

        if (SESTabMCType01 == 1)
        {
            // The column and strong-axis beam ids come from the moment connection record, not from
            // the shear tab arrays, so the tab is checked against whatever column that record
            // names. The stiffener and doubler thicknesses are divided by 25.4 so they print as
            // inches.
            BoltMC BM = GameObject.Find("Main Camera").GetComponent<BoltMC>();
            BMCType01 = BM.BMCID.IndexOf(SESTabMCNum01);

            ColumnID01 = BM.BMCColumn[BMCType01];
            BeamID01 = BM.BMCBeam[BMCType01];
            wt0 = BM.BMCts[BMCType01] / 25.4f;
            dt0 = BM.BMCtd[BMCType01] / 25.4f;
            MemColumn01 = Vi.MemID.IndexOf(ColumnID01);
            MemBeam01 = Vi.MemID.IndexOf(BeamID01);

            // BMCEnd picks which end of the strong-axis beam supplies forces. The moment is taken
            // as a magnitude, so ech0 carries no sign, while Pu2 keeps its sign for the tension or
            // compression split in the stiffener thrust check. The factor 0.225 × 3.28 = 0.738
            // scales the stored moment to the kip-ft the report prints: a stored 100 becomes 73.8
            // kip-ft, and a stored axial 50 becomes 11.25 kips.
            if (BM.BMCEnd[BMCType01] == 1)
            {
                ech0 = Mathf.Abs(Vi.MMx1[MemBeam01]) * 0.225f * 3.28f;
                Pu2 = Vi.MAxial1[MemBeam01] * 0.225f;
            }
            else
            {
                ech0 = Mathf.Abs(Vi.MMx2[MemBeam01]) * 0.225f * 3.28f;
                Pu2 = Vi.MAxial2[MemBeam01] * 0.225f;
            }
        }
        else
        {
            // The welded moment connection is read from WeldMC exactly as the bolted branch reads
            // BoltMC, field for field; a change to one branch needs the same change in the other
            // so both connection kinds give the same inputs.
            WeldMC WMC = GameObject.Find("Main Camera").GetComponent<WeldMC>();
            WMCtype01 = WMC.WMCID.IndexOf(SESTabMCNum01);

            ColumnID01 = WMC.WMCColumn[WMCtype01];
            BeamID01 = WMC.WMCBeam[WMCtype01];
            wt0 = WMC.WMCts[WMCtype01] / 25.4f;
            dt0 = WMC.WMCtd[WMCtype01] / 25.4f;
            MemColumn01 = Vi.MemID.IndexOf(ColumnID01);
            MemBeam01 = Vi.MemID.IndexOf(BeamID01);

            if (WMC.WMCEnd[WMCtype01] == 1)
            {
                ech0 = Mathf.Abs(Vi.MMx1[MemBeam01]) * 0.225f * 3.28f;
                Pu2 = Vi.MAxial1[MemBeam01] * 0.225f;
            }
            else
            {
                ech0 = Mathf.Abs(Vi.MMx2[MemBeam01]) * 0.225f * 3.28f;
                Pu2 = Vi.MAxial2[MemBeam01] * 0.225f;
            }

        }

        // MSection holds 1-based section numbers, hence the -1 before indexing SType, SShape, ds
        // and the other section arrays. Only the weak-axis beam's type is tested; the column and
        // strong-axis beam sections are used without a type test. Nothing has been written to the
        // report yet when this test fails.
        if (Vi.SType[Vi.MSection[MemID01] - 1] != "W" && Vi.SType[Vi.MSection[MemID01] - 1] != "C")
        {
            // A rejected beam gets only this message; no report is stored and the ratio field is
            // untouched.
            txtMessage.text = "beam must be W or C section";
            Vi = null;
            return;
        }

        // Commons supplies the report helpers. str0 is a 1200 × 5 string table and no0 the count
        // of rows used; every FormStr0 call passes no0 by ref so it can advance it, and
        // ReportString0 later receives no0 and str0 to build strReport0. Calls pass at most five
        // text pieces after the table.
        Commons Co = GameObject.Find("Main Camera").GetComponent<Commons>();
        int no0 = 0;
        string[,] str0 = new string[1200, 5];
        // ur0 is the running maximum of the unity ratios compared against it, starting at 0; only
        // this value reaches inSESTabUR. ur holds the current ratio in the Von Mises flexure
        // checks. Several results are printed but never compared with ur0: the tab and doubler
        // width-to-thickness messages, the required weld leg sizes and the maximum plate
        // thickness.
        float ur = 0f;

        float ur0 = 0f;

        //base
        float Fy = Vi.Fy[Vi.MatType[Vi.MSection[MemID01] - 1] - 1] * 0.145f;
        // Fy is the yield of the weak-axis beam's material, picked through MatType, and the same
        // Fy also enters the column-web, column-flange, top-stiffener and beam-web block formulas
        // later; 0.145 scales the stored value to the ksi the report prints, so a stored 345 gives
        // 50.0 ksi. Fu is fixed at 65 ksi whatever the material.
        float Fu = 65;

        //plate
        float Fyp = Vi.Fy[SESTabMatPL[SESTID02] - 1] * 0.145f;
        // Fyp comes from the plate material entry SESTabMatPL and serves the tab and several
        // doubler and stiffener checks; Fup is fixed at 65 ksi. Fub and Fexx below are read from
        // the same Vi.Fy table through their own material indices with the same 0.145 scaling, so
        // whichever entries those indices select are taken as the bolt tensile strength and the
        // electrode strength.
        float Fup = 65;
        //bolt
        float Fub = Vi.Fy[SESTabMatBolt[SESTID02] - 1] * 0.145f;
        //weld
        float Fexx = Vi.Fy[SESTabMatWeld[SESTID02] - 1] * 0.145f;

        //model
        float E = 29000.0f;


        // Section sizes come in three sets whose suffixes match the report labels: 1 is the column
        // (MemColumn01), 2 the weak-axis beam carried by the tab (MemID01), 3 the strong-axis beam
        // of the moment connection (MemBeam01). Each value is divided by 25.4 so it prints in
        // inches.
        float ds1 = Vi.ds[Vi.MSection[MemColumn01] - 1].Value / 25.4f;
        float bs1 = Vi.bs[Vi.MSection[MemColumn01] - 1].Value / 25.4f;
        float ts1 = Vi.ts[Vi.MSection[MemColumn01] - 1].Value / 25.4f;
        float ws1 = Vi.ws[Vi.MSection[MemColumn01] - 1].Value / 25.4f;
        float k1 = Vi.Ks[Vi.MSection[MemColumn01] - 1] / 25.4f;

        float ds2 = Vi.ds[Vi.MSection[MemID01] - 1].Value / 25.4f;
        float bs2 = Vi.bs[Vi.MSection[MemID01] - 1].Value / 25.4f;
        float ts2 = Vi.ts[Vi.MSection[MemID01] - 1].Value / 25.4f;
        float ws2 = Vi.ws[Vi.MSection[MemID01] - 1].Value / 25.4f;
        float k2 = Vi.Ks[Vi.MSection[MemID01] - 1] / 25.4f;

        float ds3 = Vi.ds[Vi.MSection[MemBeam01] - 1].Value / 25.4f;
        float bs3 = Vi.bs[Vi.MSection[MemBeam01] - 1].Value / 25.4f;
        float ts3 = Vi.ts[Vi.MSection[MemBeam01] - 1].Value / 25.4f;
        float ws3 = Vi.ws[Vi.MSection[MemBeam01] - 1].Value / 25.4f;
        float k3 = Vi.Ks[Vi.MSection[MemBeam01] - 1] / 25.4f;

        // Tab geometry in inches: tp01 thickness, xh horizontal width (printed wp), l1 vertical
        // length (printed L), weld1 tab-to-beam weld size, g the distance from the column edge to
        // the first bolt line (printed a), db bolt diameter. The variable s holds the gauge
        // between two bolt lines (printed g) and n holds the vertical pitch (printed s); no2 is
        // the count of bolt rows (printed n). Map formulas by the report labels, not by the
        // variable letters.
        float tp01 = SESTabte[SESTID02] / 25.4f;
        float xh = SESTabXe[SESTID02] / 25.4f;
        float l1 = SESTabZe[SESTID02] / 25.4f;
        float weld1 = SESTabw0[SESTID02] / 25.4f;
        float g = SESTaba[SESTID02] / 25.4f;
        float db = SESTabdb[SESTID02] / 25.4f;
        float s = SESTabg[SESTID02] / 25.4f;
        float n = SESTabp[SESTID02] / 25.4f;
        int no2 = SESTabn[SESTID02];
        // cb, the number of vertical bolt lines, is set to 2 or 1 only inside the bolted branch of
        // the Given section; a welded tab keeps 0, which makes every later cb == 1 or cb == 2 test
        // false.
        int cb = 0;
        // Vertical edge distance: the plate length left after (no2 - 1) pitches, split equally
        // between top and bottom so the rows sit centred on the plate.
        float ev1 = (l1 - (no2 - 1) * n) / 2.0f;
        float Leh = (xh - 10.0f - s) / 2.0f;


        float V1x, V1y, Pu;

        // Weak-axis beam end forces in kips (0.225 scaling, so a stored 100 gives 22.5). Both
        // shears are magnitudes, V1x the horizontal shear across the beam's weak axis and V1y the
        // vertical shear, while Pu keeps its sign, positive for tension as the report labels it.
        if (SESTabEnd01 == 1)
        {
            V1x = Mathf.Abs(Vi.MVx1[MemID01]) * 0.225f;
            V1y = Mathf.Abs(Vi.MVy1[MemID01]) * 0.225f;
            Pu = Vi.MAxial1[MemID01] * 0.225f;
        }
        else
        {
            V1x = Mathf.Abs(Vi.MVx2[MemID01]) * 0.225f; //V1 kips
            V1y = Mathf.Abs(Vi.MVy2[MemID01]) * 0.225f;
            Pu = Vi.MAxial2[MemID01] * 0.225f;
        }


        // A near-zero axial force becomes +2 kips, so from here on Pu is never zero and a model
        // with no axial force always follows the tension branches (Pu > 0) rather than the
        // compression branch.
        if (Mathf.Abs(Pu) < View.zero0) Pu = 2;

        if (V1y < View.zero0) V1y = 2; // (no less than 2 kip) 

        // Pu2 feeds only the strong-axis thrust and doubler shear terms. A near-zero value becomes
        // +2 kips, which also selects the Pu2/2 tension form of the thrust in the Pu2 > 0 branch.
        if (Mathf.Abs(Pu2) < View.zero0) Pu2 = 2;

        //header
        if (optLRFD)
        {
            // The header and Given rows only echo input; no check depends on them, but their order
            // fixes the order of rows in the final report.
            Co.FormStr0(ref no0, str0, "#stiffened Extended Shear Tab Connection (LRFD)# *Reference: AISC 14th Edition* ");
        }
        else
        {
            Co.FormStr0(ref no0, str0, "#stiffened Extended Shear Tab Connection (ASD)# *Reference: AISC 14th Edition* ");

        }
        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "#Given:#");
        Co.FormStr0(ref no0, str0, "-");

        // SShape is read with the same 1-based section number, so the row shows the column's shape
        // name after its member id.
        Co.FormStr0(ref no0, str0, "  *Column:*  M-" + ColumnID01.ToString() + "  ", Vi.SShape[Vi.MSection[MemColumn01] - 1]);
        Co.FormStr0(ref no0, str0, "     Height:   d@1@ = ", Co.Format0(ds1, 2), " in.");
        Co.FormStr0(ref no0, str0, "     Width of flange:   b@1@ = ", Co.Format0(bs1, 2), " in.");
        Co.FormStr0(ref no0, str0, "     Thick. of web:   w@1@ = ", Co.Format0(ws1, 3), " in.");
        Co.FormStr0(ref no0, str0, "     Thick. of flange:   t@1@ = ", Co.Format0(ts1, 3), " in.");
        Co.FormStr0(ref no0, str0, "    k@1@ = ", Co.Format0(k1, 2), " in.");

        Co.FormStr0(ref no0, str0, "- ");
        Co.FormStr0(ref no0, str0, "  *Beam in Column Weak Axis:*  M-" + SESTabBeam01.ToString() + "  ", Vi.SShape[Vi.MSection[MemID01] - 1]);
        Co.FormStr0(ref no0, str0, "     Height:   d@2@ = ", Co.Format0(ds2, 2), " in.");
        Co.FormStr0(ref no0, str0, "     Width of flange:   b@2@ = ", Co.Format0(bs2, 2), " in.");
        Co.FormStr0(ref no0, str0, "     Thick. of web:   w@2@ = ", Co.Format0(ws2, 3), " in.");
        Co.FormStr0(ref no0, str0, "     Thick. of flange:   t@2@ = ", Co.Format0(ts2, 3), " in.");
        Co.FormStr0(ref no0, str0, "  k@2@ = ", Co.Format0(k2, 2), " in.");

        Co.FormStr0(ref no0, str0, "- ");
        Co.FormStr0(ref no0, str0, "  *Beam in Column Strong Axis:*  M-" + BeamID01.ToString() + "  ", Vi.SShape[Vi.MSection[MemBeam01] - 1]);
        Co.FormStr0(ref no0, str0, "     Height:   d@3@ = ", Co.Format0(ds3, 2), " in.");
        Co.FormStr0(ref no0, str0, "     Width of flange:   b@3@ = ", Co.Format0(bs3, 2), " in.");
        Co.FormStr0(ref no0, str0, "     Thick. of web:   w@3@ = ", Co.Format0(ws3, 3), " in.");
        Co.FormStr0(ref no0, str0, "     Thick. of flange:   t@3@ = ", Co.Format0(ts3, 3), " in.");
        Co.FormStr0(ref no0, str0, "  k@3@ = ", Co.Format0(k3, 2), " in.");

        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  *Properties of Column and Beams:*  ");
        Co.FormStr0(ref no0, str0, "     Specified minimum yield strength:   F@y@ = ", Co.Format0(Fy, 1), " ksi");
        Co.FormStr0(ref no0, str0, "     Tensile strength:   F@u@ = ", Co.Format0(Fu, 1), " ksi");

        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  *Stiffener Plates:*  ");
        // wt0 here is the stiffener thickness taken from the moment connection record, not from
        // the shear tab arrays.
        Co.FormStr0(ref no0, str0, "     Thickness:   t@s@ = ", Co.Format0(wt0, 3), " in.");
        float hw;
        float ww;

        // hw, the stiffener height, is the column's clear depth between flanges; d1 = 12.2 in. and
        // t1 = 0.64 in. give 12.2 - 1.28 = 10.92 in. It is the span of the stiffener bending
        // checks, the basis of the bottom-stiffener buckling length, and, less 1 in., the
        // stiffener-to-web weld length.
        hw = ds1 - 2.0f * ts1;

        string str02 = "  d1 - 2 x t1 = ";
        string[] as000 = { "d1", "t1" };
        float[] ass = { ds1, ts1 };
        int[] adr = { 2, 3 };
        // StrFormu receives a template written with plain names, the names, their values, an
        // integer per value and the number of names; the name, value and integer arrays are
        // matched by position, so reordering one array without the others changes which number is
        // printed where.
        string str09991 = Co.StrFormu(str02, as000, ass, adr, 2);
        Co.FormStr0(ref no0, str0, "  Height of stiffeners: h@s@ = ", "  d@1@ - 2 t@1@ = ", str09991, Co.Format0(hw, 2), " in.");

        // ww, the stiffener width, is the flange outstand on each side of the column web; b1 = 10
        // in. and w1 = 0.4 in. give (10 - 0.4) / 2 = 4.8 in. It sets the stiffener areas, the weld
        // length to the tab and column flange, and the in-plane bending depth 2 ww + w1.
        ww = (bs1 - ws1) / 2.0f;
        string str2 = "  (b1 - w1) / 2 = ";
        string[] as00 = { "b1", "w1" };
        float[] asw = { bs1, ws1 };
        int[] ad = { 2, 3 };
        string str099 = Co.StrFormu(str2, as00, asw, ad, 2);
        Co.FormStr0(ref no0, str0, "  Width of stiffeners: w@s@ = ", "  (b@1@ - w@1@)/ 2 = ", str099, Co.Format0(ww, 2), " in.");

        // FindDPlate's result switches to the doubler path only when it equals 1. That path prints
        // the doubler data, takes 1 in. off hd1 for the two 0.5 in. gaps the report states, sets
        // wd1, and later enables the doubler shear and plug weld rows.
        int aFDP = FindDPlate(ColumnID01, SESTabMCType01, SESTabMCNum01);
        float hd1;
        float wd1;
        if (aFDP == 1)
        {
            Co.FormStr0(ref no0, str0, "-");
            Co.FormStr0(ref no0, str0, "  *Doubler Plate:*  ");
            Co.FormStr0(ref no0, str0, " Thickness:   t@d@ = ", Co.Format0(dt0, 3), " in.");
            Co.FormStr0(ref no0, str0, " Assume: the gap between doubler plate and stiffeners = 0.5 in.");

            // With d3 = 18 in. and ts = 0.5 in. the doubler height is 18 - 1 - 1 = 16 in.; the
            // same hd1 is the weld length in the tab-to-column-web weld check.
            hd1 = ds3 - 2.0f * wt0 - 1;

            string str03 = "  d3 - 2 x ts - 1 = ";
            string[] as0 = { "d3", "ts" };
            float[] as1d = { ds3, wt0 };
            int[] ad1 = { 2, 3 };
            string str099f = Co.StrFormu(str03, as0, as1d, ad1, 2);

            Co.FormStr0(ref no0, str0, "  Height of doubler plate: h@d@ = ", "  d@3@ - 2 t@s@ - (1 in.) = ", str099f, Co.Format0(hd1, 2), " in.");

            wd1 = ds1 - 2.0f * ts1;
            string str0g = "  d1 - 2 x t1 = ";
            string[] as100 = { "d1", "t1" };
            float[] as01 = { ds1, ts1 };
            int[] ad12 = { 2, 3 };
            string str099f1 = Co.StrFormu(str0g, as100, as01, ad12, 2);
            Co.FormStr0(ref no0, str0, "  Width of doubler plate: w@d@ = ", "  d@1@ - 2 t@1@ = ", str099f1, Co.Format0(wd1, 2), " in.");

        }
        else
        {
            // Without a doubler, hd1 is still needed because the tab-to-column-web weld check uses
            // it as weld length, so it is the strong-axis beam depth less two stiffener
            // thicknesses with no gap deduction. wd1 = 0 is only read inside the doubler path.
            hd1 = ds3 - 2.0f * wt0;
            string str031 = "  d3 - 2 x ts = ";
            string[] as01 = { "d3", "ts" };
            float[] as11 = { ds3, wt0 };
            int[] ad11 = { 2, 3 };
            string str099f11 = Co.StrFormu(str031, as01, as11, ad11, 2);
            Co.FormStr0(ref no0, str0, "  Height of doubler plate: h@d@ = ", "  d@3@ - 2 t@s@ = ", str099f11, Co.Format0(hd1, 2), " in.");
            wd1 = 0;

        }

        // Bolt data rows and cb are produced only for a bolted tab; a welded tab prints its weld
        // size instead and leaves cb at 0.
        if (SESTabBolted01 > 0)
        {
            Co.FormStr0(ref no0, str0, "-");
            Co.FormStr0(ref no0, str0, "  *Bolts:*  ");

            Co.FormStr0(ref no0, str0, " Diameter:   d@0@ = ", Co.Format0(db, 3), " in.");
            Co.FormStr0(ref no0, str0, "  Pitch:  s = ", Co.Format0(n, 2), " in.");
            Co.FormStr0(ref no0, str0, "  Rows of  bolts:   n = ", no2.ToString());

            if (s > 0f)
            {
                Co.FormStr0(ref no0, str0, "  Gauge (two lines of bolts): g = ", Co.Format0(s, 2), " in.");
            }
            else
            {
                Co.FormStr0(ref no0, str0, "  Gauge of bolts: g = 0");
            }


            // Any positive gauge means two vertical bolt lines; a zero or negative gauge means one
            // line, which also makes eb reduce to a and xm to 0 later.
            if (s > 0f)
            {
                cb = 2;
            }
            else
            {
                cb = 1;
            }
            Co.FormStr0(ref no0, str0, " No. of vertical lines of bolts:  c@b@ = ", cb.ToString());
            Co.FormStr0(ref no0, str0, " Tensile strength:  F@ub@ = ", Co.Format0(Fub, 1), " ksi");

        }
        else
        {
            Co.FormStr0(ref no0, str0, "-");
            Co.FormStr0(ref no0, str0, "  *Welding:*  ");
            Co.FormStr0(ref no0, str0, " weld size between tab and supported member: w@0@ = ", Co.Format0(weld1, 3), " in.");
        }


        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  *Shear Tab Plate:*  ");
        Co.FormStr0(ref no0, str0, "     Thickness:   t@p@ = ", Co.Format0(tp01, 3), " in.");

        Co.FormStr0(ref no0, str0, " length in vertical:   L = ", Co.Format0(l1, 2), " in.");
        Co.FormStr0(ref no0, str0, " length in horizontal   w@p@ = ", Co.Format0(xh, 2), " in.");

        if (SESTabBolted01 > 0)
        {
            Co.FormStr0(ref no0, str0, " Distance between edge of column and first line of bolts:   a = ", Co.Format0(g, 2), " in.");

            // Edge distance for the bolted report row: L = 12 in., 3 rows and 3 in. pitch give (12
            // - 6) / 2 = 3 in. It feeds the tab tear-out resistance Vcb4 and the block shear and
            // block tension areas.
            ev1 = (l1 - (no2 - 1) * n) / 2.0f;

            string straaq = " [L - (n - 1) x s] / 2 = ";
            string[] asaaq = { "n", "s", "L" };
            float[] assaaq = { no2, n, l1 };
            int[] adraaq = { 0, 2, 2 };
            string straaq1 = Co.StrFormu(straaq, asaaq, assaaq, adraaq, 3);
            Co.FormStr0(ref no0, str0, " bolt vertical edge distance: e@0@ = ", " [L - (n - 1) . s] / 2 = ", straaq1, Co.Format0(ev1, 2), " in.");

            // Leh, the horizontal edge distance for bolted tabs, is the plate width less the gauge
            // less 0.5 in., halved. wp = 9 in. and g = 3 in. give (9 - 0.5 - 3) / 2 = 2.75 in.;
            // one bolt line (g = 0) gives 4.25 in. Leh is read only by the tab block shear and
            // block tension checks, which run only for bolted tabs.
            Leh = (xh - 0.5f - s) / 2.0f;

            string straaq0 = " [wp - g - 0.5] / 2 = ";
            string[] asaaq0 = { "wp", "g" };
            float[] assaaq0 = { xh, s };
            int[] adraaq0 = { 2, 2 };
            string straaq10 = Co.StrFormu(straaq0, asaaq0, assaaq0, adraaq0, 2);
            Co.FormStr0(ref no0, str0, " bolt horizontal edge distance: L@eh@ = ", " [w@p - g - 0.5] / 2 = ", straaq10, Co.Format0(Leh, 2), " in.");

        }
        else
        {
            // For a welded tab the distance a is forced to 0.4 in., overriding SESTaba. That value
            // then sets the strong-axis moment Mv1 = V1y × a, the buckling slenderness, the
            // compression Fe, the stiffener couple forces and the weld eccentricity xe, so
            // changing it moves all of those.
            g = 0.4f;
            Co.FormStr0(ref no0, str0, " Distance between edge of column and end of beam:   a = ", Co.Format0(g, 2), " in.");

        }


        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  *Plate Properties:*  ");
        Co.FormStr0(ref no0, str0, "  Specified minimum yield strength:   F@yp@ = ", Co.Format0(Fyp, 1), " ksi");
        Co.FormStr0(ref no0, str0, "  Tensile strength:   F@up@ = ", Co.Format0(Fup, 1), " ksi");

        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  *Loading for Connection between Beam in column weak axis and Shear Tab:*");

        // Without the license flag the vertical shear and the axial force are replaced by 20 and
        // 10 kips after the zero fallbacks and before any load row is printed; V1x, the
        // strong-axis moment and Pu2 keep their model values. An alert panel is shown and the
        // calculation continues.
        if (!Vi.blLicense)
        {
            V1y = 20;
            Pu = 10;

            Vi.txtAlert.text = "for demo version, some loadings are default, Please purchase the license...";
            Vi.AlertPanel.SetActive(true);


        }


        // Both branches print the same variables; only the symbol names change (u subscripts for
        // LRFD, a for ASD). ech0 is printed in kip-ft and is multiplied by 12 wherever it enters a
        // kip-in. formula.
        if (optLRFD)
        {

            Co.FormStr0(ref no0, str0, "  Required horizontal shear force (weak shear axis of beam):   V@ux@ = ", Co.Format0(V1x, 1), " kips");
            Co.FormStr0(ref no0, str0, "  Required vertical shear force (strong shear axis of beam):   V@uy@ = ", Co.Format0(V1y, 1), " kips");
            Co.FormStr0(ref no0, str0, "  Required axis force (Tension +, compression -):   P@u@ = ", Co.Format0(Pu, 1), " kips");

            Co.FormStr0(ref no0, str0, "-");
            Co.FormStr0(ref no0, str0, "  *Loading in Column Strong Axis:*");
            Co.FormStr0(ref no0, str0, "  Required moment:   M@u@ = ", Co.Format0(ech0, 1), " kips-ft.");
            Co.FormStr0(ref no0, str0, "  Required axis force (Tension +, compression -):   P@u0@ = ", Co.Format0(Pu2, 1), " kips");
        }
        else
        {
            Co.FormStr0(ref no0, str0, "  Required horizontal shear force (weak shear axis of beam):   V@ax@ = ", Co.Format0(V1x, 1), " kips");
            Co.FormStr0(ref no0, str0, "  Required vertical shear force (strong shear axis of beam):   V@ay@ = ", Co.Format0(V1y, 1), " kips");
            Co.FormStr0(ref no0, str0, "  Required axis force (Tension +, compression -):   P@a@ = ", Co.Format0(Pu, 1), " kips");

            Co.FormStr0(ref no0, str0, "-");
            Co.FormStr0(ref no0, str0, "  *Loading in Column Strong Axis:*");
            Co.FormStr0(ref no0, str0, "  Required moment:   M@a@ = ", Co.Format0(ech0, 1), " kips-ft.");
            Co.FormStr0(ref no0, str0, "  Required axis force (Tension +, compression -):   P@a0@ = ", Co.Format0(Pu2, 1), " kips");

        }
        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "#Results:#");

        Co.FormStr0(ref no0, str0, "-");

        //calculate eccentricity
        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  #Calculate Eccentricities:#");
        // eb stays 0 for a welded tab; it is read only in the bolted Rx0 and Ry0 formulas.
        float eb = 0;
        if (SESTabBolted01 > 0)
        {
            // eb, the bolt group eccentricity, is the distance a to the first line plus half the
            // gauge, placing it at the centre of the group; a = 3 in. and g = 3 in. give 4.5 in.,
            // and a single line gives eb = a.
            eb = g + s / 2.0f;
            string str0a = " a + g / 2 = ";
            string[] as10 = { "a", "g" };
            float[] as2 = { g, s };
            int[] ad2 = { 2, 2 };
            string str99 = Co.StrFormu(str0a, as10, as2, ad2, 2);
            Co.FormStr0(ref no0, str0, "   Flexible support bolt group eccentricity: e@b@ = ", " a + g/2 = ", str99, Co.Format0(eb, 2), " in.");

        }

        // epw is half the sum of the beam web and tab thicknesses, the offset between their
        // mid-planes; w2 = 0.3 in. and tp = 0.5 in. give 0.4 in. It is the lever arm of |Pu| in
        // the weak-axis moment Mv2.
        float epw = (ws2 + tp01) / 2.0f;
        string str1 = " (w2 + tp) / 2 = ";
        string[] as1 = { "w2", "tp" };
        float[] as23 = { ws2, tp01 };
        int[] ad23 = { 3, 3 };
        string str132 = Co.StrFormu(str1, as1, as23, ad23, 2);
        Co.FormStr0(ref no0, str0, "   Shear tab weak axis eccentricity: e@pw@ = ", " (w@2@ + t@p@) / 2 = ", str132, Co.Format0(epw, 2), " in.");

        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  #Calculate Shear Tab Gross Area Properties#");


        //gross area
        float Ag = 0;
        // Gross area of the tab's vertical section; tp = 0.5 in. and L = 12 in. give 6 in.^2. Ag
        // feeds tension yield, shear yield, the tension Pn, and for welded tabs the Von Mises
        // stresses.
        Ag = tp01 * l1;
        string str01 = " tp x L = ";
        string[] as0le = { "tp", "L" };
        float[] asle = { tp01, l1 };
        int[] adrle = { 3, 2 };
        string str01le = Co.StrFormu(str01, as0le, asle, adrle, 2);
        Co.FormStr0(ref no0, str0, "   Gross area:  A@g@ = ", " t@p@ . L = ", str01le, Co.Format0(Ag, 2), " in.^2^");


        //radium of gyration
        float r = 0;
        // 3.464 is the square root of 12 to three places, so r is the weak-axis radius of gyration
        // of a rectangle; tp = 0.5 in. gives 0.144 in.
        r = tp01 / 3.464f;
        string str011 = " tp / 3.464 = ";
        string[] as01f = { "tp" };
        float[] aflf = { tp01 };
        int[] adrflf = { 3 };
        string str0lf = Co.StrFormu(str011, as01f, aflf, adrflf, 1);
        Co.FormStr0(ref no0, str0, " Radius of gyration about weak axis: r@y@ = ", " t@p@ / (12)^0.5^ = ", str0lf, Co.Format0(r, 3), " in.");

        //torsion constant

        float J = 0;

        // Torsional constant of a thin rectangle as a series in tp / L. When tp is small next to L
        // the bracket tends to 16/3 and J to L tp^3 / 3; L = 12 in. and tp = 0.5 in. give 0.09375
        // × (5.333 - 0.140) ≈ 0.487 in.^4.
        J = l1 * Pow0(tp01, 3f) / 16.0f * (16.0f / 3.0f - 3.36f * tp01 / l1 * (1 - Pow0(tp01, 4f) / 12.0f / Pow0(l1, 4f)));



        string str07 = " L x tp^3^/16 x {16/3 - 3.36 (tp / L) x [1 - tp^4^ / (12 x L^4^)]} = ";
        string[] as0fe = { "tp", "L" };
        float[] asfe = { tp01, l1 };
        int[] adrfe = { 3, 2 };
        string str01ef = Co.StrFormu(str07, as0fe, asfe, adrfe, 2);
        Co.FormStr0(ref no0, str0, " Torsional constant: J = ", " L . t@p@^3^/16 .{16/3 - 3.36 (t@p@ / L).[1 - t@p@^4^ / (12 L^4^)]} = ", str01ef, Co.Format0(J, 2), " in.^4^");

        //moment of inertia

        float Ix = 0;
        float Iy = 0;
        float Sx = 0;
        float Sy = 0;


        // Properties of the solid rectangle tp × L; tp = 0.5 in. and L = 12 in. give Ix = 72, Iy =
        // 0.125, Sx = 12 and Sy = 0.5 (in.^4 and in.^3). Sx feeds both strong-axis resistances and
        // the welded-tab Von Mises moment; Sy feeds the weak-axis resistance Mcy.
        Ix = tp01 * Pow0(l1, 3f) / 12.0f;
        Iy = l1 * Pow0(tp01, 3f) / 12.0f;
        Sx = tp01 * Pow0(l1, 2f) / 6.0f;
        Sy = l1 * Pow0(tp01, 2f) / 6.0f;


        string str04 = " tp x L^3^ / 12 = ";
        string[] as0a = { "tp", "L" };
        float[] asa = { tp01, l1 };
        int[] adra = { 3, 2 };
        string str01a = Co.StrFormu(str04, as0a, asa, adra, 2);

        Co.FormStr0(ref no0, str0, " Moment inertia of strong axis: I@x@ = ", " t@p@ . L^3^ / 12 = ", str01a, Co.Format0(Ix, 2), " in.^4^");

        str04 = " L x tp^3^ / 12 = ";
        string[] as0b = { "tp", "L" };
        float[] asb = { tp01, l1 };
        int[] adrb = { 3, 2 };
        string str01b = Co.StrFormu(str04, as0b, asb, adrb, 2);

        Co.FormStr0(ref no0, str0, "   Moment inertia of weak axis: I@y@ = ", " L . t@p@^3^ / 12 = ", str01b, Co.Format0(Iy, 2), " in.^4^");


        str04 = " tp x L^2^ / 6 = ";
        string[] as0c = { "tp", "L" };
        float[] asc = { tp01, l1 };
        int[] adrc = { 3, 2 };
        string str01c = Co.StrFormu(str04, as0c, asc, adrc, 2);


        Co.FormStr0(ref no0, str0, "   Strong axis section modulus: S@x@ = ", " t@p@ . L^2^ / 6 = ", str01c, Co.Format0(Sx, 2), " in.^3^");

        str04 = " L x tp^2^ / 6 = ";
        string[] as0d = { "tp", "L" };
        float[] asd = { tp01, l1 };
        int[] adrd = { 3, 2 };
        string str01d = Co.StrFormu(str04, as0d, asd, adrd, 2);


        Co.FormStr0(ref no0, str0, "   Weak axis section modulus: S@y@ = ", " L . t@p@^2^ / 6 = ", str01d, Co.Format0(Sy, 2), " in.^3^");



        //net area

        float An = 0;
        float Ix1 = 0;
        float Iy1 = 0;

        float db1 = 0;



        if (SESTabBolted01 > 0)
        {
            Co.FormStr0(ref no0, str0, "-");
            Co.FormStr0(ref no0, str0, "  #Calculate Shear Tab Net Area Properties Through Bolt Holes:#");

            // Hole diameter is the bolt diameter plus 0.063 in., printed as 1/16; 0.75 in. bolts
            // give 0.813 in. db1 stays 0 for welded tabs and is also used by the beam-web block
            // rupture areas.
            db1 = db + 0.063f;

            // Net area removes one hole per row across the full length; tp = 0.5 in., L = 12 in.
            // and three 0.813 in. holes give 0.5 × (12 - 2.439) = 4.78 in.^2. An is the area of
            // the line shear and tension rupture checks and of the bolted Von Mises stresses.
            An = tp01 * (l1 - no2 * db1);

            // Ix1 holds the strong-axis net section modulus (printed as S@nx@ in in.^3): the L^3
            // term less the holes' contribution at pitch n, all over 6 L. L = 12 in., pitch 3 in.,
            // three rows and 0.813 in. holes give 1728 - 9 × 3 × 8 × 0.813 = 1552.4, then × 0.5 /
            // 72 = 10.78 in.^3. Iy1 likewise holds the weak-axis net modulus.
            Ix1 = tp01 * (Pow0(l1, 3f) - n * n * no2 * (no2 * no2 - 1) * db1) / 6.0f / l1;

            Iy1 = (l1 - no2 * db1) * tp01 * tp01 / 6.0f;

            string str01gr = " d0 + 0.063 = ";
            string[] as01gra = { "d0" };
            float[] asgra = { db };
            int[] adrgra = { 3 };
            string str01gra = Co.StrFormu(str01gr, as01gra, asgra, adrgra, 1);
            Co.FormStr0(ref no0, str0, "   Effective bolt hole diameter: d@h@ = ", " d@0@ + 1/16 = ", str01gra, Co.Format0(db1, 3), " in.");

            string str04a = " tp x (L - n x dh) = ";
            string[] as0aa = { "tp", "L", "n", "dh" };
            float[] asaa = { tp01, l1, no2, db1 };
            int[] adraa = { 3, 2, 0, 3 };
            string str01aa = Co.StrFormu(str04a, as0aa, asaa, adraa, 4);
            Co.FormStr0(ref no0, str0, " Net area: A@n@ =  ", " t@p@ . (L - n. d@h@) = ", str01aa, Co.Format0(An, 2), " in.^2^");


            str04a = " tp x [L^3^ - s^2^ x n x (n^2^-1) x dh] / (6 x L) = ";
            string[] as0ab = { "tp", "L", "n", "dh", "s" };
            float[] asab = { tp01, l1, no2, db1, n };
            int[] adrab = { 3, 2, 0, 3, 2 };
            string str01ab = Co.StrFormu(str04a, as0ab, asab, adrab, 5);


            Co.FormStr0(ref no0, str0, "   Strong axis net section modulus: S@nx@ = ", " t@p@ . [L^3^ - s^2^. n. (n^2^-1). d@h@] / (6 L) = ", str01ab, Co.Format0(Ix1, 2), " in.^3^");

            str04a = " (L - n x dh) x tp^2^ / 6 = ";
            string[] as0ac = { "tp", "L", "n", "dh" };
            float[] asac = { tp01, l1, no2, db1 };
            int[] adrac = { 3, 2, 0, 3 };
            string str01ac = Co.StrFormu(str04a, as0ac, asac, adrac, 4);


            Co.FormStr0(ref no0, str0, " Weak axis net section modulus: S@ny@ = ", " (L - n . d@h@). t@p@^2^ / 6 = ", str01ac, Co.Format0(Iy1, 2), " in.^3^");

        }


        //check the shear tab thickness adequate
        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  #Check Shear Tab Thickness:#");

        float b0 = 0f;
        // The width-to-thickness test only chooses which message prints; it does not change ur0.
        // With tp = 0.5 in. and Fyp = 36 ksi the limit is 0.56 × 0.5 × (29000 / 36)^0.5 ≈ 7.95
        // in., so a 9 in. wide tab prints NOT enough.
        b0 = xh;
        Co.FormStr0(ref no0, str0, "   Width of shear tab: b@0@ = w@p@ = ", Co.Format0(b0, 2), " in.");
        if (b0 > 0.56f * tp01 * Pow0(E / Fyp, 0.5f))
        {
            Co.FormStr0(ref no0, str0, "   b@0@ &gt; 0.56 t@p@ (E / f@yp@)^0.5^, the shear tab thickness is NOT enough.");

        }
        else
        {
            Co.FormStr0(ref no0, str0, "   b@0@ &le; 0.56 t@p@ (E / f@yp@)^0.5^, the shear tab thickness is enough.");

        }

        // The bolt section finds the force on the most loaded bolt by the elastic method and
        // compares it with the least of five per-bolt resistances; its ratio is the first value
        // stored in ur0.
        if (SESTabBolted01 > 0)
        {

            //bolt

            float Fnv = 0.45f * Fub;
            string str09 = "  0.45 x Fub =";
            string[] as0f9 = { "Fub" };
            float[] asf9 = { Fub };
            int[] adrf9 = { 0 };
            string str01f9 = Co.StrFormu(str09, as0f9, asf9, adrf9, 1);
            Co.FormStr0(ref no0, str0, "  Nominal shear stress:  F@nv@ = ", " 0.45 F@ub@ = ", str01f9, Co.Format0(Fnv, 1), " ksi ");


            // GetC1 receives line count, gauge, row count and pitch; its result is printed as C'
            // in inches and used only to size Mmax.
            float c1 = GetC1(cb, s, no2, n);
            Co.FormStr0(ref no0, str0, " C' = &Sigma; {l@i@[1 - e<sup>(-10 l@i@ (0.34)/l@max@)</sup> ]^0.55^} =", Co.Format0(c1, 2), " in., * P7-19*");


            // Mm is the moment the bolt group is taken to deliver: nominal bolt shear stress times
            // bolt area times C', over 0.9. tpmax then solves Fyp × tp × L^2 / 6 = Mm for tp, the
            // plate thickness whose yield moment equals Mm; it is printed next to tp and does not
            // enter ur0.
            float Mm = Fnv * (3.14f * db * db / 4.0f) * c1 / 0.9f;

            string str09a = " Fnv x (3.14 x d0^2^ / 4) x C1 / 0.9 =";
            string[] as0f9a = { "Fnv", "d0", "C1" };
            float[] asf9a = { Fnv, db, c1 };
            int[] adrf9a = { 1, 3, 2 };
            string str01f9a = Co.StrFormu(str09a, as0f9a, asf9a, adrf9a, 3);
            Co.FormStr0(ref no0, str0, " M@max@ = ", " 1.25 F@nv@ .(!p! . d@0@^2^/4). C' / 0.9 = ", str01f9a, Co.Format0(Mm, 1), " kips-in. *P10-104* ");


            float tpmax = 6.0f * Mm / (Fyp * l1 * l1);

            string str09max = " 6 x Mm / (Fyp x L^2^) =";
            string[] as0f9max = { "Mm", "L", "Fyp" };
            float[] asf9max = { Mm, l1, Fyp };
            int[] adrf9max = { 1, 2, 0};
            string str01f9max = Co.StrFormu(str09max, as0f9max, asf9max, adrf9max, 3);
            Co.FormStr0(ref no0, str0, " Maximum thickness of plate: t@max@ = ", " 6 M@max@ / (F@yp@ . L^2^) = ", str01f9max, Co.Format0(tpmax, 3), " in.");




            //bolt group shear unity check
            Co.FormStr0(ref no0, str0, "-");
            Co.FormStr0(ref no0, str0, "  #Bolt Group Shear Unity Check:#");
            float xm = (cb - 1) * s / 2.0f;
            string str09ym = " (cb - 1) x g / 2 = ";
            string[] as0f9ym = { "cb", "g" };
            float[] asf9ym = { cb, s };
            int[] adrf9ym = { 0, 2 };
            string str01f9ym = Co.StrFormu(str09ym, as0f9ym, asf9ym, adrf9ym, 2);
            Co.FormStr0(ref no0, str0, " x@m@ = ", " (c@b@ - 1) . g / 2 = ", str01f9ym, Co.Format0(xm, 2), " in.");

            float ym = (no2 - 1) * n / 2.0f;


            string str09f09 = " (n - 1) x s / 2 = ";
            string[] as0f9f09 = { "n", "s" };
            float[] asf9f09 = { no2, n };
            int[] adrf9f09 = { 0, 2 };
            string str01f9f09 = Co.StrFormu(str09f09, as0f9f09, asf9f09, adrf9f09, 2);
            
            
            Co.FormStr0(ref no0, str0, " y@m@ = ", " (n - 1). s / 2 = ", str01f9f09, Co.Format0(ym, 2), " in.");


            float Sxy = 0f;
            // SumBolt's result is used as the polar sum Σ(x^2 + y^2) of the bolt pattern, the
            // denominator of both elastic-method components; it must be non-zero for Rx0 and Ry0
            // to be finite.
            Sxy = SumBolt(cb, s, no2, n);
            Co.FormStr0(ref no0, str0, " Sum(x^2^+y^2^) = ", Co.Format0(Sxy, 2), " in.^2^");

            float Rx0 = 0f;
            // Horizontal force on the corner bolt from the eccentric moment V1y × eb. With V1y =
            // 30 kips, eb = 4.5 in., ym = 3 in. and a sum of 49.5 in.^2 it is 135 × 3 / 49.5 = 8.2
            // kips.
            Rx0 = V1y * eb * ym / Sxy;

            string str0e = " (Vuy x eb) x ym / Sumxy = ";
            string[] as0a01 = { "Vuy", "ym", "Sumxy", "eb" };
            float[] as21 = { V1y, ym, Sxy, eb };
            int[] ad21 = { 1, 2, 2, 2 };
            string strer1 = Co.StrFormu(str0e, as0a01, as21, ad21, 4);

            if (optLRFD)
            {
                Co.FormStr0(ref no0, str0, " R@x@ = ", " (V@uy@ . e@b@) .y@m@ / Sum(x^2^+y^2^) = ", strer1, Co.Format0(Rx0, 1), " kips");

            }
            else
            {
                Co.FormStr0(ref no0, str0, " R@x@ = ", " (V@ay@ . e@b@) .y@m@ / Sum(x^2^+y^2^) = ", strer1, Co.Format0(Rx0, 1), " kips");
            }


            float Ry0 = 0f;
            // Vertical force on the corner bolt: the moment term with xm plus the direct shear
            // shared by all cb × no2 bolts. Continuing with xm = 1.5 in. and six bolts: 135 × 1.5
            // / 49.5 + 30 / 6 = 4.1 + 5 = 9.1 kips.
            Ry0 = V1y * eb * xm / Sxy + V1y / (cb * no2);
            string str0e2 = " (Vuy x eb) x xm / Sumxy + Vuy / (cb x n) = ";
            string[] as0a012 = { "Vuy", "xm", "Sumxy", "eb", "cb", "n" };
            float[] as212 = { V1y, xm, Sxy, eb, cb, no2 };
            int[] ad212 = { 1, 2, 2, 2, 0, 0 };
            string strer12 = Co.StrFormu(str0e2, as0a012, as212, ad212, 6);


            if (optLRFD)
            {
                Co.FormStr0(ref no0, str0, " R@y@ = ", " (V@uy@ . e@b@). x@m@ / Sum(x^2^+y^2^) + V@uy@ / (c@b@ . n) = ", strer12, Co.Format0(Ry0, 1), " kips");

            }
            else
            {
                Co.FormStr0(ref no0, str0, " R@y@ = ", " (V@ay@ . e@b@). x@m@ / Sum(x^2^+y^2^) + V@ay@ / (c@b@ . n) = ", strer12, Co.Format0(Ry0, 1), " kips");

            }

            Co.FormStr0(ref no0, str0, "-");
            // RH spreads |Pu| equally over all cb × no2 bolts, so the sign of Pu does not matter
            // here; 10 kips over six bolts gives 1.67 kips. The magnitude keeps RH non-negative
            // when it is added to Rx0 below.
            Co.FormStr0(ref no0, str0, "  * Horizontal axial force on one bolt * ");
            //force due to axial
            float RH = Mathf.Abs(Pu) / (cb * no2);

            string str0f = " |Pu| / (cb x n) = ";
            string[] as0a1 = { "Pu", "cb", "n" };
            float[] as3 = { Pu, cb, no2 };
            int[] ad3 = { 1, 0, 0 };
            string str9f = Co.StrFormu(str0f, as0a1, as3, ad3, 3);

            if (optLRFD)
            {
                Co.FormStr0(ref no0, str0, " R@h@ = ", " P@u@ / (c@b@ . n) = ", str9f, Co.Format0(RH, 1), " kips");

            }
            else
            {
                Co.FormStr0(ref no0, str0, " R@h@ = ", " P@a@ / (c@b@ . n) = ", str9f, Co.Format0(RH, 1), " kips");
            }
            Co.FormStr0(ref no0, str0, "-");
            float Vr = 0;
            // RH is the axial share and its magnitude is added to the horizontal moment component
            // before the vector sum, so tension and compression both add to the resultant.
            Vr = Pow0(Pow0(Rx0 + RH, 2f) + Pow0(Ry0, 2f), 0.5f);

            // Continuing the example: (8.2 + 1.67)^2 + 9.1^2 = 97.4 + 82.8, so Vrb ≈ 13.4 kips.
            // This resultant is compared with the least per-bolt resistance Vcb.
            string str0a3 = " [(Rux + RH)^2^ + Ruy^2^ ]^0.5^ = ";
            string[] as0a3 = { "Rux", "RH", "Ruy" };
            float[] as33 = { Rx0, RH, Ry0 };
            int[] ad33 = { 1, 1, 1 };
            string str93 = Co.StrFormu(str0a3, as0a3, as33, ad33, 3);


            Co.FormStr0(ref no0, str0, " V@rb@ = ", " [(R@x@ + R@h@)^2^ + R@y@^2^ ]^0.5^  = ", str93, Co.Format0(Vr, 1), " kips");

            float Vcb1, Vcb2, Vcb3, Vcb4, Vcb5;

            if (optLRFD)
            {
                // LRFD per-bolt resistances. Bolt shear is 0.3 Fub times the bolt area, 0.3 being
                // 0.4 × 0.75 as the template spells out; Fub = 120 ksi and a 0.75 in. bolt (area
                // 0.442 in.^2) give 15.9 kips. Bearing on tab and beam web is 2.4 × 0.75 ×
                // thickness × d × tensile strength, and both tear-out values are 1.2 × 0.75 ×
                // clear edge distance × thickness × tensile strength.
                Co.FormStr0(ref no0, str0, "-");
                Co.FormStr0(ref no0, str0, "  * Bolt shear Resistance * ");
                //bolt in shear
                Vcb1 = 0.3f * Fub * 3.1415926f * db * db / 4.0f;
                string str0af = "  0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
                string[] as0af = { "Fub", "d0" };
                float[] as3af = { Fub, db };
                int[] ad3af = { 0, 3 };
                string str9daf = Co.StrFormu(str0af, as0af, as3af, ad3af, 2);

                Co.FormStr0(ref no0, str0, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f! (1) F@ub@.!p!.d@0@^2^ / 4 = ", str9daf, Co.Format0(Vcb1, 1), " kips, *J3-1* ");

                Co.FormStr0(ref no0, str0, "-");
                Co.FormStr0(ref no0, str0, "  * shear Tab bearing Resistance * ");
                // Tab bearing: tp = 0.5 in., d = 0.75 in. and Fup = 65 ksi give 2.4 × 0.75 × 0.5 ×
                // 0.75 × 65 = 43.9 kips.
                Vcb2 = 2.4f * 0.75f * tp01 * db * Fup;


                string str0a5 = " 2.4 x 0.75 x tp x d0 x Fup = ";
                string[] as0a5 = { "tp", "d0", "Fup" };
                float[] as5 = { tp01, db, Fup };
                int[] ad5 = { 3, 3, 0 };
                string str95 = Co.StrFormu(str0a5, as0a5, as5, ad5, 3);


                Co.FormStr0(ref no0, str0, " V@cb2@ = ", " 2.4 !f! .t@p@. d@0@. F@up@  = ", str95, Co.Format0(Vcb2, 1), " kips, *J3-6a* ");

                Co.FormStr0(ref no0, str0, "-");
                Co.FormStr0(ref no0, str0, "  * Beam web bearing Resistance * ");

                // Beam web bearing uses the web thickness w2 and the fixed Fu; w2 = 0.3 in. and a
                // 0.75 in. bolt give 26.3 kips.
                Vcb3 = 2.4f * 0.75f * ws2 * db * Fu;

                string str0a6 = " 2.4 x 0.75 x w2 x d0 x Fu = ";
                string[] as0a6 = { "w2", "d0", "Fu" };
                float[] as6 = { ws2, db, Fu };
                int[] ad6 = { 3, 3, 0 };
                string str96 = Co.StrFormu(str0a6, as0a6, as6, ad6, 3);


                Co.FormStr0(ref no0, str0, " V@cb3@ = ", " 2.4 !f! .w@2@ .d@0@ .F@u@  = ", str96, Co.Format0(Vcb3, 1), " kips, *J3-6a* ");


                Co.FormStr0(ref no0, str0, "-");
                Co.FormStr0(ref no0, str0, "  * Bolt Tear Out of Shear Tab Edge * ");

                // Tab tear-out: the clear distance from the bottom bolt centre to the plate edge
                // is e0 less half the enlarged hole (d + 0.06). e0 = 3 in. and d = 0.75 in. give
                // 2.595 in., and 1.2 × 0.75 × 2.595 × 0.5 × 65 = 75.9 kips. The value is positive
                // only while e0 exceeds (d + 0.06) / 2.
                Vcb4 = 1.2f * 0.75f * (ev1 - (db + 0.06f) / 2.0f) * tp01 * Fup;

                string str0a7 = " 1.2 x 0.75 x [e0 - (d0 + 0.06)/2] x tp x Fup = ";
                string[] as0a7 = { "tp", "d0", "Fup", "e0" };
                float[] as7 = { tp01, db, Fup, ev1 };
                int[] ad7 = { 3, 2, 0, 2 };
                string str97 = Co.StrFormu(str0a7, as0a7, as7, ad7, 4);


                Co.FormStr0(ref no0, str0, " V@cb4@ = ", " 1.2 !f! [e@0@ - (d@0@ + 1/16)/2]. t@p@. F@up@ = ", str97, Co.Format0(Vcb4, 1), " kips, *J4-4* ");


                Co.FormStr0(ref no0, str0, "-");
                Co.FormStr0(ref no0, str0, "  * Bolt Tear Out of beam web Edge * ");

                // Beam web tear-out measures from the bolt line toward the beam end: a less 0.5
                // in., less half the enlarged hole. a = 3 in. and d = 0.75 in. give 2.095 in., so
                // 1.2 × 0.75 × 2.095 × 0.3 × 65 = 36.8 kips with w2 = 0.3 in.
                Vcb5 = 1.2f * 0.75f * (g - 0.5f - (db + 0.06f) / 2.0f) * ws2 * Fu;


                string str0a8 = " 1.2 x 0.75 x [(a - 0.5) - (d0 + 0.06)/2] x w2 x Fu = ";
                string[] as0a8 = { "w2", "d0", "Fu", "a" };
                float[] as8 = { ws2, db, Fu, g };
                int[] ad8 = { 3, 2, 0, 2 };
                string str98 = Co.StrFormu(str0a8, as0a8, as8, ad8, 4);


                Co.FormStr0(ref no0, str0, " V@cb5@ = ", " 1.2 !f! [(a - 0.5 in.) - (d@0@ + 1/16)/2]. w@2@. F@u@ = ", str98, Co.Format0(Vcb5, 1), " kips, *J4-4* ");
            }
            else
            {

                //bolt in shear
                Co.FormStr0(ref no0, str0, "-");
                Co.FormStr0(ref no0, str0, "  * Bolt shear Resistance * ");
                // ASD per-bolt resistances use the LRFD expressions without the 0.75 and divide
                // each by 2.0; bolt shear is 0.4 Fub × area / 2, so Fub = 120 ksi with a 0.75 in.
                // bolt gives 10.6 kips.
                Vcb1 = 0.4f * Fub * 3.1415926f * db * db / 4.0f/2.0f;
                string str0af = "  0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
                string[] as0af = { "Fub", "d0" };
                float[] as3af = { Fub, db };
                int[] ad3af = { 0, 3 };
                string str9daf = Co.StrFormu(str0af, as0af, as3af, ad3af, 2);

                Co.FormStr0(ref no0, str0, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1).F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", str9daf, Co.Format0(Vcb1, 1), " kips, *J3-1* ");
                Co.FormStr0(ref no0, str0, "-");

                Co.FormStr0(ref no0, str0, "  * shear Tab bearing Resistance * ");
                Vcb2 = 2.4f * tp01 * db * Fup/2.0f;


                string str0a5 = " 2.4 x tp x d0 x Fup / 2.0 = ";
                string[] as0a5 = { "tp", "d0", "Fup" };
                float[] as5 = { tp01, db, Fup };
                int[] ad5 = { 3, 3, 0 };
                string str95 = Co.StrFormu(str0a5, as0a5, as5, ad5, 3);


                Co.FormStr0(ref no0, str0, " V@cb2@ = ", " 2.4 t@p@. d@0@. F@up@ / &Omega; = ", str95, Co.Format0(Vcb2, 1), " kips, *J3-6a* ");

                Co.FormStr0(ref no0, str0, "-");
                Co.FormStr0(ref no0, str0, "  * Beam web bearing Resistance * ");

                Vcb3 = 2.4f * ws2 * db * Fu/2.0f;

                string str0a6 = " 2.4 x w2 x d0 x Fu / 2.0 = ";
                string[] as0a6 = { "w2", "d0", "Fu" };
                float[] as6 = { ws2, db, Fu };
                int[] ad6 = { 3, 3, 0 };
                string str96 = Co.StrFormu(str0a6, as0a6, as6, ad6, 3);


                Co.FormStr0(ref no0, str0, " V@cb3@ = ", " 2.4 w@2@ .d@0@ .F@u@ / &Omega;  = ", str96, Co.Format0(Vcb3, 1), " kips, *J3-6a* ");


                Co.FormStr0(ref no0, str0, "-");
                Co.FormStr0(ref no0, str0, "  * Bolt Tear Out of Shear Tab Edge * ");

                Vcb4 = 1.2f * (ev1 - (db + 0.06f) / 2.0f) * tp01 * Fup/2.0f;

                string str0a7 = " 1.2 x [e0 - (d0 + 0.06)/2] x tp x Fup / 2.0 = ";
                string[] as0a7 = { "tp", "d0", "Fup", "e0" };
                float[] as7 = { tp01, db, Fup, ev1 };
                int[] ad7 = { 3, 3, 0, 2 };
                string str97 = Co.StrFormu(str0a7, as0a7, as7, ad7, 4);


                Co.FormStr0(ref no0, str0, " V@cb4@ = ", " 1.2 [e@0@ - (d@0@ + 1/16)/2]. t@p@. F@up@ / &Omega; = ", str97, Co.Format0(Vcb4, 1), " kips, *J4-4* ");


                Co.FormStr0(ref no0, str0, "-");
                Co.FormStr0(ref no0, str0, "  * Bolt Tear Out of beam web Edge * ");

                Vcb5 = 1.2f * (g - 0.5f - (db + 0.06f) / 2.0f) * ws2 * Fu/2.0f;


                string str0a8 = " 1.2 x [(a - 0.5) - (d0 + 0.06)/2] x w2 x Fu / 2.0 = ";
                string[] as0a8 = { "w2", "d0", "Fu", "a" };
                float[] as8 = { ws2, db, Fu, g };
                int[] ad8 = { 3, 3, 0, 2 };
                string str98 = Co.StrFormu(str0a8, as0a8, as8, ad8, 4);


                Co.FormStr0(ref no0, str0, " V@cb5@ = ", " 1.2 [(a - 0.5 in.) - (d@0@ + 1/16)/2]. w@2@. F@u@ / &Omega; = ", str98, Co.Format0(Vcb5, 1), " kips, *J4-4* ");
            }

            Co.FormStr0(ref no0, str0, "-");

            // Vcb is the least of the five per-bolt resistances, found by successive comparison;
            // with the example values (15.9, 43.9, 26.3, 75.9, 36.8) the bolt shear 15.9 kips
            // governs.
            float Vcb = Vcb1;
            if (Vcb2 < Vcb) { Vcb = Vcb2; }
            if (Vcb3 < Vcb) { Vcb = Vcb3; }
            if (Vcb4 < Vcb) { Vcb = Vcb4; }
            if (Vcb5 < Vcb) { Vcb = Vcb5; }



            string str0a = "  Shear resistance per bolt:  V@cb@ = ";
            string str0b = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4, Vcb5] =";
            string[] AS00a = { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5" };
            float[] as2a = { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5 };
            int[] ad2a = { 1, 1, 1, 1, 1 };
            string str2a = Co.StrFormu(str0b, AS00a, as2a, ad2a, 5);
            Co.FormStr0(ref no0, str0, str0a, " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@] = ", str2a, Co.Format0(Vcb, 1), " kips");

            float r1 = 0;
            // r1 compares the corner bolt resultant with Vcb; 13.4 / 15.9 = 0.84 in the example.
            // It is assigned straight to ur0 because ur0 is still 0 here, so it opens the running
            // maximum.
            r1 = Vr / Vcb;

            string str0ab = " Vrb / Vcb =";
            string[] AS00ab = { "Vrb", "Vcb" };
            float[] as2ab = { Vr, Vcb };
            int[] ad2ab = { 1, 1 };
            string str2ab = Co.StrFormu(str0ab, AS00ab, as2ab, ad2ab, 2);
            Co.FormStr0(ref no0, str0, " V@rb@ / V@cb@ = ", str2ab, Co.Format0(r1, 2), "   ( &le; 1.0)");

            ur0 = r1;
        }
        else
        {
            // A welded tab has no bolt check, so the maximum starts at 0 and is built only from
            // the checks below.
            ur0 = 0;
        }



        //check the Shear Tab Gross Area Unity Check

        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  #Shear Tab Gross Section Unity Check:#");
        // Mv1, the strong-axis moment at the column face, is V1y times a; 30 kips at a = 3 in.
        // gives 90 kip-in. Both the combined-force interaction and the Von Mises flexure check use
        // it.
        float Mv1 = V1y * g;

        string str0ad = " Vuy x a =";
        string[] AS00ad = { "Vuy", "a" };
        float[] as2ad = { V1y, g };
        int[] ad2ad = { 1, 2 };
        string str2ad = Co.StrFormu(str0ad, AS00ad, as2ad, ad2ad, 2);


        if (optLRFD)
        {
            Co.FormStr0(ref no0, str0, " M@rx@ = ", " V@uy@ . a = ", str2ad, Co.Format0(Mv1, 1), " kips-in.");

        }
        else
        {
            Co.FormStr0(ref no0, str0, " M@rx@ = ", " V@ay@ . a = ", str2ad, Co.Format0(Mv1, 1), " kips-in.");

        }



        float Mv2 = 0;
        // Mv2, the weak-axis moment, sums the horizontal shear over a and |Pu| over the mid-plane
        // offset epw, then halves it, matching the printed note that the tab is fixed at both
        // ends. V1x = 5 kips, a = 3 in., |Pu| = 10 kips and epw = 0.4 in. give (15 + 4) / 2 = 9.5
        // kip-in.
        Mv2 = (V1x * g + Mathf.Abs(Pu) * epw) / 2.0f;



        string str0b2a = "  (Vux x a + |Pu| x epw) / 2 =";
        string[] AS00b2a = { "Vux", "epw", "a", "Pu" };
        float[] as2b2a = { V1x, epw, g, Pu };
        int[] ad2b2a = { 1, 2, 2, 1 };
        string str2b2a = Co.StrFormu(str0b2a, AS00b2a, as2b2a, ad2b2a, 4);

        if (optLRFD)
        {
            Co.FormStr0(ref no0, str0, " M@ry@ = ", " (V@ux@ . a + P@u@ . e@pw@) / 2 = ", str2b2a, Co.Format0(Mv2, 1), " kips-in.");

        }
        else
        {
            Co.FormStr0(ref no0, str0, " M@ry@ = ", " (V@ax@ . a + P@a@ . e@pw@) / 2 = ", str2b2a, Co.Format0(Mv2, 1), " kips-in.");

        }
        Co.FormStr0(ref no0, str0, " Note:  the shear tab is assumed fixed at both ends but free to translate.");


        float FPn = 0f;

        float MnyM1;
        float MnxM1;

        // Resistances for the interaction check: Mcy is weak-axis yielding on Sy and Mcx1
        // strong-axis yielding on Sx with factor 0.75. With Fyp = 36 ksi, Sy = 0.5 in.^3 and Sx =
        // 12 in.^3 the LRFD values are 16.2 and 324 kip-in.
        if (optLRFD)
        {

            MnyM1 = 0.9f * Fyp * Sy;
            string str0ba = " 0.9 x Fyp x Sy =";
            string[] AS00ba = { "Fyp", "Sy" };
            float[] as2ba = { Fyp, Sy };
            int[] ad2ba = { 0, 2 };
            string str2ba = Co.StrFormu(str0ba, AS00ba, as2ba, ad2ba, 2);

            Co.FormStr0(ref no0, str0, " M@cy@ =  ", " !f!. F@yp@ . S@y@ = ", str2ba, Co.Format0(MnyM1, 1), " kips-in.");


            MnxM1 = 0.75f * Fyp * Sx;

            string str0bda = " 0.75 x Fyp x Sx =";
            string[] AS00bda = { "Fyp", "Sx" };
            float[] as2bda = { Fyp, Sx };
            int[] ad2bda = { 0, 2 };
            string str2bda = Co.StrFormu(str0bda, AS00bda, as2bda, ad2bda, 2);

            Co.FormStr0(ref no0, str0, " M@cx1@ = ", " !f!. F@yp@ . S@x@ = ", str2bda, Co.Format0(MnxM1, 1), " kips-in.");

        }
        else
        {
            // ASD divides Mcy by 1.67 and Mcx1 by 2.0; the example gives 10.8 and 216 kip-in.
            MnyM1 = Fyp * Sy / 1.67f;

            string str0bd = " Fyp x Sy / 1.67 =";
            string[] AS00bd = { "Fyp", "Sy" };
            float[] as2bd = { Fyp, Sy };
            int[] ad2bd = { 0, 2 };
            string str2bd = Co.StrFormu(str0bd, AS00bd, as2bd, ad2bd, 2);

            Co.FormStr0(ref no0, str0, " M@cy@ =  ", " F@yp@ . S@y@ / &Omega; = ", str2bd, Co.Format0(MnyM1, 1), " kips-in.");

            MnxM1 = Fyp * Sx / 2.0f;

            string str0be = " Fyp x Sx / 2.0 =";
            string[] AS00be = { "Fyp", "Sx" };
            float[] as2be = { Fyp, Sx };
            int[] ad2be = { 0, 2 };
            string str2be = Co.StrFormu(str0be, AS00be, as2be, ad2be, 2);

            Co.FormStr0(ref no0, str0, " M@cx1@ = ", " F@yp@ . S@x@ / &Omega; = ", str2be, Co.Format0(MnxM1, 1), " kips-in.");

        }
        Co.FormStr0(ref no0, str0, "-");

        Co.FormStr0(ref no0, str0, " *Flexural Local Buckling* ");

        // λ measures the tab's buckling slenderness from L, Fyp, tp and a, with a entering only
        // through (L / a)^2. L = 12 in., Fyp = 36 ksi, tp = 0.5 in. and a = 3 in. give 12 × 6 /
        // (10 × 0.5 × (475 + 4480)^0.5) = 72 / 352 = 0.20.
        float lamda = l1 * Pow0(Fyp, 0.5f) / (10.0f * tp01 * Pow0(475.0f + 280f * Pow0(l1 / g, 2f), 0.5f));


        string str0bg = " L x Fyp^0.5^ / {10 x tp x [475 + 280 x (L / a)^2^]^0.5^} =";
        string[] AS00bg = { "L", "Fyp", "tp", "a" };
        float[] as2bg = { l1, Fyp, tp01, g };
        int[] ad2bg = { 2, 0, 3, 2 };
        string str2bg = Co.StrFormu(str0bg, AS00bg, as2bg, ad2bg, 4);

        Co.FormStr0(ref no0, str0, " !l! =", " L .F@yp@^0.5^ / {10 t@p@ [475 + 280 (L / a)^2^]^0.5^} = ", str2bg, Co.Format0(lamda, 2));

        float QQ = 0;

        if (lamda <= 0.7f)
        {
            QQ = 1.0f;
            Co.FormStr0(ref no0, str0, " !l! &le; 0.7,  Q = 1.0");


        }
        else
        {
            if (lamda > 0.7f && lamda <= 1.41f)
            {
                Co.FormStr0(ref no0, str0, " 0.7 &lt; !l! &le; 1.41 ");
                QQ = 1.34f - 0.486f * lamda;


                string str0bg1 = " 1.34 - 0.486 x lam =";
                string[] AS00bg1 = { "lam" };
                float[] as2bg1 = { lamda };
                int[] ad2bg1 = { 2 };
                string str2bg1 = Co.StrFormu(str0bg1, AS00bg1, as2bg1, ad2bg1, 1);
                Co.FormStr0(ref no0, str0, " Q =", " 1.34 - 0.486 !l! = ", str2bg1, Co.Format0(QQ, 2));

            }
            else
            {
                Co.FormStr0(ref no0, str0, " !l! &gt; 1.41 ");
                QQ = 1.3f / (lamda * lamda);
                string str0bg12 = " 1.3 / lam^2^ =";
                string[] AS00bg12 = { "lam" };
                float[] as2bg12 = { lamda };
                int[] ad2bg12 = { 2 };
                string str2bg12 = Co.StrFormu(str0bg12, AS00bg12, as2bg12, ad2bg12, 1);

                Co.FormStr0(ref no0, str0, " Q =", " 1.3 / !l!^2^ = ", str2bg12, Co.Format0(QQ, 2));

            }

        }

        // Fcr = Fyp × Q is used for Mcx2 right away; the same variable is overwritten by the tab
        // compression and bottom-stiffener buckling steps further down, so Mcx2 must be computed
        // before those assignments.
        float Fcr = Fyp * QQ;

        string str0bh = " Fyp x Q =";
        string[] AS00bh = { "Fyp", "Q" };
        float[] as2bh = { Fyp, QQ };
        int[] ad2bh = { 0, 2 };
        string str2bh = Co.StrFormu(str0bh, AS00bh, as2bh, ad2bh, 2);
        Co.FormStr0(ref no0, str0, " F@cr@ =", " F@yp@ . Q = ", str2bh, Co.Format0(Fcr, 1), " ksi");

        // Mcx2 is the buckling-limited strong-axis resistance; with Q = 1 in LRFD it is 0.9 × 36 ×
        // 12 = 389 kip-in.
        float MnxM2 = 0;



        if (optLRFD)
        {

            MnxM2 = 0.9f * Fcr * Sx;


            string str0bi = " 0.9 x Fcr x Sx =";
            string[] AS00bi = { "Fcr", "Sx" };
            float[] as2bi = { Fcr, Sx };
            int[] ad2bi = { 1, 2 };
            string str2bi = Co.StrFormu(str0bi, AS00bi, as2bi, ad2bi, 2);

            Co.FormStr0(ref no0, str0, " M@cx2@ =", " !f!. F@cr@ . S@x@ = ", str2bi, Co.Format0(MnxM2, 1), " kips-in.");
        }
        else
        {
            // ASD buckling resistance divides by 1.67; with Q = 1 it is 36 × 12 / 1.67 = 259
            // kip-in., larger than Mcx1 = 216, so yield governs in ASD as well.
            MnxM2 = Fcr * Sx / 1.67f;


            string str0bi = " Fcr x Sx / 1.67 =";
            string[] AS00bi = { "Fcr", "Sx" };
            float[] as2bi = { Fcr, Sx };
            int[] ad2bi = { 1, 2 };
            string str2bi = Co.StrFormu(str0bi, AS00bi, as2bi, ad2bi, 2);

            Co.FormStr0(ref no0, str0, " M@cx2@ =", " F@cr@ . S@x@ / &Omega; = ", str2bi, Co.Format0(MnxM2, 1), " kips-in.");
        }

        // Mcx is the smaller of the yield value Mcx1 and the buckling value Mcx2; in the LRFD
        // example 324 is below 389, so Mcx1 governs.
        float MnkM1 = MnxM1;

        if (MnxM2 < MnkM1) { MnkM1 = MnxM2; }


        string str0bd2 = " Min. [ Mcx1, Mcx2] =";
        string[] AS00bd2 = { "Mcx1", "Mcx2" };
        float[] as2bd2 = { MnxM1, MnxM2 };
        int[] ad2bd2 = { 1, 1 };
        string str2bd2 = Co.StrFormu(str0bd2, AS00bd2, as2bd2, ad2bd2, 2);


        Co.FormStr0(ref no0, str0, " M@cx@ =", " Min. [M@cx1@, M@cx2@] = ", str2bd2, Co.Format0(MnkM1, 1), " kips-in.");

        //compression
        if (Pu < 0f)
        {
            // Compression branch, reached only for Pu < 0; since near-zero Pu was replaced by +2
            // earlier, a model with no axial force never gets here. The tab is treated as a column
            // of length 1.2 a with r = tp / √12, and its capacity tp × L × Fcr enters the H1
            // interaction with Mrx and Mry.
            Co.FormStr0(ref no0, str0, "-");


            float rtk = tp01 / Pow0(12.0f, 0.5f);

            string str0ra = " tp / 12^0.5^ =";
            string[] AS00ra = { "tp" };
            float[] as2ra = { tp01 };
            int[] ad2ra = { 3 };
            string str2ra = Co.StrFormu(str0ra, AS00ra, as2ra, ad2ra, 1);

            Co.FormStr0(ref no0, str0, " r@1@ = ", " t@p@ / 12^0.5^ = ", str2ra, Co.Format0(rtk, 3), " in.");

            float Fe = 0;



            // Elastic buckling stress with effective length 1.2 a. tp = 0.5 in. gives r = 0.144
            // in.; with a = 3 in. the slenderness is 24.9 and Fe = 9.87 × 29000 / 622 ≈ 460 ksi.
            Fe = Pow0(3.1415926f, 2f) * E / Pow0(1.2f * g / rtk, 2f);


            string str0ras = " 3.14^2^ x Es0 / (1.2 x a / r1)^2^ =";
            string[] AS00ras = { "r1", "Es0", "a" };
            float[] as2ras = { rtk, E, g };
            int[] ad2ras = { 3, 0, 2 };
            string str2ras = Co.StrFormu(str0ras, AS00ras, as2ras, ad2ras, 3);

            Co.FormStr0(ref no0, str0, " F@e@ = ", " !p!^2^ . E / (1.2 a / r@1@)^2^ = ", str2ras, Co.Format0(Fe, 1), " ksi, *E3-4* ");



            // 0.44 Fyp separates the two Fcr forms. Continuing: 460 ≥ 15.8, so Fcr = 36 ×
            // 0.658^(36/460) ≈ 34.8 ksi; an Fe below 15.8 ksi would give 0.877 Fe instead.
            if (Fe >= 0.44f * Fyp)
            {
                Fcr = Fyp * Pow0(0.658f, Fyp / Fe);
                Co.FormStr0(ref no0, str0, " F@e@ &ge; 0.44 F@yp@,  ");

                string str0rs = " Fyp x [0.658<sup>(Fyp / Fe)</sup>] =";
                string[] AS00rs = { "Fyp", "Fe" };
                float[] as2rs = { Fyp, Fe };
                int[] ad2rs = { 0, 1 };
                string str2rs = Co.StrFormu(str0rs, AS00rs, as2rs, ad2rs, 2);

                Co.FormStr0(ref no0, str0, " F@cr@ = ", " F@yp@ . [0.658<sup>(F@yp@/F@e@)</sup>] = ", str2rs, Co.Format0(Fcr, 1), " ksi,  *E3-2* ");

            }
            else
            {
                Fcr = 0.877f * Fe;
                Co.FormStr0(ref no0, str0, " F@e@ &lt; 0.44 F@yp@,  ");

                string str0rt = " 0.877 x Fe =";
                string[] AS00rt = { "Fe" };
                float[] as2rt = { Fe };
                int[] ad2rt = { 1 };
                string str2rt = Co.StrFormu(str0rt, AS00rt, as2rt, ad2rt, 1);

                Co.FormStr0(ref no0, str0, " F@cr@ = ", " 0.877 F@e@ = ", str2rt, Co.Format0(Fcr, 1), " ksi, *E3-3* ");

            }


            // Pn for compression is the gross area times Fcr: 6 in.^2 × 34.8 ksi = 209 kips in the
            // example.
            FPn = (tp01 * l1 * Fcr);
            float r02 = 0f;

            string str0rk = "  tp x L x Fcr =";
            string[] AS00rk = { "tp", "L", "Fcr" };
            float[] as2rk = { tp01, l1, Fcr };
            int[] ad2rk = { 3, 2, 0 };
            string str2rk = Co.StrFormu(str0rk, AS00rk, as2rk, ad2rk, 3);

            Co.FormStr0(ref no0, str0, " Compressive resistance:  P@n@ = ", " t@p@. L. F@cr@ = ", str2rk, Co.Format0(FPn, 1), " kips, *E2-1* ");

            Co.FormStr0(ref no0, str0, " -");
            if (optLRFD)
            {
                // H1 interaction: the axial ratio is |Pu| over 0.9 Pn; from 0.2 upward the moment
                // ratios are weighted by 8/9, below it the axial ratio is halved (1.8 = 2 × 0.9)
                // and the moment ratios enter in full. Pu = -20 kips with Pn = 209 kips gives
                // 0.106, so the second form applies: 0.053 + 90 / 324 + 9.5 / 16.2 = 0.92.
                if (Mathf.Abs(Pu) / 0.9f / FPn >= 0.2f)
                {
                    Co.FormStr0(ref no0, str0, " P@u@ /(!f!@c@ . P@n@) &ge; 0.2 ");
                    r02= Mathf.Abs(Pu) / 0.9f / FPn + (8.0f / 9.0f) * (Mv1 / MnkM1 + Mv2 / MnyM1);


                    string str0rk2 = " |Pu| / (0.9 x Pn) + (8 / 9) x [Mrx / Mcx + Mry / Mcy] =";
                    string[] AS00rk2 = { "Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy" };
                    float[] as2rk2 = { Pu, FPn, Mv1, MnkM1, Mv2, MnyM1 };
                    int[] ad2rk2 = { 1, 1, 1, 1, 1, 1 };
                    string str2rk2 = Co.StrFormu(str0rk2, AS00rk2, as2rk2, ad2rk2, 6);

                    Co.FormStr0(ref no0, str0, " P@u@ / (!f!@c@ . P@n@) + (8 / 9) . [M@rx@ / M@cx@ + M@ry@ / M@cy@] = ", str2rk2, Co.Format0(r02, 2), " *H1-1a*  ");


                }
                else
                {
                    Co.FormStr0(ref no0, str0, " P@u@ /(!f!@c@ . P@n@) &lt; 0.2 ");
                    r02= Mathf.Abs(Pu) / 1.8f / FPn + (Mv1 / MnkM1 + Mv2 / MnyM1);


                    string str0rk3 = " |Pu| / (2 x 0.9 x Pn) + Mrx / Mcx + Mry / Mcy =";
                    string[] AS00rk3 = { "Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy" };
                    float[] as2rk3 = { Pu, FPn, Mv1, MnkM1, Mv2, MnyM1 };
                    int[] ad2rk3 = { 1, 1, 1, 1, 1, 1 };
                    string str2rk3 = Co.StrFormu(str0rk3, AS00rk3, as2rk3, ad2rk3, 6);

                    Co.FormStr0(ref no0, str0, " P@u@ / (2!f!@c@ . P@n@) + M@rx@ / M@cx@ + M@ry@ / M@cy@ = ", str2rk3, Co.Format0(r02, 2), " *H1-1b*  ");

                }
            }
            else
            {
                // ASD multiplies the axial ratio by Ω = 1.67 and keeps the same 0.2 switch between
                // the two forms.
                if (1.67f * Mathf.Abs(Pu) / FPn >= 0.2f)
                {
                    Co.FormStr0(ref no0, str0, " &Omega;@c@. P@a@ /P@n@ &ge; 0.2 ");
                    r02 = 1.67f * Mathf.Abs(Pu) / FPn + (8.0f / 9.0f) * (Mv1 / MnkM1 + Mv2 / MnyM1);

                    string str0rk2 = " 1.67 x |Pu| / Pn + (8 / 9) x [Mrx / Mcx + Mry / Mcy] =";
                    string[] AS00rk2 = { "Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy" };
                    float[] as2rk2 = { Pu, FPn, Mv1, MnkM1, Mv2, MnyM1 };
                    int[] ad2rk2 = { 1, 1, 1, 1, 1, 1 };
                    string str2rk2 = Co.StrFormu(str0rk2, AS00rk2, as2rk2, ad2rk2, 6);

                    Co.FormStr0(ref no0, str0, " &Omega;@c@. P@a@ / P@n@ + (8 / 9) .[ M@rx@ / M@cx@ + M@ry@ / M@cy@] = ", str2rk2, Co.Format0(r02, 2), " *H1-1a*  ");


                }
                else
                {
                    Co.FormStr0(ref no0, str0, " &Omega;@c@. P@a@ /P@n@ &lt; 0.2 ");
                    r02 = 1.67f * Mathf.Abs(Pu) / FPn / 2.0f + (Mv1 / MnkM1 + Mv2 / MnyM1);
                    string str0rk3 = " 1.67 x |Pu| / (2 x Pn) + Mrx / Mcx + Mry / Mcy =";
                    string[] AS00rk3 = { "Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy" };
                    float[] as2rk3 = { Pu, FPn, Mv1, MnkM1, Mv2, MnyM1 };
                    int[] ad2rk3 = { 1, 1, 1, 1, 1, 1 };
                    string str2rk3 = Co.StrFormu(str0rk3, AS00rk3, as2rk3, ad2rk3, 6);

                    Co.FormStr0(ref no0, str0, " &Omega;@c@. P@a@ / (2 P@n@) + M@rx@ / M@cx@ + M@ry@ / M@cy@ = ", str2rk3, Co.Format0(r02, 2), " *H1-1b*  ");


                }
            }

            if (r02 > ur0) ur0 = r02;
        }
        else
        {
            Co.FormStr0(ref no0, str0, "-");



            // Tension branch (Pu > 0, including the +2 kip fallback): Pn is gross yielding Ag ×
            // Fyp, 6 × 36 = 216 kips in the example, and the same two-form interaction follows
            // with the signed Pu, which is positive here.
            FPn = Ag * Fyp;

            string str0rk = " Ag x Fyp  =";
            string[] AS00rk = { "Ag", "Fyp" };
            float[] as2rk = { Ag, Fyp };
            int[] ad2rk = { 2, 0 };
            string str2rk = Co.StrFormu(str0rk, AS00rk, as2rk, ad2rk, 2);

            Co.FormStr0(ref no0, str0, " P@n@ = ", " A@g@. F@yp@ = ", str2rk, Co.Format0(FPn, 1), " kips, *D2-1*");

            float r02 = 0f;
            if (optLRFD)
            {
                if (Pu / 0.9f / FPn >= 0.2f)
                {
                    Co.FormStr0(ref no0, str0, " P@u@ /(!f!@t@ . P@n@) &ge; 0.2 ");
                    r02 = Pu / 0.9f / FPn + (8.0f / 9.0f) * (Mv1 / MnkM1 + Mv2 / MnyM1);


                    string str0rk2 = " Pu / (0.9 x Pn) + (8 / 9) x [Mrx / Mcx + Mry / Mcy] =";
                    string[] AS00rk2 = { "Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy" };
                    float[] as2rk2 = { Pu, FPn, Mv1, MnkM1, Mv2, MnyM1 };
                    int[] ad2rk2 = { 1, 1, 1, 1, 1, 1 };
                    string str2rk2 = Co.StrFormu(str0rk2, AS00rk2, as2rk2, ad2rk2, 6);

                    Co.FormStr0(ref no0, str0, " P@u@ / (!f!@t@ . P@n@) + (8 / 9) . [M@rx@ / M@cx@ + M@ry@ / M@cy@] = ", str2rk2, Co.Format0(r02, 2), " *H1-1a*  ");

                }
                else
                {
                    Co.FormStr0(ref no0, str0, " P@u@ /(!f!@t@ . P@n@) &lt; 0.2 ");
                    r02 = Pu / 1.8f / FPn + (Mv1 / MnkM1 + Mv2 / MnyM1);

                    string str0rk3 = " Pu / (2 x 0.9 x Pn) + Mrx / Mcx + Mry / Mcy =";
                    string[] AS00rk3 = { "Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy" };
                    float[] as2rk3 = { Pu, FPn, Mv1, MnkM1, Mv2, MnyM1 };
                    int[] ad2rk3 = { 1, 1, 1, 1, 1, 1 };
                    string str2rk3 = Co.StrFormu(str0rk3, AS00rk3, as2rk3, ad2rk3, 6);

                    Co.FormStr0(ref no0, str0, " P@u@ / (2!f!@t@ . P@n@) + M@rx@ / M@cx@ + M@ry@ / M@cy@ = ", str2rk3, Co.Format0(r02, 2), " *H1-1b*  ");
                }
            }
            else
            {

                if (1.67f * Pu / FPn >= 0.2f)
                {
                    Co.FormStr0(ref no0, str0, " &Omega;@t@. P@a@ /P@n@ &ge; 0.2 ");
                    r02 = 1.67f * Pu / FPn + (8.0f / 9.0f) * (Mv1 / MnkM1 + Mv2 / MnyM1);

                    string str0rk2 = " 1.67 x Pu / Pn + (8 / 9) x [Mrx / Mcx + Mry / Mcy] =";
                    string[] AS00rk2 = { "Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy" };
                    float[] as2rk2 = { Pu, FPn, Mv1, MnkM1, Mv2, MnyM1 };
                    int[] ad2rk2 = { 1, 1, 1, 1, 1, 1 };
                    string str2rk2 = Co.StrFormu(str0rk2, AS00rk2, as2rk2, ad2rk2, 6);

                    Co.FormStr0(ref no0, str0, " &Omega;@t@. P@a@ / P@n@ + (8 / 9) .[ M@rx@ / M@cx@ + M@ry@ / M@cy@] = ", str2rk2, Co.Format0(r02, 2), " *H1-1a*  ");

                }
                else
                {
                    Co.FormStr0(ref no0, str0, " &Omega;@t@. P@a@ /P@n@ &lt; 0.2 ");
                    r02 = 1.67f * Pu / FPn / 2.0f + (Mv1 / MnkM1 + Mv2 / MnyM1);

                    string str0rk3 = " 1.67 x Pu / (2 x Pn) + Mrx / Mcx + Mry / Mcy =";
                    string[] AS00rk3 = { "Pu", "Pn", "Mrx", "Mcx", "Mry", "Mcy" };
                    float[] as2rk3 = { Pu, FPn, Mv1, MnkM1, Mv2, MnyM1 };
                    int[] ad2rk3 = { 1, 1, 1, 1, 1, 1 };
                    string str2rk3 = Co.StrFormu(str0rk3, AS00rk3, as2rk3, ad2rk3, 6);

                    Co.FormStr0(ref no0, str0, " &Omega;@t@. P@a@ / (2 P@n@) + M@rx@ / M@cx@ + M@ry@ / M@cy@ = ", str2rk3, Co.Format0(r02, 2), " *H1-1b*  ");
                }


            }
            if (r02 > ur0) ur0 = r02;



        }
        //connection plate rupture at net area
        if (SESTabBolted01 > 0)
        {
            Co.FormStr0(ref no0, str0, "-");
            // Bolted tab flexure on the net section with a Von Mises reduction: shear and axial
            // stresses over An are divided by 0.9 for LRFD or multiplied by 1.67 for ASD, the
            // reduced stress is the root of (Fyp - ft)^2 - 3 fv^2, and that stress times the net
            // modulus is compared with Mrx.
            Co.FormStr0(ref no0, str0, "  #Connection Plate Net Section, Flexure with the Von-Mises Shear Reduction:  AISC 13th Edition P10-103  #");

            float Vstress;
            float Pstress;
            if (optLRFD)
            {
                // With V1y = 30 kips, |Pu| = 10 kips and An = 4.78 in.^2: fv = 30 / (0.9 × 4.78) =
                // 6.97 ksi and ft = 2.32 ksi.
                Vstress = V1y / (0.9f * An);
                string str0rk3 = " Vuy / (0.9 x An) =";
                string[] AS00rk3 = { "Vuy", "An" };
                float[] as2rk3 = { V1y, An };
                int[] ad2rk3 = { 1, 2 };
                string str2rk3 = Co.StrFormu(str0rk3, AS00rk3, as2rk3, ad2rk3, 2);

                Co.FormStr0(ref no0, str0, " f@v@ =", " V@uy@ / (!f!. A@n@)= ", str2rk3, Co.Format0(Vstress, 1), " ksi ");

                Pstress = Mathf.Abs(Pu) / (0.9f * An);
                string str0rk31 = " |Pu| / (0.9 x An) =";
                string[] AS00rk31 = { "Pu", "An" };
                float[] as2rk31 = { Pu, An };
                int[] ad2rk31 = { 1, 2 };
                string str2rk31 = Co.StrFormu(str0rk31, AS00rk31, as2rk31, ad2rk31, 2);

                Co.FormStr0(ref no0, str0, " f@t@ =", " P@u@ / (!f!. A@n@)= ", str2rk31, Co.Format0(Pstress, 1), " ksi ");

            }
            else
            {
                // ASD multiplies the stresses by 1.67 instead of dividing by 0.9; the Von Mises
                // root and Mn follow the same steps as LRFD.
                Vstress = 1.67f * V1y / An;
                string str0rk3 = " 1.67 x Vuy / An =";
                string[] AS00rk3 = { "Vuy", "An" };
                float[] as2rk3 = { V1y, An };
                int[] ad2rk3 = { 1, 2, 3 };
                string str2rk3 = Co.StrFormu(str0rk3, AS00rk3, as2rk3, ad2rk3, 2);

                Co.FormStr0(ref no0, str0, " f@v@ =", " &Omega; . V@ay@ / A@n@ = ", str2rk3, Co.Format0(Vstress, 1), " ksi ");

                Pstress = 1.67f * Mathf.Abs(Pu) / An;
                string str0rk31 = " 1.67 x |Pu| / An =";
                string[] AS00rk31 = { "Pu", "An" };
                float[] as2rk31 = { Pu, An };
                int[] ad2rk31 = { 1, 2 };
                string str2rk31 = Co.StrFormu(str0rk31, AS00rk31, as2rk31, ad2rk31, 2);

                Co.FormStr0(ref no0, str0, " f@t@ =", " &Omega; . P@a@ / A@n@ = ", str2rk31, Co.Format0(Pstress, 1), " ksi ");
            }

            // A zero or negative term under the square root gives no real Fcr. The code then sets
            // ur0 to 9999, prints NO, stores the report so far and returns, so every later check
            // is skipped and inSESTabUR, written only at the method's end, keeps its previous
            // text.
            if (Pow0(Fyp - Pstress, 2f) - 3.0f * Vstress * Vstress <= 0f)
            {
                ur = 9999.0f;
                if (ur > ur0)
                    ur0 = ur;

                Co.FormStr0(ref no0, str0, " (F@yp@ - f@t@)^2^ - 3 f@v@^2^ &le; 0, #NO# ");

                // On this path txtMessage reports the failure and the stored report ends with the
                // NO row.
                txtMessage.text = "connection is not enough";
                strReport0 = Co.ReportString0(no0, str0);

                return;

            }

            // Continuing: (36 - 2.32)^2 - 3 × 6.97^2 = 1134.3 - 145.7 = 988.6, so Fcr = 31.4 ksi.
            float Fcrm = Pow0(Pow0(Fyp - Pstress, 2f) - 3.0f * Vstress * Vstress, 0.5f);
            string str0rk03 = " [(Fyp - ft)^2^ - 3 x fv^2^]^0.5^ =";
            string[] AS00rk03 = { "Fyp", "fv", "ft" };
            float[] as2rk03 = { Fyp, Vstress, Pstress };
            int[] ad2rk03 = { 0, 1, 1 };
            string str2rk03 = Co.StrFormu(str0rk03, AS00rk03, as2rk03, ad2rk03, 3);


            Co.FormStr0(ref no0, str0, " F@cr@ =", " [(F@yp@ - f@t@)^2^ - 3 f@v@^2^]^0.5^ = ", str2rk03, Co.Format0(Fcrm, 1), " ksi ");


            // Mn uses Ix1, which holds the net section modulus: 31.4 × 10.78 = 339 kip-in.
            float fmm = Fcrm * Ix1;


            string str0rk04 = " Fcr x Snx =";
            string[] AS00rk04 = { "Fcr", "Snx" };
            float[] as2rk04 = { Fcrm, Ix1 };
            int[] ad2rk04 = { 1, 2 };
            string str2rk04= Co.StrFormu(str0rk04, AS00rk04, as2rk04, ad2rk04, 2);


            Co.FormStr0(ref no0, str0, " M@n@ =", " F@cr@ . S@nx@ = ", str2rk04, Co.Format0(fmm, 1), " kips-in. ");
            if (optLRFD)
            {
                // LRFD ratio: 90 / (0.9 × 339) = 0.30; it replaces ur0 only if larger.
                ur = Mv1 / (0.9f * fmm);

                string str0rk041 = "  Mrx / (0.9 x Mn) =";
                string[] AS00rk041 = { "Mrx", "Mn" };
                float[] as2rk041 = { Mv1, fmm };
                int[] ad2rk041 = { 1, 1 };
                string str2rk041 = Co.StrFormu(str0rk041, AS00rk041, as2rk041, ad2rk041, 2);

                Co.FormStr0(ref no0, str0, " M@rx@ / (!f!. M@n@) = ", str2rk041, Co.Format0(ur, 2));

            }
            else
            {
                ur = 1.67f * Mv1 / fmm;
                string str0rk0411 = " 1.67 x Mrx / Mn =";
                string[] AS00rk0411 = { "Mrx", "Mn" };
                float[] as2rk0411 = { Mv1, fmm };
                int[] ad2rk0411 = { 1, 1 };
                string str2rk0411 = Co.StrFormu(str0rk0411, AS00rk0411, as2rk0411, ad2rk0411, 2);

                Co.FormStr0(ref no0, str0, " &Omega; . M@rx@ / M@n@ = ", str2rk0411, Co.Format0(ur, 2));
            }
            if (ur > ur0)
                ur0 = ur;
        }
        else
        {
            // Welded tab version of the same check: gross area Ag for the stresses and gross
            // modulus Sx for Mn, with no hole deductions. The failure exit works the same way as
            // in the bolted case.
            Co.FormStr0(ref no0, str0, "-");
            Co.FormStr0(ref no0, str0, "  #Connection Plate Flexure with the Von-Mises Shear Reduction:  AISC 13th Edition P10-103  #");

            float Vstress;
            float Pstress;
            if (optLRFD)
            {
                Vstress = V1y / (0.9f * Ag);
                string str0rk3 = " Vuy / (0.9 x Ag) =";
                string[] AS00rk3 = { "Vuy", "Ag" };
                float[] as2rk3 = { V1y, Ag };
                int[] ad2rk3 = { 1, 2 };
                string str2rk3 = Co.StrFormu(str0rk3, AS00rk3, as2rk3, ad2rk3, 2);

                Co.FormStr0(ref no0, str0, " f@v@ =", " V@uy@ / (!f!. A@g@)= ", str2rk3, Co.Format0(Vstress, 1), " ksi ");

                Pstress = Mathf.Abs(Pu) / (0.9f * Ag);
                string str0rk31 = " |Pu| / (0.9 x Ag) =";
                string[] AS00rk31 = { "Pu", "Ag" };
                float[] as2rk31 = { Pu, Ag };
                int[] ad2rk31 = { 1, 2 };
                string str2rk31 = Co.StrFormu(str0rk31, AS00rk31, as2rk31, ad2rk31, 2);

                Co.FormStr0(ref no0, str0, " f@t@ =", " P@u@ / (!f!. A@g@)= ", str2rk31, Co.Format0(Pstress, 1), " ksi ");

            }
            else
            {
                Vstress = 1.67f * V1y / Ag;
                string str0rk3 = " 1.67 x Vuy / Ag =";
                string[] AS00rk3 = { "Vuy", "Ag" };
                float[] as2rk3 = { V1y, Ag };
                int[] ad2rk3 = { 1, 2, 3 };
                string str2rk3 = Co.StrFormu(str0rk3, AS00rk3, as2rk3, ad2rk3, 2);

                Co.FormStr0(ref no0, str0, " f@v@ =", " &Omega; . V@ay@ / A@g@ = ", str2rk3, Co.Format0(Vstress, 1), " ksi ");

                Pstress = 1.67f * Mathf.Abs(Pu) / Ag;
                string str0rk31 = " 1.67 x |Pu| / Ag =";
                string[] AS00rk31 = { "Pu", "Ag" };
                float[] as2rk31 = { Pu, Ag };
                int[] ad2rk31 = { 1, 2 };
                string str2rk31 = Co.StrFormu(str0rk31, AS00rk31, as2rk31, ad2rk31, 2);

                Co.FormStr0(ref no0, str0, " f@t@ =", " &Omega; . P@a@ / A@g@ = ", str2rk31, Co.Format0(Pstress, 1), " ksi ");
            }

            if (Pow0(Fyp - Pstress, 2f) - 3.0f * Vstress * Vstress <= 0f)
            {
                ur = 9999.0f;
                if (ur > ur0)
                    ur0 = ur;

                Co.FormStr0(ref no0, str0, " (F@yp@ - f@t@)^2^ - 3 f@v@^2^ &le; 0, #NO# ");

                txtMessage.text = "connection is not enough";
                strReport0 = Co.ReportString0(no0, str0);

                return;

            }

            float Fcrm = Pow0(Pow0(Fyp - Pstress, 2f) - 3.0f * Vstress * Vstress, 0.5f);
            string str0rk03 = " [(Fyp - ft)^2^ - 3 x fv^2^]^0.5^ =";
            string[] AS00rk03 = { "Fyp", "fv", "ft" };
            float[] as2rk03 = { Fyp, Vstress, Pstress };
            int[] ad2rk03 = { 0, 1, 1 };
            string str2rk03 = Co.StrFormu(str0rk03, AS00rk03, as2rk03, ad2rk03, 3);


            Co.FormStr0(ref no0, str0, " F@cr@ =", " [(F@yp@ - f@t@)^2^ - 3 f@v@^2^]^0.5^ = ", str2rk03, Co.Format0(Fcrm, 1), " ksi ");


            float fmm = Fcrm * Sx;


            string str0rk04 = " Fcr x Sx =";
            string[] AS00rk04 = { "Fcr", "Sx" };
            float[] as2rk04 = { Fcrm, Sx };
            int[] ad2rk04 = { 1, 2 };
            string str2rk04 = Co.StrFormu(str0rk04, AS00rk04, as2rk04, ad2rk04, 2);


            Co.FormStr0(ref no0, str0, " M@n@ =", " F@cr@ . S@x@ = ", str2rk04, Co.Format0(fmm, 1), " kips-in. ");
            if (optLRFD)
            {
                ur = Mv1 / (0.9f * fmm);

                string str0rk041 = "  Mrx / (0.9 x Mn) =";
                string[] AS00rk041 = { "Mrx", "Mn" };
                float[] as2rk041 = { Mv1, fmm };
                int[] ad2rk041 = { 1, 1 };
                string str2rk041 = Co.StrFormu(str0rk041, AS00rk041, as2rk041, ad2rk041, 2);

                Co.FormStr0(ref no0, str0, " M@rx@ / (!f!. M@n@) = ", str2rk041, Co.Format0(ur, 2));

            }
            else
            {
                ur = 1.67f * Mv1 / fmm;
                string str0rk0411 = " 1.67 x Mrx / Mn =";
                string[] AS00rk0411 = { "Mrx", "Mn" };
                float[] as2rk0411 = { Mv1, fmm };
                int[] ad2rk0411 = { 1, 1 };
                string str2rk0411 = Co.StrFormu(str0rk0411, AS00rk0411, as2rk0411, ad2rk0411, 2);

                Co.FormStr0(ref no0, str0, " &Omega; . M@rx@ / M@n@ = ", str2rk0411, Co.Format0(ur, 2));
            }
            if (ur > ur0)
                ur0 = ur;
        }

        //Combined shear tab weak axis and strong axis shear forces
        Co.FormStr0(ref no0, str0, "-");

        Co.FormStr0(ref no0, str0, "  #Shear Tab Combined Shear Unity Check:#");

        float Vr00 = 0;
        // Resultant shear on the tab combines the horizontal and vertical shears; 5 and 30 kips
        // give 30.4 kips.
        Vr00 = Pow0(V1x * V1x + V1y * V1y, 0.5f);



        string str0af7 = " (Vux^2^ + Vuy^2^)^0.5^  =";
        string[] AS00af7 = { "Vux", "Vuy" };
        float[] as2af7 = { V1x, V1y };
        int[] ad2af7 = { 1, 1 };
        string str2af7 = Co.StrFormu(str0af7, AS00af7, as2af7, ad2af7, 2);



        if (optLRFD)
        {
            Co.FormStr0(ref no0, str0, " V@r@ = ", " (V@ux@^2^ + V@uy@^2^)^0.5^ = ", str2af7, Co.Format0(Vr00, 1), " kips");

        }
        else
        {
            Co.FormStr0(ref no0, str0, " V@r@ = ", " (V@ax@^2^ + V@ay@^2^)^0.5^ = ", str2af7, Co.Format0(Vr00, 1), " kips");

        }



        //shear yielding

        float Vc = 0;


        // Shear yield of the gross section with factor 1.0 for LRFD; Ag = 6 in.^2 and Fyp = 36 ksi
        // give 129.6 kips, so the ratio is 30.4 / 129.6 = 0.23.
        if (optLRFD)
        {
            Vc = 0.6f * Ag * Fyp;


            string str0a = "  0.6 x 1.0 x Ag x Fyp =";
            string[] AS00a = { "Ag", "Fyp" };
            float[] as2a = { Ag, Fyp };
            int[] ad2a = { 2, 0 };
            string str2a = Co.StrFormu(str0a, AS00a, as2a, ad2a, 2);

            Co.FormStr0(ref no0, str0, " V@c@ = ", " 0.6 !f!. A@g@ . F@yp@ = ", str2a, Co.Format0(Vc, 1), " kips, *J4-3* ");
        }
        else
        {
            // ASD divides the same shear yield by 1.5: 86.4 kips for the example.
            Vc = 0.6f * Ag * Fyp / 1.50f;


            string str0a = "  0.6 x Ag x Fyp / 1.5 =";
            string[] AS00a = { "Ag", "Fyp" };
            float[] as2a = { Ag, Fyp };
            int[] ad2a = { 2, 0 };
            string str2a = Co.StrFormu(str0a, AS00a, as2a, ad2a, 2);

            Co.FormStr0(ref no0, str0, " V@c@ = ", " 0.6 A@g@ . F@yp@ / &Omega; = ", str2a, Co.Format0(Vc, 1), " kips, *J4-3* ");
        }
        float r2 = 0f;

        r2 = Vr00 / Vc;


        string str0ad3 = "  Vr / Vc =";
        string[] AS00ad3 = { "Vr", "Vc" };
        float[] as2ad3 = { Vr00, Vc };
        int[] ad2ad3 = { 1, 1 };
        string str2ad3 = Co.StrFormu(str0ad3, AS00ad3, as2ad3, ad2ad3, 2);

        Co.FormStr0(ref no0, str0, " V@r@ / V@c@ = ", str2ad3, Co.Format0(r2, 2));

        if (r2 > ur0) ur0 = r2;







        //shear tab block rupture
        Co.FormStr0(ref no0, str0, "-");

        Co.FormStr0(ref no0, str0, "  #Shear Tab Block Shear Rupture Unity Check:# ");
        float Agv = 0;
        float Anv = 0;
        float Ant = 0;
        float r3 = 0f;
        // Block shear runs only for a bolted tab with one bolt line; other layouts print Ud1 = 0.
        // The shear path runs up the bolt line from the bottom edge. With e0 = 3 in., three rows
        // at 3 in. pitch, tp = 0.5 in. and 0.813 in. holes: Agv = (3 + 6) × 0.5 = 4.5 in.^2 and
        // Anv = 4.5 - 0.813 × 2.5 × 0.5 = 3.48 in.^2.
        if (cb == 1 && SESTabBolted01 > 0)
        {
            Agv = ev1 * tp01 + (no2 - 1) * n * tp01;

            string str0b1 = " e0 x tp +(n - 1)x s x tp =";
            string[] AS00b1 = { "e0", "s", "tp", "n" };
            float[] as2b1 = { ev1, n, tp01, no2 };
            int[] ad2b1 = { 2, 2, 3, 0 };
            string str2b1 = Co.StrFormu(str0b1, AS00b1, as2b1, ad2b1, 4);


            Co.FormStr0(ref no0, str0, " Gross area in shear for block failure:  A@gv@ = ", " e@0@. t@p@ + (n - 1).s. t@p@ = ", str2b1, Co.Format0(Agv, 2), " in.^2^");

            Anv = Agv - db1 * (no2 - 0.5f) * tp01;
            string str0b = " Agv - dh x (n - 0.5) x tp =";
            string[] AS00b = { "Agv", "dh", "tp", "n" };
            float[] as2b = { Agv, db1, tp01, no2 };
            int[] ad2b = { 2, 3, 3, 0 };
            string str2b = Co.StrFormu(str0b, AS00b, as2b, ad2b, 4);



            Co.FormStr0(ref no0, str0, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . (n - 0.5) . t@p@ = ", str2b, Co.Format0(Anv, 2), " in.^2^");



            // Ant spans the horizontal edge distance less half a hole; Leh = 4.25 in. (one line,
            // wp = 9 in.) gives 2.125 - 0.203 = 1.92 in.^2.
            Ant = Leh * tp01 - db1 * tp01 / 2.0f;
            string str0c = " Leh x tp - dh x tp / 2 =";
            string[] AS00c = { "Leh", "dh", "tp" };
            float[] as2c = { Leh, db1, tp01 };
            int[] ad2c = { 2, 3, 3 };
            string str2c = Co.StrFormu(str0c, AS00c, as2c, ad2c, 3);


            Co.FormStr0(ref no0, str0, " Net area in tension for block failure:  A@nt@ = ", " L@eh@ . t@p@  - d@h@ . t@p@ / 2 = ", str2c, Co.Format0(Ant, 2), " in.^2^");



            float P1Ln1;
            float P1Ln2;




            if (optLRFD)
            {
                // The two forms combine Ant × Fup with shear yielding on Agv or shear rupture on
                // Anv, and the smaller governs. Example: 0.75 × (1.92 × 65 + 0.6 × 4.5 × 36) =
                // 166.5 kips and 0.75 × (124.8 + 0.6 × 3.48 × 65) = 195.4 kips, so Vc = 166.5
                // kips.
                P1Ln1 = 0.75f * (Ant * Fup + 0.6f * Agv * Fyp);

                string str0ca = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
                string[] AS00ca = { "Ant", "Fyp", "Agv", "Fup" };
                float[] as2ca = { Ant, Fyp, Agv, Fup };
                int[] ad2ca = { 2, 0, 2, 0 };
                string str2ca = Co.StrFormu(str0ca, AS00ca, as2ca, ad2ca, 4);

                Co.FormStr0(ref no0, str0, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", str2ca, Co.Format0(P1Ln1, 1), " kips, *J4-5* ");



                P1Ln2 = 0.75f * (Ant * Fup + 0.6f * Anv * Fup);
                string str0af = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
                string[] AS00af = { "Ant", "Fup", "Anv" };
                float[] as2af = { Ant, Fup, Anv };
                int[] ad2af = { 2, 0, 2 };
                string str2af = Co.StrFormu(str0af, AS00af, as2af, ad2af, 3);

                Co.FormStr0(ref no0, str0, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", str2af, Co.Format0(P1Ln2, 1), " kips, *J4-5*  ");

            }
            else
            {
                P1Ln1 = (Ant * Fup + 0.6f * Agv * Fyp) / 2.0f;

                string str0ca = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
                string[] AS00ca = { "Ant", "Fyp", "Agv", "Fup" };
                float[] as2ca = { Ant, Fyp, Agv, Fup };
                int[] ad2ca = { 2, 0, 2, 0 };
                string str2ca = Co.StrFormu(str0ca, AS00ca, as2ca, ad2ca, 4);

                Co.FormStr0(ref no0, str0, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", str2ca, Co.Format0(P1Ln1, 1), " kips, *J4-5* ");



                P1Ln2 = (Ant * Fup + 0.6f * Anv * Fup) / 2.0f;
                string str0af = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
                string[] AS00af = { "Ant", "Fup", "Anv" };
                float[] as2af = { Ant, Fup, Anv };
                int[] ad2af = { 2, 0, 2 };
                string str2af = Co.StrFormu(str0af, AS00af, as2af, ad2af, 3);

                Co.FormStr0(ref no0, str0, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", str2af, Co.Format0(P1Ln2, 1), " kips, *J4-5*  ");
            }

            float P1Ln = P1Ln1;
            if (P1Ln > P1Ln2) P1Ln = P1Ln2;


            string str0af23 = " Min. [ Vc1,  Vc2] =";
            string[] AS00af23 = { "Vc1", "Vc2" };
            float[] as2af23 = { P1Ln1, P1Ln2 };
            int[] ad2af23 = { 1, 1 };
            string str2af23 = Co.StrFormu(str0af23, AS00af23, as2af23, ad2af23, 2);

            Co.FormStr0(ref no0, str0, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", str2af23, Co.Format0(P1Ln, 1), " kips");


            // Ud1 is the vertical shear over the block resistance, 30 / 166.5 = 0.18. r3 is kept
            // past this block because the combined check Ud3 adds it to the tension ratio.
            r3 = V1y / P1Ln;

            string str0ad34 = "  Vuy / Vc =";
            string[] AS00ad34 = { "Vuy", "cb" };
            float[] as2ad34 = { V1y, cb };
            int[] ad2ad34 = { 1, 0 };
            string str2ad34 = Co.StrFormu(str0ad34, AS00ad34, as2ad34, ad2ad34, 2);

            if (optLRFD)
            {
                Co.FormStr0(ref no0, str0, "    U@D1@ = ", " V@uy@ / V@c@ = ", str2ad34, Co.Format0(r3, 2));

            }
            else
            {
                Co.FormStr0(ref no0, str0, "    U@D1@ = ", " V@ay@ / V@c@ = ", str2ad34, Co.Format0(r3, 2));
            }

            if (r3 > ur0) ur0 = r3;

        }
        else
        {
            // Zero keeps Ud3 equal to the tension ratio alone for layouts without this check.
            r3 = 0;

            Co.FormStr0(ref no0, str0, " no block shear rupture, U@d1@ = 0");

        }

        //tension rupture


        if (Pu > 0f)
        {
            // Block tension runs only in tension and only for a bolted tab with either exactly two
            // rows in two lines or any number of rows in one line; other layouts skip both this
            // ratio and the combined Ud3 row.
            if (((no2 == 2 && cb == 2 && SESTabBolted01 > 0) || (cb == 1 && SESTabBolted01 > 0)))
            {
                Co.FormStr0(ref no0, str0, "-");

                Co.FormStr0(ref no0, str0, "  #Shear Tab Block Tension Rupture Unity Check:# *Cl. 13.11* ");

                // Two lines, two rows: two horizontal shear planes each Leh + g long with three
                // holes deducted, and tension across the single pitch between the rows less one
                // hole. Leh = 2.75 in., g = 3 in. and tp = 0.5 in. give Agv = 2 × (1.375 + 1.5) =
                // 5.75 in.^2.
                if (cb == 2)
                {
                    Agv = 2.0f * (Leh * tp01 + s * tp01);

                    string str0c2 = " 2 x (Leh x tp + g x tp) =";
                    string[] AS00c2 = { "Leh", "tp", "g" };
                    float[] as2c2 = { Leh, tp01, s };
                    int[] ad2c2 = { 2, 3, 2 };
                    string str2c2 = Co.StrFormu(str0c2, AS00c2, as2c2, ad2c2, 3);

                    Co.FormStr0(ref no0, str0, " Gross area in shear for block failure:  A@gv@ = ", " 2 (L@eh@ . t@p@ + g. t@p@) = ", str2c2, Co.Format0(Agv, 2), " in.^2^");

                    Anv = Agv - 3.0f * db1 * tp01;
                    string str0c234 = " Agv - 3 x dh x tp =";
                    string[] AS00c234 = { "Agv", "dh", "tp" };
                    float[] as2c234 = { Agv, db1, tp01 };
                    int[] ad2c234 = { 2, 3, 3 };
                    string str2c234 = Co.StrFormu(str0c234, AS00c234, as2c234, ad2c234, 3);

                    Co.FormStr0(ref no0, str0, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 3 d@h@ . t@p@ = ", str2c234, Co.Format0(Anv, 2), " in.^2^");



                    Ant = (no2 - 1) * (n - db1) * tp01;
                   


                    string str0c23 = " (n- 1) x (s - dh) x tp =";
                    string[] AS00c23 = { "s", "dh", "tp", "n" };
                    float[] as2c23 = { n, db1, tp01, no2 };
                    int[] ad2c23 = { 2, 3, 3, 0 };
                    string str2c23 = Co.StrFormu(str0c23, AS00c23, as2c23, ad2c23, 4);


                    Co.FormStr0(ref no0, str0, " Net area in tension for block failure:  A@nt@ = ", " (n- 1). (s - d@h@) . t@p@ = ", str2c23, Co.Format0(Ant, 2), " in.^2^");
                }
                else
                {
                    // One line: a single horizontal shear plane Leh long with half a hole
                    // deducted, and tension along the bolt line through all pitches plus the
                    // bottom edge distance, each less a hole.
                    Agv = Leh * tp01;


                    string str0c234 = " Leh x tp =";
                    string[] AS00c234 = { "Leh", "tp" };
                    float[] as2c234 = { Leh, tp01 };
                    int[] ad2c234 = { 2, 3 };
                    string str2c234 = Co.StrFormu(str0c234, AS00c234, as2c234, ad2c234, 2);

                    Co.FormStr0(ref no0, str0, " Gross area in shear for block failure:  A@gv@ = ", " L@eh@ . t@p@  = ", str2c234, Co.Format0(Agv, 2), " in.^2^");


                    Anv = Agv - db1 * tp01 / 2.0f;

                    string str0cc = " Agv - dh x tp / 2 =";
                    string[] AS00cc = { "Agv", "dh", "tp" };
                    float[] as2cc = { Agv, db1, tp01 };
                    int[] ad2cc = { 2, 3, 3 };
                    string str2cc = Co.StrFormu(str0cc, AS00cc, as2cc, ad2cc, 3);

                    Co.FormStr0(ref no0, str0, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@ . t@p@ / 2 = ", str2cc, Co.Format0(Anv, 2), " in.^2^");


                    Ant = (no2 - 1) * (n - db1) * tp01 + (ev1 - db1) * tp01;



                    string str0cc0 = " (n- 1) x (s - dh) x tp + (e0 - dh) x tp =";
                    string[] AS00cc0 = { "s", "dh", "tp", "n", "e0" };
                    float[] as2cc0 = { n, db1, tp01, no2, ev1 };
                    int[] ad2cc0 = { 2, 3, 3, 0, 2 };
                    string str2cc0 = Co.StrFormu(str0cc0, AS00cc0, as2cc0, ad2cc0, 5);


                    Co.FormStr0(ref no0, str0, " Net area in tension for block failure:  A@nt@ = ", " (n- 1). (s - d@h@) . t@p@ + (e@0@ - d@h@) .t@p@ = ", str2cc0, Co.Format0(Ant, 2), " in.^2^");

                }




                float P1Ln1;
                float P1Ln2;

                if (optLRFD)
                {
                    P1Ln1 = 0.75f * (Ant * Fup + 0.6f * Agv * Fyp);


                    string str0ca = " 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
                    string[] AS00ca = { "Ant", "Fyp", "Agv", "Fup" };
                    float[] as2ca = { Ant, Fyp, Agv, Fup };
                    int[] ad2ca = { 2, 0, 2, 0 };
                    string str2ca = Co.StrFormu(str0ca, AS00ca, as2ca, ad2ca, 4);

                    Co.FormStr0(ref no0, str0, " V@c1@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", str2ca, Co.Format0(P1Ln1, 1), " kips, *J4-5*  ");


                    P1Ln2 = 0.75f * (Ant * Fup + 0.6f * Anv * Fup);
                    string str0af = " 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
                    string[] AS00af = { "Ant", "Fup", "Anv" };
                    float[] as2af = { Ant, Fup, Anv };
                    int[] ad2af = { 2, 0, 2 };
                    string str2af = Co.StrFormu(str0af, AS00af, as2af, ad2af, 3);

                    Co.FormStr0(ref no0, str0, " V@c2@ = ", " !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", str2af, Co.Format0(P1Ln2, 1), " kips, *J4-5*  ");

                }
                else
                {
                    P1Ln1 = (Ant * Fup + 0.6f * Agv * Fyp)/2.0f;


                    string str0ca = " (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
                    string[] AS00ca = { "Ant", "Fyp", "Agv", "Fup" };
                    float[] as2ca = { Ant, Fyp, Agv, Fup };
                    int[] ad2ca = { 2, 0, 2, 0 };
                    string str2ca = Co.StrFormu(str0ca, AS00ca, as2ca, ad2ca, 4);

                    Co.FormStr0(ref no0, str0, " V@c1@ = ", " (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", str2ca, Co.Format0(P1Ln1, 1), " kips, *J4-5*  ");


                    P1Ln2 = (Ant * Fup + 0.6f * Anv * Fup)/2.0f;
                    string str0af = " (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
                    string[] AS00af = { "Ant", "Fup", "Anv" };
                    float[] as2af = { Ant, Fup, Anv };
                    int[] ad2af = { 2, 0, 2 };
                    string str2af = Co.StrFormu(str0af, AS00af, as2af, ad2af, 3);

                    Co.FormStr0(ref no0, str0, " V@c2@ = ", " (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", str2af, Co.Format0(P1Ln2, 1), " kips, *J4-5*  ");
                }

                float P1Ln = P1Ln1;
                if (P1Ln > P1Ln2) P1Ln = P1Ln2;


                string str0af23 = " Min. [ Vc1,  Vc2] =";
                string[] AS00af23 = { "Vc1", "Vc2" };
                float[] as2af23 = { P1Ln1, P1Ln2 };
                int[] ad2af23 = { 1, 1 };
                string str2af23 = Co.StrFormu(str0af23, AS00af23, as2af23, ad2af23, 2);

                Co.FormStr0(ref no0, str0, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", str2af23, Co.Format0(P1Ln, 1), " kips");
                float r4 = 0f;


                // Ud2 takes half of Pu against the block resistance; Ud3 then adds Ud1 and Ud2 so
                // both block modes count together, and each ratio is a candidate for ur0.
                r4 = Pu / 2.0f / P1Ln;

                string str0ad34 = "  Pu / (2 x Vc) =";
                string[] AS00ad34 = { "Pu", "Vc" };
                float[] as2ad34 = { Pu, P1Ln };
                int[] ad2ad34 = { 1, 1 };
                string str2ad34 = Co.StrFormu(str0ad34, AS00ad34, as2ad34, ad2ad34, 2);


                if (optLRFD)
                {

                    Co.FormStr0(ref no0, str0, " U@D2@ = ", " P@u@ / (2 V@c@) = ", str2ad34, Co.Format0(r4, 2));

                }
                else
                {

                    Co.FormStr0(ref no0, str0, " U@D2@ = ", " P@a@ / (2 V@c@) = ", str2ad34, Co.Format0(r4, 2));
                }
                if (r4 > ur0) ur0 = r4;

                Co.FormStr0(ref no0, str0, "-");
                Co.FormStr0(ref no0, str0, "  #Shear Block Shear and Tension Combined Rupture Unity Check:#");

                float r44 = 0f;


                r44 = r3 + r4;

                string str0ad344 = "  Ud1 + Ud2 =";
                string[] AS00ad344 = { "Ud1", "Ud2" };
                float[] as2ad344 = { r3, r4 };
                int[] ad2ad344 = { 2, 2 };
                string str2ad344 = Co.StrFormu(str0ad344, AS00ad344, as2ad344, ad2ad344, 2);

                Co.FormStr0(ref no0, str0, "    U@D3@ = ", " U@D1@ + U@D2@ = ", str2ad344, Co.Format0(r44, 2));

                if (r44 > ur0) ur0 = r44;
            }
        }

        //shear tab line shear rupture
        float r5 = 0f;
        float r52 = 0f;
        // r5 and r52 are declared outside their blocks so the combined line rupture ratio can add
        // them; r52 stays 0 unless the tab is bolted and in tension, which is also the only case
        // where the sum is computed.
        if (SESTabBolted01 > 0)
        {
            Co.FormStr0(ref no0, str0, "-");
            Co.FormStr0(ref no0, str0, "  #Shear Tab Line Shear Rupture Unity Check:#");


            float P2Lv1;
            if (optLRFD)
            {
                // Line shear rupture on the net area: 0.45 × 4.78 × 65 = 139.8 kips, so Ue1 = 30 /
                // 139.8 = 0.21 in the running example.
                P2Lv1 = 0.6f * 0.75f * An * Fup;

                string str0ce = " 0.6 x 0.75 x An x Fup =";
                string[] AS00ce = { "Fup", "An" };
                float[] as2ce = { Fup, An };
                int[] ad2ce = { 0, 2 };
                string str2ce = Co.StrFormu(str0ce, AS00ce, as2ce, ad2ce, 2);

                Co.FormStr0(ref no0, str0, " V@c@ = ", " 0.6 !f! . A@n@ . F@up@ = ", str2ce, Co.Format0(P2Lv1, 1), " kips, *J4-4*  ");
            }
            else
            {
                P2Lv1 = 0.6f * An * Fup / 2.0f;

                string str0ce = " 0.6 x An x Fup / 2.0 =";
                string[] AS00ce = { "Fup", "An" };
                float[] as2ce = { Fup, An };
                int[] ad2ce = { 0, 2 };
                string str2ce = Co.StrFormu(str0ce, AS00ce, as2ce, ad2ce, 2);

                Co.FormStr0(ref no0, str0, " V@c@ = ", " 0.6 A@n@ . F@up@ / &Omega; = ", str2ce, Co.Format0(P2Lv1, 1), " kips, *J4-4*  ");
            }


            r5 = V1y / P2Lv1;

            string str0ad5 = "  Vuy / Vc =";
            string[] AS00ad5 = { "Vuy", "Vc" };
            float[] as2ad5 = { V1y, P2Lv1 };
            int[] ad2ad5 = { 1, 1 };
            string str2ad5 = Co.StrFormu(str0ad5, AS00ad5, as2ad5, ad2ad5, 2);

            if (optLRFD)
            {
                Co.FormStr0(ref no0, str0, "    U@E1@ = ", " V@uy@ / V@c@ = ", str2ad5, Co.Format0(r5, 2));

            }
            else
            {
                Co.FormStr0(ref no0, str0, "    U@E1@ = ", " V@ay@ / V@c@ = ", str2ad5, Co.Format0(r5, 2));
            }
            if (r5 > ur0) ur0 = r5;


        }

        //tension rupture
        if (Pu > 0f)
        {
            if (SESTabBolted01 > 0)
            {
                Co.FormStr0(ref no0, str0, "-");

                Co.FormStr0(ref no0, str0, "  #Shear Tab Line Tension Rupture Unity Check:#");

                float P2Lv1;
                if (optLRFD)
                {
                    // Line tension rupture uses the whole net area with 0.75; Pu = 10 kips over
                    // 0.75 × 4.78 × 65 = 233 kips gives Ue3 = 0.04.
                    P2Lv1 = 0.75f * An * Fup;

                    string str0ce = " 0.75 x An x Fup =";
                    string[] AS00ce = { "Fup", "An" };
                    float[] as2ce = { Fup, An };
                    int[] ad2ce = { 0, 2 };
                    string str2ce = Co.StrFormu(str0ce, AS00ce, as2ce, ad2ce, 2);

                    Co.FormStr0(ref no0, str0, " V@c@ = ", " !f! . A@n@ . F@up@ = ", str2ce, Co.Format0(P2Lv1, 1), " kips, *D2-2* ");
                }
                else
                {
                    // ASD tension rupture divides An × Fup by 2.0 instead.
                    P2Lv1 = An * Fup / 2.0f;

                    string str0ce = " An x Fup / 2.0 =";
                    string[] AS00ce = { "Fup", "An" };
                    float[] as2ce = { Fup, An };
                    int[] ad2ce = { 0, 2 };
                    string str2ce = Co.StrFormu(str0ce, AS00ce, as2ce, ad2ce, 2);

                    Co.FormStr0(ref no0, str0, " V@c@ = ", " A@n@ . F@up@ / &Omega; = ", str2ce, Co.Format0(P2Lv1, 1), " kips, *D2-2* ");
                }


                r52 = Pu / P2Lv1;

                string str0ad5 = "  Pu / Vc =";
                string[] AS00ad5 = { "Pu", "Vc" };
                float[] as2ad5 = { Pu, P2Lv1 };
                int[] ad2ad5 = { 1, 1 };
                string str2ad5 = Co.StrFormu(str0ad5, AS00ad5, as2ad5, ad2ad5, 2);

                if (optLRFD)
                {
                    Co.FormStr0(ref no0, str0, "    U@E3@ = ", " P@u@ / V@c@ = ", str2ad5, Co.Format0(r52, 2));

                }
                else
                {
                    Co.FormStr0(ref no0, str0, "    U@E3@ = ", " P@a@ / V@c@ = ", str2ad5, Co.Format0(r52, 2));
                }
                if (r52 > ur0) ur0 = r52;

            }


            //tension yielding
            Co.FormStr0(ref no0, str0, "-");

            // Tension yielding of the gross section applies to bolted and welded tabs alike, but
            // only inside the Pu > 0 block; Ag = 6 in.^2 and Fyp = 36 ksi give 194.4 kips for
            // LRFD.
            Co.FormStr0(ref no0, str0, "  #Shear Tab Line Tension Yielding Unity Check:#");


            float P2Lv2;
            if (optLRFD)
            {
                P2Lv2 = 0.9f * Ag * Fyp;

                string str0ce = " 0.9 x Ag x Fyp =";
                string[] AS00ce = { "Fyp", "Ag" };
                float[] as2ce = { Fyp, Ag };
                int[] ad2ce = { 0, 2 };
                string str2ce = Co.StrFormu(str0ce, AS00ce, as2ce, ad2ce, 2);

                Co.FormStr0(ref no0, str0, " V@c@ = ", " !f! . A@g@ . F@yp@ = ", str2ce, Co.Format0(P2Lv2, 1), " kips, *D2-1* ");
            }
            else
            {
                // ASD tension yielding divides Ag × Fyp by 1.67.
                P2Lv2 = Ag * Fyp / 1.67f;

                string str0ce = " Ag x Fyp / 1.67 =";
                string[] AS00ce = { "Fyp", "Ag" };
                float[] as2ce = { Fyp, Ag };
                int[] ad2ce = { 0, 2 };
                string str2ce = Co.StrFormu(str0ce, AS00ce, as2ce, ad2ce, 2);

                Co.FormStr0(ref no0, str0, " V@c@ = ", " A@g@ . F@yp@ / &Omega; = ", str2ce, Co.Format0(P2Lv2, 1), " kips, *D2-1* ");
            }
            


            float r6 = 0f;


            r6 = Pu / P2Lv2;

            string str0ad6 = "  Pu / Vc =";
            string[] AS00ad6 = { "Pu", "Vc" };
            float[] as2ad6 = { Pu, P2Lv2 };
            int[] ad2ad6 = { 1, 1 };
            string str2ad6 = Co.StrFormu(str0ad6, AS00ad6, as2ad6, ad2ad6, 2);

            if (optLRFD)
            {
                Co.FormStr0(ref no0, str0, "    U@E4@ = ", " P@u@ / V@c@ = ", str2ad6, Co.Format0(r6, 2));
            }
            else
            {
                Co.FormStr0(ref no0, str0, "    U@E4@ = ", " P@a@ / V@c@ = ", str2ad6, Co.Format0(r6, 2));
            }
            if (r6 > ur0) ur0 = r6;


            //combined


            if (SESTabBolted01 > 0)
            {
                Co.FormStr0(ref no0, str0, "-");

                Co.FormStr0(ref no0, str0, "  #Shear Tab Line Shear and Tension Combined Rupture Unity Check:#");


                float r51 = 0f;


                // Ue5 adds the line shear and line tension rupture ratios; 0.21 + 0.04 = 0.25 in
                // the example.
                r51 = r5 + r52;

                string str0ad51 = "  Ue1 + Ue3 =";
                string[] AS00ad51 = { "Ue1", "Ue3" };
                float[] as2ad51 = { r5, r52 };
                int[] ad2ad51 = { 2, 2 };
                string str2ad51 = Co.StrFormu(str0ad51, AS00ad51, as2ad51, ad2ad51, 2);

                Co.FormStr0(ref no0, str0, "    U@e5@ = ", " U@e1@ + U@e3@ = ", str2ad51, Co.Format0(r51, 2));

                if (r51 > ur0) ur0 = r51;

            }
        }






        //fillet welds for the shear tab
        Co.FormStr0(ref no0, str0, "-");

        Co.FormStr0(ref no0, str0, "  #Fillet Welds for Shear Tab with Column Web#  *Assume: Only shear force applies to welds, no tension to welds* ");

        float Vwp = 0;

        if (optLRFD)
        {
            // Tab-to-column-web weld resistance per inch of leg, both sides along hd1; 0.6363 is
            // 0.6 × 0.75 × 0.707 × 2 as the template shows. Fexx = 70 ksi and hd1 = 16 in. give
            // 712.7 kips per inch of leg, so r7 = V1y / Vwp is the required leg in inches (30 kips
            // needs 0.042 in.), printed only.
            Vwp = 0.6363f * hd1 * Fexx;


            string str0cg = " 0.6 x 0.75 x (0.707 x 1) x 2 x hd x Fexx =";
            string[] AS00cg = { "Fexx", "hd" };
            float[] as2cg = { Fexx, hd1 };
            int[] ad2cg = { 0, 2 };
            string str2cg = Co.StrFormu(str0cg, AS00cg, as2cg, ad2cg, 2);

            Co.FormStr0(ref no0, str0, " Resistance for 1 in. leg size weld:   V@c@ = ", " 0.6 !f!@w@ (0.707)(1 in.)(2) h@d@ . F@exx@ = ", str2cg, Co.Format0(Vwp, 2), " kips/in. *J2-4,5* ");
        }
        else
        {
            // ASD drops the 0.75 and divides by 2.0, giving 0.4242 × length × Fexx per inch of
            // leg.
            Vwp = 0.6f * 0.707f * 2.0f * hd1 * Fexx / 2.0f;


            string str0cg = " 0.6 x (0.707 x 1) x 2 x hd x Fexx / 2.0 =";
            string[] AS00cg = { "Fexx", "hd" };
            float[] as2cg = { Fexx, hd1 };
            int[] ad2cg = { 0, 2 };
            string str2cg = Co.StrFormu(str0cg, AS00cg, as2cg, ad2cg, 2);

            Co.FormStr0(ref no0, str0, " Resistance for 1 in. leg size weld:   V@c@ = ", " 0.6 (0.707)(1 in.)(2) h@d@ . F@exx@ / &Omega; = ", str2cg, Co.Format0(Vwp, 2), " kips/in. *J2-4,5* ");
        }


        float r7 = 0f;


        r7 = V1y / Vwp;

        string str0ch = " Vuy / Vc =";
        string[] AS00ch = { "Vuy", "Vc" };
        float[] as2ch = { V1y, Vwp };
        int[] ad2ch = { 1, 2 };
        string str2ch = Co.StrFormu(str0ch, AS00ch, as2ch, ad2ch, 2);



        if (optLRFD)
        {
            Co.FormStr0(ref no0, str0, " Required weld leg size: V@uy@ / V@c@ = ", str2ch, Co.Format0(r7, 3), " in.");

        }
        else
        {
            Co.FormStr0(ref no0, str0, " Required weld leg size: V@ay@ / V@c@ = ", str2ch, Co.Format0(r7, 3), " in.");

        }




        //column web doubler plate

        if (aFDP == 1)
        {
            // Doubler plate checks run only when FindDPlate returned 1. The height-to-thickness
            // limit only chooses a message; the shear ratio r6 is the one that enters ur0.
            Co.FormStr0(ref no0, str0, "-");
            Co.FormStr0(ref no0, str0, "  #doubler Plate Shear Strength Check:#");


            if (hd1 > 1.4f * dt0 * Pow0(E / Fyp, 0.5f))
            {
                Co.FormStr0(ref no0, str0, "   h@d@ &gt; 1.4 t@d@ (E / f@yp@)^0.5^, the doubler plate thickness is NOT enough.");

            }
            else
            {
                Co.FormStr0(ref no0, str0, "   h@d@ &le; 1.4 t@d@ (E / f@yp@)^0.5^, the doubler plate thickness is enough.");

            }

            if (optLRFD)
            {
                Co.FormStr0(ref no0, str0, " Shear force from loading in column strong axis = M@u@/d@3@ + P@u0@/2 ");

                Co.FormStr0(ref no0, str0, " Shear resistance of the column web = 0.6 !f!. d@1@. w@1@. F@y@");
            }
            else
            {
                Co.FormStr0(ref no0, str0, " Shear force from loading in column strong axis = M@a@/d@3@ + P@a0@/2 ");

                Co.FormStr0(ref no0, str0, " Shear resistance of the column web = 0.6 d@1@. w@1@. F@y@/&Omega; ");
            }



            float V1 = 0;
            if (optLRFD)
            {
                // H is the strong-axis flange force (Mu in kip-ft × 12 over d3, plus half of Pu2)
                // less the column web's own shear resistance 0.6 d1 w1 Fy. Mu = 100 kip-ft, d3 =
                // 18 in. and Pu2 = 2 kips give 66.7 + 1 = 67.7 kips; a 12 in. column with a 0.35
                // in. web at Fy = 50 ksi resists 126 kips, so H is negative.
                V1 = (ech0 * 12.0f / ds3 + Pu2 / 2.0f - 0.6f * ds1 * ws1 * Fy);


                string str0af9 = " Mu x 12.0 / d3 + Pu0 / 2 - 0.6 x 1.0 x d1 x w1 x Fy =";
                string[] AS00af9 = { "Fy", "d1", "w1", "Mu", "d3", "Pu0" };
                float[] as2af9 = { Fy, ds1, ws1, ech0, ds3, Pu2 };
                int[] ad2af9 = { 0, 2, 3, 1, 2, 1 };
                string str2af9 = Co.StrFormu(str0af9, AS00af9, as2af9, ad2af9, 6);


                Co.FormStr0(ref no0, str0, " Shear force on doubler plate from loading of strong axis: H = ", " M@u@ / d@3@ + P@u0@ / 2 - 0.6 !f!. d@1@ . w@1@ . F@y@ = ", str2af9, Co.Format0(V1, 1), " kips ");

            }
            else
            {
                // ASD subtracts the column web resistance divided by 1.5; the flange force part is
                // the same.
                V1 = (ech0 * 12.0f / ds3 + Pu2 / 2.0f - 0.6f * ds1 * ws1 * Fy / 1.50f);


                string str0af9 = " Mu x 12.0 / d3 + Pu0 / 2 - 0.6 x d1 x w1 x Fy / 1.5 =";
                string[] AS00af9 = { "Fy", "d1", "w1", "Mu", "d3", "Pu0" };
                float[] as2af9 = { Fy, ds1, ws1, ech0, ds3, Pu2 };
                int[] ad2af9 = { 0, 2, 3, 1, 2, 1 };
                string str2af9 = Co.StrFormu(str0af9, AS00af9, as2af9, ad2af9, 6);


                Co.FormStr0(ref no0, str0, " Shear force on doubler plate from loading of strong axis: H = ", " M@a@ / d@3@ + P@a0@ / 2 - 0.6 d@1@ . w@1@ . F@y@ / &Omega; = ", str2af9, Co.Format0(V1, 1), " kips ");

            }
            float r6 = 0f;
            float V2 = 0;

            // A positive H adds the excess, scaled by hd / wd, to half the weak-axis shear;
            // otherwise the doubler takes only V1y / 2. wd1 is non-zero here because the doubler
            // path set it to the column's clear depth.
            if (V1 > 0)
            {

                V2 = V1 * hd1 / wd1 + V1y / 2.0f;

                string str0af63 = " H x hd / wd + Vuy / 2 =";
                string[] AS00af63 = { "hd", "wd", "Vuy", "H" };
                float[] as2af63 = { hd1, wd1, V1y, V1 };
                int[] ad2af63 = { 2, 3, 0, 1 };
                string str2af63 = Co.StrFormu(str0af63, AS00af63, as2af63, ad2af63, 4);

                if (optLRFD)
                {
                    Co.FormStr0(ref no0, str0, "Total shear force on doubler plate:  V@r@ = ", " H . h@d@ / w@d@ + V@uy@/2 = ", str2af63, Co.Format0(V2, 1), " kips, * Handbook of Structural Steel Connection Design and Details by Akbar R.T.* ");
                }
                else
                {
                    Co.FormStr0(ref no0, str0, "Total shear force on doubler plate:  V@r@ = ", " H . h@d@ / w@d@ + V@ay@/2 = ", str2af63, Co.Format0(V2, 1), " kips, * Handbook of Structural Steel Connection Design and Details by Akbar R.T.* ");

                }

            }
            else
            {
                V2 = V1y / 2.0f;

                string str0af63 = " Vuy / 2 =";
                string[] AS00af63 = { "Vuy" };
                float[] as2af63 = { V1y };
                int[] ad2af63 = { 0 };
                string str2af63 = Co.StrFormu(str0af63, AS00af63, as2af63, ad2af63, 1);


                if (optLRFD)
                {
                    Co.FormStr0(ref no0, str0, "Total shear force on doubler plate:  V@r@ = ", "V@uy@/2 = ", str2af63, Co.Format0(V2, 1), " kips ");

                }
                else
                {
                    Co.FormStr0(ref no0, str0, "Total shear force on doubler plate:  V@r@ = ", "V@ay@/2 = ", str2af63, Co.Format0(V2, 1), " kips ");
                }
            }



            float V3 = 0;

            if (optLRFD)
            {
                // Doubler shear capacity uses the doubler thickness dt0 with the tab's yield Fyp;
                // hd = 16 in., td = 0.375 in. and Fyp = 36 ksi give 129.6 kips for LRFD.
                V3 = 0.6f * hd1 * dt0 * Fyp;

                string str0af6 = " 0.6 x 1.0 x hd x td x Fyp =";
                string[] AS00af6 = { "hd", "td", "Fyp" };
                float[] as2af6 = { hd1, dt0, Fyp };
                int[] ad2af6 = { 2, 3, 0 };
                string str2af6 = Co.StrFormu(str0af6, AS00af6, as2af6, ad2af6, 3);
                Co.FormStr0(ref no0, str0, " Shear Capacity of doubler plate:  V@c@ = ", " 0.6 !f!. h@d@ . t@d@ . F@yp@ = ", str2af6, Co.Format0(V3, 1), " kips, * F4-3* ");
            }
            else
            {
                V3 = 0.6f * hd1 * dt0 * Fyp / 1.50f;

                string str0af6 = " 0.6 x hd x td x Fyp / 1.5 =";
                string[] AS00af6 = { "hd", "td", "Fyp" };
                float[] as2af6 = { hd1, dt0, Fyp };
                int[] ad2af6 = { 2, 3, 0 };
                string str2af6 = Co.StrFormu(str0af6, AS00af6, as2af6, ad2af6, 3);
                Co.FormStr0(ref no0, str0, " Shear Capacity of doubler plate:  V@c@ = ", " 0.6 h@d@ . t@d@ . F@yp@ / &Omega; = ", str2af6, Co.Format0(V3, 1), " kips, * F4-3* ");
            }
            r6 = V2 / V3;

            string str0ad7 = " Vr / Vc =";
            string[] AS00ad7 = { "Vr", "Vc" };
            float[] as2ad7 = { V2, V3 };
            int[] ad2ad7 = { 1, 1 };
            string str2ad7 = Co.StrFormu(str0ad7, AS00ad7, as2ad7, ad2ad7, 2);

            Co.FormStr0(ref no0, str0, " V@r@ / V@c@ = ", str2ad7, Co.Format0(r6, 2));
            if (r6 > ur0) ur0 = r6;

            //weld around the doubler plate
            Co.FormStr0(ref no0, str0, "-");

            Co.FormStr0(ref no0, str0, "       Square weld around doubler plate inside column flanges and the stiffeners. ");
            // The plug weld text depends only on column depth: above 16 in. it prints a 0.5 in.
            // root, otherwise 3/8 in.; no ratio is involved.
            if (ds1 > 16.0f)
            {
                Co.FormStr0(ref no0, str0, "    Plug weld (diameter 0.5 in. convex) with root 0.5 in. at the center of plate is needed ");


            }
            else
            {
                Co.FormStr0(ref no0, str0, "    Plug weld (diameter 0.5 in. convex) with root 3/8 in. at the center of plate is needed ");

            }
        }




        //fillet welds for the stiffeners
        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  #Fillet Welds for Shear Tab with Stiffeners# ");
        if (optLRFD)
        {
            // Stiffener-to-tab weld resistance uses the same per-inch factor with the stiffener
            // width ww as length; ww = 4.8 in. and Fexx = 70 ksi give 213.8 kips per inch of leg.
            Vwp = 0.6363f * ww * Fexx;


            string str0e7 = " 0.6 x 0.75 x 0.707 x 1 x 2 x ws x Fexx =";
            string[] AS00e7 = { "Fexx", "ws" };
            float[] as2e7 = { Fexx, ww };
            int[] ad2e7 = { 0, 2 };
            string str2e7 = Co.StrFormu(str0e7, AS00e7, as2e7, ad2e7, 2);

            Co.FormStr0(ref no0, str0, " Resistance for 1 in. leg size weld:   V@c@ = ", " 0.6 !f!@w@ (0.707)(1 in.)(2) w@s@ . F@exx@ = ", str2e7, Co.Format0(Vwp, 2), " kips/in. *J2-4,5* ");
        }
        else
        {
            Vwp = 0.6f * 0.707f * 2.0f * ww * Fexx / 2.0f;


            string str0e7 = " 0.6 x 0.707 x 1 x 2 x ws x Fexx / 2.0 =";
            string[] AS00e7 = { "Fexx", "ws" };
            float[] as2e7 = { Fexx, ww };
            int[] ad2e7 = { 0, 2 };
            string str2e7 = Co.StrFormu(str0e7, AS00e7, as2e7, ad2e7, 2);

            Co.FormStr0(ref no0, str0, " Resistance for 1 in. leg size weld:   V@c@ = ", " 0.6 (0.707)(1 in.)(2) w@s@ . F@exx@ / &Omega; = ", str2e7, Co.Format0(Vwp, 2), " kips/in. *J2-4,5* ");
        }






        float V22 = 0;

        // The couple carried by the two stiffeners is V1y × a over their spacing d3 - 2 ts, plus
        // half of |Pu|; V1y = 30 kips, a = 3 in., d3 = 18 in., ts = 0.5 in. and |Pu| = 10 kips
        // give 90 / 17 + 5 = 10.3 kips. r2 = V22 / Vwp is the required leg size and is printed
        // only.
        V22 = V1y * g / (ds3 - 2.0f * wt0) + Mathf.Abs(Pu) / 2.0f;

        string str0af63w = " Vuy x a / (d3 - 2 x ts) + |Pu| / 2 =";
        string[] AS00af63w = { "Vuy", "Pu", "d3", "a", "ts" };
        float[] as2af63w = { V1y, Pu, ds3, g, wt0 };
        int[] ad2af63w = { 0, 0, 2, 2, 2 };
        string str2af63w = Co.StrFormu(str0af63w, AS00af63w, as2af63w, ad2af63w, 5);

        if (optLRFD)
        {
            Co.FormStr0(ref no0, str0, "   Total shear force on welds:   V@r@ = ", " V@uy@ . a/ (d@3@ - 2 t@s@) + P@u@ / 2 = ", str2af63w, Co.Format0(V22, 1), " kips ");

        }
        else
        {
            Co.FormStr0(ref no0, str0, "   Total shear force on welds:   V@r@ = ", " V@ay@ . a/ (d@3@ - 2 t@s@) + P@a@ / 2 = ", str2af63w, Co.Format0(V22, 1), " kips ");
        }


        r2 = V22 / Vwp;

        string str0ad72 = " Vr / Vc =";
        string[] AS00ad72 = { "Vr", "Vc" };
        float[] as2ad72 = { V22, Vwp };
        int[] ad2ad72 = { 1, 2 };
        string str2ad72 = Co.StrFormu(str0ad72, AS00ad72, as2ad72, ad2ad72, 2);

        Co.FormStr0(ref no0, str0, " Required leg size of welding (both sides of shear tab): V@r@ / V@c@ = ", str2ad72, Co.Format0(r2, 3), " in.");

        //yielding of column web under axial force in the column strong axis

        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  #Stiffeners under Axial Load in column Strong Axis# ");

        //tension yielding
        float Tc = 0;
        // Column flange tension resistance: 0.9 × 6.25 t1^2 Fy for LRFD; t1 = 0.64 in. and Fy = 50
        // ksi give 0.9 × 6.25 × 0.41 × 50 = 115 kips. Tc is what the flange carries before the top
        // stiffener takes any force.
        if (optLRFD)
        {
            Tc = 0.9f * 6.25f * ts1 * ts1 * Fy;


            string str0ad9 = " 0.9 x 6.25 x t1^2^ x fy =";
            string[] AS00ad9 = { "t1", "fy" };
            float[] as2ad9 = { ts1, Fy };
            int[] ad2ad9 = { 3, 0 };
            string str2ad9 = Co.StrFormu(str0ad9, AS00ad9, as2ad9, ad2ad9, 2);

            Co.FormStr0(ref no0, str0, " Resistance for the column tension flange: T@c@ = ", " !f! (6.25) t@1@^2^. F@y@ = ", str2ad9, Co.Format0(Tc, 1), "  kips, *J10-1* ");
        }
        else
        {
            Tc = 6.25f * ts1 * ts1 * Fy / 1.67f;


            string str0ad9 = " 6.25 x t1^2^ x fy / 1.67 =";
            string[] AS00ad9 = { "t1", "fy" };
            float[] as2ad9 = { ts1, Fy };
            int[] ad2ad9 = { 3, 0 };
            string str2ad9 = Co.StrFormu(str0ad9, AS00ad9, as2ad9, ad2ad9, 2);

            Co.FormStr0(ref no0, str0, " Resistance for the column tension flange: T@c@ = ", " 6.25 t@1@^2^. F@y@ / &Omega; = ", str2ad9, Co.Format0(Tc, 1), "  kips, *J10-1* ");
        }
        // The interior-connection assumption is only printed; no formula here changes with it.
        Co.FormStr0(ref no0, str0, " * Assume: interior connection * ");

        Co.FormStr0(ref no0, str0, "-");

        //compression
        float Bc = 0;
        //yielding
        float Bc1 = 0f;

        // Column web yielding over a length t3 + 5 t1 with factor 1.0; w1 = 0.35 in., t3 = 0.57
        // in., t1 = 0.64 in. and Fy = 50 ksi give 0.35 × 3.77 × 50 = 66 kips.
        if (optLRFD)
        {
            Bc1 = 1.0f * ws1 * (ts3 + 5 * ts1) * Fy;

            string str0ad10 = " 1 x w1 x (t3 + 5 x t1) x fy =";
            string[] AS00ad10 = { "w1", "t3", "t1", "fy" };
            float[] as2ad10 = { ws1, ts3, ts1, Fy };
            int[] ad2ad10 = { 3, 3, 3, 0 };
            string str2ad10 = Co.StrFormu(str0ad10, AS00ad10, as2ad10, ad2ad10, 4);

            Co.FormStr0(ref no0, str0, " Column web yielding:  B@c1@ = ", " !f! .w@1@. (t@3@ + 5 t@1@). F@y@ = ", str2ad10, Co.Format0(Bc1, 1), " kips, *J10-2* ");
        }
        else
        {
            Bc1 = ws1 * (ts3 + 5 * ts1) * Fy / 1.50f;

            string str0ad10 = " w1 x (t3 + 5 x t1) x fy / 1.5 =";
            string[] AS00ad10 = { "w1", "t3", "t1", "fy" };
            float[] as2ad10 = { ws1, ts3, ts1, Fy };
            int[] ad2ad10 = { 3, 3, 3, 0 };
            string str2ad10 = Co.StrFormu(str0ad10, AS00ad10, as2ad10, ad2ad10, 4);

            Co.FormStr0(ref no0, str0, " Column web yielding:  B@c1@ = ", " w@1@. (t@3@ + 5 t@1@). F@y@ / &Omega; = ", str2ad10, Co.Format0(Bc1, 1), " kips, *J10-2* ");
        }
        //crippling
        float Bc2 = 0;

        // Column web crippling uses 0.75 for LRFD or divides by 2.0 for ASD; Bc, the smaller of
        // Bc1 and Bc2, is what the web carries before the bottom stiffener takes compression.
        if (optLRFD)
        {
            Bc2 = 0.8f * 0.75f * ws1 * ws1 * (1 + 3.0f * (ts3 / ds1) * Pow0(ws1 / ts1, 1.50f)) * Pow0(Fy * E * ts1 / ws1, 0.50f);


            string str0ad11 = " 0.8 x 0.75 x w1^2^ x [1 + 3 x (t3 / d1) x (w1 / t1)^1.5^] x (fy x Es0 x t1 / w1)^0.5^ =";
            string[] AS00ad11 = { "w1", "Es0", "fy", "t3", "t1", "d1" };
            float[] as2ad11 = { ws1, E, Fy, ts3, ts1, ds1 };
            int[] ad2ad11 = { 3, 0, 0, 3, 3, 2 };
            string str2ad11 = Co.StrFormu(str0ad11, AS00ad11, as2ad11, ad2ad11, 6);

            Co.FormStr0(ref no0, str0, " column web buckling:  B@c2@ = ", " 0.8 !f!. w@1@^2^ .[1 + 3 (t@3@ / d@1@) . (w@1@ / t@1@)^1.5^] . (F@y@ . E . t@1@ / w@1@)^0.5^  = ", str2ad11, Co.Format0(Bc2, 1), " kips, *J10-4* ");
        }
        else
        {
            Bc2 = 0.8f * ws1 * ws1 * (1 + 3.0f * (ts3 / ds1) * Pow0(ws1 / ts1, 1.50f)) * Pow0(Fy * E * ts1 / ws1, 0.50f) / 2.0f;


            string str0ad11 = " 0.8 x w1^2^ x [1 + 3 x (t3 / d1) x (w1 / t1)^1.5^] x (fy x Es0 x t1 / w1)^0.5^/ 2.0 =";
            string[] AS00ad11 = { "w1", "Es0", "fy", "t3", "t1", "d1" };
            float[] as2ad11 = { ws1, E, Fy, ts3, ts1, ds1 };
            int[] ad2ad11 = { 3, 0, 0, 3, 3, 2 };
            string str2ad11 = Co.StrFormu(str0ad11, AS00ad11, as2ad11, ad2ad11, 6);

            Co.FormStr0(ref no0, str0, " column web buckling:  B@c2@ = ", " 0.8 w@1@^2^ .[1 + 3 (t@3@ / d@1@) . (w@1@ / t@1@)^1.5^] . (F@y@ . E . t@1@ / w@1@)^0.5^ / &Omega; = ", str2ad11, Co.Format0(Bc2, 1), " kips, *J10-4* ");

        }

        if (Bc2 < Bc1)
            Bc = Bc2;

        else
            Bc = Bc1;


        string str0ad12 = " Min. [ Bc1,  Bc2] =";
        string[] AS00ad12 = { "Bc1", "Bc2" };
        float[] as2ad12 = { Bc1, Bc2 };
        int[] ad2ad12 = { 1, 1 };
        string str2ad12 = Co.StrFormu(str0ad12, AS00ad12, as2ad12, ad2ad12, 2);

        Co.FormStr0(ref no0, str0, " The column web compressive resistance:  B@c@ = ", " Min. [ B@c1@,  B@c2@] = ", str2ad12, Co.Format0(Bc, 1), " kips");
        Co.FormStr0(ref no0, str0, "-");


        float T11 = 0f;
        float T111 = 0f;
        float T113 = 0f;

        // The strong-axis flange force is Mu × 12 / (d3 - t3). For Pu2 > 0, including the +2
        // fallback, half of Pu2 is added to the top side only; otherwise |Pu2| / 2 is added to the
        // bottom side only. Mu = 100 kip-ft, d3 = 18 in. and t3 = 0.57 in. give 1200 / 17.43 =
        // 68.8 kips.
        if (Pu2 > 0f)
        {

            T11 = ech0 * 12.0f / (ds3 - ts3) + Pu2 / 2.0f;

            string str0ad122 = "  Mu x 12.0 / (d3 - t3) + Pu0 / 2 =";
            string[] AS00ad122 = { "Mu", "d3", "Pu0", "t3" };
            float[] as2ad122 = { ech0, ds3, Pu2, ts3 };
            int[] ad2ad122 = { 1, 2, 1, 3 };
            string str2ad122 = Co.StrFormu(str0ad122, AS00ad122, as2ad122, ad2ad122, 4);

            if (optLRFD)
            {
                Co.FormStr0(ref no0, str0, " The Thrust: F = ", " M@u@ / (d@3@ - t@3@) + P@u0@ / 2 = ", str2ad122, Co.Format0(T11, 1), " kips");
            }
            else
            {
                Co.FormStr0(ref no0, str0, " The Thrust: F = ", " M@a@ / (d@3@ - t@3@) + P@a0@ / 2 = ", str2ad122, Co.Format0(T11, 1), " kips");

            }


            // Tr is the part of the top force above Tc, never negative: 69.8 - 115 clamps to 0.
            // T111 is read again by both stiffener weld checks below, so it must be final before
            // them.
            T111 = T11 - Tc; if (T111 < 0) T111 = 0f;

            string str0ad13 = "  F - Tc =";
            string[] AS00ad13 = { "F", "Tc" };
            float[] as2ad13 = { T11, Tc };
            int[] ad2ad13 = { 1, 1 };
            string str2ad13 = Co.StrFormu(str0ad13, AS00ad13, as2ad13, ad2ad13, 2);

            Co.FormStr0(ref no0, str0, " Axial tension on top stiffener(&ge; 0): T@r@ = ", " F - T@c@ = ", str2ad13, Co.Format0(T111, 1), " kips");




            T11 = ech0 * 12.0f / (ds3 - ts3);

            string str0ad14 = "  Mu x 12.0/ (d3 - t3)=";
            string[] AS00ad14 = { "Mu", "d3", "t3" };
            float[] as2ad14 = { ech0, ds3, ts3 };
            int[] ad2ad14 = { 1, 2, 3 };
            string str2ad14 = Co.StrFormu(str0ad14, AS00ad14, as2ad14, ad2ad14, 3);
            if (optLRFD)
            {
                Co.FormStr0(ref no0, str0, " The Thrust: F = ", " M@u@ / (d@3@ - t@3@) = ", str2ad14, Co.Format0(T11, 1), " kips");
            }
            else
            {
                Co.FormStr0(ref no0, str0, " The Thrust: F = ", " M@a@ / (d@3@ - t@3@) = ", str2ad14, Co.Format0(T11, 1), " kips");
            }


            // Cr is the bottom force above Bc, clamped at 0; 68.8 - 66 = 2.8 kips in the example,
            // so the bottom stiffener compression check runs.
            T113 = T11 - Bc; if (T113 < 0) T113 = 0f;



            string str0ad15 = "  F - Bc =";
            string[] AS00ad15 = { "F", "Bc" };
            float[] as2ad15 = { T11, Bc };
            int[] ad2ad15 = { 1, 1 };
            string str2ad15 = Co.StrFormu(str0ad15, AS00ad15, as2ad15, ad2ad15, 2);

            Co.FormStr0(ref no0, str0, " Axial compression on bottom stiffener (&ge; 0): C@r@ = ", " F - B@c@ = ", str2ad15, Co.Format0(T113, 1), " kips");


        }
        else
        {
            T11 = ech0 * 12.0f / (ds3 - ts3);
            string str0ad162 = "  Mu x 12.0 / (d3 - t3)=";
            string[] AS00ad162 = { "Mu", "d3", "t3" };
            float[] as2ad162 = { ech0, ds3, ts3 };
            int[] ad2ad162 = { 1, 2, 3 };
            string str2ad162 = Co.StrFormu(str0ad162, AS00ad162, as2ad162, ad2ad162, 3);
            if (optLRFD)
            {
                Co.FormStr0(ref no0, str0, " The Thrust: F = ", " M@u@ / (d@3@ - t@3@) = ", str2ad162, Co.Format0(T11, 1), " kips");
            }
            else
            {
                Co.FormStr0(ref no0, str0, " The Thrust: F = ", " M@a@ / (d@3@ - t@3@) = ", str2ad162, Co.Format0(T11, 1), " kips");
            }

            T111 = T11 - Tc; if (T111 < 0) T111 = 0;

            string str0ad17 = "  F - Tc =";
            string[] AS00ad17 = { "F", "Tc" };
            float[] as2ad17 = { T11, Tc };
            int[] ad2ad17 = { 1, 1 };
            string str2ad17 = Co.StrFormu(str0ad17, AS00ad17, as2ad17, ad2ad17, 2);

            Co.FormStr0(ref no0, str0, " Axial tension on top stiffener(&ge; 0): T@r@ = ", " F - T@c@ = ", str2ad17, Co.Format0(T111, 1), " kips");

            T11 = ech0 * 12.0f / (ds3 - ts3) + Mathf.Abs(Pu2) / 2.0f;


            string str0ad18 = "  Mu x 12.0 / (d3 - t3) + |Pu0| / 2 =";
            string[] AS00ad18 = { "Mu", "d3", "Pu0", "t3" };
            float[] as2ad18 = { ech0, ds3, Pu2, ts3 };
            int[] ad2ad18 = { 1, 2, 1, 3 };
            string str2ad18 = Co.StrFormu(str0ad18, AS00ad18, as2ad18, ad2ad18, 4);

            if (optLRFD)
            {
                Co.FormStr0(ref no0, str0, " The Thrust: F = ", " M@u@ / (d@3@ - t@3@) + P@u0@ / 2 = ", str2ad18, Co.Format0(T11, 1), " kips");
            }
            else
            {
                Co.FormStr0(ref no0, str0, " The Thrust: F = ", " M@a@ / (d@3@ - t@3@) + P@a0@ / 2 = ", str2ad18, Co.Format0(T11, 1), " kips");
            }

            T113 = T11 - Bc; if (T113 < 0) T113 = 0;

            string str0ad19 = " F - Bc =";
            string[] AS00ad19 = { "F", "Bc" };
            float[] as2ad19 = { T11, Bc };
            int[] ad2ad19 = { 1, 1 };
            string str2ad19 = Co.StrFormu(str0ad19, AS00ad19, as2ad19, ad2ad19, 2);

            Co.FormStr0(ref no0, str0, " Axial compression on bottom stiffener(&ge; 0): C@r@ = ", " F - B@c@ = ", str2ad19, Co.Format0(T113, 1), " kips");

        }
        Co.FormStr0(ref no0, str0, "-");
        // With Tr = 0 the top stiffener tension check is skipped and nothing is added to ur0.
        if (T111 <= 0)
        {
            Co.FormStr0(ref no0, str0, " F &le; T@c@, no axial force on top stiffener, OK");
        }
        else
        {
            //top stiffener
            float T0s = 0;
            // Top stiffener tension resistance is 0.6 × 0.9 × ws × ts × Fy with the Fy read
            // earlier; ws = 4.8 in., ts = 0.5 in. and Fy = 50 ksi give 64.8 kips.
            if (optLRFD)
            {
                T0s = 0.6f * 0.9f * ww * wt0 * Fy;


                string str0ad20 = "  0.6 x 0.9 x ws x ts x Fy =";
                string[] AS00ad20 = { "ws", "ts", "Fy" };
                float[] as2ad20 = { ww, wt0, Fy };
                int[] ad2ad20 = { 2, 3, 0 };
                string str2ad20 = Co.StrFormu(str0ad20, AS00ad20, as2ad20, ad2ad20, 3);

                Co.FormStr0(ref no0, str0, " Top stiffener tensile capacity: T@cs@ = ", " 0.6 !f! . w@s@ . t@s@ . F@y@ = ", str2ad20, Co.Format0(T0s, 1), " kips, *J2-1* ");
            }
            else
            {
                T0s = 0.6f * ww * wt0 * Fy / 1.67f;


                string str0ad20 = "  0.6 x ws x ts x Fy / 1.67 =";
                string[] AS00ad20 = { "ws", "ts", "Fy" };
                float[] as2ad20 = { ww, wt0, Fy };
                int[] ad2ad20 = { 2, 3, 0 };
                string str2ad20 = Co.StrFormu(str0ad20, AS00ad20, as2ad20, ad2ad20, 3);

                Co.FormStr0(ref no0, str0, " Top stiffener tensile capacity: T@cs@ = ", " 0.6 w@s@ . t@s@ . F@y@ / &Omega; = ", str2ad20, Co.Format0(T0s, 1), " kips, *J2-1* ");
            }
            float r22 = 0f;
            r22 = T111 / T0s;

            string str0ad21 = " Tr / Tcs =";
            string[] AS00ad21 = { "Tr", "Tcs" };
            float[] as2ad21 = { T111, T0s };
            int[] ad2ad21 = { 1, 1 };
            string str2ad21 = Co.StrFormu(str0ad21, AS00ad21, as2ad21, ad2ad21, 2);

            Co.FormStr0(ref no0, str0, " T@r@ / T@cs@ = ", str2ad21, Co.Format0(r22, 2));

            if (r22 > ur0) ur0 = r22;
        }
        Co.FormStr0(ref no0, str0, "-");

        if (T113 <= 0)
        {
            Co.FormStr0(ref no0, str0, " F &le; B@c@, no axial force on bottom stiffener, OK");
        }
        else
        {
            //axial capacity of bottom stiffened
            float lamda4 = 0;
            // Bottom stiffener buckling uses r = ts / √12 and effective length 0.75 hs. ts = 0.5
            // in. gives r = 0.144 in.; hs = 10.92 in. gives slenderness 56.8 and Fe ≈ 286220 /
            // 3222 ≈ 89 ksi. The 0.44 branch point and Fcr use the tab's Fyp.
            lamda4 = wt0 / Pow0(12.0f, 0.5f);

            string str0acd = " ts / (12)^0.5^ =";
            string[] AS00acd = { "ts" };
            float[] as2acd = { wt0 };
            int[] ad2acd = { 3 };
            string str2acd = Co.StrFormu(str0acd, AS00acd, as2acd, ad2acd, 1);

            Co.FormStr0(ref no0, str0, " !g!@1@ = ", " t@s@ / (12)^0.5^ = ", str2acd, Co.Format0(lamda4, 3), " in.");


            float Fe = 0;



            Fe = Pow0(3.1415926f, 2f) * E / Pow0(0.75f * hw / lamda4, 2f);



            string str0cd = " 3.14^2^ x Es0 / (0.75 x hs / r1)^2^ =";
            string[] AS00cd = { "r1", "Es0", "hs" };
            float[] as2cd = { lamda4, E, hw };
            int[] ad2cd = { 3, 0, 2 };
            string str2cd = Co.StrFormu(str0cd, AS00cd, as2cd, ad2cd, 3);

            Co.FormStr0(ref no0, str0, " F@e@ = ", " !p!^2^ . E / (0.75 h@s@ / r@1@)^2^ = ", str2cd, Co.Format0(Fe, 1), " ksi, *E3-4* ");



            if (Fe >= 0.44f * Fyp)
            {
                Fcr = Fyp * Pow0(0.658f, Fyp / Fe);
                Co.FormStr0(ref no0, str0, " F@e@ &ge; 0.44 F@yp@,  ");

                string str0rs = " Fyp x [0.658<sup>(Fyp / Fe)</sup>] =";
                string[] AS00rs = { "Fyp", "Fe" };
                float[] as2rs = { Fyp, Fe };
                int[] ad2rs = { 0, 1 };
                string str2rs = Co.StrFormu(str0rs, AS00rs, as2rs, ad2rs, 2);

                Co.FormStr0(ref no0, str0, " F@cr@ = ", " F@yp@ . [0.658<sup>(F@yp@/F@e@)</sup>] = ", str2rs, Co.Format0(Fcr, 1), " ksi,  *E3-2* ");

            }
            else
            {
                Fcr = 0.877f * Fe;
                Co.FormStr0(ref no0, str0, " F@e@ &lt; 0.44 F@yp@,  ");

                string str0rt = " 0.877 x Fe =";
                string[] AS00rt = { "Fe" };
                float[] as2rt = { Fe };
                int[] ad2rt = { 1 };
                string str2rt = Co.StrFormu(str0rt, AS00rt, as2rt, ad2rt, 1);

                Co.FormStr0(ref no0, str0, " F@cr@ = ", " 0.877 F@e@ = ", str2rt, Co.Format0(Fcr, 1), " ksi, *E3-3* ");

            }
            //compression yield
            float C0s = 0;
            // Compressive resistance is ws × ts × Fcr with 0.9 (or divided by 1.67), and Cr / Cs
            // enters ur0.
            if (optLRFD)
            {
                C0s = 0.9f * ww * wt0 * Fcr;


                string str0rt1 = " 0.9 x ws x ts x Fcr =";
                string[] AS00rt1 = { "ws", "ts", "Fcr" };
                float[] as2rt1 = { ww, wt0, Fcr };
                int[] ad2rt1 = { 2, 3, 1 };
                string str2rt1 = Co.StrFormu(str0rt1, AS00rt1, as2rt1, ad2rt1, 3);

                Co.FormStr0(ref no0, str0, " Compressive resistance of lower stiffener:  C@s@ = ", " !f!. w@s@. t@s@. F@cr@ = ", str2rt1, Co.Format0(C0s, 1), " kips, *E3-1* ");
            }
            else
            {
                C0s = ww * wt0 * Fcr / 1.67f;


                string str0rt1 = " ws x ts x Fcr / 1.67 =";
                string[] AS00rt1 = { "ws", "ts", "Fcr" };
                float[] as2rt1 = { ww, wt0, Fcr };
                int[] ad2rt1 = { 2, 3, 1 };
                string str2rt1 = Co.StrFormu(str0rt1, AS00rt1, as2rt1, ad2rt1, 3);

                Co.FormStr0(ref no0, str0, " Compressive resistance of lower stiffener:  C@s@ = ", " w@s@. t@s@. F@cr@ / &Omega; = ", str2rt1, Co.Format0(C0s, 1), " kips, *E3-1* ");
            }
            r2 = T113 / C0s;

            string str0ad172 = " Cr / Cs =";
            string[] AS00ad172 = { "Cr", "Cs" };
            float[] as2ad172 = { T113, C0s };
            int[] ad2ad172 = { 1, 1 };
            string str2ad172 = Co.StrFormu(str0ad172, AS00ad172, as2ad172, ad2ad172, 2);

            Co.FormStr0(ref no0, str0, " C@r@ / C@s@ = ", str2ad172, Co.Format0(r2, 2));

            if (r2 > ur0) ur0 = r2;

        }


        //stiffener under out-plane and inplane loads
        Co.FormStr0(ref no0, str0, "-");

        Co.FormStr0(ref no0, str0, "  #Stiffeners under Shear Load in column Weak Axis# ");

        // Example for the per-stiffener weak-axis shear below: V1y = 30 kips, a = 3 in., d3 = 18
        // in., ts = 0.5 in. and |Pu| = 10 kips give (90 / 17.5 + 5) / 2 = 5.07 kips.
        float V33 = 0;

        // The weak-axis shear on each stiffener is the couple force V*a/(d3 - ts) plus half the
        // axial force, shared by two stiffeners, hence the outer /2. The axial magnitude |Pu| is
        // used, as in the later checks.
        V33 = (V1y * g / (ds3 - wt0) + Mathf.Abs(Pu) / 2.0f) / 2.0f;

        string str0af63ws = " [Vuy x a / (d3 - ts) + |Pu| / 2] / 2 =";
        string[] AS00af63ws = { "Vuy", "Pu", "ts", "d3", "a" };
        float[] as2af63ws = { V1y, Pu, wt0, ds3, g };
        int[] ad2af63ws = { 0, 0, 3, 2, 2 };
        string str2af63ws = Co.StrFormu(str0af63ws, AS00af63ws, as2af63ws, ad2af63ws, 5);

        if (optLRFD)
        {
            Co.FormStr0(ref no0, str0, "   Shear force on stiffener:   V@r@ = ", " [V@uy@ . a / (d@3@ - t@s@) + P@u@ / 2] / 2 = ", str2af63ws, Co.Format0(V33, 1), " kips ");
        }
        else
        {
            Co.FormStr0(ref no0, str0, "   Shear force on stiffener:   V@r@ = ", " [V@ay@ . a / (d@3@ - t@s@) + P@a@ / 2] / 2 = ", str2af63ws, Co.Format0(V33, 1), " kips ");
        }



        float Vc0 = 0;

        if (optLRFD)
        {
            // Stiffener shear yield on ws × ts with Fyp and factor 1.0; 0.6 × 4.8 × 0.5 × 36 =
            // 51.8 kips, so the ratio is about 0.10.
            Vc0 = 0.6f * ww * wt0 * Fyp;


            string str0age = " 0.6 x 1.0 x ws x ts x Fyp =";
            string[] AS00age = { "Fyp", "ws", "ts" };
            float[] as2age = { Fyp, ww, wt0 };
            int[] ad2age = { 0, 2, 3 };
            string str2age = Co.StrFormu(str0age, AS00age, as2age, ad2age, 3);

            Co.FormStr0(ref no0, str0, " V@c@ = ", " 0.6 !f! . w@s@. t@s@. F@yp@ = ", str2age, Co.Format0(Vc0, 1), " kips, *F4-3* ");
        }
        else
        {
            Vc0 = 0.6f * ww * wt0 * Fyp / 1.50f;


            string str0age = " 0.6 x ws x ts x Fyp / 1.5 =";
            string[] AS00age = { "Fyp", "ws", "ts" };
            float[] as2age = { Fyp, ww, wt0 };
            int[] ad2age = { 0, 2, 3 };
            string str2age = Co.StrFormu(str0age, AS00age, as2age, ad2age, 3);

            Co.FormStr0(ref no0, str0, " V@c@ = ", " 0.6 w@s@. t@s@. F@yp@ / &Omega; = ", str2age, Co.Format0(Vc0, 1), " kips, *F4-3* ");
        }
        r2 = V33 / Vc0;

        string str0ad17w2 = " Vr / Vc =";
        string[] AS00ad17w2 = { "Vr", "Vc" };
        float[] as2ad17w2 = { V33, Vc0 };
        int[] ad2ad17w2 = { 1, 1 };
        string str2ad17w2 = Co.StrFormu(str0ad17w2, AS00ad17w2, as2ad17w2, ad2ad17w2, 2);

        Co.FormStr0(ref no0, str0, " V@r@ / V@c@ = ", str2ad17w2, Co.Format0(r2, 2));
        if (r2 > ur0) ur0 = r2;

        //bending
        Co.FormStr0(ref no0, str0, "-");

        Co.FormStr0(ref no0, str0, "  #Stiffeners In-Plane Bending Unit Check: # * Assume: welding supports as fixed* ");

        // In-plane bending takes the full couple force, without the /2 of the shear check, as a
        // load on span hs; the example gives 90 / 17.5 + 5 = 10.1 kips and Mrs = 10.1 × 10.92 / 8
        // = 13.8 kip-in.
        V33 = V1y * g / (ds3 - wt0) + Mathf.Abs(Pu) / 2.0f;

        string str0ag0 = " Vuy x a / (d3 - ts) + |Pu| / 2 =";
        string[] AS00ag0 = { "Vuy", "Pu", "ts", "d3", "a" };
        float[] as2ag0 = { V1y, Pu, wt0, ds3, g };
        int[] ad2ag0 = { 0, 0, 3, 2, 2 };
        string str2ag0 = Co.StrFormu(str0ag0, AS00ag0, as2ag0, ad2ag0, 5);

        if (optLRFD)
        {
            Co.FormStr0(ref no0, str0, "   Shear force on stiffener:   V@r@ = ", " V@uy@ . a / (d@3@ - t@s@) + P@u@ / 2 = ", str2ag0, Co.Format0(V33, 1), " kips ");
        }
        else
        {
            Co.FormStr0(ref no0, str0, "   Shear force on stiffener:   V@r@ = ", " V@ay@ . a / (d@3@ - t@s@) + P@a@ / 2 = ", str2ag0, Co.Format0(V33, 1), " kips ");
        }



        //flexural capacity
        float M11 = 0;
        M11 = V33 * hw / 8.0f;

        string str0chh = "  Vr x hs / 8 =";
        string[] AS00chh = { "Vr", "hs" };
        float[] as2chh = { V33, hw };
        int[] ad2chh = { 1, 2 };
        string str2chh= Co.StrFormu(str0chh, AS00chh, as2chh, ad2chh, 2);

        Co.FormStr0(ref no0, str0, "  bending moment: M@rs@ = ", " V@r@ . h@s@ / 8 = ", str2chh, Co.Format0(M11, 1), " kips-in.");



        float M0 = 0;

        if (optLRFD)
        {
            // In-plane resistance treats both stiffeners and the column web as one plate of depth
            // 2 ws + w1 and thickness ts; ws = 4.8 in. and w1 = 0.35 in. give 0.5 × 9.95^2 / 6 =
            // 8.25 in.^3, and 0.9 × 36 × 8.25 = 267 kip-in.
            M0 = 0.9f * Fyp * wt0 * Pow0(2.0f * ww + ws1, 2f) / 6.0f;


            string str0ahh = " 0.9 x Fyp x ts x (2 x ws + w1)^2^ / 6 =";
            string[] AS00ahh = { "ts", "Fyp", "ws", "w1" };
            float[] as2ahh = { wt0, Fyp, ww, ws1 };
            int[] ad2ahh = { 3, 0, 2, 3 };
            string str2ahh = Co.StrFormu(str0ahh, AS00ahh, as2ahh, ad2ahh, 4);

            Co.FormStr0(ref no0, str0, " Moment resistance:  M@cs@ = ", " !f!. F@yp@ . t@s@ . (2w@s@ + w@1@)^2^ / 6 = ", str2ahh, Co.Format0(M0, 1), " kips-in.");
        }
        else
        {
            M0 = Fyp * wt0 * Pow0(2.0f * ww + ws1, 2f) / 6.0f / 1.67f;


            string str0ahh = " Fyp x ts x (2 x ws + w1)^2^ / (6 x 1.67) =";
            string[] AS00ahh = { "ts", "Fyp", "ws", "w1" };
            float[] as2ahh = { wt0, Fyp, ww, ws1 };
            int[] ad2ahh = { 3, 0, 2, 3 };
            string str2ahh = Co.StrFormu(str0ahh, AS00ahh, as2ahh, ad2ahh, 4);

            Co.FormStr0(ref no0, str0, "    Moment resistance:  M@cs@ = ", " F@yp@ . t@s@ . (2w@s@ + w@1@)^2^ / (6 &Omega;) = ", str2ahh, Co.Format0(M0, 1), " kips-in.");
        }
        r2 = M11 / M0;

        string str0ad17w3 = " Mrs / Mcs =";
        string[] AS00ad17w3 = { "Mrs", "Mcs" };
        float[] as2ad17w3 = { M11, M0 };
        int[] ad2ad17w3 = { 1, 1 };
        string str2ad17w3 = Co.StrFormu(str0ad17w3, AS00ad17w3, as2ad17w3, ad2ad17w3, 2);

        Co.FormStr0(ref no0, str0, " M@rs@ / M@cs@ = ", str2ad17w3, Co.Format0(r2, 2));
        if (r2 > ur0) ur0 = r2;



        //out of bending
        Co.FormStr0(ref no0, str0, "-");

        Co.FormStr0(ref no0, str0, "  #Stiffeners Out-Plane Bending Unit Check: # * Assume: welding supports as fixed* ");




        // Out-of-plane bending loads each stiffener with half of V1y across span hs, resisted by
        // the weak modulus ws ts^2 / 6. 15 × 10.92 / 8 = 20.5 kip-in. against 0.9 × 36 × 0.2 = 6.5
        // kip-in. gives a ratio of 3.15.
        M11 = 0.50f * V1y * hw / 8.0f;

        string str0cge = "  (0.5 x Vuy) x hs / 8 =";
        string[] AS00cge = { "Vuy", "hs" };
        float[] as2cge = { V1y, hw };
        int[] ad2cge = { 1, 2 };
        string str2cge = Co.StrFormu(str0cge, AS00cge, as2cge, ad2cge, 2);

        if (optLRFD)
        {
            Co.FormStr0(ref no0, str0, " Bending moment: M@rs@ = ", " (0.5 V@uy@) . h@s@ / 8 = ", str2cge, Co.Format0(M11, 1), " kips-in.");

            M0 = 0.9f * Fyp * (ww * wt0 * wt0 / 6.0f);


            string str0cds = " 0.9 x Fyp x (ws x ts^2^ / 6) =";
            string[] AS00cds = { "ts", "Fyp", "ws" };
            float[] as2cds = { wt0, Fyp, ww };
            int[] ad2cds = { 3, 0, 2 };
            string str2cds = Co.StrFormu(str0cds, AS00cds, as2cds, ad2cds, 3);

            Co.FormStr0(ref no0, str0, " Moment resistance: M@cs@ = ", " !f!. F@yp@ . (w@s@ . t@s@^2^ / 6) = ", str2cds, Co.Format0(M0, 1), " kips-in.");
        }
        else
        {
            Co.FormStr0(ref no0, str0, " Bending moment: M@rs@ = ", " (0.5 V@ay@) . h@s@ / 8 = ", str2cge, Co.Format0(M11, 1), " kips-in.");

            M0 = Fyp * ww * wt0 * wt0 / 6.0f / 1.67f;


            string str0cds = " Fyp x ws x ts^2^ / (6 x 1.67) =";
            string[] AS00cds = { "ts", "Fyp", "ws" };
            float[] as2cds = { wt0, Fyp, ww };
            int[] ad2cds = { 3, 0, 2 };
            string str2cds = Co.StrFormu(str0cds, AS00cds, as2cds, ad2cds, 3);

            Co.FormStr0(ref no0, str0, " Moment resistance: M@cs@ = ", " F@yp@ . w@s@ . t@s@^2^ / (6 &Omega;) = ", str2cds, Co.Format0(M0, 1), " kips-in.");
        }


        r2 = M11 / M0;

        string str0ad17w71 = " Mrs / Mcs =";
        string[] AS00ad17w71 = { "Mrs", "Mcs" };
        float[] as2ad17w71 = { M11, M0 };
        int[] ad2ad17w71 = { 1, 1 };
        string str2ad17w71 = Co.StrFormu(str0ad17w71, AS00ad17w71, as2ad17w71, ad2ad17w71, 2);

        Co.FormStr0(ref no0, str0, " M@rs@ / M@cs@ = ", str2ad17w71, Co.Format0(r2, 2));
        if (r2 > ur0) ur0 = r2;



        //welds
        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  #Welding between Stiffener and Column Flange: # ");




        // V33 is recomputed with the /2 because the in-plane bending step replaced it with the
        // full couple force; the flange weld check needs the per-stiffener value.
        V33 = (V1y * g / (ds3 - wt0) + Mathf.Abs(Pu) / 2.0f) / 2.0f;

        string str0ai0 = " [Vuy x a / (d3 - ts) + |Pu| / 2] / 2 =";
        string[] AS00ai0 = { "Vuy", "Pu", "ts", "d3", "a" };
        float[] as2ai0 = { V1y, Pu, wt0, ds3, g };
        int[] ad2ai0 = { 0, 0, 3, 2, 2 };
        string str2ai0 = Co.StrFormu(str0ai0, AS00ai0, as2ai0, ad2ai0, 5);
        if (optLRFD)
        {
            Co.FormStr0(ref no0, str0, "   Shear force on stiffener:   V@r@ = ", " [V@uy@ . a / (d@3@ - t@s@) + P@u@ / 2] / 2 = ", str2ai0, Co.Format0(V33, 1), " kips ");
        }
        else
        {
            Co.FormStr0(ref no0, str0, "   Shear force on stiffener:   V@r@ = ", " [V@ay@ . a / (d@3@ - t@s@) + P@a@ / 2] / 2 = ", str2ai0, Co.Format0(V33, 1), " kips ");
        }


        Co.FormStr0(ref no0, str0, "    Loading perpendicular to welding:  T@r@ ");
        Co.FormStr0(ref no0, str0, "    Loading parallel to welding: V@r@/4 ");
        // The flange weld sees Tr perpendicular and Vr / 4 parallel, combined as a vector; M11 is
        // reused to hold this resultant in kips.
        M11 = Pow0(Pow0(T111, 2f) + Pow0(V33 / 4.0f, 2f), 0.5f);

        string str0ajk = " [Tr^2^ + (Vr / 4)^2^]^0.5^ =";
        string[] AS00ajk = { "Tr", "Vr" };
        float[] as2ajk = { T111, V33 };
        int[] ad2ajk = { 1, 1 };
        string str2ajk= Co.StrFormu(str0ajk, AS00ajk, as2ajk, ad2ajk, 2);

        Co.FormStr0(ref no0, str0, " Resultant weld unit force:  V@rs@ = ", " [T@r@^2^ + (V@r@ / 4)^2^]^0.5^ = ", str2ajk, Co.Format0(M11, 1), " kips");

        float M98 = 0f;

        // θ is the load angle from the weld axis in degrees for printing; Sin below converts it
        // back to radians. Tr = 0 gives θ = 0 and a directional factor of 1, while a load that is
        // nearly all Tr drives θ toward 90° and the factor toward 1.5.
        M98 = Mathf.Atan(4.0f * T111 / V33) * 180.0f / 3.14f;

        string str0rsj = " tan^-1^[4 x Tr / Vr] =";
        string[] AS00rsj = { "Tr", "Vr" };
        float[] as2rsj = { T111, V33 };
        int[] ad2rsj = { 1, 1 };
        string str2rsj = Co.StrFormu(str0rsj, AS00rsj, as2rsj, ad2rsj, 2);

        Co.FormStr0(ref no0, str0, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[4 T@r@ / V@r@] = ", str2rsj, Co.Format0(M98, 1), " ^o^");

        float Vw11 = 0;

        if (optLRFD)
        {
            // Flange weld resistance per inch of leg uses length ws - 1 in., both sides, times the
            // factor 1 + 0.5 sin^1.5 θ; ws = 4.8 in., Fexx = 70 ksi and θ = 0 give 0.6363 × 3.8 ×
            // 70 = 169 kips per inch. The required leg Vrs / Vc is printed and does not enter ur0.
            Vw11 = 0.6363f * (ww - 1) * Fexx * (1 + 0.50f * Pow0(Mathf.Sin(M98 * 3.1415926f / 180.0f), 1.5f));


            string str0smn = " 0.6 x 0.75 x 0.707 x 1 x 2 x (ws - 1) x Fexx x [1 + 0.5 x sin^1.5^(z1)] =";
            string[] AS00smn = { "Fup", "Fexx", "z1", "ws" };
            float[] as2smn = { Fup, Fexx, M98, ww };
            int[] ad2smn = { 0, 0, 1, 2 };
            string str2smn = Co.StrFormu(str0smn, AS00smn, as2smn, ad2smn, 4);

            Co.FormStr0(ref no0, str0, " Weld unit resistance:   V@c@ = ", " 0.6 !f!@w@ .(0.707).(1 in.) (2) (w@s@ - 1 in.). F@exx@.(1 + 0.5 sin^1.5^!q!) = ", str2smn, Co.Format0(Vw11, 2), " kips/in., *J2-4,5* ");
        }
        else
        {
            // ASD uses the same length and directional factor without the 0.75, divided by 2.0.
            Vw11 = 0.6f * 0.707f * 2.0f * (ww - 1) * Fexx * (1 + 0.50f * Pow0(Mathf.Sin(M98 * 3.1415926f / 180.0f), 1.5f)) / 2.0f;


            string str0smn = " 0.6 x 0.707 x 1 x 2 x (ws - 1) x Fexx x [1 + 0.5 x sin^1.5^(z1)] / 2.0 =";
            string[] AS00smn = { "Fup", "Fexx", "z1", "ws" };
            float[] as2smn = { Fup, Fexx, M98, ww };
            int[] ad2smn = { 0, 0, 1, 2 };
            string str2smn = Co.StrFormu(str0smn, AS00smn, as2smn, ad2smn, 4);

            Co.FormStr0(ref no0, str0, " Weld unit resistance:   V@c@ = ", " 0.6 (0.707).(1 in.) (2) (w@s@ - 1 in.). F@exx@.(1 + 0.5 sin^1.5^!q!) / &Omega; = ", str2smn, Co.Format0(Vw11, 2), " kips/in., *J2-4,5* ");
        }
    
        r2 = M11 / Vw11;

        string str0ad17w98 = " Vrs / Vc =";
        string[] AS00ad17w98 = { "Vrs", "Vc" };
        float[] as2ad17w98 = { M11, Vw11 };
        int[] ad2ad17w98 = { 1, 2 };
        string str2ad17w98 = Co.StrFormu(str0ad17w98, AS00ad17w98, as2ad17w98, ad2ad17w98, 2);

        Co.FormStr0(ref no0, str0, " Required leg size of welding (both sides of stiffeners): V@rs@ / V@c@ = ", str2ad17w98, Co.Format0(r2, 3), " in.");



        //welding between stiffener and web
        Co.FormStr0(ref no0, str0, "-");
        Co.FormStr0(ref no0, str0, "  #Welding between Stiffener and Column Web: # ");




        Co.FormStr0(ref no0, str0, "    Loading perpendicular to welding:  V@r@/2 ");
        Co.FormStr0(ref no0, str0, "    Loading parallel to welding: T@r@ ");
        // For the web weld the roles swap: Vr / 2 is perpendicular and Tr parallel. The angle uses
        // Atan(0.5 Vr / Tr); when Tr is 0 the float division gives positive infinity for a
        // positive Vr, Atan returns π/2, and θ prints as about 90°, putting the factor near 1.5.
        M11 = Pow0(Pow0(T111, 2f) + Pow0(V33 / 2.0f, 2f), 0.5f);

        string str0gh1 = " [Tr^2^ + (Vr / 2)^2^]^0.5^ =";
        string[] AS00gh1 = { "Tr", "Vr" };
        float[] as2gh1 = { T111, V33 };
        int[] ad2gh1 = { 1, 1 };
        string str2gh1= Co.StrFormu(str0gh1, AS00gh1, as2gh1, ad2gh1, 2);

        Co.FormStr0(ref no0, str0, " Resultant weld unit force:  V@rs@ = ", " [T@r@^2^ + (V@r@ / 2)^2^]^0.5^ = ", str2gh1, Co.Format0(M11, 1), " kips");

        M98 = Mathf.Atan(0.5f * V33 / T111) * 180.0f / 3.14f;

        string str0gh12 = " tan^-1^[0.5 x Vr / Tr] =";
        string[] AS00gh12 = { "Tr", "Vr" };
        float[] as2gh12 = { T111, V33 };
        int[] ad2gh12 = { 1, 1 };
        string str2gh12 = Co.StrFormu(str0gh12, AS00gh12, as2gh12, ad2gh12, 2);

        Co.FormStr0(ref no0, str0, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[0.5 V@r@ / T@r@] = ", str2gh12, Co.Format0(M98, 1), " ^o^");




        if (optLRFD)
        {
            // Web weld length is hs - 1 in.; hs = 10.92 in., Fexx = 70 ksi and θ = 90° give 0.6363
            // × 9.92 × 70 × 1.5 = 663 kips per inch of leg, and this required leg is printed only.
            Vw11 = 0.6363f * (hw - 1) * Fexx * (1 + 0.50f * Pow0(Mathf.Sin(M98 * 3.1415926f / 180.0f), 1.5f));

            string str0ghj = " 0.6 x 0.75 x 0.707 x 1 x 2 x (hs - 1) x Fexx x [1 + 0.5 x sin^1.5^(z1)] =";
            string[] AS00ghj = { "Fup", "Fexx", "z1", "hs" };
            float[] as2ghj = { Fup, Fexx, M98, hw };
            int[] ad2ghj = { 0, 0, 1, 2 };
            string str2ghj = Co.StrFormu(str0ghj, AS00ghj, as2ghj, ad2ghj, 4);

            Co.FormStr0(ref no0, str0, " Weld unit resistance:   V@c@ = ", " 0.6 !f!@w@ .(0.707).(1 in.) (2)(h@s@ - 1 in.). F@exx@.(1 + 0.5 sin^1.5^!q!) = ", str2ghj, Co.Format0(Vw11, 2), " kips/in., *J2-4,5* ");
        }
        else
        {
            Vw11 = 0.6f * 0.707f * 2.0f * (hw - 1) * Fexx * (1 + 0.50f * Pow0(Mathf.Sin(M98 * 3.1415926f / 180.0f), 1.5f)) / 2.0f;

            string str0ghj = " 0.6 x 0.707 x 1 x 2 x (hs - 1) x Fexx x [1 + 0.5 x sin^1.5^(z1)] / 2.0 =";
            string[] AS00ghj = { "Fup", "Fexx", "z1", "hs" };
            float[] as2ghj = { Fup, Fexx, M98, hw };
            int[] ad2ghj = { 0, 0, 1, 2 };
            string str2ghj = Co.StrFormu(str0ghj, AS00ghj, as2ghj, ad2ghj, 4);

            Co.FormStr0(ref no0, str0, " Weld unit resistance:   V@c@ = ", " 0.6 (0.707).(1 in.) (2)(h@s@ - 1 in.). F@exx@.(1 + 0.5 sin^1.5^!q!) / &Omega; = ", str2ghj, Co.Format0(Vw11, 2), " kips/in., *J2-4,5* ");
        }


        r2 = M11 / Vw11;

        string str0ad17w100 = " Vrs / Vc =";
        string[] AS00ad17w100 = { "Vrs", "Vc" };
        float[] as2ad17w100 = { M11, Vw11 };
        int[] ad2ad17w100 = { 1, 2 };
        string str2ad17w100 = Co.StrFormu(str0ad17w100, AS00ad17w100, as2ad17w100, ad2ad17w100, 2);

        Co.FormStr0(ref no0, str0, " Required leg size of welding (both sides of stiffeners): V@rs@ / V@c@ = ", str2ad17w100, Co.Format0(r2, 3), " in.");

        //beam web block rupture check

        if (((no2 == 2 && cb == 2 && SESTabBolted01 > 0) || (cb == 1 && SESTabBolted01 > 0)) && Pu > 0f)
        {
            // Beam-web block rupture uses the same layout test as the tab block tension check and
            // also needs Pu > 0. Two shear planes each g + a - 0.5 long run through the web: g = 3
            // in., a = 3 in. and w2 = 0.3 in. give Agv = 2 × 5.5 × 0.3 = 3.3 in.^2. Anv deducts
            // three holes for two lines and one hole otherwise.
            Co.FormStr0(ref no0, str0, "-");

            Co.FormStr0(ref no0, str0, "  #Beam Web Block tensile Rupture Unity Check:# ");

            Agv = 2.0f * (s + g - 0.5f) * ws2;

            string str0hj = " 2 x (g + a - 0.5) x w2 =";
            string[] AS00hj = { "g", "a", "w2" };
            float[] as2hj = { s, g, ws2 };
            int[] ad2hj = { 2, 2, 3 };
            string str2hj = Co.StrFormu(str0hj, AS00hj, as2hj, ad2hj, 3);

            Co.FormStr0(ref no0, str0, " Gross area in shear for block failure:  A@gv@ = ", " 2 (g + a - 0.5) . w@2@ = ", str2hj, Co.Format0(Agv, 2), " in.^2^");
            if (s > 0f)
            {
                Anv = Agv - 3.0f * db1 * ws2;

                string str0big = " Agv - 3 x dh x w2 =";
                string[] AS00big = { "Agv", "dh", "w2" };
                float[] as2big = { Agv, db1, ws2 };
                int[] ad2big = { 2, 3, 3 };
                string str2big = Co.StrFormu(str0big, AS00big, as2big, ad2big, 3);

                Co.FormStr0(ref no0, str0, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 3 d@h@. w@2@ = ", str2big, Co.Format0(Anv, 2), " in.^2^");
            }
            else
            {
                Anv = Agv - db1 * ws2;

                string str0big0 = " Agv - dh x w2 =";
                string[] AS00big0 = { "Agv", "dh", "w2" };
                float[] as2big0 = { Agv, db1, ws2 };
                int[] ad2big0 = { 2, 3, 3 };
                string str2big0 = Co.StrFormu(str0big0, AS00big0, as2big0, ad2big0, 3);

                Co.FormStr0(ref no0, str0, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - d@h@. w@2@ = ", str2big0, Co.Format0(Anv, 2), " in.^2^");
            }


            // Ant across the rows is (no2 - 1) pitches less a hole each; the resistances use the
            // base Fy and the fixed Fu, and the ratio Pu / Vc is not halved, unlike Ud2.
            Ant = (no2 - 1) * (n - db1) * ws2;

            string str0big1 = " (n- 1) x  (s - dh) x w2 =";
            string[] AS00big1 = { "s", "dh", "w2", "n" };
            float[] as2big1 = { n, db1, ws2, no2 };
            int[] ad2big1 = { 2, 3, 3, 0 };
            string str2big1 = Co.StrFormu(str0big1, AS00big1, as2big1, ad2big1, 4);


            Co.FormStr0(ref no0, str0, " Net area in tension for block failure:  A@nt@ = ", " (n- 1). (s  - d@h@) . w@2@ = ", str2big1, Co.Format0(Ant, 2), " in.^2^");
            float P1Ln = 0f;
            if (optLRFD)
            {
                float P1Ln1g = 0.75f * (Ant * Fu + 0.6f * Agv * Fy);


                string str0ca = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
                string[] AS00ca = { "Ant", "Fy", "Agv", "Fu" };
                float[] as2ca = { Ant, Fy, Agv, Fu };
                int[] ad2ca = { 2, 0, 2, 0 };
                string str2ca = Co.StrFormu(str0ca, AS00ca, as2ca, ad2ca, 4);

                Co.FormStr0(ref no0, str0, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", str2ca, Co.Format0(P1Ln1g, 1), " kips, *J4-5*  ");



                float P1Ln2g = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
                string str0af = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
                string[] AS00af = { "Ant", "Fu", "Anv" };
                float[] as2af = { Ant, Fu, Anv };
                int[] ad2af = { 2, 0, 2 };
                string str2af = Co.StrFormu(str0af, AS00af, as2af, ad2af, 3);

                Co.FormStr0(ref no0, str0, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", str2af, Co.Format0(P1Ln2g, 1), " kips, *J4-5*  ");


                P1Ln = P1Ln1g;
                if (P1Ln > P1Ln2g) P1Ln = P1Ln2g;


                string str0af23 = " Min. [ Vc1,  Vc2] =";
                string[] AS00af23 = { "Vc1", "Vc2" };
                float[] as2af23 = { P1Ln1g, P1Ln2g };
                int[] ad2af23 = { 1, 1 };
                string str2af23 = Co.StrFormu(str0af23, AS00af23, as2af23, ad2af23, 2);

                Co.FormStr0(ref no0, str0, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", str2af23, Co.Format0(P1Ln, 1), " kips");
            }
            else
            {
                float P1Ln1g = (Ant * Fu + 0.6f * Agv * Fy)/2.0f;


                string str0ca = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
                string[] AS00ca = { "Ant", "Fy", "Agv", "Fu" };
                float[] as2ca = { Ant, Fy, Agv, Fu };
                int[] ad2ca = { 2, 0, 2, 0 };
                string str2ca = Co.StrFormu(str0ca, AS00ca, as2ca, ad2ca, 4);

                Co.FormStr0(ref no0, str0, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", str2ca, Co.Format0(P1Ln1g, 1), " kips, *J4-5*  ");



                float P1Ln2g = (Ant * Fu + 0.6f * Anv * Fu)/2.0f;
                string str0af = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
                string[] AS00af = { "Ant", "Fu", "Anv" };
                float[] as2af = { Ant, Fu, Anv };
                int[] ad2af = { 2, 0, 2 };
                string str2af = Co.StrFormu(str0af, AS00af, as2af, ad2af, 3);

                Co.FormStr0(ref no0, str0, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", str2af, Co.Format0(P1Ln2g, 1), " kips, *J4-5*  ");


                P1Ln = P1Ln1g;
                if (P1Ln > P1Ln2g) P1Ln = P1Ln2g;


                string str0af23 = " Min. [ Vc1,  Vc2] =";
                string[] AS00af23 = { "Vc1", "Vc2" };
                float[] as2af23 = { P1Ln1g, P1Ln2g };
                int[] ad2af23 = { 1, 1 };
                string str2af23 = Co.StrFormu(str0af23, AS00af23, as2af23, ad2af23, 2);

                Co.FormStr0(ref no0, str0, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", str2af23, Co.Format0(P1Ln, 1), " kips");
            }
            // Vc is reused to hold the block resistance; the shear-yield value it held earlier is
            // no longer read.
            Vc = P1Ln;


            float r4g = 0f;

            r4g = Pu / Vc;

            string str0ad34g = "  Pu / Vc =";
            string[] AS00ad34g = { "Pu", "Vc" };
            float[] as2ad34g = { Pu, Vc };
            int[] ad2ad34g = { 1, 1 };
            string str2ad34g = Co.StrFormu(str0ad34g, AS00ad34g, as2ad34g, ad2ad34g, 2);


            if (optLRFD)
            {

                Co.FormStr0(ref no0, str0, "    U@G1@ = ", " P@u@ / V@c@ = ", str2ad34g, Co.Format0(r4g, 2));

            }
            else
            {

                Co.FormStr0(ref no0, str0, "    U@G1@ = ", " P@a@ / V@c@ = ", str2ad34g, Co.Format0(r4g, 2));
            }

            if (r4g > ur0) ur0 = r4g;
        }



        // Welded tab-to-beam weld group of total length 2 wp + L, analysed per inch of weld. x0 is
        // its centroid measured from the vertical weld: wp = 9 in. and L = 12 in. give 81 / 30 =
        // 2.7 in., and xe = a + wp - x0 = 0.4 + 9 - 2.7 = 6.7 in.
        if (SESTabBolted01 <= 0)
        {
            Co.FormStr0(ref no0, str0, "-");

            Co.FormStr0(ref no0, str0, "  # Welding between Shear Tab and Beam:#");


            float eexxc = xh * xh / (2.0f * xh + l1);


            float e = g + xh - eexxc;

            string str0asd = " wp x wp / (2 x wp + L) =";
            string[] AS00asd = { "wp", "L" };
            float[] as2asd = { xh, l1 };
            int[] ad2asd = { 2, 2 };
            string str2asd = Co.StrFormu(str0asd, AS00asd, as2asd, ad2asd, 2);

            Co.FormStr0(ref no0, str0, " x@0@ = ", " w@p@ . w@p@ / (2 w@p@ + L) = ", str2asd, Co.Format0(eexxc, 2), " in.");

            string str0asd0 = " a + wp - x0 =";
            string[] AS00asd0 = { "wp", "x0", "a" };
            float[] as2asd0 = { xh, eexxc, g };
            int[] ad2asd0 = { 2, 2, 2 };
            string str2asd0 = Co.StrFormu(str0asd0, AS00asd0, as2asd0, ad2asd0, 3);

            Co.FormStr0(ref no0, str0, " x@e@ = ", " a + w@p@ - x@0@ = ", str2asd0, Co.Format0(e, 2), " in.");

            float T12;
            // Direct shear per inch is V1y over the total weld length: 30 / 30 = 1.0 kip/in. T12 =
            // V1y × xe = 201 kip-in. is the torque on the group.
            float T122 = V1y / (2.0f * xh + l1);

            string str0asd1 = " Vuy / (2 x wp + L) =";
            string[] AS00asd1 = { "Vuy", "wp", "L" };
            float[] as2asd1 = { V1y, xh, l1 };
            int[] ad2asd1 = { 1, 2, 2 };
            string str2asd1 = Co.StrFormu(str0asd1, AS00asd1, as2asd1, ad2asd1, 3);

            Co.FormStr0(ref no0, str0, " R@uv@ = ", " V@uy@ / (2 w@p@ + L) = ", str2asd1, Co.Format0(T122, 2), " kips/in.");

            T12 = V1y * e;

            string str0asd2 = " Vuy x Xe =";
            string[] AS00asd2 = { "Vuy", "Xe" };
            float[] as2asd2 = { V1y, e };
            int[] ad2asd2 = { 1, 2 };
            string str2asd2 = Co.StrFormu(str0asd2, AS00asd2, as2asd2, ad2asd2, 2);

            Co.FormStr0(ref no0, str0, " Torsion: T@w@ = ", " V@uy@ . x@e@ = ", str2asd2, Co.Format0(T12, 1), " kips.in.");




            float Ip10 = 0f;

            // Polar moment of the weld lines about the centroid per unit throat: 8 × 729 + 6 × 9 ×
            // 144 + 1728 = 15336, / 12 = 1278, less 6561 / 30 = 218.7, gives 1059 in.^3.
            Ip10 = (8 * Pow0(xh, 3f) + 6 * xh * l1 * l1 + Pow0(l1, 3f)) / 12.0f - Pow0(xh, 4f) / (2 * xh + l1);

            string str0asd3 = " (8 x wp^3^ + 6 x wp x L^2^ + L^3^) / 12 - wp^4^ / (2 x wp + L) =";
            string[] AS00asd3 = { "wp", "L" };
            float[] as2asd3 = { xh, l1 };
            int[] ad2asd3 = { 2, 2 };
            string str2asd3 = Co.StrFormu(str0asd3, AS00asd3, as2asd3, ad2asd3, 2);

            Co.FormStr0(ref no0, str0, " I@p@ = ", " (8 w@p@^3^ + 6 w@p@ .L^2^ + L^3^)/12 - w@p@^4^ / (2 w@p@ + L) = ", str2asd3, Co.Format0(Ip10, 1), " in.^3^");

            //torsion control

            float Torer = 0;

            // Horizontal component at the weld point farthest vertically (L / 2) plus |Pu| spread
            // over the weld length: 201 × 6 / 1059 + 10 / 30 = 1.14 + 0.33 = 1.47 kips/in.
            Torer = T12 * (l1 / 2.0f) / Ip10 + Mathf.Abs(Pu) / (2.0f * xh + l1);

            string str0asd4 = " Tw x (L / 2) / Ip0 + |Pu| / (2 x wp + L) =";
            string[] AS00asd4 = { "Tw", "L", "Ip0", "wp", "Pu" };
            float[] as2asd4 = { T12, l1, Ip10, xh, Pu };
            int[] ad2asd4 = { 1, 2, 1, 2, 1 };
            string str2asd4 = Co.StrFormu(str0asd4, AS00asd4, as2asd4, ad2asd4, 5);

            Co.FormStr0(ref no0, str0, " R@ux@ = ", " T@w@ .(L/2) / I@p@ + P@u@ /(2 w@p@ + L) = ", str2asd4, Co.Format0(Torer, 2), " kips/in.");




            //bending stress

            float Mv = 0f;
            // Vertical torsion component at the farthest horizontal point wp - x0: 201 × 6.3 /
            // 1059 = 1.20 kips/in.; it adds to the direct shear in the resultant.
            Mv = T12 * (xh - eexxc) / Ip10;

            string str0asd5 = " Tw x (wp - x0) / Ip0 =";
            string[] AS00asd5 = { "Tw", "wp", "Ip0", "x0" };
            float[] as2asd5 = { T12, xh, Ip10, eexxc };
            int[] ad2asd5 = { 1, 2, 1, 2 };
            string str2asd5 = Co.StrFormu(str0asd5, AS00asd5, as2asd5, ad2asd5, 4);

            Co.FormStr0(ref no0, str0, " R@uy@ = ", " T@w@ .(w@p@ - x@0@) / I@p@ = ", str2asd5, Co.Format0(Mv, 2), " kips/in.");



            Co.FormStr0(ref no0, str0, "   * Resultant Force for Welding *");
            float R01 = 0;
            // Resultant per inch: (1.47^2 + (1.20 + 1.0)^2)^0.5 = 2.64 kips/in.
            R01 = Pow0(Pow0(Torer, 2f) + Pow0(Mv + T122, 2f), 0.5f);

            string str0asd6 = " [Rux^2^ + (Ruy + Ruv)^2^]^0.5^ =";
            string[] AS00asd6 = { "Rux", "Ruy", "Ruv" };
            float[] as2asd6 = { Torer, Mv, T122 };
            int[] ad2asd6 = { 2, 2, 2 };
            string str2asd6 = Co.StrFormu(str0asd6, AS00asd6, as2asd6, ad2asd6, 3);

            Co.FormStr0(ref no0, str0, " R@0@ = ", " [R@ux@^2^ + (R@uy@ + R@uv@)^2^]^0.5^ = ", str2asd6, Co.Format0(R01, 2), " kips/in.");

            Co.FormStr0(ref no0, str0, "-");

            Co.FormStr0(ref no0, str0, " * Welding Capacity* ");
            float V9;
            float V92;
            if (optLRFD)
            {
            
                // Base-metal rupture per inch uses the thinner of weld size and beam web: a weld
                // smaller than w2 uses w0 with Fup, otherwise w2 with Fu. Weld metal is 0.45 ×
                // 0.707 × w0 × Fexx; w0 = 0.25 in. and Fexx = 70 ksi give 5.57 kips/in. against
                // 7.31 for base metal, so the ratio is 2.64 / 5.57 = 0.47.
                if (weld1 < ws2)
                {
                    V9 = 0.6f * 0.75f * weld1 * Fup;


                    string str0asd7 = " 0.75 x 0.6 x w0 x Fup =";
                    string[] AS00asd7 = { "w0", "Fup" };
                    float[] as2asd7 = { weld1, Fup };
                    int[] ad2asd7 = { 2, 1 };
                    string str2asd7 = Co.StrFormu(str0asd7, AS00asd7, as2asd7, ad2asd7, 2);

                    Co.FormStr0(ref no0, str0, " Resistance for shear rupture of base metal:  V@c1@ = ", " !f! (0.6) w@0@. F@up@  = ", str2asd7, Co.Format0(V9, 2), " kips/in., *J4-4*");
                }
                else
                {
                    V9 = 0.6f * 0.75f * ws2 * Fu;

                    string str0cd3s = " 0.75 x 0.6 x w2 x Fu =";
                    string[] AS00cd3s = { "w2", "Fu" };
                    float[] as2cd3s = { ws2, Fu };
                    int[] ad2cd3s = { 2, 1 };
                    string str2cd3s = Co.StrFormu(str0cd3s, AS00cd3s, as2cd3s, ad2cd3s, 2);

                    Co.FormStr0(ref no0, str0, " Resistance for shear rupture of base metal:  V@c1@ = ", " !f! (0.6) w@2@. F@u@  = ", str2cd3s, Co.Format0(V9, 2), " kips/in., *J4-4*");
                }

                V92 = 0.450f * 0.707f * weld1 * Fexx;

                string str0abc = " 0.75 x 0.6 x (0.707 x w0) x Fexx =";
                string[] AS00abc = { "w0", "Fexx" };
                float[] as2abc = { weld1, Fexx };
                int[] ad2abc = { 2, 1 };
                string str2abc = Co.StrFormu(str0abc, AS00abc, as2abc, ad2abc, 2);

                Co.FormStr0(ref no0, str0, " Resistance of welding metal: V@c2@ = ", " !f! (0.6) (0.707 w@0@). F@Exx@  = ", str2abc, Co.Format0(V92, 2), " kips/in., *J2-4, J2-5*");
            }
            else
            {

                if (weld1 < ws2)
                {
                    // ASD base-metal and weld-metal values drop the 0.75 and divide by 2.0; the
                    // choice between w0 with Fup and w2 with Fu is the same.
                    V9 = 0.6f * weld1 * Fup/2.0f;


                    string str0asd7 = " 0.6 x w0 x Fup / 2.0 =";
                    string[] AS00asd7 = { "w0", "Fup" };
                    float[] as2asd7 = { weld1, Fup };
                    int[] ad2asd7 = { 2, 1 };
                    string str2asd7 = Co.StrFormu(str0asd7, AS00asd7, as2asd7, ad2asd7, 2);

                    Co.FormStr0(ref no0, str0, " Resistance for shear rupture of base metal:  V@c1@ = ", " (0.6) w@0@. F@up@ / &Omega;  = ", str2asd7, Co.Format0(V9, 2), " kips/in., *J4-4*");
                }
                else
                {
                    V9 = 0.6f * ws2 * Fu/2.0f;

                    string str0cd3s = " 0.6 x w2 x Fu / 2.0 =";
                    string[] AS00cd3s = { "w2", "Fu" };
                    float[] as2cd3s = { ws2, Fu };
                    int[] ad2cd3s = { 2, 1 };
                    string str2cd3s = Co.StrFormu(str0cd3s, AS00cd3s, as2cd3s, ad2cd3s, 2);

                    Co.FormStr0(ref no0, str0, " Resistance for shear rupture of base metal:  V@c1@ = ", " (0.6) w@2@. F@u@ / &Omega;  = ", str2cd3s, Co.Format0(V9, 2), " kips/in., *J4-4*");
                }

                V92 = 0.6f * 0.707f * weld1 * Fexx/2.0f;

                string str0abc = " 0.6 x (0.707 x w0) x Fexx / 2.0 =";
                string[] AS00abc = { "w0", "Fexx" };
                float[] as2abc = { weld1, Fexx };
                int[] ad2abc = { 2, 1 };
                string str2abc = Co.StrFormu(str0abc, AS00abc, as2abc, ad2abc, 2);

                Co.FormStr0(ref no0, str0, " Resistance of welding metal: V@c2@ = ", " (0.6) (0.707 w@0@). F@Exx@ / &Omega; = ", str2abc, Co.Format0(V92, 2), " kips/in., *J2-4, J2-5*");
            }
            
            float Vcw = V9;
            if (V92 < Vcw) Vcw = V92;


            string str0dcd = " Min. [ Vc1,  Vc2 ] = ";
            string[] AS00dcd = { "Vc1", "Vc2" };
            float[] as2dcd = { V9, V92 };
            int[] ad2dcd = { 2, 2 };
            string str2dcd = Co.StrFormu(str0dcd, AS00dcd, as2dcd, ad2dcd, 2);

            Co.FormStr0(ref no0, str0, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", str2dcd, Co.Format0(Vcw, 2), " kips/in.");

            float Ry00 = 0f;
            Ry00 = R01 / Vcw;

            string str0asd8 = "R0 / Vc =";
            string[] AS00asd8 = { "R0", "Vc" };
            float[] as2asd8 = { R01, Vcw };
            int[] ad2asd8 = { 2, 2 };
            string str2asd8 = Co.StrFormu(str0asd8, AS00asd8, as2asd8, ad2asd8, 2);

            Co.FormStr0(ref no0, str0, " R@0@ / V@c@ = ", str2asd8, Co.Format0(Ry00, 2));


            if (Ry00 > ur0) ur0 = Ry00;
        }



        // Reached only when no early return happened: ur0 is written with two decimals into
        // inSESTabUR and the full table becomes strReport0. Setting the locals to null afterwards
        // only drops this call's references.
        inSESTabUR.text = Co.Format0(ur0, 2).ToString();
        strReport0 = Co.ReportString0(no0, str0);

        str0 = null;
        Vi = null;
        Co = null;
    }
}
