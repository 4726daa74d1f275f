// Connection design jobs 40-45 (VBracing1, Chevron, Girt, Purlin, Diagonal, HSSMC, HSSTY, HSSKN, HSSKT, Stiffener),
// each run as a user runs it: the panel from the connection list, Apply with action 0 and the member picks it asks
// for, modify (1), the design reports (2 S16, 3 AISC LRFD, 4 ASD where the class has it) written by the report
// button, delete of the selection; then the demo cap and the refusals the jobs rest on.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ConnectionTestsB : SceneTest
{
    // Material A992 (345 MPa); sections 1 W14X90, 2 W18X35, 3 HSS8X8X1/2, 4 HSS4X4X1/4, 5 L4X4X1/2, 6 WT6X13 imported
    // from the American tables; joints "x y z; ..." (mm, J-1, J-2...) by coordinates; members "section joint joint"
    // (M-1, M-2...) picked between joints.
    void Model(string joints, params string[] members)
    {
        var c = new List<string> { "click CanvasMenager.clickMat" };
        string[] mat = { "A992", "345", "200000", "0.3", "7850", "1" };
        for (int j = 0; j < 6; j++) c.Add($"cell TableMat.table 0 {j + 1} {mat[j]}");
        c.AddRange(new[] { "click CanvasMenager.clickMat", "click CanvasMenager.clickSect" });
        int[,] sect = { { 0, 3 }, { 0, 5 }, { 7, 4 }, { 7, 0 }, { 8, 2 }, { 6, 1 } };   // shape, designation in the lists
        for (int i = 0; i < 6; i++)
            c.AddRange(new[] { $"choose CanvasMenager.listShape {sect[i, 0]}", "click CanvasMenager.popListDesignation",
                $"choose CanvasMenager.listDesignation {sect[i, 1]}", $"cell TableSect.table {i} 13 Y", $"cell TableSect.table {i} 4 1" });
        c.AddRange(new[] { "click CanvasMenager.clickSect", "click CanvasMenager.clickJxyzPanel" });
        foreach (string p in joints.Split(';'))
        {
            string[] x = p.Trim().Split(' ');
            c.AddRange(new[] { "type View.inJx " + x[0], "type View.inJy " + x[1], "type View.inJz " + x[2], "click AddTools.AddJoint" });
        }
        c.AddRange(new[] { "click CanvasMenager.clickJxyzPanel", "click CanvasMenager.clickMember" });
        foreach (string m in members)
        {
            string[] x = m.Split(' ');
            c.AddRange(new[] { $"choose View.listSType {int.Parse(x[0]) - 1}", "pick J-" + x[1], "pick J-" + x[2] });
        }
        c.Add("click CanvasMenager.clickMember");
        Do(c.ToArray());
        Assert.Equal(new[] { "W14X90", "W18X35", "HSS8X8X1/2", "HSS4X4X1/4", "L4X4X1/2", "WT6X13" }, V.SShape.Take(V.NSections));
        Assert.Equal(members.Length, V.NMembers);
    }

    // Frame: column M-1 J1-J2 (W14X90), beam M-2 J2-J3 (W18X35), then the given members (M-3...) among J1-J5.
    void Frame(params string[] more) =>
        Model("0 0 0; 0 4000 0; 6000 4000 0; 6000 0 0; 3000 4000 0", new[] { "1 1 2", "2 2 3" }.Concat(more).ToArray());

    // Truss: chord M-1 J1-J2 (HSS8X8), bracings (HSS4X4) from the chord at J3 (or J7, J8 beside it) to J4, J5, J6.
    void Truss(params string[] bracings) =>
        Model("0 0 0; 6000 0 0; 3000 0 0; 3000 1800 0; 0 1800 0; 6000 1800 0; 2920 0 0; 3080 0 0", new[] { "3 1 2" }.Concat(bracings).ToArray());

    // The chord M-1 made rectangular (HSS8X8 254 mm deep) and turned 90°, so the bracings land on its weak face.
    void WeakFaceChord()
    {
        Do("click CanvasMenager.clickSect", "cell TableSect.table 2 6 254", "click CanvasMenager.clickSect");
        Select("M-1");
        Do("click CanvasMenager.clickModMember", "tick View.ckModMAngle on", "type View.inModMAngle 90", "click ModifyObject.ModifyMember",
            "click CanvasMenager.clickModMember");
    }

    void Open(int n) => Do("choose CanvasManager2.listConnect " + n, "click CanvasManager2.Connections");

    // Selects a drawn part (or member) with a pick in select mode.
    void Select(string name) => Do("click CanvasMenager.ClickSelObject", "pick " + name);

    // Runs design action act of cls on the selected connection and presses its report button. The report file
    // holds the parts, rendered, the governing ratio shown in the UR box as one of its checks, and ends with a check's ratio.
    void Report(string cls, string list, int act, string button, InputField ur, params string[] parts)
    {
        string file = Application.dataPath + "_Report.html";
        File.Delete(file);
        Do($"choose {cls}.{list} {act}", $"click {cls}.Apply", $"click {cls}.{button}");
        Assert.StartsWith("review report file", Message);
        string[] r = File.ReadAllLines(file).Select(l => Regex.Replace(l, "</?[a-zA-Z][^>]*>|&nbsp;", "").Trim()).Where(l => l != "").ToArray();
        foreach (string p in parts) Assert.Contains(r, l => l.Contains(p));
        Assert.DoesNotContain(r, l => l.Contains('@') || l.Contains('#'));         // no markup left unrendered
        Assert.Matches(@"^\d+\.\d\d$", ur.text);
        Assert.Contains(r, l => Regex.IsMatch(l, "=" + Regex.Escape(ur.text) + "$"));
        Assert.Matches(@"=\s*\d+\.\d\d$", r.Last());
    }

    // Whether any part (misc plate, hole, bolt, weld) carries the tag.
    static bool Tagged(string tag) => new[] { V.GMP, V.GHole, V.GSBolt, V.GWeld }.Any(l => l.Any(g => g.StartsWith(tag)));

    [Fact]
    public void VerticalBracingAddedModifiedReportedDeleted()
    {
        Frame("5 4 5");
        var b = Get<VBracing1>();
        Open(12);
        Do("tick VBracing1.ckBolted on", "tick VBracing1.ckEndPL off", "tick VBracing1.ckCPlate off", "tick VBracing1.ckClaw off",
            "type VBracing1.intp 13", "type VBracing1.indb 19", "type VBracing1.ing0 45", "type VBracing1.inp0 100",
            "type VBracing1.ine0 45", "type VBracing1.inn0 2", "type VBracing1.inw0 6",
            "choose VBracing1.listVB1Act 0", "click VBracing1.Apply", "pick M-3", "pick M-2");
        Assert.Equal(new[] { 1 }, b.VB1ID);
        Assert.Equal((3, 2), (b.VB1Bracing[0], b.VB1Beam1[0]));
        Assert.Equal(new[] { "GVB1-1" }, V.GMP);
        Assert.Equal(2, V.GSBolt.Count(g => g == "GVB1-1"));
        Select("MP-" + V.MPID[0]);
        Do("type VBracing1.inn0 3", "choose VBracing1.listVB1Act 1", "click VBracing1.Apply");
        Assert.Equal(3, b.VB1n0[0]);
        Assert.Equal(3, V.GSBolt.Count(g => g == "GVB1-1"));
        Select("MP-" + V.MPID[0]);
        Report("VBracing1", "listVB1Act", 2, "VB1Report", b.inVB1UR, "Simple Bracing Connection Design", "CSA S16", "Pf = 50.0 kN",
            "t0 = 12.7 mm", "n0 = 3", "Bolt Shear", "Block Shear", "W18X35");
        Assert.StartsWith("for demo version", V.txtAlert.text);
        Report("VBracing1", "listVB1Act", 3, "VB1Report", b.inVB1UR, "(LRFD)", "Pu = 10.0 kips", "dh =  d0 + 1/16 =0.81 in.", "Bolt Shear");
        Report("VBracing1", "listVB1Act", 4, "VB1Report", b.inVB1UR, "(ASD)", "Pa = 10.0 kips", "&Omega;");
        // A brace of nation "S" takes its area and eccentricities from its dimensions, already in inches: as the table L4X4X1/2.
        Do("click CanvasMenager.clickSect", "cell TableSect.table 4 2 S", "click CanvasMenager.clickSect");
        Report("VBracing1", "listVB1Act", 3, "VB1Report", b.inVB1UR, "x1 = 1.18 in.", "A0 = 3.75 in.");
        Do("click View.DeleteSelected");
        Assert.Empty(b.VB1ID);
        Assert.False(Tagged("GVB1"));
        Assert.Equal(3, V.NMembers);
        // A W18X35 brace with L4X4X1/2 claw angles: the 9.70 in. between the claws is its depth (17.7 in.) less both 4 in. legs.
        Select("M-3");
        Do("click CanvasMenager.clickModMember", "tick View.ckModSect on", "choose View.listModSType 1", "click ModifyObject.ModifyMember",
            "click CanvasMenager.clickModMember", "tick VBracing1.ckClaw on", "choose VBracing1.listClawAngle 4",
            "choose VBracing1.listVB1Act 0", "click VBracing1.Apply", "pick M-3", "pick M-2");
        Select("MP-" + V.MPID[0]);
        Report("VBracing1", "listVB1Act", 3, "VB1Report", b.inVB1UR, "Bw =  sca + dca + 0.75 + gca + (nca - 1) . pca .tan(30) =  9.70 + 4.00");
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void ChevronAddedModifiedReportedDeleted()
    {
        Frame("5 4 5", "5 1 5");
        var c = Get<Chevron>();
        Open(13);
        Do("tick Chevron.ckBolted1 on", "tick Chevron.ckBolted2 on", "tick Chevron.ckEndPL off", "tick Chevron.ckCPlate1 off",
            "tick Chevron.ckCPlate2 off", "tick Chevron.ckClaw1 off", "tick Chevron.ckClaw2 off", "type Chevron.intp 13",
            "type Chevron.inw0 6", "type Chevron.indb 19", "type Chevron.ing1 45", "type Chevron.inp1 100", "type Chevron.ine1 45",
            "type Chevron.inn1 2", "type Chevron.ing2 45", "type Chevron.inp2 100", "type Chevron.ine2 45", "type Chevron.inn2 2",
            "choose Chevron.listCVNAct 0", "click Chevron.Apply", "pick M-3", "pick M-4", "pick M-2");
        Assert.Equal(new[] { 1 }, c.CVNID);
        Assert.Equal((3, 4), (c.CVNBracing1[0], c.CVNBracing2[0]));
        Assert.Equal(new[] { "GCVN-1" }, V.GMP);
        Assert.Equal(4, V.GSBolt.Count(g => g == "GCVN-1"));
        Select("MP-" + V.MPID[0]);
        Do("type Chevron.inn1 3", "choose Chevron.listCVNAct 1", "click Chevron.Apply");
        Assert.Equal(3, c.CVNn1[0]);
        Assert.Equal(5, V.GSBolt.Count(g => g == "GCVN-1"));
        Select("MP-" + V.MPID[0]);
        Report("Chevron", "listCVNAct", 2, "CVNReport", c.inCVNUR, "Chevron Connection Design", "CSA S16", "Pf1 = 50.0 kN", "Pf2 = 50.0 kN",
            "n1 = 3", "Bw =  2 (n2 - 1) . p2 .tan(30) =  2 x (2 - 1) x 100", "Bolt Shear");
        Report("Chevron", "listCVNAct", 3, "CVNReport", c.inCVNUR, "(LRFD)", "Pu1 = 10.0 kips", "dh =  d0 + 1/16 =0.81 in.",
            "Bw =  2 (n1 - 1) . p1 .tan(30) =  2 x (3 - 1) x 3.94", "Bw =  2 (n2 - 1) . p2 .tan(30) =  2 x (2 - 1) x 3.94");
        Report("Chevron", "listCVNAct", 4, "CVNReport", c.inCVNUR, "(ASD)", "Pa2 = 10.0 kips");
        Do("click View.DeleteSelected");
        Assert.Empty(c.CVNID);
        Assert.False(Tagged("GCVN"));
        // With an end plate: the plate's two bolt rows (n3 = 2) share the tension and set the block-shear area (S16),
        // and the prying ratio uses the end plate thickness te = 16 mm (AISC).
        Do("tick Chevron.ckEndPL on", "choose Chevron.listCVNAct 0", "click Chevron.Apply", "pick M-3", "pick M-4", "pick M-2");
        Select("MP-" + V.MPID[0]);
        Report("Chevron", "listCVNAct", 2, "CVNReport", c.inCVNUR, "(2 x 2) =20.0 kN", "(2 - 1) x 90 x 16 = 8841.5");
        Report("Chevron", "listCVNAct", 3, "CVNReport", c.inCVNUR, "x (0.271 / 0.630)");
        // Braces of nation "S" take their area and eccentricities from their dimensions, already in inches: as the table L4X4X1/2.
        Do("click CanvasMenager.clickSect", "cell TableSect.table 4 2 S", "click CanvasMenager.clickSect");
        Report("Chevron", "listCVNAct", 3, "CVNReport", c.inCVNUR, "x1 = 1.18 in.", "A1 = 3.75 in.", "x2 = 1.18 in.", "A2 = 3.75 in.");
        // W18X35 braces with L4X4X1/2 claw angles: the 9.70 in. between the claws is their depth (17.7 in.) less both 4 in. legs.
        foreach (string m in new[] { "M-3", "M-4" })
        {
            Select(m);
            Do("click CanvasMenager.clickModMember", "tick View.ckModSect on", "choose View.listModSType 1", "click ModifyObject.ModifyMember",
                "click CanvasMenager.clickModMember");
        }
        Do("tick Chevron.ckClaw1 on", "choose Chevron.listClawAngle1 4", "tick Chevron.ckClaw2 on", "choose Chevron.listClawAngle2 4",
            "choose Chevron.listCVNAct 1", "click Chevron.Apply");                // the gusset is still selected
        Assert.Equal((1, 1), (c.CVNClaw1[0], c.CVNClaw2[0]));
        Select("MP-" + V.MPID[0]);
        Report("Chevron", "listCVNAct", 3, "CVNReport", c.inCVNUR, "(n1c - 1) . p1c .tan(30) =  9.70 + 4.00", "(n2c - 1) . p2c .tan(30) =  9.70 + 4.00");
        // Brace 2 (M-4) in a W18X35 of a 250 MPa (36 ksi) grade, brace 1 still of A992, claws off: brace 2 is checked with its own Fy.
        Do("click CanvasMenager.clickMat", "cell TableMat.table 1 1 A36", "cell TableMat.table 1 2 250", "cell TableMat.table 1 3 200000",
            "cell TableMat.table 1 4 0.3", "cell TableMat.table 1 5 7850", "cell TableMat.table 1 6 1", "click CanvasMenager.clickMat",
            "click CanvasMenager.clickSect", "choose CanvasMenager.listShape 0", "click CanvasMenager.popListDesignation",
            "choose CanvasMenager.listDesignation 5", "cell TableSect.table 6 13 Y", "cell TableSect.table 6 4 2", "click CanvasMenager.clickSect",
            "click CanvasMenager.ClickSelDel");
        Select("M-4");
        Do("click CanvasMenager.clickModMember", "tick View.ckModSect on", "choose View.listModSType 6", "click ModifyObject.ModifyMember",
            "click CanvasMenager.clickModMember");
        Assert.Equal((2, 7), (V.MSection[2], V.MSection[3]));
        Select("MP-" + V.MPID[0]);
        Do("tick Chevron.ckClaw1 off", "tick Chevron.ckClaw2 off", "choose Chevron.listCVNAct 1", "click Chevron.Apply");
        Select("MP-" + V.MPID[0]);
        Report("Chevron", "listCVNAct", 2, "CVNReport", c.inCVNUR, "Fy = 345 MPa", "0.9 x 5000 x 250 / 1,000 =1125 kN", "(250 + 450)/2 ] / 1,000 =");
        Report("Chevron", "listCVNAct", 3, "CVNReport", c.inCVNUR, "Fy = 50.0 ksi", "0.9 x 7.75 x 50 =348.9 kips", "0.9 x 7.75 x 36 =252.8 kips");
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void DiagonalWithEndPlatesAddedModifiedReportedDeleted()
    {
        Frame("5 4 2");
        var d = Get<Diagonal>();
        Open(16);
        Do("tick Diagonal.ckBolted on", "tick Diagonal.ckColEndPL on", "tick Diagonal.ckBmEndPL on", "tick Diagonal.ckCPlate off",
            "tick Diagonal.ckClaw off", "tick Diagonal.ckFullL1 off", "tick Diagonal.ckFullL2 off", "type Diagonal.intp 13",
            "type Diagonal.indb 19", "type Diagonal.ing0 45", "type Diagonal.inp0 100", "type Diagonal.ine0 45", "type Diagonal.inn0 2",
            "type Diagonal.inw0c 6", "type Diagonal.inw0b 6", "type Diagonal.inte1 16", "type Diagonal.inwe1 150", "type Diagonal.ing1 80",
            "type Diagonal.inp1 90", "type Diagonal.inn1 2", "type Diagonal.inte2 16", "type Diagonal.inwe2 150", "type Diagonal.ing2 80",
            "type Diagonal.inp2 90", "type Diagonal.inn2 2",
            "choose Diagonal.listDiagAct 0", "click Diagonal.Apply", "pick M-3", "pick M-1", "pick M-2");
        Assert.Equal(new[] { 1 }, d.DiagID);
        Assert.Equal((3, 1, 2), (d.DiagBracing[0], d.DiagColumn[0], d.DiagBeam[0]));
        Assert.Equal(3, V.GMP.Count(g => g == "GDIAG-1"));                      // gusset, column and beam end plates
        Assert.Equal(2 + 4 + 4, V.GSBolt.Count(g => g == "GDIAG-1"));
        Do("type Diagonal.inwe2 100");
        Select("MP-" + V.MPID[0]);
        Do("click Diagonal.ReadInfoDiag0");                                     // the selected brace's own values fill the form
        Assert.Equal("150", d.inwe2.text);
        Do("type Diagonal.inn0 3", "choose Diagonal.listDiagAct 1", "click Diagonal.Apply");
        Assert.Equal(3, d.Diagn0[0]);
        Assert.Equal(150, d.Diagwe2[0]);
        Assert.Equal(3 + 4 + 4, V.GSBolt.Count(g => g == "GDIAG-1"));
        Select("MP-" + V.MPID[0]);
        Report("Diagonal", "listDiagAct", 2, "DiagReport", d.inDiagUR, "Diagonal Bracing Connection Design", "CSA S16", "Pf = 50.0 kN",
            "Uniform Force Method", "Column End Plate", "Beam End Plate", "Bolt Shear");
        Report("Diagonal", "listDiagAct", 3, "DiagReport", d.inDiagUR, "(LRFD)", "Pu = 10.0 kips", "dh =  db + 1/16 =0.81 in.");
        Report("Diagonal", "listDiagAct", 4, "DiagReport", d.inDiagUR, "(ASD)", "Pa = 10.0 kips");
        // A brace of nation "S" takes its area and eccentricities from its dimensions, already in inches: as the table L4X4X1/2.
        Do("click CanvasMenager.clickSect", "cell TableSect.table 4 2 S", "click CanvasMenager.clickSect");
        Report("Diagonal", "listDiagAct", 3, "DiagReport", d.inDiagUR, "x1 = 1.18 in.", "A0 = 3.75 in.");
        Do("click View.DeleteSelected");
        Assert.Empty(d.DiagID);
        Assert.False(Tagged("GDIAG"));
        // A W18X35 brace with L4X4X1/2 claw angles: the 9.70 in. between the claws is its depth (17.7 in.) less both 4 in. legs.
        Select("M-3");
        Do("click CanvasMenager.clickModMember", "tick View.ckModSect on", "choose View.listModSType 1", "click ModifyObject.ModifyMember",
            "click CanvasMenager.clickModMember", "tick Diagonal.ckClaw on", "choose Diagonal.listClawAngle 4",
            "choose Diagonal.listDiagAct 0", "click Diagonal.Apply", "pick M-3", "pick M-1", "pick M-2");
        Select("MP-" + V.MPID[0]);
        Report("Diagonal", "listDiagAct", 3, "DiagReport", d.inDiagUR, "Bw =  sca + dca + 0.75 + gca + (nca - 1) . pca .tan(30) =  9.70 + 4.00");
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void HssTYAddedModifiedReportedDeleted()
    {
        Truss("4 3 4");
        var t = Get<HSSTY>();
        Open(18);
        Do("type HSSTY.inRRatio 2.0", "type HSSTY.inw0 6", "choose HSSTY.listHSSTYAct 0", "click HSSTY.Apply", "pick M-2", "pick M-1");
        Assert.Equal(new[] { 1 }, t.HTYID);
        Assert.Equal((2, 1), (t.HTYBracing[0], t.HTYChord[0]));
        Assert.Equal(new[] { "GHTY-1", "GHTY-1" }, V.GWeld);
        Select("W-" + V.WeldID[0]);
        Do("type HSSTY.inw0 8", "choose HSSTY.listHSSTYAct 1", "click HSSTY.Apply");
        Assert.Equal(8f, t.HTYw0[0]);
        Assert.All(V.WeldSize, w => Assert.Equal(8f, w));
        Select("W-" + V.WeldID[0]);
        Report("HSSTY", "listHSSTYAct", 2, "HTYReport", t.inHSSTYUR, "Design for T & Y HSS Connection", "Nfb = 100 kN", "Chord Face Yielding", "w0 = 8 mm");
        Assert.StartsWith("for demo version", t.txtMessage.text);
        Report("HSSTY", "listHSSTYAct", 3, "HTYReport", t.inHSSTYUR, "(LRFD)", "Nub = 100.0 kips",
            "100.0 / (31.06 x 50.0) =0.21 ,AISC K1-6");                              // the compression and the moment both raise U
        Do("click View.DeleteSelected");
        Assert.Empty(t.HTYID);
        Assert.False(Tagged("GHTY"));
        WeakFaceChord();                                                        // γc takes the face width b0 = dc
        Do("choose HSSTY.listHSSTYAct 0", "click HSSTY.Apply", "pick M-2", "pick M-1");
        Select("W-" + V.WeldID[0]);
        Report("HSSTY", "listHSSTYAct", 2, "HTYReport", t.inHSSTYUR, "b0 = dc = 254 mm", "γc = b0 / (2 tc) =  254 / ( 2 x 11.8) =10.75",
            "d0 / tc =  203 / 11.8 =17.20");
        Report("HSSTY", "listHSSTYAct", 3, "HTYReport", t.inHSSTYUR, "γc = b0 / (2 tc) =  10.00 / ( 2 x 0.465) =10.75");
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void HssKNAddedModifiedReportedDeleted()
    {
        Truss("4 3 5", "4 3 6");
        var k = Get<HSSKN>();
        Open(19);
        Do("type HSSKN.inRRatio 2.0", "type HSSKN.inw1 6", "type HSSKN.inw2 6", "choose HSSKN.listHSSKNAct 0", "click HSSKN.Apply",
            "pick M-2", "pick M-3", "pick M-1");
        Assert.Equal(new[] { 1 }, k.HKNID);
        Assert.Equal((2, 3, 1), (k.HKNBracing1[0], k.HKNBracing2[0], k.HKNChord[0]));
        Assert.Equal(4, V.GWeld.Count(g => g == "GHKN-1"));
        Select("W-" + V.WeldID[0]);
        Do("type HSSKN.inw2 8", "choose HSSKN.listHSSKNAct 1", "click HSSKN.Apply");
        Assert.Equal(8f, k.HKNw2[0]);
        Assert.Equal(new[] { 6f, 6f, 8f, 8f }, V.WeldSize);
        Select("W-" + V.WeldID[0]);
        Report("HSSKN", "listHSSKNAct", 2, "HKNReport", k.inHSSKNUR, "Design for K & N HSS Connection", "Nfb2 = 100 kN", "Check Range of Validity");
        Report("HSSKN", "listHSSKNAct", 3, "HKNReport", k.inHSSKNUR, "(LRFD)", "Nub1 = 20.0 kips", "bb2/tb2 <= 1.25 (Es / Fyb2)0.5 ,  OK");
        Do("click View.DeleteSelected");
        Assert.Empty(k.HKNID);
        Assert.False(Tagged("GHKN"));
        WeakFaceChord();                                                        // γc takes the face width b0 = dc
        Do("choose HSSKN.listHSSKNAct 0", "click HSSKN.Apply", "pick M-2", "pick M-3", "pick M-1");
        Select("W-" + V.WeldID[0]);
        Report("HSSKN", "listHSSKNAct", 2, "HKNReport", k.inHSSKNUR, "b0 = dc = 254 mm", "γc = b0 / (2 tc) =  254 / ( 2 x 11.8) =10.75",
            "d0 / tc =  203 / 11.8 =17.20");
        Report("HSSKN", "listHSSKNAct", 3, "HKNReport", k.inHSSKNUR, "γc = b0 / (2 tc) =  10.00 / ( 2 x 0.465) =10.75");
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void HssKTAddedModifiedReportedDeleted()
    {
        Model("0 0 0; 6000 0 0; 3000 0 0; 3000 1800 0; 0 1800 0; 6000 1800 0; 2920 0 0; 3080 0 0; 3110 0 0",   // Truss's joints, J9
            "3 1 2", "4 7 5", "4 3 4", "4 8 6",                                  // left and right bracings with gaps to the middle one
            "4 8 5", "3 9 6");                                                   // a left one nearer the middle, an HSS8X8 right one
        var k = Get<HSSKT>();
        Open(20);
        Do("type HSSKT.inRRatio 2.0", "type HSSKT.inw1 6", "type HSSKT.inw2 6", "type HSSKT.inw3 6", "choose HSSKT.listHSSKTAct 0",
            "click HSSKT.Apply", "pick M-2", "pick M-3", "pick M-4", "pick M-1");
        Assert.Equal(new[] { 1 }, k.HKTID);
        Assert.Equal((2, 3, 4, 1), (k.HKTBracing1[0], k.HKTBracing2[0], k.HKTBracing3[0], k.HKTChord[0]));
        Assert.Equal(6, V.GWeld.Count(g => g == "GHKT-1"));
        Select("W-" + V.WeldID[0]);
        Do("type HSSKT.inw2 8", "choose HSSKT.listHSSKTAct 1", "click HSSKT.Apply");
        Assert.Equal(8f, k.HKTw2[0]);
        Assert.Equal(new[] { 6f, 6f, 6f, 6f, 8f, 8f }, V.WeldSize);              // left, right, then the middle bracing
        Select("W-" + V.WeldID[0]);
        Report("HSSKT", "listHSSKTAct", 2, "HKTReport", k.inHSSKTUR, "Design for KT HSS Connection", "Nfb3 = 100 kN",
            "the gap between bracing -1 and bracing -2 :  g1 = 97 mm", "the gap between bracing-3 and bracing-2 :  g3 = 97 mm", "|Nfb2| / Nr2 =");
        Report("HSSKT", "listHSSKTAct", 3, "HKTReport", k.inHSSKTUR, "(LRFD)", "Nub3 = 20.0 kips", "bb2/tb2 <= 1.25 (Es / Fyb2)0.5 ,  OK");
        Do("click View.DeleteSelected");
        Assert.Empty(k.HKTID);
        Assert.False(Tagged("GHKT"));
        Do("choose HSSKT.listHSSKTAct 0", "click HSSKT.Apply", "pick M-5", "pick M-3", "pick M-6", "pick M-1");   // the middle one overlaps the left
        Select("W-" + V.WeldID[0]);                                               // and has a gap to the larger right one
        Report("HSSKT", "listHSSKTAct", 2, "HKTReport", k.inHSSKTUR, "bracing -2 overlapping, bracing -1 overlapped: g1 = -58 mm", "Ov1 >= 25%,  OK",
            "g3 = 30 mm", "g3 / b0 >= [1 - (b2 + b3 + d2 + d3)/(4 b0)]/2.0 ,  OK");
        Report("HSSKT", "listHSSKTAct", 3, "HKTReport", k.inHSSKTUR, "bracing -2 overlapping, bracing -1 overlapped:  g1 = -2.28 in.", "Ov1 >= 25%,  OK",
            "g3 = 1.18 in.", "g3 / b0 >= [1 - (b2 + b3 + d2 + d3)/(4 b0)]/2.0 ,  OK");
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void HssMomentConnectionAddedModifiedReportedDeleted()
    {
        Model("0 0 0; 0 4000 0; 6000 4000 0; -6000 4000 0", "3 1 2", "2 2 3", "4 2 4");   // HSS column, W beam, HSS beam
        var h = Get<HSSMC>();
        Open(17);
        Do("type HSSMC.inRRatio 2.0", "type HSSMC.inw0 8", "type HSSMC.intp 20", "type HSSMC.inWp 250", "type HSSMC.inLp 500",
            "tick HSSMC.ckEndPL on", "choose HSSMC.listHSSMCAct 0", "click HSSMC.Apply", "pick M-2", "pick M-1");
        Assert.Equal(new[] { 1 }, h.HMCID);
        Assert.Equal((2, 1), (h.HMCBeam[0], h.HMCColumn[0]));
        Assert.Equal(new[] { "GHMC-1" }, V.GMP);
        Assert.Equal(101.6f + 10f, V.MPX0[0], 0.1f);                                // on the column face
        Assert.Contains("GHMC-1", V.GWeld);
        Select("MP-" + V.MPID[0]);
        Do("type HSSMC.intp 25", "choose HSSMC.listHSSMCAct 1", "click HSSMC.Apply");
        Assert.Equal(25f, h.HMCtp[0]);
        Assert.Equal(101.6f + 12.5f, V.MPX0[0], 0.1f);
        Select("MP-" + V.MPID[0]);
        Report("HSSMC", "listHSSMCAct", 2, "HMCReport", h.inHSSMCUR, "Moment Connection for HSS Column", "Thickness of plate:  tp = 25 mm",
            "Mfb = 50 kN.m", "Check Range of Validity");
        Report("HSSMC", "listHSSMCAct", 3, "HMCReport", h.inHSSMCUR, "(LRFD)", "Nfb = 100.0 kips", "r = φr. tc - tc/2 = 0.70 in.");
        Do("click View.DeleteSelected");
        Assert.Empty(h.HMCID);
        Assert.False(Tagged("GHMC"));
        Do("tick HSSMC.ckEndPL off", "choose HSSMC.listHSSMCAct 0", "click HSSMC.Apply", "pick M-3", "pick M-1");   // HSS beam welded to the column
        Select("W-" + V.WeldID[0]);
        Do("choose HSSMC.listHSSMCAct 2", "click HSSMC.Apply");
        Assert.Equal("4.82", h.inHSSMCUR.text);                                   // Eq. 6.24 governs, not the capacity Nr1 (301 kN)
        Do("click HSSMC.HMCReport");                                              // plastic moduli of HSS4X4X1/4 (4.69 in.3)
        Assert.Contains(") =76818.2 mm", Regex.Replace(File.ReadAllText(Application.dataPath + "_Report.html"), "</?[a-zA-Z][^>]*>|&nbsp;", ""));
        Report("HSSMC", "listHSSMCAct", 3, "HMCReport", h.inHSSMCUR, "(LRFD)", "Zbx = ", ") =4.69 in.3", "Mrx =  0.9 Zx .Fyb =  0.9 x 4.7 x 50 =211.1 in.kips");
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void GirtAddedOnSelectedMemberModifiedDeleted()
    {
        Frame();
        var g = Get<Girt>();
        Select("M-1");
        Do("pick M-2");
        Open(14);
        Do("choose Girt.listGirtWT 5", "type Girt.inGirtLoc 1000", "type Girt.inGirtLeng 250", "tick Girt.ckGirtStrong on",
            "tick Girt.ckGirtLeft on", "tick Girt.ckGirtUp on", "choose Girt.listGirtAct 0", "click Girt.Apply");
        Assert.Equal(new[] { 1 }, g.GirtID);
        Assert.Equal(new[] { "GGIRT-1", "GGIRT-1", "GGIRT-1", "GGIRT-1" }, V.GMP);  // WT flange and stem on each member
        Assert.Equal(new[] { 1, 1, 2, 2 }, V.MiscMember);
        Assert.Equal(-(177.8f + 125f), V.MPZ0[0], 0.1f);                            // beside the column depth
        Do("pick M-1", "pick M-2");
        Select("MP-" + V.MPID[0]);
        Do("type Girt.inGirtLoc 2000", "choose Girt.listGirtAct 1", "click Girt.Apply");
        Assert.Equal(new[] { 2000f }, g.GirtLoc);
        Assert.Equal(new[] { 1, 1, 2, 2 }, V.MiscMember);                          // still on both members
        Assert.Equal(2000f + 9.652f / 2, V.MPY0[0], 0.1f);                        // WT6X13 flange, tf 0.38 in.
        Select("MP-" + V.MPID[0]);
        Do("click View.DeleteSelected");
        Assert.Empty(g.GirtID);
        Assert.False(Tagged("GGIRT"));
        Assert.Equal(2, V.NMembers);
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void PurlinAddedOnSelectedMemberDeleted()
    {
        Frame();
        var p = Get<Purlin>();
        Select("M-2");
        Open(15);
        Do("choose Purlin.listPurlinL 4", "type Purlin.inPurlinLoc 1000", "type Purlin.inPurlinLeng 150", "tick Purlin.ckPurlinLeft on",
            "tick Purlin.ckPurlinUp on", "click Purlin.Apply");
        Assert.Equal(new[] { 1 }, p.PurlinID);
        Assert.Equal(new[] { "GPURLIN-1", "GPURLIN-1" }, V.GMP);                // the two legs of the clip angle
        Assert.All(V.MPY0, y => Assert.Equal(4000f + 449.58f / 2 + 75f, y, 0.1f)); // standing above the beam
        Assert.Equal(1000f + 12.7f / 2, V.MPX0[0], 0.1f);
        Do("pick M-2");
        Select("MP-" + V.MPID[0]);
        Do("click View.DeleteSelected");
        Assert.Empty(p.PurlinID);
        Assert.False(Tagged("GPURLIN"));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void StiffenersAddedOnSelectedMemberModifiedDeleted()
    {
        Frame();
        var s = Get<Stiffener>();
        Select("M-1");
        Open(1);
        Do("type Stiffener.inSThick 10", "type Stiffener.inSLoc 1500", "type Stiffener.inSW1 6", "type Stiffener.inSW2 6",
            "choose Stiffener.listStiff 0", "choose Stiffener.listStiffAct 0", "click Stiffener.StiffApply");
        Assert.Equal(new[] { 1 }, s.StiffID);
        Assert.Equal(new[] { "GSTIFF-1", "GSTIFF-1" }, V.GMP);                  // both sides of the web
        Assert.All(V.MPY0, y => Assert.Equal(1500f, y, 0.1f));
        Do("pick M-1");
        Select("MP-" + V.MPID[0]);
        Do("type Stiffener.inSLoc 2500", "choose Stiffener.listStiffAct 1", "click Stiffener.StiffApply");
        Assert.Equal(new[] { 2500f }, s.StiffLoc);
        Assert.All(V.MPY0, y => Assert.Equal(2500f, y, 0.1f));
        Select("MP-" + V.MPID[0]);
        Do("click View.DeleteSelected");
        Assert.Empty(s.StiffID);
        Assert.False(Tagged("GSTIFF"));
        // stiffeners 2 to 21, one on each member per apply: modifying 2 leaves the plates of 20 and 21 alone
        Select("M-1");
        Do("pick M-2", "choose Stiffener.listStiffAct 0");
        for (int k = 0; k < 10; k++) Do("click Stiffener.StiffApply");
        Assert.Equal(Enumerable.Range(2, 20), s.StiffID);
        Do("pick M-1", "pick M-2");
        Select("MP-" + V.MPID[V.GMP.IndexOf("GSTIFF-2")]);
        Do("type Stiffener.inSLoc 1500", "choose Stiffener.listStiffAct 1", "click Stiffener.StiffApply");
        Assert.Equal(1500f, s.StiffLoc[0]);
        Assert.Equal(2, V.GMP.Count(g => g == "GSTIFF-2"));
        Assert.Equal(2, V.GMP.Count(g => g == "GSTIFF-20"));
        Assert.Equal(2, V.GMP.Count(g => g == "GSTIFF-21"));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void WrongInputsAndDuplicatesAreRefused()
    {
        Frame("4 4 5", "3 4 3");                                                 // HSS brace M-3 to the beam, HSS column M-4
        var b = Get<VBracing1>();
        Open(12);
        Do("tick VBracing1.ckBolted on", "tick VBracing1.ckEndPL off", "tick VBracing1.ckCPlate off", "tick VBracing1.ckClaw off",
            "type VBracing1.intp 13", "type VBracing1.ing0 6", "type VBracing1.inp0 100", "choose VBracing1.listVB1Act 0",
            "click VBracing1.Apply", "pick M-3", "pick M-2");
        Assert.Equal("if bracing is HSS, connection for bracing with gusset plate must be welding...", b.txtMessage.text);
        Assert.Equal(0, b.NVB1s);
        Do("tick VBracing1.ckBolted off", "click VBracing1.Apply", "pick M-3", "pick M-2");
        Assert.Equal(1, b.NVB1s);
        Do("click VBracing1.Apply", "pick M-3", "pick M-2");
        Assert.Equal("Connection could not be added to the exisitng one", V.txtAlert.text);
        Assert.Equal(1, b.NVB1s);
        Do("choose VBracing1.listVB1Act 2", "click VBracing1.Apply");                 // nothing selected
        Assert.Equal("please select bracing connection first..", b.txtMessage.text);
        Do("click VBracing1.ClickVB1Panel");
        Select("M-1");
        Open(14);
        Do("choose Girt.listGirtWT 4", "choose Girt.listGirtAct 0", "click Girt.Apply");    // an angle for a girt
        Assert.Equal("N0, girt support must be WT !", Get<Girt>().txtMessage.text);
        Assert.Equal(0, Get<Girt>().NGirts);
        Do("click Girt.ClickGirtPanel");
        Open(15);
        Do("choose Purlin.listPurlinL 5", "click Purlin.Apply");                         // a WT for a purlin clip
        Assert.Equal("N0, purlin support must be L !", Get<Purlin>().txtMessage.text);
        Assert.Equal(0, Get<Purlin>().NPurlins);
        Do("click Purlin.ClickPurlinPanel", "pick M-1");
        Open(17);
        Do("tick HSSMC.ckEndPL off", "choose HSSMC.listHSSMCAct 0", "click HSSMC.Apply", "pick M-2", "pick M-4");
        Assert.Equal("beam should be HSS, or W with plate", Get<HSSMC>().txtMessage.text);
        Assert.Equal(0, Get<HSSMC>().NHMCs);
        Assert.Empty(PlayerLoop.errors);
    }
}
