/*
 * Keeps a set of HSS column moment connections as parallel lists that share one index, and writes
 * a step-by-step design report for the selected connection. DeleteOneHMC and CopyOneHMC keep the
 * twelve lists they touch the same length by removing from, or appending to, every list at one
 * shared position. HMCS16 finds the selected connection and reads section sizes, yield strengths
 * and member end forces from the View component on the Main Camera. It writes the inputs and the
 * range-of-validity checks to the report through Commons.FormStr0, then calls the check routines
 * that match the beam type and whether a plate is present. Report lines build up in str3 at
 * position n3, and the run ends by writing Res1 to the input field and building strReport0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class HSSMC : MonoBehaviour
{
    /// <summary>
    /// Shows status text, such as the prompt to select a connection or the notice that default
    /// loads are in use.
    /// </summary>
    public Text txtMessage;
    /// <summary>
    /// Receives Res1, formatted to two decimals, at the end of HMCS16.
    /// </summary>
    public InputField inHSSMCUR;
    /// <summary>
    /// Count of connections held in the parallel lists on this instance; the delete and copy
    /// methods change it by one.
    /// </summary>
    public int NHMCs = 0;
    /// <summary>
    /// Static, so this count is shared by every HSSMC instance; CopyOneHMC raises it together with
    /// NHMCs.
    /// </summary>
    public static int NHMCsL = 0;
    /// <summary>
    /// Source of new IDs: CopyOneHMC raises it by one and gives the result to the copy. IDs stay
    /// unique only while this is at least every ID already in HMCID.
    /// </summary>
    public int maxHMCID = 0;
    /// <summary>
    /// Final report text that Commons.ReportString0 builds from the n3 lines of str3.
    /// </summary>
    string strReport0;
    /// <summary>
    /// Value written to inHSSMCUR after the report is built.
    /// </summary>
    float Res1;
    /// <summary>
    /// Report line position in str3. It is passed by ref to every FormStr0 call so each call can
    /// move it forward, and it is kept as a field rather than being reset within HMCS16.
    /// </summary>
    int n3 = 0;
    /// <summary>
    /// Removes a connection by ID. The lists are parallel, so every one must lose the same index or
    /// the entries that follow would pair with the wrong connection.
    /// </summary>
    public void DeleteOneHMC(int id)
    {
        // The ID must be present: for an absent ID, IndexOf returns -1 and RemoveAt(-1) throws
        // ArgumentOutOfRangeException.
        int i = HMCID.IndexOf(id);
        HMCID.RemoveAt(i);
        HMCMatPL.RemoveAt(i);
        HMCMatWeld.RemoveAt(i);
        HMCRRatio.RemoveAt(i);
        HMCw0.RemoveAt(i);
        HMCtp.RemoveAt(i);
        HMCWp.RemoveAt(i);
        HMCLp.RemoveAt(i);
        HMCBeam.RemoveAt(i);
        HMCColumn.RemoveAt(i);
        HMCEnd.RemoveAt(i);
        HMCEndPL.RemoveAt(i);
        NHMCs -= 1;
    }
    /// <summary>
    /// Duplicates a connection by appending copies of its values to the end of each list. The copy
    /// gets a new ID, not the source's ID.
    /// </summary>
    public void CopyOneHMC(int id)
    {
        // Each Add reads index i before appending; appending at the end leaves i pointing at the
        // same source entry for the following lines.
        int i = HMCID.IndexOf(id);
        HMCMatPL.Add(HMCMatPL[i]);
        HMCMatWeld.Add(HMCMatWeld[i]);
        HMCRRatio.Add(HMCRRatio[i]);
        HMCw0.Add(HMCw0[i]);
        HMCtp.Add(HMCtp[i]);
        HMCWp.Add(HMCWp[i]);
        HMCLp.Add(HMCLp[i]);
        HMCBeam.Add(HMCBeam[i]);
        HMCColumn.Add(HMCColumn[i]);
        HMCEnd.Add(HMCEnd[i]);
        HMCEndPL.Add(HMCEndPL[i]);
        // New ID is the previous maximum plus one; for example, with maxHMCID at 5 the copy
        // becomes ID 6. HMCID is appended after the data lists, so all lists end up one longer at
        // the same last index.
        maxHMCID += 1;
        HMCID.Add(maxHMCID);
        NHMCs += 1;
        NHMCsL += 1;
    }
    /// <summary>
    /// Builds the design report for the selected connection. Its stages run in order: load geometry
    /// and forces, print the given data, run range checks (a failure jumps to L99), compute column
    /// and beam section properties, then call the check routines.
    /// </summary>
    public void HMCS16()
    {
        View View0;
        Commons Commons0;
        View0 = GameObject.Find("Main Camera").GetComponent<View>();
        int id, i;
        string[] Str1;
        float[] Val1;
        int[] s1;
        string str0, str2;
        float fy1, fy3, fy4, fyw, dc, tc, db, tb, bb, ratiotest, w, tp, wp, lp, Axial3, My3, Axial4, Mx4, My4, shearx4, sheary4;
        int i1, i2, i3, i4;
        float Mmax, Axialmin, Cband, Rd, b1, d1;
        int iM1;
        string PT1;
        // i is found before id is tested; with no valid selection the method returns at the next
        // line before i is used.
        id = ReadInfoSelHMC();
        i = HMCID.IndexOf(id);
        if (id <= 0) { txtMessage.text = "please select HSS moment connection first.."; View0 = null; return; }
        i1 = HMCBeam[i];
        i2 = HMCColumn[i];
        i3 = HMCEnd[i];
        int ib1 = View0.MemID.IndexOf(i1);
        int ic1 = View0.MemID.IndexOf(i2);
        w = HMCw0[i];
        ratiotest = HMCRRatio[i];
        tp = HMCtp[i];
        wp = HMCWp[i];
        lp = HMCLp[i];
        i4 = HMCEndPL[i];
        // CkBCInter decides whether the beam and column meet. Its out values replace i3 (already
        // read from HMCEnd) with the beam end to use, and give Mmax, iM1 (column axis) and PT1
        // (beam orientation). A false result stops the report.
        if (CkBCInter(i1, i2, i4, out i3, out Mmax, out Axialmin, out iM1, out PT1) == false) { View0 = null; return; }
        
        // MSection and MatType hold 1-based numbers, so each is reduced by one to index Fy and the
        // section arrays; HMCMatPL and HMCMatWeld are 1-based in the same way.
        fy1 = View0.Fy[View0.MatType[View0.MSection[ic1] - 1] - 1];
        fy3 = View0.Fy[View0.MatType[View0.MSection[ib1] - 1] - 1];
        fy4 = View0.Fy[HMCMatPL[i] - 1];
        fyw = View0.Fy[HMCMatWeld[i] - 1];
        dc = View0.ds[View0.MSection[ic1] - 1].Value;
        bb = View0.bs[View0.MSection[ic1] - 1].Value;
        tc = View0.ts[View0.MSection[ic1] - 1].Value;
        db = View0.ds[View0.MSection[ib1] - 1].Value;
        // tb receives the beam width from bs; the beam's thickness goes to tfb on the next line.
        tb = View0.bs[View0.MSection[ib1] - 1].Value;
        float tfb = View0.ts[View0.MSection[ib1] - 1].Value;
        // The web thickness stays 0 unless the beam section type is "W".
        float twb = 0;
        if (View0.SType[View0.MSection[ib1] - 1] == "W") { twb = View0.ws[View0.MSection[ib1] - 1].Value; }
        // Takes the algebraically smaller axial force of the column's two ends, with its sign
        // kept.
        Axial3 = View0.MAxial1[ic1];
        if (View0.MAxial2[ic1]< Axial3) { Axial3 = View0.MAxial2[ic1]; }
        // iM1 below 2 uses the column's x-axis end moments, otherwise its y-axis moments; in both
        // cases the larger absolute value of the two ends is kept.
        if (iM1 < 2) 
        {
            My3 = Mathf.Abs(View0.MMx1[ic1]);
            if (Mathf.Abs(View0.MMx2[ic1]) > My3) { My3 = Mathf.Abs(View0.MMx2[ic1]); }
        }
        else
        {
            My3 = Mathf.Abs(View0.MMy1[ic1]);
            if (Mathf.Abs(View0.MMy2[ic1]) > My3) { My3 = Mathf.Abs(View0.MMy2[ic1]); }
        }
        // i3 equal to 1 takes the beam's end-1 forces, any other value takes end 2. The axial
        // force keeps its sign while moments and shears are made absolute.
        if (i3 == 1)
        {
            Axial4 = View0.MAxial1[ib1];
            // With PT1 "X" the beam's x-axis values become the in-plane moment and shear;
            // otherwise the axes are swapped so Mx4 and sheary4 always hold the in-plane pair.
            if (PT1 == "X")
            {
                Mx4 = Mathf.Abs(View0.MMx1[ib1]);
                My4 = Mathf.Abs(View0.MMy1[ib1]);
                sheary4 = Mathf.Abs(View0.MVy1[ib1]);
                shearx4 = Mathf.Abs(View0.MVx1[ib1]);
            }
            else
            {
                My4 = Mathf.Abs(View0.MMx1[ib1]);
                Mx4 = Mathf.Abs(View0.MMy1[ib1]);
                shearx4 = Mathf.Abs(View0.MVy1[ib1]);
                sheary4 = Mathf.Abs(View0.MVx1[ib1]);
            }
        }
        else
        {
            Axial4 = View0.MAxial2[ib1];
            if (PT1 == "X")
            {
                Mx4 = Mathf.Abs(View0.MMx2[ib1]);
                My4 = Mathf.Abs(View0.MMy2[ib1]);
                sheary4 = Mathf.Abs(View0.MVy2[ib1]);
                shearx4 = Mathf.Abs(View0.MVx2[ib1]);
            }
            else
            {
                My4 = Mathf.Abs(View0.MMx2[ib1]);
                Mx4 = Mathf.Abs(View0.MMy2[ib1]);
                shearx4 = Mathf.Abs(View0.MVy2[ib1]);
                sheary4 = Mathf.Abs(View0.MVx2[ib1]);
            }
        }
        Commons0 = GameObject.Find("Main Camera").GetComponent<Commons>();

        Commons0.FormStr0(ref n3, str3, "# Moment Connection for HSS Column # ");
        Commons0.FormStr0(ref n3, str3, "  * Reference: Hollow Structural Section Connections and Trusses by J.A. Packer, J.E. Henderson* ");
        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "#Given:#");
        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, " *Column:* M-"+ i2+ " "+ View0.SShape[View0.MSection[ic1]-1]);
        Commons0.FormStr0(ref n3, str3, "  Height of column:   d@c@ = ", dc.ToString()," mm");
        Commons0.FormStr0(ref n3, str3, "  Width of column:   b@c@ = ", bb.ToString(), " mm");
        Commons0.FormStr0(ref n3, str3, "  Thickness:  t@c@ = ", tc.ToString()," mm");
        Commons0.FormStr0(ref n3, str3, "  Specified minimum yielding strength of column: F@yc@ = ", fy1.ToString()," MPa");
        
                
        // Picks the column's design depth d0 (Cband) and width b0 (Rd) from the connected face.
        // For a 200 x 100 column, iM1 below 2 gives d0 = 200 and b0 = 100; otherwise d0 = 100 and
        // b0 = 200.
        if (iM1 < 2) {
            Cband = dc;
            Commons0.FormStr0(ref n3, str3, "  column height for design:   d@0@ = d@c@ = ", Cband.ToString()," mm");
            Rd = bb;
            Commons0.FormStr0(ref n3, str3, "  column width for design:   b@0@ = b@c@ = ", Rd.ToString(), " mm");
        } else {
            Cband = bb;
            Commons0.FormStr0(ref n3, str3, "  column height for design:   d@0@ = b@c@ = ", Cband.ToString(), " mm");
            Rd = dc;
            Commons0.FormStr0(ref n3, str3, "  column width for design:   b@0@ = d@c@ = ", Rd.ToString(), " mm");
        }

        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, " *Beam:* M-"+ i1+" "+View0.SShape[View0.MSection[ib1]-1]);
        Commons0.FormStr0(ref n3, str3, "  Height of beam:   d@b@ = ", db.ToString()," mm");
        Commons0.FormStr0(ref n3, str3, "  Width of beam:   b@b@ = ", tb.ToString(), " mm");
        Commons0.FormStr0(ref n3, str3, "  Thickness of beam flange:  t@b@ = ",tfb.ToString()," mm");
        if (View0.SType[View0.MSection[ib1] - 1] == "W")
        {
            Commons0.FormStr0(ref n3, str3, "  Thickness of W beam web:  w@b@ = ",twb.ToString(), " mm");
            // For a W beam the out-of-plane moment is set to zero after reading, so later checks
            // and the printed loads see none.
            My4 = 0;
        }
        Commons0.FormStr0(ref n3, str3, "  Specified minimum yielding strength of beam: F@yb@ = ", fy3.ToString()," MPa");
        


        // Beam orientation sets b1 and d1 the same way the column's iM1 sets b0 and d0: "X" keeps
        // width and depth as they are, any other value swaps them.
        if (PT1 == "X") {
            b1 = tb;
            Commons0.FormStr0(ref n3, str3, "  beam width for design:   b@1@ = b@b@ = ",b1.ToString()," mm");
            d1 = db;
            Commons0.FormStr0(ref n3, str3, "  beam height for design:   d@1@ = d@b@ = ",d1.ToString()," mm");
        } else {
            b1 = db;
            Commons0.FormStr0(ref n3, str3, "  beam width for design:   b@1@ = d@b@ = ", b1.ToString()," mm");
            d1 = tb;
            Commons0.FormStr0(ref n3, str3, "  beam height for design:   d@1@ = b@b@ = ", d1.ToString()," mm");
        }
        
        
        Commons0.FormStr0(ref n3, str3, "-");
        // Plate data is printed only when HMCEndPL for this connection is positive, which is the
        // same test that later selects the plate routines.
        if (i4 > 0) {
            Commons0.FormStr0(ref n3, str3, "  Thickness of plate:  t@p@ = ", tp.ToString()," mm");
            Commons0.FormStr0(ref n3, str3, "  width of plate:  w@p@ = ",wp.ToString()," mm");
            Commons0.FormStr0(ref n3, str3, "  length of plate:  L@p@ = ", lp.ToString()," mm");
            Commons0.FormStr0(ref n3, str3, "  Specified minimum yielding strength of plate: F@yp@ = ",fy4.ToString()," MPa");
        }
        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "  leg size of weld:   w@0@ = ", w.ToString()," mm");
        Commons0.FormStr0(ref n3, str3, "  ratio of outside corner to thickness for HSS:   !f!@r@ = ",ratiotest.ToString());
        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "  *Loading:*");


        // When View0.blLicense is false, all column and beam loads are replaced by the fixed
        // values below before they are printed or used.
        if (!View0.blLicense) {
            Axial3 = -100;
            My3 = 100;
            Axial4 = 100;
            Mx4 = 50;
            My4 = 0;
            sheary4 = 50;
            shearx4 = 0;
            txtMessage.text = "for demo version, loadings are default, Please purchase the license...";
        }
        Commons0.FormStr0(ref n3, str3, " axial force in column (min. of two ends):   N@fc@ = ",Axial3.ToString()," kN");
        Commons0.FormStr0(ref n3, str3, " design moment in column (max. of two ends):   M@fc@ = ",My3.ToString()," kN.m");
        Commons0.FormStr0(ref n3, str3, " axial force at the end of beam:   N@fb@ = ",Axial4.ToString()," kN");
        Commons0.FormStr0(ref n3, str3, " moment for in plane at the end of beam:   M@fb@ = ",Mx4.ToString()," kN.m");
        Commons0.FormStr0(ref n3, str3, " moment for out plane at the end of beam:   M@fbo@ = ",My4.ToString()," kN.m");
        Commons0.FormStr0(ref n3, str3, " shear for in plane at the end of beam:   V@fb@ = ",sheary4.ToString()," kN");
        Commons0.FormStr0(ref n3, str3, " shear for out plane at the end of beam:   V@fbo@ = ",shearx4.ToString()," kN");
        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "#Results:#");
        Commons0.FormStr0(ref n3, str3, "-");
        Commons0.FormStr0(ref n3, str3, "   * Check Range of Validity * ");

        // Set to zero first because they are computed only for HSS beams but are passed to
        // HSStoHSS; for other beams they stay 0.
        float ba = 0;
        float g = 0;
        // Range checks for HSS beams. Each failure prints "No" and jumps to L99, which skips every
        // remaining check and routine but still updates the output field and the report.
        if (View0.SType[View0.MSection[ib1] - 1] == "HSS") {
            // Width ratio of beam to column design width; for example, b1 = 100 and b0 = 200 give
            // 0.5, which passes the 0.25 minimum.
            ba = b1 / Rd;
            str0 = " b1 / b0 =";
            Str1 = new string[] { "b1", "b0" };
            Val1 = new float[]{b1, Rd};
            s1 = new int[2];
            // StrFormu builds the substituted-formula text from the template str0, the names in
            // Str1 and the values in Val1; the last argument matches the number of names.
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 2);
            Commons0.FormStr0(ref n3, str3, " !b! = ", " b@1@ / b@0@ = ", str2, Commons0.Format0(ba, 2));
            if (ba < 0.25) { Commons0.FormStr0(ref n3, str3, " !b! < 0.25,  No"); goto L99; }
            Commons0.FormStr0(ref n3, str3, "  0.25 <= !b!,  OK");
            // Slenderness of the column wall uses the full column width bb, not the design width
            // Rd; for example, bb = 200 and tc = 8 give 12.5, within 17.5.
            g = bb / (2 * tc);
            str0 = " bc / ( 2 x tc) =";
            Str1 = new string[] { "bc", "tc" };
            Val1 = new float[]{bb, tc};
            s1 = new int[]{0, 1};
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 2);
            Commons0.FormStr0(ref n3, str3, "  !g!@c@ = b@c@ / (2 t@c@) = ",str2,Commons0.Format0(g, 2));
            if (g > 17.5) { Commons0.FormStr0(ref n3, str3, " !g!@c@ > 17.5 , No");  goto L99; }
            Commons0.FormStr0(ref n3, str3, " !g!@c@ <= 17.5,  OK");
            str0 = " db / tb =";
            Str1 = new string[]{"db", "tb"};
            Val1 = new float[]{db, tfb};
            s1 = new int[]{0, 1};
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 2);
            Commons0.FormStr0(ref n3, str3," d@b@ / t@b@ = ",str2,Commons0.Format0(db / tfb, 2));
            if (db / tfb > 35) { Commons0.FormStr0(ref n3, str3," d@b@/t@b@ > 35 , No"); goto L99; }
            Commons0.FormStr0(ref n3, str3," d@b@/t@b@ <= 35,  OK");
            // Mmax is reused here as a scratch value, so the value from CkBCInter is overwritten.
            // The beam's depth-to-thickness ratio must meet both the fixed limit of 35 and this
            // strength-based limit.
            Mmax = 420 / Pow0(fy3, 0.5f);
            str0 = " 420 / Fyb^0.5^ =";
            Str1 = new string[]{"Fyb"};
            Val1 = new float[]{fy3};
            s1 = new int[1];
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 1);
            Commons0.FormStr0(ref n3, str3," 420 / F@yb@^0.5^ = ",str2,Commons0.Format0(Mmax, 2));
            if (db / tfb <= Mmax) {
                Commons0.FormStr0(ref n3, str3," d@b@/t@b@ <= 420 / F@yb@^0.5^ ,  OK");
            } else {
                Commons0.FormStr0(ref n3, str3," d@b@/t@b@ > 420 / F@yb@^0.5^ ,  No"); goto L99;
            }
            Commons0.FormStr0(ref n3, str3, "-");
            str0 = " db / bb =";
            Str1 = new string[]{"db", "bb"};
            Val1 = new float[]{db, tb};
            s1 = new int[2];
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 2);
            Commons0.FormStr0(ref n3, str3," d@b@ / b@b@ = ",Commons0.Format0(db / tb, 2));
            // Unlike the checks above, a depth-to-width ratio outside 0.5 to 2 is only reported as
            // "No" and does not stop the report.
            if (db / tb < 0.5 | db / tb > 2) {
                Commons0.FormStr0(ref n3, str3,"  d@b@/b@b@ < 0.5 or d@b@/b@b@ > 2,  No");
            } else {
                Commons0.FormStr0(ref n3, str3,"  0.5 <= d@b@/b@b@ <= 2 ,  OK");
            }
        }

        str0 = " dc / tc =";
        Str1 = new string[]{"dc", "tc"};
        Val1 = new float[]{dc, tc};
        s1 = new int[]{0, 1};
        str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 2);
        Commons0.FormStr0(ref n3, str3, " d@c@ / t@c@ = ",str2,Commons0.Format0(dc / tc, 2));
        // A column ratio above 35 is reported and then skips the plate checks, the section
        // properties and every routine call in the else block, with no jump.
        if (dc / tc > 35) {
            Commons0.FormStr0(ref n3, str3, " d@c@/t@c@ > 35 , No");
        } else {
            Commons0.FormStr0(ref n3, str3," d@c@/t@c@ <= 35,  OK");
            if (i4 > 0) {
                Commons0.FormStr0(ref n3, str3,"-");
                // Plate width must be at least b0 minus four wall thicknesses; for example, b0 =
                // 200 and tc = 8 need wp of at least 168 mm. Like the other plate checks, a
                // failure is only reported.
                Mmax = Rd - 4 * tc;
                str0 = " b0 - 4 x tc =";
                Str1 = new string[]{"b0", "tc"};
                Val1 = new float[]{Rd, tc};
                s1 = new int[]{0, 1};
                str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 2);
                Commons0.FormStr0(ref n3, str3," b@0@ - 4 t@c@ = ",str2,Commons0.Format0(Mmax, 1)," mm");
                if (wp >= Mmax) {
                    Commons0.FormStr0(ref n3, str3," w@p@ >= b@0@ - 4 t@c@ ,  OK");
                } else {
                    Commons0.FormStr0(ref n3, str3," w@p@ < b@0@ - 4 t@c@ ,  No");
                }
                Commons0.FormStr0(ref n3, str3, "-");
                // Plate length must be at least twice b0; b0 = 200 needs lp of at least 400 mm.
                Mmax = 2 * Rd;
                str0 = " 2 x b0 =";
                Str1 = new string[] { "b0" };
                Val1 = new float[]{Rd};
                s1 = new int[1];
                str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 1);
                Commons0.FormStr0(ref n3, str3, "  2 b@0@ = ",str2,Commons0.Format0(Mmax, 1)," mm");
                if (lp >= Mmax) {
                    Commons0.FormStr0(ref n3, str3," L@p@ >= 2 b@0@ ,  OK");
                } else {
                    Commons0.FormStr0(ref n3, str3," L@p@ < 2 b@0@ ,  No");
                }
            }
            if (i4 > 0 & View0.SType[View0.MSection[ib1] - 1] == "HSS") {
                Commons0.FormStr0(ref n3, str3,"-");
                // For an HSS beam on a plate, the plate thickness is checked against 4 tb - tc for
                // full axial capacity; tb = 6 and tc = 8 give 16 mm.
                Mmax = 4 * tfb - tc;
                str0 = " 4 x tb - tc =";
                Str1 = new string[] { "tb", "tc" };
                Val1 = new float[]{ tfb, tc };
                s1 = new int[]{1, 1 };
                str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 2);
                Commons0.FormStr0(ref n3, str3,"  4 t@b@ - t@c@ = ",str2,Commons0.Format0(Mmax, 1)," mm");
                if (tp >= Mmax) {
                    Commons0.FormStr0(ref n3, str3,"for full axial capacity: t@p@ >= 4 t@b@ - t@c@ ,  OK");
                } else {
                    Commons0.FormStr0(ref n3, str3," for full axial capacity: t@p@ < 4 t@b@ - t@c@ ,  No");
                }
                Commons0.FormStr0(ref n3, str3, "-");
                Mmax = 0.63f * Pow0(b1 * tfb, 0.5f) - tc;
                str0 = " 0.63 x (b1 x tb)^0.5^ - tc =";
                Str1 = new string[] { "tb", "tc", "b1" };
                Val1 = new float[]{tfb, tc , b1 };
                s1 = new int[]{1, 1, 0 };
                str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 3);
                Commons0.FormStr0(ref n3, str3, "  0.63 (b@1@ . t@b@)^0.5^ - t@c@ = ", str2,Commons0.Format0(Mmax, 1), " mm");
                if (tp >= Mmax) {
                    Commons0.FormStr0(ref n3, str3,"for full moment capacity: t@p@ >= 0.63 (b@1@ . t@b@)^0.5^ - t@c@ ,  OK");
                } else {
                    Commons0.FormStr0(ref n3, str3,"for full moment capacity: t@p@ < 0.63 (b@1@ . t@b@)^0.5^ - t@c@ ,  No");
                }
                Commons0.FormStr0(ref n3, str3, "-");
                // Required plate length uses the beam's design depth plus a term from the plate
                // width and beam width, matching the formula printed in the report.
                Mmax = d1 + Pow0(wp * (wp - b1), 0.5f);
                str0 = " d1 + [wp x (wp - b1) ]^0.5^ =";
                Str1 = new string[] { "d1", "wp", "b1" };
                Val1 = new float[]{d1, wp, b1};
                s1 = new int[]{0, 1, 0 };
                str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 3);
                Commons0.FormStr0(ref n3, str3, "  d@1@ + [w@p@ .(w@p@ - b@1@)]^0.5^ = ", str2,Commons0.Format0(Mmax, 1), " mm");
                if (lp >= Mmax) {
                    Commons0.FormStr0(ref n3, str3," L@p@ >= d@1@ + [w@p@ .(w@p@ - b@1@) ]^0.5^ ,  OK");
                } else {
                    Commons0.FormStr0(ref n3, str3," L@p@ < d@1@ + [w@p@ .(w@p@ - b@1@) ]^0.5^ ,  No");
                }
            }
            Commons0.FormStr0(ref n3, str3, "-");
            Commons0.FormStr0(ref n3, str3, " * Section Properties for Column *");
            float mAA = dc;
            Commons0.FormStr0(ref n3, str3, " A' = d@c@ =", Commons0.Format0(mAA, 0));
            float mBB = bb;
            Commons0.FormStr0(ref n3, str3, " B' = b@c@ =", Commons0.Format0(mBB, 0));
            // Corner radius from the corner-to-thickness ratio minus half the wall thickness. For
            // example, a ratio of 2 with tc = 8 gives r = 12, so a = 200 - (24 + 8) = 168 for a
            // 200 mm face.
            float mr = ratiotest * tc - tc / 2;
            Commons0.FormStr0(ref n3, str3, " r = !f!@r@. t@c@ - t@c@/2 = ", Commons0.Format0(mr, 1), " mm");
            float ma = mAA - (2 * mr + tc);
            str0 = "  mAA - (2 x mr + tc) =";
            Str1 = new string[]{"mAA", "mr", "tc"};
            Val1 = new float[]{mAA, mr, tc};
            s1 = new int[]{0, 1, 1};
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 3);
            Commons0.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@c@) = ", str2, Commons0.Format0(ma, 1), " mm");
            float mb = mBB - (2 * mr + tc);
            str0 = "  mBB - (2 x mr + tc) =";
            Str1 = new string[]{"mBB", "mr", "tc"};
            Val1 = new float[]{mBB, mr, tc};
            s1 = new int[]{0, 1, 1};
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 3);
            Commons0.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@c@) = ", str2, Commons0.Format0(mb, 1), " mm");
            // u is the length of one quarter-circle corner arc (1.57 r, about pi/2 times r). The
            // area is the four flat lengths plus four such arcs, times the wall thickness.
            float mu = 1.57f * mr;
            str0 = "  1.57 x mr =";
            Str1 = new string[] { "mr" };
            Val1 = new float[]{ mr };
            s1 = new int[]{1};
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 1);
            Commons0.FormStr0(ref n3, str3, " u = ", " 1.57 r = ",str2, Commons0.Format0(mu, 1), " mm");
            float mc = tc * (2 * ma + 2 * mb + 4 * mu);
            str0 = "  tc x (2 x a + 2 x b + 4 x u) =";
            Str1 = new string[]{"a", "u", "tc", "b"};
            Val1 = new float[]{ma, mu, tc, mb};
            s1 = new int[]{1, 1, 1, 1};
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 4);
            Commons0.FormStr0(ref n3, str3, "  Area of cross section:  A@c@ = ", " t@c@ . (2a + 2b + 4u) = ",str2, Commons0.Format0(mc, 0), " mm^2^");
            // Second moment of area built from four corner-arc terms, the two flat faces at
            // distance r + a/2, and the two faces of length a about their own centre.
            float mIcx = 4 * tc * (0.149f * Pow0(mr, 3) + 1.57f * mr * Pow0(0.637f * mr + ma / 2, 2)) + 2 * mb * tc * Pow0(mr + ma / 2, 2) + Pow0(ma, 3) * tc / 6.0f;
            str0 = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + a / 2)^2^] + 2 x b x tc x (mr + a / 2)^2^ + a^3^ x tc / 6.0 =";
            Str1 = new string[]{"mr", "tc", "a", "b"};
            Val1 = new float[]{mr, tc, ma, mb};
            s1 = new int[]{1, 1, 1, 1};
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 4);
            Commons0.FormStr0(ref n3, str3, " Moment of inertia about strong: I@cx@ = ", " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + a/2)^2^] + 2 b .t@c@ .(r + a/2)^2^ + a^3^ .t@c@ / 6.0 = ",str2, Commons0.Format0(mIcx, 1), " mm^4^");
            float ms = 2 * mIcx / mAA;
            str0 = " 2 x Icx / mAA  =";
            Str1 = new string[]{"Icx", "mAA"};
            Val1 = new float[]{mIcx, mAA};
            s1 = new int[]{1, 0};
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 2);
            Commons0.FormStr0(ref n3, str3, " Elastic Section Modulus about strong axis: S@cx@ = ", " 2 I@cx@ / A' = ",str2, Commons0.Format0(ms, 1), " mm^3^");
            float mIcy = 4 * tc * (0.149f * Pow0(mr, 3) + 1.57f * mr * Pow0(0.637f * mr + mb / 2, 2)) + 2 * ma * tc * Pow0(mr + mb / 2, 2) + Pow0(mb, 3) * tc / 6.0f;
            str0 = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + b / 2)^2^] + 2 x a x tc x (mr + b / 2)^2^ + b^3^ x tc / 6.0 =";
            Str1 = new string[]{"mr", "tc", "a", "b"};
            Val1 = new float[]{mr, tc, ma, mb};
            s1 = new int[]{1, 1, 1, 1};
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 4);
            Commons0.FormStr0(ref n3, str3, " Moment of inertia about weak axis: I@cy@ = ", " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + b/2)^2^] + 2 a .t@c@ .(r + b/2)^2^ + b^3^ .t@c@ / 6.0 = ",str2, Commons0.Format0(mIcy, 1), " mm^4^");
            float mIs = 2 * mIcy / mBB;
            str0 = " 2 x Icy / mBB  =";
            Str1 = new string[]{"Icy", "mBB"};
            Val1 = new float[]{mIcy, mBB};
            s1 = new int[]{1, 0};
            str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 2);
            Commons0.FormStr0(ref n3, str3, " Elastic Section Modulus about weak axis: S@cy@ = ", " 2 I@cy@ / B' = ", str2,Commons0.Format0(mIs, 1), " mm^3^");
            float Smc = 0;
            // The column modulus used later follows the same axis choice (iM1) as the design depth
            // and width.
            if (iM1 < 2) {
                Smc = ms;
                Commons0.FormStr0(ref n3, str3,"column strong axis connect to beam");
                Commons0.FormStr0(ref n3, str3,"S@c@ = S@cx@");
            } else {
                Smc = mIs;
                Commons0.FormStr0(ref n3, str3,"column weak axis connect to beam");
                Commons0.FormStr0(ref n3, str3,"S@c@ = S@cy@");
            }
            Commons0.FormStr0(ref n3, str3, "-");

            // Beam plastic moduli start at zero and are filled only for HSS beams, so W beams pass
            // zeros to any routine that takes them.
            float ZbxS = 0;
            float ZbyS = 0;
            float Zxs = 0;
            float Zys = 0;
            if (View0.SType[View0.MSection[ib1] - 1] == "HSS") {
                Commons0.FormStr0(ref n3, str3," * Section Properties for Beam *");
                mAA = db;
                Commons0.FormStr0(ref n3, str3," A' = d@b@ =", Commons0.Format0(mAA, 0));
                mBB = tb;
                Commons0.FormStr0(ref n3, str3," B' = b@b@ =",Commons0.Format0(mBB, 0));
                // The beam corner radius uses the same corner ratio as the column but with the
                // beam thickness tfb.
                mr = ratiotest * tfb - tfb / 2;
                Commons0.FormStr0(ref n3, str3," r = !f!@r@. t@b@ - t@b@/2 = ",Commons0.Format0(mr, 1)," mm");
                ma = mAA - (2 * mr + tfb);
                str0 = "  mAA - (2 x mr + tb) =";
                Str1 = new string[] { "mAA", "mr", "tb" };
                Val1 = new float[]{mAA, mr , tfb };
                s1 = new int[]{0, 1, 1 };
                str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 3);
                Commons0.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@b@) = ", str2, Commons0.Format0(ma, 1), " mm");
                mb = mBB - (2 * mr + tfb);
                str0 = "  mBB - (2 x mr + tb) =";
                Str1 = new string[]{"mBB", "mr", "tb"};
                Val1 = new float[]{ mBB, mr, tfb };
                s1 = new int[]{0, 1, 1};
                str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 3);
                Commons0.FormStr0(ref n3, str3," b = ", " B' - (2r + t@b@) = ",str2, Commons0.Format0(mb, 1), " mm");
                mu = 1.57f * mr;
                str0 = "  1.57 x mr =";
                Str1 = new string[] { "mr" };
                Val1 = new float[]{ mr };
                s1 = new int[]{1};
                str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 1);
                Commons0.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", str2,Commons0.Format0(mu, 1), " mm");
                float mcb = tfb * (2 * ma + 2 * mb + 4 * mu);
                str0 = "  tb x (2 x a + 2 x b + 4 x u) =";
                Str1 = new string[]{"a", "u", "tb", "b"};
                Val1 = new float[]{ma, mu, tfb, mb };
                s1 = new int[]{1, 1, 1, 1};
                str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 4);
                Commons0.FormStr0(ref n3, str3,"  Area of cross section:  A@b@ = ", " t@b@ . (2a + 2b + 4u) = ", str2, Commons0.Format0(mcb, 0), " mm^2^");
                // Plastic modulus sums each wall piece's area times its lever arm from the centre:
                // two flanges at A'/2 - tb/2, the side walls split into halves at a/4, and four
                // corner arcs at 0.637 r + a/2.
                ZbxS = 2 * tfb * mb * (mAA / 2 - tfb / 2) + 4 * tfb * (ma / 2) * (ma / 4) + 4 * mu * tfb * (0.637f * mr + ma / 2);
                str0 = "  2 x tb x b x (mAA/2 - tb/2) + 4 x tb x (a/2) x (a/4) + 4 x u x tb x (0.637 x mr + a/2) =";
                Str1 = new string[]{"mr", "tb", "mAA", "b", "a", "u"};
                Val1 = new float[]{mr, tfb, mAA, mb, ma, mu};
                s1 = new int[]{1, 1, 0, 1, 1, 1};
                str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 6);
                Commons0.FormStr0(ref n3, str3, " Plastic section modulus about strong axis: Z@bx@ = ", "  2 t@b@. b .(A'/2 - t@b@/2) + 4 t@b@ .(a/2).(a/4) + 4 u .t@b@ .(0.637 r + a/2) = ",str2, Commons0.Format0(ZbxS, 1), " mm^3^");
                ZbyS = 2 * tfb * ma * (mBB / 2 - tfb / 2) + 4 * tfb * (mb / 2) * (mb / 4) + 4 * mu * tfb * (0.637f * mr + mb / 2);
                str0 = "  2 x tb x a x (mBB/2 - tb/2) + 4 x tb x (b/2) x (b/4) + 4 x u x tb x (0.637 x mr + b/2) =";
                Str1 = new string[] { "mr", "tb", "a" ,"mBB","b","u"};
                Val1 = new float[]{ mr, tfb, ma, mBB, mb, mu};
                s1 = new int[]{1, 1, 0, 1, 1, 1};
                str2 = Commons0.StrFormu(str0, Str1, Val1, s1, 6);
                Commons0.FormStr0(ref n3, str3, " Plastic section modulus about weak axis: Z@by@ = ", "  2 t@b@. a .(B'/2 - t@b@/2) + 4 t@b@ .(b/2).(b/4) + 4 u .t@b@ .(0.637 r + b/2) = ", str2,Commons0.Format0(ZbyS, 1), " mm^3^");
                // Maps the beam's moduli to in-plane (Zxs) and out-of-plane (Zys) according to
                // PT1, the same orientation that set b1 and d1.
                if (PT1 == "X") {
                    Zxs = ZbxS;
                    Zys = ZbyS;
                    Commons0.FormStr0(ref n3, str3, "-");
                    Commons0.FormStr0(ref n3, str3, "Strong axis vertical.");
                    Commons0.FormStr0(ref n3, str3, "Z@x@ = Z@bx@ ");
                    Commons0.FormStr0(ref n3, str3, "Z@y@ = Z@by@ ");
                } else {
                    Zxs = ZbyS;
                    Zys = ZbxS;
                    Commons0.FormStr0(ref n3, str3, "-");
                    Commons0.FormStr0(ref n3, str3, "Weak axis vertical.");
                    Commons0.FormStr0(ref n3, str3, "Z@x@ = Z@by@ ");
                    Commons0.FormStr0(ref n3, str3, "Z@y@ = Z@bx@ ");
                }
            }
            // Calls routines by beam type and plate presence, and their order sets the order of
            // sections in the report. An HSS beam with a plate runs HSSPlateHSS, PlateWeldHSS and
            // HSSWeldPlate. An HSS beam without a plate runs HSStoHSS and HSSWeldHSS. A W beam
            // with a plate runs WPlateHSS, PlateWeldHSS and WWeldPlate. A W beam without a plate
            // runs none of them.
            if (View0.SType[View0.MSection[ib1] - 1] == "HSS" & i4 > 0) { HSSPlateHSS(fy1, Cband, Rd, tc, fy3, d1, b1, tfb, fy4, tp, wp, Zxs, Zys, Axial3, Axial4, Mx4, My4); }
            if (View0.SType[View0.MSection[ib1] - 1] == "HSS" & i4 < 1) { HSStoHSS(ba, g, fy1, Cband, Rd, tc, mc, Smc, fy3, d1, b1, tfb, Zxs, Zys, Axial3, My3, Axial4, Mx4, My4); }
            if (View0.SType[View0.MSection[ib1] - 1] == "W" & i4 > 0) { WPlateHSS(fy1, Cband, Rd, tc, fy3, d1, b1, tfb, fy4, tp, wp, lp, Axial3, Axial4, Mx4); }
            if (View0.SType[View0.MSection[ib1] - 1] == "HSS" & i4 < 1) { HSSWeldHSS(w, d1, b1, tfb, tc, fyw, Axial4, sheary4, shearx4, Mx4, My4); }
            if (i4 > 0) { PlateWeldHSS(w, lp, wp, tp, tc, fyw, Axial4, sheary4, shearx4, Mx4, My4); }
            if (View0.SType[View0.MSection[ib1] - 1] == "HSS" & i4 > 0) { HSSWeldPlate(w, d1, b1, tfb, tp, fyw, Axial4, sheary4, shearx4, Mx4, My4); }
            if (View0.SType[View0.MSection[ib1] - 1] == "W" & i4 > 0) { WWeldPlate(w, db, tb, tfb, twb, tp, fyw, Axial4, sheary4, shearx4, Mx4); }
        }
        // Reached both by the range-check jumps and by normal completion, so the output field and
        // the report are always updated after the validity section starts.
        L99:
        inHSSMCUR.text = Commons0.Format0(Res1, 2).ToString();

        // Collects the n3 lines written to str3 into the single report string.
        strReport0 = Commons0.ReportString0(n3, str3);
        View0 = null;
        Commons0 = null;
    }
}
