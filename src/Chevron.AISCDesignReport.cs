/*
 * Builds a chevron brace connection design report in LRFD or ASD form for the connection picked in
 * the selection list. ChevronAISC reads the selected connection's stored members, plates, bolts
 * and welds from its per-connection lists. It checks that the supporting member and the brace
 * types are allowed, then takes section sizes and material strengths from the View component on
 * the main camera, turning millimetre dimensions into inches and MPa strengths into ksi. CkBBInter
 * supplies each brace's geometry and angle. The given data is then written and the check methods
 * are called in a fixed order, all adding to the shared n3 and str3 that end up in strReport0.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

using System.IO.Compression;

public partial class Chevron : MonoBehaviour
{

    /// <summary>
    /// optLRFD chooses the LRFD or ASD heading and the P@u or P@a force labels, and is passed
    /// unchanged to every check method. The method returns early with a message in txtMessage in
    /// three cases: no connection is selected, the supporting member is not a W or C section, or an
    /// HSS brace is set to bolt to the gusset plate. It also returns early when either CkBBInter
    /// call returns false.
    /// </summary>
    public void ChevronAISC(bool optLRFD)
    {
        View scriptView = GameObject.Find("Main Camera").GetComponent<View>();

        // id is the position of the selected connection in CVNID and indexes every per-connection
        // list read below; it is only used after the check that the selection is positive.
        int CVNIDSel = ReadInfoSelCVN();
        int id = CVNID.IndexOf(CVNIDSel);
        if (CVNIDSel <= 0)
        {
            txtMessage.text = "please select chevron connection first..";
            scriptView = null;
            return;
        }
        // BM1 and BM2 are the brace member numbers, BM3 the supporting member, and BE1 and BE2
        // pick the brace end whose axial force is used; the other flags are tested as > 0 for end
        // plate, connection plates, bolted gusset and claw angles.
        int BM1, BE1, BM2, BE2, BM3, EndPL, PL1, PL2;
        int GPL1, BLk1, BsSect1, GPL2, BLk2, BsSect2;
        float bsw1, bsh1;
        float bsw2, bsh2;

        BM1 = CVNBracing1[id];
        BE1 = CVNEnd1[id] ;
        BM2 = CVNBracing2[id] ;
        BE2 = CVNEnd2[id];
        BM3 = CVNBeam3[id];
        EndPL = CVNEndPL[id] ;
        PL1 = CVNConPL1[id] ;
        PL2 = CVNConPL2[id] ;
        GPL1 = CVNBolted1[id] ;
        GPL2 = CVNBolted2[id] ;
        BLk1 = CVNClaw1[id];
        BsSect1 = CVNClawSection1[id];
        BLk2 = CVNClaw2[id];
        BsSect2 = CVNClawSection2[id];

        // With claw angles, BsSect1 is a one-based section number whose depth and thickness become
        // the claw leg size and leg thickness in inches; without them both stay at 1 in., and
        // every later read of bsw1 or bsh1 sits under a BLk1 > 0 test.
        if (BLk1 > 0) {
            bsw1 = scriptView.ds[BsSect1-1].Value / 25.4f;
            bsh1 = scriptView.ts[BsSect1-1].Value / 25.4f;
        } else {
            bsw1 = 1f;
            bsh1 = 1f;
        }
        if (BLk2 > 0) {
            bsw2 = scriptView.ds[BsSect2-1].Value / 25.4f;
            bsh2 = scriptView.ts[BsSect2-1].Value / 25.4f;
        } else {
            bsw2 = 1f;
            bsh2 = 1f;
        }

        // The eleven-slot arrays are replaced by CkBBInter's out values; later code reads points
        // 0, 4, 7, 9 and 10, dividing their distances by 25.4 to get inches.
        int ibm1, ibm2, SsupBC;
        UnityEngine.Vector3[] arrCoor1 = new UnityEngine.Vector3[11];
        UnityEngine.Vector3[] arrCoor2 = new UnityEngine.Vector3[11];


        // MemID gives the position of a member number in the View's member lists, which then
        // indexes MSection, MAxial1 and MAxial2; MSection holds one-based section numbers, hence
        // the - 1 before every section table lookup.
        ibm1 = scriptView.MemID.IndexOf(BM1);  //find the index of BM1 in MemberID
        ibm2 = scriptView.MemID.IndexOf(BM2);
        SsupBC = scriptView.MemID.IndexOf(BM3);

        // Any supporting member type other than W or C stops here, before anything is written to
        // the report.
        if (scriptView.SType[scriptView.MSection[SsupBC]-1] != "W" && scriptView.SType[scriptView.MSection[SsupBC]-1] != "C"){
            txtMessage.text = "Supporting member must be W or C section..";
            scriptView = null;
            return;
        }


        // A bolted gusset flag on an HSS brace stops the report, so later HSS paths only ever meet
        // welded braces.
        if (scriptView.SType[scriptView.MSection[ibm1]-1] == "HSS" && GPL1 > 0 ){
            txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
            scriptView = null;
            return;
        }
        if (scriptView.SType[scriptView.MSection[ibm2]-1] == "HSS" && GPL2 > 0 ){
            txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
            scriptView = null;
            return;
        }


        // Commons is fetched only after all input checks have passed; it provides the section
        // property lookups, number formatting and the report writing used below.
        Commons scriptCommon = GameObject.Find("Main Camera").GetComponent<Commons>();
        float Buckangle, Beta;
        float x1 = 0.0f, y1 = 0.0f, x2 = 0.0f, y2 = 0.0f, BM1a, BM2a, BM1Fy = 0.0f, STS2 = 0.0f;
        float Anet, DBolt, BOLTheight, BS_Red, BS_Redw, bw;



        // Fy is stored in MPa; multiplying by 0.145 converts it to ksi, e.g. 345 MPa × 0.145 ≈
        // 50.0 ksi. Each brace takes the Fy of its own material. Fu for the braces and the plate
        // is fixed at 65 ksi rather than read from the material table.
        float fylr = scriptView.Fy[scriptView.MatType[scriptView.MSection[ibm1]-1]-1] * 0.145f;
        float fylr2 = scriptView.Fy[scriptView.MatType[scriptView.MSection[ibm2]-1]-1] * 0.145f;
        float fulr = 65.0f;

        float bpfy, bpfu;
        // The gusset plate yield comes from the plate material CVNMatPL, one-based into the same
        // Fy table; its Fu is fixed at 65 ksi like the braces'.
        bpfy = scriptView.Fy[CVNMatPL[id]-1] * 0.145f;
        bpfu = 65.0f;

        float fub, fyw;
        // Bolt and weld strengths come from the same Fy table through their own one-based material
        // numbers and are scaled by 0.145 into ksi; fub is listed with the bolts and fyw goes to
        // the weld checks.
        fub = scriptView.Fy[CVNMatBolt[id] - 1] * 0.145f;
        fyw = scriptView.Fy[CVNMatWeld[id] - 1] * 0.145f;

        float dbr1, wbr1, tfbr1, twbr1;

        // Brace 1 depth, width, flange thickness and web thickness in inches, read through .Value
        // from the ds, bs, ts and ws tables.
        dbr1 = scriptView.ds[scriptView.MSection[ibm1] - 1].Value / 25.4f;
        wbr1 = scriptView.bs[scriptView.MSection[ibm1] - 1].Value / 25.4f;
        tfbr1 = scriptView.ts[scriptView.MSection[ibm1] - 1].Value / 25.4f;
        twbr1 = scriptView.ws[scriptView.MSection[ibm1] - 1].Value / 25.4f;

        // A double angle "2L" is looked up as a single "L" with the first character of its shape
        // name dropped; its area is doubled afterwards. strNation and strShape are reused for
        // brace 2.
        string strNation = scriptView.SType[scriptView.MSection[ibm1] - 1];
        if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "2L")
        {
            strNation = "L";
        }
        string strShape = scriptView.SShape[scriptView.MSection[ibm1] - 1];
        if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "2L")
        {
            strShape = strShape.Substring(1, strShape.Length - 1);
        }

        // 20.0 is only a starting value; both GetArea branches assign ab1 through out.
        float ab1 = 20.0f;



        // Sections with nation "S" get their area from the inch dimensions; every other nation is
        // looked up by type, nation and shape name.
        if (scriptView.SNation[scriptView.MSection[ibm1] - 1] != "S") {
            scriptCommon.GetArea(strNation, scriptView.SNation[scriptView.MSection[ibm1] - 1], strShape, out ab1);
        } else {
            scriptCommon.GetArea(strNation, dbr1, wbr1, tfbr1, twbr1, out ab1);

        }
        if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "2L")
        {
            ab1 = 2f * ab1;
        }

        // For nations "A" and "C", the offsets x1 and y1 are looked up only for 2L, L and WT
        // shapes, and other shapes from those tables keep 0; every other nation, "S" included,
        // computes them from the inch dimensions.
        if (scriptView.SNation[scriptView.MSection[ibm1] - 1] == "A" || scriptView.SNation[scriptView.MSection[ibm1] - 1] == "C")   //angle or channel section for axis
        {
            if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "2L" || scriptView.SType[scriptView.MSection[ibm1] - 1] == "L" || scriptView.SType[scriptView.MSection[ibm1] - 1] == "WT")  //  for angle
            {
                scriptCommon.GetX(strNation, scriptView.SNation[scriptView.MSection[ibm1] - 1], strShape, out x1);
                scriptCommon.GetY(strNation, scriptView.SNation[scriptView.MSection[ibm1] - 1], strShape, out y1);
            }
        } else {
            scriptCommon.GetX(strNation, dbr1, wbr1, tfbr1, twbr1, out x1);
            scriptCommon.GetY(strNation, dbr1, wbr1, tfbr1, twbr1, out y1);
        }

        // "A" table values are already in inches and square inches. The "C" and "H" tables are
        // metric, so their area is divided by 25.4², e.g. 1290 mm² ≈ 2.0 in.², and the "C" table
        // offsets by 25.4. The "S" area and the "H"/"S" offsets come from dimensions already in inches.
        if (scriptView.SNation[scriptView.MSection[ibm1] - 1] != "A" && scriptView.SNation[scriptView.MSection[ibm1] - 1] != "S") {
            ab1 = ab1 / 25.4f / 25.4f;
        }
        if (scriptView.SNation[scriptView.MSection[ibm1] - 1] == "C") {
            x1 = x1 / 25.4f;
            y1 = y1 / 25.4f;
        }
        // Brace 2 repeats brace 1's steps: dimensions in inches, table shape name, area doubled
        // for 2L, offsets, and unit conversion of table values.
        float dbr2, wbr2, tfbr2, twbr2;

        dbr2 = scriptView.ds[scriptView.MSection[ibm2] - 1].Value / 25.4f;
        wbr2 = scriptView.bs[scriptView.MSection[ibm2] - 1].Value / 25.4f;
        tfbr2 = scriptView.ts[scriptView.MSection[ibm2] - 1].Value / 25.4f;
        twbr2 = scriptView.ws[scriptView.MSection[ibm2] - 1].Value / 25.4f;

        strNation = scriptView.SType[scriptView.MSection[ibm2] - 1];
        if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "2L")
        {
            strNation = "L";
        }
        strShape = scriptView.SShape[scriptView.MSection[ibm2] - 1];
        if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "2L")
        {
            strShape = strShape.Substring(1, strShape.Length - 1);
        }

        float ab2a = 20.0f;

        if (scriptView.SNation[scriptView.MSection[ibm2] - 1] != "S")
        {
            scriptCommon.GetArea(strNation, scriptView.SNation[scriptView.MSection[ibm2] - 1], strShape, out ab2a);
        } else {
            scriptCommon.GetArea(strNation, dbr2, wbr2, tfbr2, twbr2, out ab2a);

        }
        if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "2L")
        {
            ab2a = 2f * ab2a;
        }

        if (scriptView.SNation[scriptView.MSection[ibm2] - 1] == "A" || scriptView.SNation[scriptView.MSection[ibm2] - 1] == "C")   //angle or channel section for axis
        {
            if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "2L" || scriptView.SType[scriptView.MSection[ibm2] - 1] == "L" || scriptView.SType[scriptView.MSection[ibm2] - 1] == "WT")  //  for angle
            {
                scriptCommon.GetX(strNation, scriptView.SNation[scriptView.MSection[ibm2] - 1], strShape, out x2);
                scriptCommon.GetY(strNation, scriptView.SNation[scriptView.MSection[ibm2] - 1], strShape, out y2);
            }
        } else {
            scriptCommon.GetX(strNation, dbr2, wbr2, tfbr2, twbr2, out x2);
            scriptCommon.GetY(strNation, dbr2, wbr2, tfbr2, twbr2, out y2);
        }


        if (scriptView.SNation[scriptView.MSection[ibm2] - 1] != "A" && scriptView.SNation[scriptView.MSection[ibm2] - 1] != "S") {
            ab2a = ab2a / 25.4f / 25.4f;
        }
        if (scriptView.SNation[scriptView.MSection[ibm2] - 1] == "C") {
            x2 = x2 / 25.4f;
            y2 = y2 / 25.4f;
        }



        float dbrs, wbrs, tfbrs, twbrs;
        // Supporting member dimensions in inches; bw is its k distance from Ks, used below for the
        // clear web height d - 2k.
        dbrs = scriptView.ds[scriptView.MSection[SsupBC] - 1].Value / 25.4f;
        wbrs = scriptView.bs[scriptView.MSection[SsupBC] - 1].Value / 25.4f;
        tfbrs = scriptView.ts[scriptView.MSection[SsupBC] - 1].Value / 25.4f;
        twbrs = scriptView.ws[scriptView.MSection[SsupBC] - 1].Value / 25.4f;

        bw = scriptView.Ks[scriptView.MSection[SsupBC] - 1]/25.4f;

        // fyc, the supporting member's yield in ksi, is used only in the report and the web check.
        float fyc = scriptView.Fy[scriptView.MatType[scriptView.MSection[SsupBC] - 1] - 1] * 0.145f;

        // Each brace force is the member's end-1 or end-2 axial value scaled by 0.225 into the
        // kips shown in the report. BE1 is read here, before CkBBInter replaces it through out. A
        // force smaller than 0.1 kips in size becomes 10 kips, so a zero force is treated as 10
        // kips of tension; e.g. 0.3 × 0.225 = 0.0675 becomes 10.
        if (BE1 == 1) { BM1a = scriptView.MAxial1[ibm1] * 0.225f; } else { BM1a = scriptView.MAxial2[ibm1] * 0.225f; }
        if (Mathf.Abs(BM1a) < 0.1f) { BM1a = 10f; }
        if (BE2 == 1) { BM2a = scriptView.MAxial1[ibm2] * 0.225f; } else { BM2a = scriptView.MAxial2[ibm2] * 0.225f; }
        if (Mathf.Abs(BM2a) < 0.1f) { BM2a = 10f; }

        UnityEngine.Vector3 CP0, CP1, CP2, CP3, CP4, CP5, CP6;
        float Keep1NDBolt, Keep2NDBolt, scheck1, scheck2;
        string legAxis1, legAxis2, strHV;
        float Thck, WPL, Dbolt, gap, Pitch, edge, BtEdge, WBr1;
        int npb, HV0;


        // Values divided by 25.4 here are in inches at once. Thck, gap, Pitch, edge, Lgap2,
        // Pitch2, edge2, cPLte and the claw gauges and pitches stay unconverted until after both
        // CkBBInter calls. WPL is the weld leg size and is unrelated to WPL1 and WPL2 further
        // down.
        Thck = CVNtp[id];
        WPL = CVNw0[id] / 25.4f;
        // Dbolt is the bolt diameter, and DBolt, set later, is the hole diameter; the check calls
        // take one or the other.
        Dbolt = CVNdb[id] / 25.4f;
        // For a welded brace (GPL1 < 1), gap and Pitch hold the weld size and weld length, as the
        // weld section of the report shows; for welded claw angles, Lgapcv1 and Pitchcv1 do the
        // same.
        gap = CVNg1[id];
        Pitch = CVNp1[id];
        edge = CVNe1[id];
        npb = CVNn1[id];
        BtEdge = CVNtc1[id] / 25.4f;
        WBr1 = CVNwc1[id] / 25.4f;
        float Lgap2 = CVNg2[id];
        float Pitch2 = CVNp2[id];
        float edge2 = CVNe2[id];
        int npb2 = CVNn2[id];
        float BtEdge2 = CVNtc2[id] / 25.4f;
        float WBr2 = CVNwc2[id] / 25.4f;

        float cPLte = CVNte[id];
        float cPLwe = CVNwe[id] / 25.4f;
        float Lgape = CVNg3[id] / 25.4f;
        float Pitche = CVNp3[id] / 25.4f;
        int npbe = CVNn3[id];
        HV0 = CVNHV[id];

        float Lgapcv1 = CVNg1c[id];
        float Pitchcv1 = CVNp1c[id];
        int NP1cv1 = CVNn1c[id];
        float Lgapcv2 = CVNg2c[id];
        float Pitchscv2 = CVNp2c[id];
        int NP1cv2 = CVNn2c[id];



        // CP0, strHV, GD0, GD01 and e_onp are written by both CkBBInter calls, so the second
        // call's values are the ones left for later use, such as strHV in the web check.
        int GD0, i123, mgl, GD01, i234, mgl2, clmpBlk, repBlk, clmpBlk2, repBlk2;
        float e_onp, ln1, BMcostBB, BMsintBB, Tpp, lc1;
        // CkBBInter works out brace 1's geometry against the supporting member. It gives the angle
        // Buckangle, legAxis1, the point set arrCoor1 and a new BE1, and a false result ends the
        // report. It receives thickness, gauge, pitch and edge before their conversion to inches.
        if (!CkBBInter(BM1, BM3, EndPL, HV0, PL1, GPL1, Thck, gap, Pitch, edge, npb, cPLte, BLk1, BsSect1, Lgapcv1, Pitchcv1, NP1cv1, out CP0, out BE1, out Buckangle, out legAxis1, out scheck1, out Keep1NDBolt, out arrCoor1, out clmpBlk, out repBlk, out strHV, out GD0, out GD01, out e_onp, out ln1, out BMcostBB, out BMsintBB, out Tpp, out lc1, out mgl, out CP1, out CP2, out CP3))
        { scriptView = null; return; };

        float ln2, BMcostBB2, BMsintBB2, Tpp2, lc2;
        // Same for brace 2, giving its angle Beta, legAxis2 and arrCoor2.
        if (!CkBBInter(BM2, BM3, EndPL, HV0, PL2, GPL2, Thck, Lgap2, Pitch2, edge2, npb2, cPLte, BLk2, BsSect2, Lgapcv2, Pitchscv2, NP1cv2, out CP0, out BE2, out Beta, out legAxis2, out scheck2, out Keep2NDBolt, out arrCoor2, out clmpBlk2, out repBlk2, out strHV, out GD0, out GD01, out e_onp, out ln2, out BMcostBB2, out BMsintBB2, out Tpp2, out lc2, out mgl2, out CP4, out CP5, out CP6))
        { scriptView = null; return; };

        // The conversion to inches comes only after both CkBBInter calls; moving it above them
        // would change what those calls receive.
        Thck = Thck / 25.4f;
        gap = gap / 25.4f;
        Pitch = Pitch / 25.4f;
        edge = edge / 25.4f;
        cPLte = cPLte / 25.4f;
        Lgap2 = Lgap2 / 25.4f;
        Pitch2 = Pitch2 / 25.4f;
        edge2 = edge2 / 25.4f;
        Lgapcv1 = Lgapcv1 / 25.4f;
        Pitchcv1 = Pitchcv1 / 25.4f;
        Lgapcv2 = Lgapcv2 / 25.4f;
        Pitchscv2 = Pitchscv2 / 25.4f;



        // The header names the design method. Every report line from here on goes through FormStr0
        // with n3 passed by ref and str3.
        if (optLRFD)
        {
            scriptCommon.FormStr0( ref n3, str3, "#Chevron Connection Design (LRFD)#  *Reference: AISC 14th Edition* ");
        } else {
            scriptCommon.FormStr0( ref n3, str3, "#Chevron Connection Design (ASD)#  *Reference: AISC 14th Edition* ");

        }


        scriptCommon.FormStr0( ref n3, str3, "-");
        scriptCommon.FormStr0( ref n3, str3, "#Given:#");
        scriptCommon.FormStr0( ref n3, str3, "-");

        // For a 2L brace the label depends on whether d exceeds b, and i123 records that choice
        // for the offset swap below.
        scriptCommon.FormStr0( ref n3, str3, "  *Bracing-1:*  M-" + BM1.ToString() + "  ", scriptView.SShape[scriptView.MSection[ibm1] - 1]);
        if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "2L") {
            if (dbr1 > wbr1) {
                i123 = 1;
                scriptCommon.FormStr0(ref n3, str3, "     long leg B2B:   d@1@ = ", scriptCommon.Format0(dbr1, 2), " in.");
                scriptCommon.FormStr0(ref n3, str3, "     another leg:   b@1@ = ", scriptCommon.Format0(wbr1, 2), " in.");
            } else {
                i123 = 0;
                scriptCommon.FormStr0(ref n3, str3, "     short leg B2B:   d@1@ = ", scriptCommon.Format0(dbr1, 2), " in.");
                scriptCommon.FormStr0(ref n3, str3, "     another leg:   b@1@ = ", scriptCommon.Format0(wbr1, 2), " in.");
            }
        } else if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "L") {
            i123 = 0;
            scriptCommon.FormStr0(ref n3, str3, "     long leg:   d@1@ = ", scriptCommon.Format0(dbr1, 2), " in.");
            scriptCommon.FormStr0(ref n3, str3, "     short leg:   b@1@ = ", scriptCommon.Format0(wbr1, 2), " in.");
        } else {
            i123 = 0;
            scriptCommon.FormStr0(ref n3, str3, "     Height:   d@1@ = ", scriptCommon.Format0(dbr1, 2), " in.");
            scriptCommon.FormStr0(ref n3, str3, "     Width of flange:   b@1@ = ", scriptCommon.Format0(wbr1, 2), " in.");
        }
        if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "W" || scriptView.SType[scriptView.MSection[ibm1] - 1] == "WT")
        {
            scriptCommon.FormStr0( ref n3, str3, "     Thick. of web:   w@1@ = ", twbr1.ToString(), " in.");
            scriptCommon.FormStr0( ref n3, str3, "     Thick. of flange:   t@1@ = ", tfbr1.ToString(), " in.");

        } else
        {
            scriptCommon.FormStr0( ref n3, str3, "     thick.:   t@1@ = ", tfbr1.ToString(), " in.");
        }

        // For 2L with i123 = 0 the two offsets are swapped, and in both 2L cases BM1Fy ends equal
        // to the reported y1. E.g. x1 = 0.9 and y1 = 1.4 give BM1Fy = 0.9, x1 = 1.4 and y1 = 0.9.
        // A single L takes the offset matching legAxis1, and other shapes leave BM1Fy at 0.
        if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "2L") {
            if (i123 > 0) {
                BM1Fy = y1;
            } else {
                BM1Fy = x1;
                x1 = y1;
                y1 = BM1Fy;
            }
        } else {
            if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "L") { //angle
                if (legAxis1 == "Y") {
                    BM1Fy = y1;
                } else {
                    BM1Fy = x1;
                }
            }
        }

        scriptCommon.FormStr0( ref n3, str3, "     Eccentricity:   x@1@ = ", scriptCommon.Format0(x1, 2), " in.");
        scriptCommon.FormStr0( ref n3, str3, "     Eccentricity:   y@1@ = ", scriptCommon.Format0(y1, 2), " in.");
        scriptCommon.FormStr0( ref n3, str3, "     Eccentricity for bracing shear lag:   x@01@ = ", BM1Fy.ToString(), " in.");

        scriptCommon.FormStr0( ref n3, str3, "     Cross section area:   A@1@ = ", scriptCommon.Format0(ab1, 2), " in.^2^");
        scriptCommon.FormStr0( ref n3, str3, "     Minimum specified yield strength:   F@y@ = ", scriptCommon.Format0(fylr, 1), " ksi");
        scriptCommon.FormStr0( ref n3, str3, "     Minimum tensile strength:   F@u@ = ", scriptCommon.Format0(fulr, 1), " ksi");
        scriptCommon.FormStr0( ref n3, str3, "     Welds and bracing angle:   !a!@1@ = ", scriptCommon.Format0(Buckangle, 1), "^o^ ");
        if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "L") {
            if (legAxis1 == "X") {
                scriptCommon.FormStr0(ref n3, str3, " *Angle long leg Parallel Gusset Plate* ");
            } else {
                scriptCommon.FormStr0(ref n3, str3, " *Angle short leg Parallel Gusset Plate* ");
            }
        }
        if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "2L") {
            scriptCommon.FormStr0(ref n3, str3, " *Double Angles* ");
        }


        scriptCommon.FormStr0(ref n3, str3, "  *Bracing-2:*  M-" + BM2.ToString() + "  ", scriptView.SShape[scriptView.MSection[ibm2] - 1]);
        if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "2L") {
            if (dbr2 > wbr2){
                i234 = 1;
                scriptCommon.FormStr0(ref n3, str3, "     long leg B2B:   d@2@ = ", scriptCommon.Format0(dbr2, 2), " in.");
                scriptCommon.FormStr0(ref n3, str3, "     another leg:   b@2@ = ", scriptCommon.Format0(wbr2, 2), " in.");
            } else {
                i234 = 0;
                scriptCommon.FormStr0(ref n3, str3, "     short leg B2B:   d@2@ = ", scriptCommon.Format0(dbr2, 2), " in.");
                scriptCommon.FormStr0(ref n3, str3, "     another leg:   b@2@ = ", scriptCommon.Format0(wbr2, 2), " in.");
            }
        } else if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "L") {
            i234 = 0;
            scriptCommon.FormStr0(ref n3, str3, "     long leg:   d@2@ = ", scriptCommon.Format0(dbr2, 2), " in.");
            scriptCommon.FormStr0(ref n3, str3, "     short leg:   b@2@ = ", scriptCommon.Format0(wbr2, 2), " in.");
        } else {
            i234 = 0;

            scriptCommon.FormStr0( ref n3, str3, "     Height:   d@2@ = ", scriptCommon.Format0(dbr2, 2), " in.");
            scriptCommon.FormStr0( ref n3, str3, "     Width of flange:   b@2@ = ", scriptCommon.Format0(wbr2, 2), " in.");
        }
        if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "W" || scriptView.SType[scriptView.MSection[ibm2] - 1] == "WT")
        {
            scriptCommon.FormStr0( ref n3, str3, "     Thick. of web:   w@2@ = ", twbr2.ToString(), " in.");
            scriptCommon.FormStr0( ref n3, str3, "     Thick. of flange:   t@2@ = ", tfbr2.ToString(), " in.");

        } else {
            scriptCommon.FormStr0( ref n3, str3, "     thick.:   t@2@ = ", tfbr2.ToString(), " in.");
        }
        // Brace 2 uses the same swap with i234, leaving STS2 as its shear-lag offset.
        if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "2L") {
            if (i234 > 0) {
                STS2 = y2;
            } else {
                STS2 = x2;
                x2 = y2;
                y2 = STS2;
            }
        } else {
            if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "L") { //angle
                if (legAxis2 == "Y") {
                    STS2 = y2;
                } else {
                    STS2 = x2;
                }
            }
        }
        scriptCommon.FormStr0( ref n3, str3, "     Eccentricity:   x@2@ = ", scriptCommon.Format0(x2, 2), " in.");
        scriptCommon.FormStr0( ref n3, str3, "     Eccentricity:   y@2@ = ", scriptCommon.Format0(y2, 2), " in.");
        scriptCommon.FormStr0( ref n3, str3, "     Eccentricity for bracing shear lag:   x@02@ = ", STS2.ToString(), " in.");

        scriptCommon.FormStr0( ref n3, str3, "     Cross section area:   A@2@ = ", scriptCommon.Format0(ab2a, 2), " in.^2^");
        scriptCommon.FormStr0( ref n3, str3, "     Welds and bracing angle:   !a!@2@ = ", scriptCommon.Format0(Beta, 1), "^o^ ");
        if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "L") {
            if (legAxis2 == "X") {
                scriptCommon.FormStr0(ref n3, str3, " *Angle long leg Parallel Gusset Plate* ");

            } else {
                scriptCommon.FormStr0(ref n3, str3, " *Angle short leg Parallel Gusset Plate* ");

            }
        }
        if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "2L") {
            scriptCommon.FormStr0(ref n3, str3, " *Double Angles* ");
        }

        scriptCommon.FormStr0( ref n3, str3, "-");
        scriptCommon.FormStr0( ref n3, str3, "  *Gusset Plate:*  ");

        // Thck is in inches by now and is shown to three decimals.
        scriptCommon.FormStr0( ref n3, str3, "  Thickness:   t@p@ = ", scriptCommon.Format0(Thck, 3), " in.");

        scriptCommon.FormStr0( ref n3, str3, "  Minimum specified yield strength:   F@yp@ = ", scriptCommon.Format0(bpfy, 1), " ksi");
        scriptCommon.FormStr0( ref n3, str3, " Minimum tensile strength:   F@up@ = ", scriptCommon.Format0(bpfu, 1), " ksi");



        scriptCommon.FormStr0( ref n3, str3, "-");


        scriptCommon.FormStr0( ref n3, str3, "  *Bolts:*  ");
        scriptCommon.FormStr0( ref n3, str3, " Diameter:   d@0@ = ", scriptCommon.Format0(Dbolt, 2), " in.");
        // Standard hole: the bolt diameter plus 1/16 in.
        DBolt = Dbolt + 0.0625f;
        scriptCommon.FormStr0( ref n3, str3, "  Hole diameter of bolt:   d@h@ = ", " d@0@ + 1/16 =", scriptCommon.Format0(DBolt, 2), " in.");
        // Gusset bolt layouts are listed only for braces bolted to the gusset plate.
        if (GPL1 > 0) {
            scriptCommon.FormStr0( ref n3, str3, "  Rows of bolts:   n@1@ = ", npb.ToString());
            scriptCommon.FormStr0( ref n3, str3, "  Gauge:   g@1@ = ", scriptCommon.Format0(gap, 2), " in");
            scriptCommon.FormStr0( ref n3, str3, "  Pitch:   p@1@ = ", scriptCommon.Format0(Pitch, 2), " in.");
            scriptCommon.FormStr0( ref n3, str3, "  Bolt edge distance:   e@1@ = ", scriptCommon.Format0(edge, 2), " in.");

        }
        if (GPL2 > 0) {
            scriptCommon.FormStr0( ref n3, str3, "  Rows of bolts:   n@2@ = ", npb2.ToString());
            scriptCommon.FormStr0( ref n3, str3, "  Gauge:   g@2@ = ", scriptCommon.Format0(Lgap2, 2), " in");
            scriptCommon.FormStr0( ref n3, str3, "  Pitch:   p@2@ = ", scriptCommon.Format0(Pitch2, 2), " in.");
            scriptCommon.FormStr0( ref n3, str3, "  Bolt edge distance:   e@2@ = ", scriptCommon.Format0(edge2, 2), " in.");
        }
        scriptCommon.FormStr0( ref n3, str3, "  Minimum tensile strength:   F@ub@ = ", scriptCommon.Format0(fub, 1), " ksi");



        scriptCommon.FormStr0( ref n3, str3, "-");
        scriptCommon.FormStr0( ref n3, str3, "  *Welds between Gusset Plate and Member or End Plate:*  ");


        scriptCommon.FormStr0( ref n3, str3, "  Leg size:   w@0@ = ", scriptCommon.Format0(WPL, 2), " in.");



        scriptCommon.FormStr0( ref n3, str3, "-");

        scriptCommon.FormStr0( ref n3, str3, "  *Supporting Member:* M-" + BM3.ToString() + "  ", scriptView.SShape[scriptView.MSection[SsupBC] - 1]);

        scriptCommon.FormStr0( ref n3, str3, " height:   d@3@ = ", scriptCommon.Format0(dbrs, 2), " in.");
        scriptCommon.FormStr0( ref n3, str3, " Thickness of flange: t@3@ = ", scriptCommon.Format0(tfbrs, 3), " in.");

        scriptCommon.FormStr0( ref n3, str3, " width of flange:   b@3@ = ", scriptCommon.Format0(wbrs, 2), " in.");
        scriptCommon.FormStr0( ref n3, str3, " Web thickness:   w@3@ = ", scriptCommon.Format0(twbrs, 3), " in.");
        scriptCommon.FormStr0( ref n3, str3, "  k@3@ = ", scriptCommon.Format0(bw, 2), " in.");

        // E.g. d = 12.0 in. and k = 1.0 in. give h = 12.0 - 2.0 = 10.0 in.
        BOLTheight = dbrs - 2f * bw;
        scriptCommon.FormStr0( ref n3, str3, "  Web length between flanges (d - 2k) :   h@3@ = ", scriptCommon.Format0(BOLTheight, 2), " in.");
        scriptCommon.FormStr0( ref n3, str3, "  Minimum specified yield strength:   F@y3@ = ", scriptCommon.Format0(fyc, 1), " ksi");


        // Connection plates are listed, and later checked, only for W braces with PL1 > 0.
        if (PL1 > 0 && scriptView.SType[scriptView.MSection[ibm1] - 1] == "W") {
            scriptCommon.FormStr0( ref n3, str3, "-");
            scriptCommon.FormStr0( ref n3, str3, "  *Double Connection Plates for Bracing-1:*  ");
            scriptCommon.FormStr0( ref n3, str3, "  Width of plate:   w@c1@ = ", scriptCommon.Format0(WBr1, 2), " in.");

            scriptCommon.FormStr0( ref n3, str3, "  Thickness of plate:   t@c1@ = ", scriptCommon.Format0(BtEdge, 3), " in.");
        }
        if (PL2 > 0 && scriptView.SType[scriptView.MSection[ibm2] - 1] == "W") {
            scriptCommon.FormStr0( ref n3, str3, "-");
            scriptCommon.FormStr0( ref n3, str3, "  *Double Connection Plates for Bracing-2:*  ");
            scriptCommon.FormStr0( ref n3, str3, "  Width of plate:   w@c2@ = ", scriptCommon.Format0(WBr2, 2), " in.");

            scriptCommon.FormStr0( ref n3, str3, "  Thickness of plate:   t@c2@ = ", scriptCommon.Format0(BtEdge2, 3), " in.");
        }
        // The end plate is listed when EndPL > 0; the same test later chooses USPlateBolt over
        // USWebCheck.
        if (EndPL > 0) {
            scriptCommon.FormStr0( ref n3, str3, "-");
            scriptCommon.FormStr0( ref n3, str3, "  *End Plate:*  ");

            scriptCommon.FormStr0( ref n3, str3, "  Width of plate:   w@e@ = ", scriptCommon.Format0(cPLwe, 2), " in.");
            scriptCommon.FormStr0( ref n3, str3, "  Thickness of plate:   t@e@ = ", scriptCommon.Format0(cPLte, 3), " in.");
            scriptCommon.FormStr0( ref n3, str3, "  Rows of bolts:   n@3@ = ", npbe.ToString());
            scriptCommon.FormStr0( ref n3, str3, "  Gauge:   g@3@ = ", scriptCommon.Format0(Lgape, 2), " in.");
            scriptCommon.FormStr0( ref n3, str3, "  Pitch:   p@3@ = ", scriptCommon.Format0(Pitche, 2), " in.");
        }



        // For welded braces, the listed weld size and length are the gap and Pitch values, already
        // in inches.
        if (GPL1 < 1) {
            scriptCommon.FormStr0( ref n3, str3, "-");
            scriptCommon.FormStr0( ref n3, str3, "  *Welding between Braicng-1 and Gusset Plate:*  ");
            scriptCommon.FormStr0( ref n3, str3, "  welding size:   D@w1@ = ", gap.ToString(), " in.");
            scriptCommon.FormStr0( ref n3, str3, "  welding length:   L@Dw1@ = ", Pitch.ToString(), " in.");
        }
        if (GPL2 < 1) {
            scriptCommon.FormStr0( ref n3, str3, "-");
            scriptCommon.FormStr0( ref n3, str3, "  *Welding between Braicng-2 and Gusset Plate:*  ");
            scriptCommon.FormStr0( ref n3, str3, "  welding size:   D@w2@ = ", Lgap2.ToString(), " in.");
            scriptCommon.FormStr0( ref n3, str3, "  welding length:   L@Dw2@ = ", Pitch2.ToString(), " in.");
        }
        // Claw angles are listed only for W braces; bolt or weld details follow GPL1.
        if (BLk1 > 0 && scriptView.SType[scriptView.MSection[ibm1] - 1] == "W") {
            scriptCommon.FormStr0( ref n3, str3, "-");
            scriptCommon.FormStr0( ref n3, str3, "  *Claw Angles for Bracing - 1:*  ");
            scriptCommon.FormStr0( ref n3, str3, "     leg size:   d@ca1@ = ", bsw1.ToString(), " in.");
            scriptCommon.FormStr0( ref n3, str3, "     leg thickness:   t@ca1@ = ", bsh1.ToString(), " in.");
            if (GPL1 > 0) {
                scriptCommon.FormStr0( ref n3, str3, "  Rows of bolts:   n@1c@ = ", NP1cv1.ToString());
                scriptCommon.FormStr0( ref n3, str3, "  Gauge:   g@1c@ = ", Lgapcv1.ToString(), " in.");
                scriptCommon.FormStr0( ref n3, str3, "  Pitch:   p@1c@ = ", Pitchcv1.ToString(), " in.");
            } else {
                scriptCommon.FormStr0( ref n3, str3, "  weld size:   D@1c@ = ", Lgapcv1.ToString(), " in.");
                scriptCommon.FormStr0( ref n3, str3, "  weld length:   L@1c@ = ", Pitchcv1.ToString(), " in.");
            }
        }
        if (BLk2 > 0 && scriptView.SType[scriptView.MSection[ibm2] - 1] == "W") {
            scriptCommon.FormStr0( ref n3, str3, "-");
            scriptCommon.FormStr0( ref n3, str3, "  *Claw Angles for Bracing - 2:*  ");
            scriptCommon.FormStr0( ref n3, str3, "     leg size:   d@ca2@ = ", bsw2.ToString(), " in.");
            scriptCommon.FormStr0( ref n3, str3, "     leg thickness:   t@ca2@ = ", bsh2.ToString(), " in.");
            if (GPL2 > 0) {
                scriptCommon.FormStr0( ref n3, str3, "  Rows of bolts:   n@2c@ = ", NP1cv2.ToString());
                scriptCommon.FormStr0( ref n3, str3, "  Gauge:   g@2c@ = ", Lgapcv2.ToString(), " in.");
                scriptCommon.FormStr0( ref n3, str3, "  Pitch:   p@2c@ = ", Pitchscv2.ToString(), " in.");
            } else {
                scriptCommon.FormStr0( ref n3, str3, "  weld size:   D@2c@ = ", Lgapcv2.ToString(), " in.");
                scriptCommon.FormStr0( ref n3, str3, "  weld length:   L@2c@ = ", Pitchscv2.ToString(), " in.");
            }
        }

        scriptCommon.FormStr0( ref n3, str3, "- ");
        scriptCommon.FormStr0( ref n3, str3, "  *Forces:*  ");
        // Without a license both brace forces become 10 kips before they are printed or used, and
        // the alert panel is shown. This comes after the 0.1 kip substitution, so it replaces any
        // real force.
        if (!scriptView.blLicense) {
            BM1a = 10f;
            BM2a = 10f;
            scriptView.txtAlert.text = "for demo version, loading is default, Please purchase the license...";
            scriptView.AlertPanel.SetActive(true);
        }

        // Positive force is tension and negative is compression; the sign also chooses the tension
        // or compression checks below.
        if (optLRFD)
        {
            scriptCommon.FormStr0( ref n3, str3, "     Bracing-1 Required axial force (+ tension, - compression):   P@u1@ = ", scriptCommon.Format0(BM1a, 1), " kips");

            scriptCommon.FormStr0( ref n3, str3, "     Bracing-2 Required axial force (+ tension, - compression):   P@u2@ = ", scriptCommon.Format0(BM2a, 1), " kips");
        } else {
            scriptCommon.FormStr0( ref n3, str3, "     Bracing-1 Required axial force (+ tension, - compression):   P@a1@ = ", scriptCommon.Format0(BM1a, 1), " kips");

            scriptCommon.FormStr0( ref n3, str3, "     Bracing-2 Required axial force (+ tension, - compression):   P@a2@ = ", scriptCommon.Format0(BM2a, 1), " kips");

        }



        scriptCommon.FormStr0( ref n3, str3, "-");

        scriptCommon.FormStr0( ref n3, str3, "#Results:#");
        scriptCommon.FormStr0( ref n3, str3, "-");
        // WBLKcv1 stays 0 when brace 1 has no claw angles.
        float WBLKcv1 = 0.0f;
        if (BLk1 > 0) {
            // Clear width between the claw angles is the distance between coordinates 9 and 10,
            // converted to inches, minus two leg widths, already in inches.
            WBLKcv1 = (UnityEngine.Vector3.Distance(arrCoor1[9], arrCoor1[10]) / 25.4f) - (2f * bsw1);
        }
        // WPL1 is the connected width given to USWhitMore1. A W brace with connection plates uses
        // the plate width WBr1 and a WT uses its flange width. A 2L uses d for legAxis1 "X" and
        // two leg widths otherwise. Any other case, including a W brace without plates, uses d for
        // "X" and b otherwise. E.g. a 2L with b = 4 in. and legAxis1 "Y" gives 8 in.
        float WPL1 = dbr1;
        if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "W" && PL1 > 0)
        {
            WPL1 = WBr1;
        }
        else if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "WT")
        {
            WPL1 = wbr1;
        }
        else if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "2L")
        {
            if (legAxis1 == "X")
            {
                WPL1 = dbr1;
            }
            else
            {
                WPL1 = 2f * wbr1;
            }
        }
        else
        {
            if (legAxis1 == "X") 
            {
                WPL1 = dbr1;
            } else {
                WPL1 = wbr1;
            }
        }
        // W braces with claw angles use the claw-angle width method with the claw points; all
        // others use USWhitMore1. The result BS_Red feeds USGrossSec1.
        if (BLk1 > 0 && scriptView.SType[scriptView.MSection[ibm1] - 1] == "W") {
            BS_Red = USCAWhitMore1(GPL1, legAxis1, twbr1, Pitchcv1, Lgapcv1, NP1cv1, bsw1, WBLKcv1, arrCoor1);
        } else {
            BS_Red = USWhitMore1(BM1, GPL1, legAxis1, Pitch, gap, npb, WPL1);
        }

        float WBLKcv2 = 0.0f;
        if (BLk2 > 0) {
            WBLKcv2 = (UnityEngine.Vector3.Distance(arrCoor2[9], arrCoor2[10]) / 25.4f) - (2f * bsw2);
        }
        // Brace 2 follows the same width rules with WBr2, wbr2 and legAxis2.
        float WPL2 = dbr2;
        if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "W" && PL2 > 0)
        {
            WPL2 = WBr2;
        }
        else if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "WT")
        {
            WPL2 = wbr2;
        }
        else if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "2L")
        {
            if (legAxis2 == "X")
            {
                WPL2 = dbr2;
            }
            else
            {
                WPL2 = 2f * wbr2;
            }
        }
        else if (legAxis2 == "X")
        {
            WPL2 = dbr2;
        }
        else
        {
            WPL2 = wbr2;
        }
        if (BLk2 > 0 && scriptView.SType[scriptView.MSection[ibm2] - 1] == "W") {
            BS_Redw = USCAWhitMore2(GPL2, legAxis2, twbr2, Pitchscv2, Lgapcv2, NP1cv2, bsw2, WBLKcv2, arrCoor2);
        } else{
            BS_Redw = USWhitMore2(BM2, GPL2, legAxis2, Pitch2, Lgap2, npb2, WPL2);
        }
        
        // Lbr1 is the distance between points 0 and 7 of arrCoor1 in inches, plus edge for bolted
        // braces; welded braces use the distance alone. Only the compression check uses it.
        float Lbr1 = edge + (UnityEngine.Vector3.Distance(arrCoor1[0], arrCoor1[7]) / 25.4f);
        float Lbr2 = edge2 + (UnityEngine.Vector3.Distance(arrCoor2[0], arrCoor2[7]) / 25.4f);
        if (GPL1 < 1) {
            Lbr1 = UnityEngine.Vector3.Distance(arrCoor1[0], arrCoor1[7]) / 25.4f;
        }
        if (GPL2 < 1) {
            Lbr2 = UnityEngine.Vector3.Distance(arrCoor2[0], arrCoor2[7]) / 25.4f;
        }

        float Ag1BS = 0.0f;
        float Ag2BS = 0.0f;
        float Anet2 = 0.0f;

        
        // Gusset gross and net areas for each brace come from the plate thickness and the widths
        // above; Anet and Anet2 are used only by the compression checks.
        USGrossSec1(Thck, BS_Red, out Ag1BS, out Anet);
        USGrossSec2(Thck, BS_Redw, out Ag2BS, out Anet2);

        // Tension runs brace fracture (skipped for HSS) and gusset tension, and compression runs
        // the gusset compression check. A zero force cannot reach this point because of the 10 kip
        // substitution.
        if (BM1a > 0f)
        {
            if (scriptView.SType[scriptView.MSection[ibm1] - 1] != "HSS") { 
                USTenFracture1(GPL1, optLRFD, BM1, BM1Fy, ab1, npb, Pitch, dbr1, wbr1, tfbr1, twbr1, DBolt, PL1, fylr, fulr, BM1a);
            }
            USGPlateTen1(GPL1, optLRFD, BM1, legAxis1, Thck, Ag1BS, bpfy, bpfu, BM1a, npb, Pitch, edge, gap, DBolt);
        } else {
            USGPlateCom1(optLRFD, Lbr1, Anet, bpfy, Ag1BS, BM1a);
        }
        if (BM2a > 0f)
        {
            if (scriptView.SType[scriptView.MSection[ibm2] - 1] != "HSS") { 
                USTenFracture2(GPL2, optLRFD, BM2, STS2, ab2a, npb2, Pitch2, dbr2, wbr2, tfbr2, twbr2, DBolt, PL2, fylr2, fulr, BM2a);
            }
            USGPlateTen2(GPL2, optLRFD, BM2, legAxis2, Thck, Ag2BS, bpfy, bpfu, BM2a, npb2, Pitch2, edge2, Lgap2, DBolt);
        } else {
            USGPlateCom2(optLRFD, Lbr2, Anet2, bpfy, Ag2BS, BM2a);
        }

        // Block shear and bolt checks run only for bolted braces; each also receives BLk1 and ab1.
        if (GPL1 > 0) {
            USBlockShear1(optLRFD, BM1, legAxis1, npb, gap, Pitch, edge, dbr1, wbr1, tfbr1, twbr1, fylr, fulr, DBolt, BM1a, ab1, BLk1);
        }
        if (GPL2 > 0) {
            USBlockShear2(optLRFD, BM2, legAxis2, npb2, Lgap2, Pitch2, edge2, dbr2, wbr2, tfbr2, twbr2, fylr2, fulr, DBolt, BM2a, ab2a, BLk2);
        }
        if (GPL1 > 0) {
            USBoltShear1(optLRFD, BM1, PL1, npb, BM1a, Dbolt, edge, fub, Thck, bpfy, bpfu, fylr, fulr, tfbr1, twbr1, BtEdge, dbr1, ab1, BLk1);
        }
        if (GPL2 > 0) {
            USBoltShear2(optLRFD, BM2, PL2, npb2, BM2a, Dbolt, edge2, fub, Thck, bpfy, bpfu, fylr2, fulr, tfbr2, twbr2, BtEdge2, dbr2, ab2a, BLk2);
        }
        // Connection plate checks use the same condition as their listing: W braces with PL > 0.
        if (PL1 > 0 && scriptView.SType[scriptView.MSection[ibm1] - 1] == "W") {
            USConPlate1(GPL1, BLk1, optLRFD, BM1a, BtEdge, WBr1, DBolt, bpfy, bpfu, npb, gap, Pitch, edge, twbr1, tfbr1, dbr1, ab1);
        }
        if (PL2 > 0 && scriptView.SType[scriptView.MSection[ibm2] - 1] == "W") {
            USConPlate2(GPL2, BLk2, optLRFD, BM2a, BtEdge2, WBr2, DBolt, bpfy, bpfu, npb2, Lgap2, Pitch2, edge2, twbr2, tfbr2, dbr2, ab2a);
        }

        // Ns is the distance between point 4 of each brace's point set, in inches. It goes to the
        // weld shear and web checks, and the end plate check receives Ns + 2 in.
        float Ns = UnityEngine.Vector3.Distance(arrCoor1[4], arrCoor2[4]) / 25.4f;
        USWeldShear(optLRFD, Buckangle, Beta, WPL, fyw, Ns, BM1a, BM2a, Thck, bpfy, bpfu);
        // The web check runs only when the second CkBBInter call set strHV to "Y" and there is no
        // end plate; an end plate always selects USPlateBolt instead.
        if (strHV == "Y" && EndPL < 1)
        {
            USWebCheck(optLRFD, fyc, Thck, twbrs, BOLTheight, Ns, BM1a, BM2a, Buckangle, Beta);
        }
        if (EndPL > 0)
        {
            USPlateBolt(optLRFD, npbe, Lgape, Pitche, Dbolt, fub, bpfy, bpfu, cPLte, cPLwe, Ns + 2f, tfbrs, twbrs, fulr, Thck, Buckangle, Beta, strHV, BM1a, BM2a);
        }
        // Welded braces get weld tension checks; HSS braces use the HSS form, which takes tfbr1
        // but not the other dimensions.
        if (GPL1 < 1) {
            if (scriptView.SType[scriptView.MSection[ibm1] - 1] != "HSS")
            {
                USWeldTension1(optLRFD, BM1, dbr1, wbr1, twbr1, PL1, WBr1, legAxis1, x1, y1, gap, fyw, Pitch, BM1a, Thck, bpfy, bpfu);
            }
            else
            {
                USWeldTensionHSS1(optLRFD, BM1, tfbr1, gap, fyw, Pitch, BM1a, Thck, bpfy, bpfu);
            }
        }
        if (GPL2 < 1) {
            if (scriptView.SType[scriptView.MSection[ibm2] - 1] != "HSS")
            {
                USWeldTension2(optLRFD, BM2, dbr2, wbr2, twbr2, PL2, WBr2, legAxis2, x2, y2, Lgap2, fyw, Pitch2, BM2a, Thck, bpfy, bpfu);
            }
            else
            {
                USWeldTensionHSS2(optLRFD, BM2, tfbr2, Lgap2, fyw, Pitch2, BM2a, Thck, bpfy, bpfu);
            }
        }
        // Claw angle checks apply only to W braces with claw angles. Bolted claws with legAxis1
        // "X" run the gusset, flange block shear and flange bolt checks, and other bolted claws
        // run the web set. Welded claws get USCAWeldTension1.
        if (scriptView.SType[scriptView.MSection[ibm1] - 1] == "W") {
            if (BLk1 > 0) {
                USClawAngle1(optLRFD, bsw1, bsh1, Lgapcv1, Pitchcv1, edge, NP1cv1, DBolt, bpfy, bpfu, wbr1, tfbr1, twbr1, ab1, legAxis1, BM1a, GPL1);
                if (GPL1 > 0) {
                    if (legAxis1 == "X") {
                        USCAGussetBlockShear1f(optLRFD, DBolt, Lgapcv1, Pitchcv1, NP1cv1, bsw1, Thck, edge, wbr1, tfbr1, ab1, bpfy, bpfu, BM1a);
                        USCAFlangeBlockShear1(optLRFD, NP1cv1, Lgapcv1, Pitchcv1, Thck, edge, wbr1, tfbr1, DBolt, ab1, fylr, fulr, BM1a);
                        USCAFlangeBolt1(optLRFD, bsh1, edge, tfbr1, NP1cv1, Dbolt, wbr1, ab1, fylr, fulr, bpfy, bpfu, Thck, bpfu, fub, BM1a);
                    } else {
                        USCAGussetBlockShear1w(optLRFD, DBolt, Lgapcv1, Pitchcv1, NP1cv1, Thck, edge, twbr1, bpfy, bpfu, BM1a);
                        USCAWebBlockShear1(optLRFD, NP1cv1, Lgapcv1, Pitchcv1, Thck, edge, wbr1, twbr1, DBolt, fylr, fulr, BM1a);
                        USCAWebBolt1(optLRFD, bsh1, edge, twbr1, NP1cv1, Dbolt, fylr, fulr, bpfy, bpfu, fub, Thck, bpfu, BM1a);
                    }
                } else {
                    USCAWeldTension1(optLRFD, bsw1, bsh1, Lgapcv1, fyw, Pitchcv1, BM1a, bpfy, bpfu);
                }
            }
        }
        // Brace 2's claw checks mirror brace 1's, with its own gauge, pitch, bolt count and fylr2.
        if (scriptView.SType[scriptView.MSection[ibm2] - 1] == "W") {
            if (BLk2 > 0) {
                USClawAngle2(optLRFD, bsw2, bsh2, Lgapcv2, Pitchscv2, edge2, NP1cv2, DBolt, bpfy, bpfu, wbr2, tfbr2, twbr2, (ab2a), legAxis2, BM2a, GPL2);

                if (GPL2 > 0)
                {
                    if (legAxis2 == "X") {
                        USCAGussetBlockShear2f(optLRFD, DBolt, Lgapcv2, Pitchscv2, NP1cv2, bsw2, Thck, edge2, wbr2, tfbr2, ab2a, bpfy, bpfu, BM2a);
                        USCAFlangeBlockShear2(optLRFD, NP1cv2, Lgapcv2, Pitchscv2, Thck, edge2, wbr2, tfbr2, DBolt, ab2a, fylr2, fulr, BM2a);
                        USCAFlangeBolt2(optLRFD, bsh2, edge2, tfbr2, NP1cv2, Dbolt, wbr2, ab2a, fylr2, fulr, bpfy, bpfu, Thck, bpfu, fub, BM2a);
                    } else {
                        USCAGussetBlockShear2w(optLRFD, DBolt, Lgapcv2, Pitchscv2, NP1cv2, Thck, edge2, twbr2, bpfy, bpfu, BM2a);
                        USCAWebBlockShear2(optLRFD, NP1cv2, Lgapcv2, Pitchscv2, Thck, edge2, wbr2, twbr2, DBolt, fylr2, fulr, BM2a);
                        USCAWebBolt2(optLRFD, bsh2, edge2, twbr2, NP1cv2, Dbolt, fylr2, fulr, bpfy, bpfu, fub, Thck, bpfu, BM2a);
                    }
                } else {
                    USCAWeldTension2(optLRFD, bsw2, bsh2, Lgapcv2, fyw, Pitchscv2, BM2a, bpfy, bpfu);
                }
            }
        }

        // Res0 is formatted to two decimals and shown in inCVNUR after every check has run.
        inCVNUR.text = scriptCommon.Format0(Res0, 2).ToString();

        // ReportString0 builds strReport0 from n3 and str3, so it must follow the last FormStr0
        // call.
        strReport0 = scriptCommon.ReportString0(n3, str3);
        // Clearing these local references, here and at each early return, has no effect outside
        // this method.
        scriptView = null;
        scriptCommon = null;
    }
}
