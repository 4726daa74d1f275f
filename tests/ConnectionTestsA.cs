// Connection design jobs 30-39 (BoltMC, WeldMC, EndPL, ShearTab, SESTab, ClipAngle, CPSplice, EPSplice, BasePL,
// WrapPL), each run as a user runs it: the panel from the connection list, Apply with action 0 and member picks,
// modify (1), the design reports (2 S16, 3 AISC LRFD, 4 ASD) written by the report button, delete by selection.
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ConnectionTestsA : SceneTest
{
    // Material A (350 MPa); sections 1 W360X134, 2 W310X39, 3 L102X76X9.5 (Canadian tables). Joints J1 (0,0,0),
    // J2 (0,4000,0), J3 (0,3000,0), J4 (0,3000,5000), J5 (5000,3000,0), J6 (0,8000,0), J7 (3000,3000,3000).
    // Members: M-1 column J1-J2, M-2 beam J3-J4 into the column flange, M-3 beam J3-J5 into its web,
    // M-4 column J2-J6 in line with M-1, M-5 angle brace J3-J7 in the plane of the two beams.
    void Model()
    {
        var c = new System.Collections.Generic.List<string> { "click CanvasMenager.clickMat" };
        string[] mat = { "A", "350", "200000", "0.3", "7850", "1" };
        for (int j = 0; j < 6; j++) c.Add($"cell TableMat.table 0 {j + 1} {mat[j]}");
        c.Add("click CanvasMenager.clickMat");
        c.Add("click CanvasMenager.clickSect");
        string[][] sect = {
            new[] { "W", "C", "W360X134", "1", "", "356", "368", "18", "11.2", "33", "22", "133.9" },
            new[] { "W", "C", "W310X39", "1", "", "310", "165", "9.7", "5.8", "17", "11", "38.7" },
            new[] { "L", "C", "L102X76X9.5", "1", "", "102", "76", "9.5", "0", "0", "0", "12.6" } };
        for (int i = 0; i < 3; i++)
            for (int j = 0; j < 12; j++)
                if (sect[i][j] != "") c.Add($"cell TableSect.table {i} {j + 1} {sect[i][j]}");
        c.Add("click CanvasMenager.clickSect");
        c.Add("click CanvasMenager.clickJxyzPanel");
        foreach (string p in new[] { "0 0 0", "0 4000 0", "0 3000 0", "0 3000 5000", "5000 3000 0", "0 8000 0", "3000 3000 3000" })
        {
            string[] x = p.Split(' ');
            c.AddRange(new[] { "type View.inJx " + x[0], "type View.inJy " + x[1], "type View.inJz " + x[2], "click AddTools.AddJoint" });
        }
        c.Add("click CanvasMenager.clickJxyzPanel");
        c.Add("click CanvasMenager.clickMember");
        foreach (string m in new[] { "0 1 2", "1 3 4", "1 3 5", "0 2 6", "2 3 7" })
        {
            string[] x = m.Split(' ');
            c.AddRange(new[] { "choose View.listSType " + x[0], "pick J-" + x[1], "pick J-" + x[2] });
        }
        c.Add("key Mouse1");
        Do(c.ToArray());
        Assert.Equal(new[] { 1, 2, 2, 1, 3 }, V.MSection.Take(V.NMembers));
    }

    // Opens panel n of the connection list (CanvasManager2.Connections).
    void Open(int n) => Do("choose CanvasManager2.listConnect " + n, "click CanvasManager2.Connections");

    // Selects the first misc plate of the model with a pick in select mode.
    void SelectFirstPlate() => Do("click CanvasMenager.ClickSelObject", "pick MP-" + V.MPID[0]);

    // Runs design action act of cls, presses its report button; returns the report file as text.
    string Report(string cls, string list, int act, string button)
    {
        string file = Application.dataPath + "_Report.html";
        File.Delete(file);
        Do($"choose {cls}.{list} {act}", $"click {cls}.Apply", $"click {cls}.{button}");
        Assert.StartsWith("review report file", Message);
        return Regex.Replace(File.ReadAllText(file), "<[^>]+>|&nbsp;", "");
    }

    // The report holds its headings and checks (patterns) and, as a check's result, the governing ratio that the
    // design run ends with in the UR box.
    static void AssertReport(string text, string ur, params string[] parts)
    {
        foreach (string p in parts) Assert.Matches(p, text);
        Assert.Matches(@"^\d+\.\d\d$", ur);
        Assert.Matches(@"=\s*" + Regex.Escape(ur) + @"\b", text);
    }

    // Whether any part (plate, hole, bolt, weld, anchor bolt) carries the group tag.
    static bool Tagged(string tag) =>
        new[] { V.GMP, V.GHole, V.GSBolt, V.GWeld, V.GABolt }.Any(l => l.Any(g => g.StartsWith(tag)));

    [Fact]
    public void EndPlateAddedModifiedReportedDeleted()
    {
        Model();
        var e = Get<EndPL>();
        Open(4);
        Do("type EndPL.indb 19", "choose EndPL.listEndPLAct 0", "click EndPL.Apply", "pick M-3", "pick M-1");
        Assert.Equal(1, e.NEndPLs);
        Assert.Equal(new[] { "GEPL-1" }, V.GMP);
        Assert.Equal(4, V.GSBolt.Count(g => g == "GEPL-1"));
        Assert.Equal(-22f, V.LOff[2]);      // the beam stops at the plate: web face 5.6 + 16
        SelectFirstPlate();
        Do("type EndPL.indb 22", "choose EndPL.listEndPLAct 1", "click EndPL.Apply");
        Assert.Equal(22f, e.EndPLdb[0]);
        Assert.Equal(new[] { "GEPL-1" }, V.GMP);
        SelectFirstPlate();
        string s16 = Report("EndPL", "listEndPLAct", 2, "EndPLReport");
        Assert.StartsWith("for demo version", V.txtAlert.text);
        AssertReport(s16, e.inEndPLUR.text, "End Plate Connection", "CSA S16", "d0 = 22 mm", "Bolt Prying Action", "Block Shear");
        AssertReport(Report("EndPL", "listEndPLAct", 3, "EndPLReport"), e.inEndPLUR.text, "LRFD");
        AssertReport(Report("EndPL", "listEndPLAct", 4, "EndPLReport"), e.inEndPLUR.text, "ASD");
        Do("click HideDelete.Delete_Selected");
        Assert.Equal(0, e.NEndPLs);
        Assert.False(Tagged("GEPL"));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void ShearTabAddedModifiedReportedDeleted()
    {
        Model();
        var t = Get<ShearTab>();
        Open(5);
        Do("type ShearTab.indb 19", "choose ShearTab.listSTabAct 0", "click ShearTab.Apply", "pick M-3", "pick M-1");
        Assert.Equal(1, t.NSTabs);
        Assert.Equal(new[] { "GSTAB-1" }, V.GMP);
        SelectFirstPlate();
        Do("type ShearTab.indb 22", "choose ShearTab.listSTabAct 1", "click ShearTab.Apply");
        Assert.Equal(22f, t.STabdb[0]);
        SelectFirstPlate();
        AssertReport(Report("ShearTab", "listSTabAct", 2, "STabReport"), t.inSTabUR.text, "Shear Tab", "CSA S16", "d0 = 22 mm");
        AssertReport(Report("ShearTab", "listSTabAct", 3, "STabReport"), t.inSTabUR.text, "LRFD");
        AssertReport(Report("ShearTab", "listSTabAct", 4, "STabReport"), t.inSTabUR.text, "ASD");
        Do("click HideDelete.Delete_Selected");
        Assert.Equal(0, t.NSTabs);
        Assert.False(Tagged("GSTAB"));
        // a thin tab far from the support: the plate flexure check governs, so its ratio is the UR
        Do("type ShearTab.indb 19", "type ShearTab.inte 6", "type ShearTab.ina 120", "type ShearTab.inn 2",
            "choose ShearTab.listSTabAct 0", "click ShearTab.Apply", "pick M-3", "pick M-1");
        SelectFirstPlate();
        string s16 = Report("ShearTab", "listSTabAct", 2, "STabReport");
        Assert.Matches(@"Mfx / \(φ\. Mn\) = [^\n]*=" + Regex.Escape(t.inSTabUR.text) + @"\n", s16);
        string lrfd = Report("ShearTab", "listSTabAct", 3, "STabReport");
        Assert.Matches(@"Mrx / \(φ\. Mn\) = [^\n]*=" + Regex.Escape(t.inSTabUR.text) + @"\n", lrfd);
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void ClipAngleAddedModifiedReportedDeleted()
    {
        Model();
        var a = Get<ClipAngle>();
        Open(7);
        Do("choose ClipAngle.listCAngle 2", "type ClipAngle.indb 19", "choose ClipAngle.listCAngleAct 0", "click ClipAngle.Apply", "pick M-3", "pick M-1");
        Assert.Equal(1, a.NCAngles);
        Assert.Equal(new[] { "GCA-1", "GCA-1" }, V.GMP);
        SelectFirstPlate();
        Do("type ClipAngle.indb 22", "choose ClipAngle.listCAngleAct 1", "click ClipAngle.Apply");
        Assert.Equal(22f, a.CAdb[0]);
        SelectFirstPlate();
        AssertReport(Report("ClipAngle", "listCAngleAct", 2, "ClipAngleReport"), a.inCAngleUR.text, "Angle Connection", "CSA S16", "L102X76X9.5", "d0 = 22 mm");
        AssertReport(Report("ClipAngle", "listCAngleAct", 3, "ClipAngleReport"), a.inCAngleUR.text, "LRFD");
        AssertReport(Report("ClipAngle", "listCAngleAct", 4, "ClipAngleReport"), a.inCAngleUR.text, "ASD");
        Do("choose ClipAngle.listBWType 2", "choose ClipAngle.listSide 2", "choose ClipAngle.listCAngleAct 1", "click ClipAngle.Apply");
        SelectFirstPlate();
        // angles on both sides, bolted to the column and welded to the beam: no bolts through the beam web, and the
        // axial load is shared by the two weld groups (demo loads Vu 20, Pu 15 kips: 0.996 from torsion
        // + 15 / [2 x (2 x 2.62 + 5.91)])
        string welded = Report("ClipAngle", "listCAngleAct", 3, "ClipAngleReport");
        AssertReport(welded, a.inCAngleUR.text, "LRFD", "ns = 2");
        Assert.DoesNotMatch("Beam Web Block Tensile Rupture", welded);
        Assert.Matches(@"Rx = [^\n]*=1\.67 kips/in\.", welded);
        Do("click HideDelete.Delete_Selected");
        Assert.Equal(0, a.NCAngles);
        Assert.False(Tagged("GCA"));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void BoltedMomentConnectionAddedModifiedReportedDeleted()
    {
        Model();
        var b = Get<BoltMC>();
        // the beam's end forces at the column (member force table): Vy1 80 kN, Mx1 100 kN.m
        Do("click CanvasMenager.clickForcePanel", "cell TableForce.table 0 0 2", "cell TableForce.table 0 3 80", "cell TableForce.table 0 4 100",
            "click CanvasMenager.clickForcePanel");
        Open(2);
        Do("type BoltMC.indb 22", "type BoltMC.inXe 250", "type BoltMC.inZe 500", "type BoltMC.inte 25",
            "choose BoltMC.listBoltMCAct 0", "click BoltMC.Apply", "pick M-2", "pick M-1");
        Assert.Equal(1, b.NBMCs);
        Assert.Equal(5, V.GMP.Count(g => g == "GBMC-1"));   // end plate and four stiffeners
        Assert.Equal(6, V.GSBolt.Count(g => g == "GBMC-1"));
        Assert.Equal(-203f, V.LOff[1]);     // flange face 178 + end plate 25
        SelectFirstPlate();
        Do("type BoltMC.indb 24", "choose BoltMC.listBoltMCAct 1", "click BoltMC.Apply");
        Assert.Equal(24f, b.BMCdb[0]);
        SelectFirstPlate();
        AssertReport(Report("BoltMC", "listBoltMCAct", 2, "BMCReport"), b.inBMCUR.text, "Bolted Moment Connection", "CSA S16",
            "Mf = 100 kN.m", "d0 = 24 mm");
        Assert.NotEqual("0.00", b.inBMCUR.text);
        Do("click HideDelete.Delete_Selected");
        Assert.Equal(0, b.NBMCs);
        Assert.False(Tagged("GBMC"));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void WeldedMomentConnectionAddedAndDeleted()
    {
        Model();
        var w = Get<WeldMC>();
        Open(3);
        Do("tick WeldMC.ckWMCDPL on", "click WeldMC.Apply", "pick M-2", "pick M-1");
        Assert.Equal(1, w.NWMCs);
        Assert.Equal(5, V.GMP.Count(g => g == "GWMC-1"));   // four stiffeners and the doubler plate
        Assert.Equal(3, V.GWeld.Count(g => g == "GWMC-1")); // two flange groove welds, the web fillet
        Assert.Equal(-178f, V.LOff[1]);     // the beam is welded to the flange face
        SelectFirstPlate();
        Do("click HideDelete.Delete_Selected");
        Assert.Equal(0, w.NWMCs);
        Assert.False(Tagged("GWMC"));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void ExtendedShearTabOnAMomentConnectionAddedModifiedReportedDeleted()
    {
        Model();
        var t = Get<SESTab>();
        Open(3);
        Do("click WeldMC.Apply", "pick M-2", "pick M-1", "key Mouse1");
        int stiffener = V.MPID[0];
        Open(6);
        Do("type SESTab.indb 19", "choose SESTab.listSESTabAct 0", "click SESTab.Apply", "pick M-3", "pick MP-" + stiffener);
        Assert.Equal(1, t.NSESTabs);
        int tab = V.MPID[V.GMP.IndexOf("GSESTAB-1")];
        Do("click CanvasMenager.ClickSelObject", "pick MP-" + tab, "type SESTab.indb 22", "choose SESTab.listSESTabAct 1", "click SESTab.Apply");
        Assert.Equal(22f, t.SESTabdb[0]);
        Do("pick MP-" + V.MPID[V.GMP.IndexOf("GSESTAB-1")]);
        AssertReport(Report("SESTab", "listSESTabAct", 2, "SESTabReport"), t.inSESTabUR.text, "CSA S16", "d0 = 22 mm");
        AssertReport(Report("SESTab", "listSESTabAct", 3, "SESTabReport"), t.inSESTabUR.text, "LRFD");
        AssertReport(Report("SESTab", "listSESTabAct", 4, "SESTabReport"), t.inSESTabUR.text, "ASD", @"ts = 0\.394 in\.");  // 10 mm
        Do("click HideDelete.Delete_Selected");
        Assert.Equal(0, t.NSESTabs);
        Assert.False(Tagged("GSESTAB"));
        Assert.Equal(1, Get<WeldMC>().NWMCs);
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void ExtendedShearTabOnABoltedMomentConnectionReportsItsStiffenersInInches()
    {
        Model();
        Open(2);
        Do("type BoltMC.ints 12", "click BoltMC.Apply", "pick M-2", "pick M-1", "key Mouse1");
        Open(6);
        Do("choose SESTab.listSESTabAct 0", "click SESTab.Apply", "pick M-3", "pick MP-" + V.MPID[0]);
        Do("click CanvasMenager.ClickSelObject", "pick MP-" + V.MPID[V.GMP.IndexOf("GSESTAB-1")]);
        AssertReport(Report("SESTab", "listSESTabAct", 3, "SESTabReport"), Get<SESTab>().inSESTabUR.text, "LRFD", @"ts = 0\.472 in\.");  // 12 mm
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void ColumnSplicesAddedAndDeleted()
    {
        Model();
        var c = Get<CPSplice>();
        var e = Get<EPSplice>();
        Open(8);
        Do("click CPSplice.Apply", "pick M-1", "pick M-4");
        Assert.Equal(1, c.NCPSplices);
        Assert.Equal(4, V.GMP.Count(g => g == "GCPS-1"));     // flange plates and web plates
        Assert.Equal(28, V.GSBolt.Count(g => g == "GCPS-1")); // 2 x (2 flanges x 2 x 2 + 3 x 2 web)
        Assert.Equal(new[] { -186f, 186f }, V.MPZ0.Take(2).Select(Mathf.Round));  // outside the flanges (178 + 16 / 2)
        SelectFirstPlate();
        Do("click HideDelete.Delete_Selected");
        Assert.Equal(0, c.NCPSplices);
        Open(9);
        Do("click EPSplice.Apply", "pick M-1", "pick M-4");
        Assert.Equal(1, e.NEPSplices);
        Assert.Equal(2, V.GMP.Count(g => g == "GEPS-1"));     // one end plate on each column
        Assert.Equal(8, V.GSBolt.Count(g => g == "GEPS-1"));
        Assert.Equal(new[] { -20f, -20f }, new[] { V.ROff[0], V.LOff[3] });   // both ends cut back by the plate
        SelectFirstPlate();
        Do("click HideDelete.Delete_Selected");
        Assert.Equal(0, e.NEPSplices);
        Assert.False(Tagged("GCPS") || Tagged("GEPS"));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void BasePlateAddedModifiedDeleted()
    {
        Model();
        var b = Get<BasePL>();
        Open(10);
        Do("type BasePL.intp 25", "choose BasePL.listnx 1", "choose BasePL.listny 1", "choose BasePL.listBPLAct 0", "click BasePL.Apply", "pick M-1");
        Assert.Equal(1, b.NBasePLs);
        Assert.Equal(new[] { "GBPL-1" }, V.GMP);
        Assert.Equal(4, V.GABolt.Count(g => g == "GBPL-1"));
        Assert.Equal(-25f, V.LOff[0]);      // the column foot is cut back by the plate
        SelectFirstPlate();
        Do("type BasePL.intp 30", "choose BasePL.listBPLAct 1", "click BasePL.Apply");
        Assert.Equal(30f, b.BPLtp[0]);
        Assert.Equal(-30f, V.LOff[0]);
        SelectFirstPlate();
        Do("click HideDelete.Delete_Selected");
        Assert.Equal(0, b.NBasePLs);
        Assert.False(Tagged("GBPL"));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void WrapPlateAddedModifiedReportedDeleted()
    {
        Model();
        // Section 4, an equal-leg angle of nation "S", for the claw angles at the end.
        Do("click CanvasMenager.clickSect", "cell TableSect.table 3 1 L", "cell TableSect.table 3 2 S", "cell TableSect.table 3 3 L102X102X9.5",
            "cell TableSect.table 3 4 1", "cell TableSect.table 3 6 102", "cell TableSect.table 3 7 102", "cell TableSect.table 3 8 9.5",
            "cell TableSect.table 3 9 0", "click CanvasMenager.clickSect");
        var w = Get<WrapPL>();
        Open(11);
        Do("choose WrapPL.listCAngle 2", "type WrapPL.indb 19", "type WrapPL.inp0 150", "type WrapPL.inn0 3", "type WrapPL.ineg 200",
            "choose WrapPL.listWrapAct 0", "click WrapPL.Apply", "pick M-5", "pick M-2", "pick M-3");
        Assert.Equal(1, w.NWraps);
        Assert.Equal(5, V.GMP.Count(g => g == "GWP-1"));
        SelectFirstPlate();
        Do("type WrapPL.indb 22", "choose WrapPL.listWrapAct 1", "click WrapPL.Apply");
        Assert.Equal(22f, w.WPdb[0]);
        SelectFirstPlate();
        AssertReport(Report("WrapPL", "listWrapAct", 2, "WrapReport"), w.inWrapUR.text, "CSA S16", "d0 = 22 mm");
        AssertReport(Report("WrapPL", "listWrapAct", 3, "WrapReport"), w.inWrapUR.text, "LRFD");
        AssertReport(Report("WrapPL", "listWrapAct", 4, "WrapReport"), w.inWrapUR.text, "ASD");
        // An angle brace of nation "S" takes its area and eccentricities from its dimensions, in inches in the AISC report.
        Do("click CanvasMenager.clickSect", "cell TableSect.table 2 2 S", "click CanvasMenager.clickSect");
        AssertReport(Report("WrapPL", "listWrapAct", 3, "WrapReport"), w.inWrapUR.text, @"x1 = 0\.78 in", @"y1 = 1\.29 in", @"A0 = 2\.48 in");
        Do("click HideDelete.Delete_Selected");
        Assert.Equal(0, w.NWraps);
        Assert.False(Tagged("GWP"));
        // The brace turned into a W310X39 with claw angles of section 4: the claw length is 310 mm, 12.20 in.
        Do("click CanvasMenager.ClickSelObject", "pick M-5", "click CanvasMenager.clickModMember", "tick View.ckModSect on", "choose View.listModSType 1",
            "tick View.ckModMAngle on", "type View.inModMAngle 90", "click ModifyObject.ModifyMember", "click CanvasMenager.clickModMember",
            "tick WrapPL.ckClaw on", "choose WrapPL.listClawAngle 3", "choose WrapPL.listWrapAct 0", "click WrapPL.Apply", "pick M-5", "pick M-2", "pick M-3");
        SelectFirstPlate();
        AssertReport(Report("WrapPL", "listWrapAct", 3, "WrapReport"), w.inWrapUR.text, @"\(nca - 1\) \. pca \.tan\(30\) =  12\.20 \+ 4\.02");
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void DemoCapCountsEveryAddAndRefusesConnectionsPastTwoOfAKind()
    {
        Model();
        var e = Get<EndPL>();
        Open(4);
        Do("choose EndPL.listEndPLAct 0", "click EndPL.Apply", "pick M-3", "pick M-1", "pick M-2", "pick M-1");
        Assert.Equal(2, e.NEndPLs);
        Do("click CanvasMenager.ClickSelObject", "pick MP-" + V.MPID[0], "pick MP-" + V.MPID[1], "click HideDelete.Delete_Selected");
        Assert.Equal(0, e.NEndPLs);
        // deleting does not give the demo count back, but two adds are still within it
        Do("click EndPL.Apply", "pick M-3", "pick M-1", "key Mouse1");
        Assert.Equal(1, e.NEndPLs);
        Assert.Equal(3, EndPL.NEndPLsL);
        Assert.False(V.AlertPanel.activeSelf);
        // past two of a kind every connection Apply is refused before it arms a pick mode or runs a check
        Do("click EndPL.Apply");
        Assert.Equal("Not Applicable, Please purchase the license...", V.txtAlert.text);
        Assert.True(V.AlertPanel.activeSelf);
        Assert.Equal(0, V.opMode);
        Open(5);
        Do("choose ShearTab.listSTabAct 0", "click ShearTab.Apply");
        Assert.Equal(0, V.opMode);
        Open(3);
        Do("click WeldMC.Apply");
        Assert.Equal(0, V.opMode);
        Assert.Equal(1, e.NEndPLs);
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void ConnectionJobsRefuseWrongPicksDuplicatesAndReportsWithoutSelection()
    {
        Model();
        Open(4);
        Do("choose EndPL.listEndPLAct 2", "click EndPL.Apply");
        Assert.Equal("please select end plate shear connection first..", Get<EndPL>().txtMessage.text);
        Do("choose EndPL.listEndPLAct 0", "click EndPL.Apply", "pick M-3", "pick M-1", "pick M-3", "pick M-1", "key Mouse1");
        Assert.Equal(1, Get<EndPL>().NEndPLs);
        Assert.Equal("Connection could not be added to the exisitng one", V.txtAlert.text);
        Open(7);
        Do("choose ClipAngle.listCAngle 1", "choose ClipAngle.listCAngleAct 0", "click ClipAngle.Apply");
        Assert.Equal("N0, clip must be angle !", Get<ClipAngle>().txtMessage.text);
        Assert.Equal(0, V.opMode);
        Open(2);
        Do("choose BoltMC.listBoltMCAct 0", "click BoltMC.Apply", "pick M-5", "pick M-1", "key Mouse1");
        Assert.Equal("selected beam or column is not applicable", Get<BoltMC>().txtMessage.text);
        Assert.Equal(0, Get<BoltMC>().NBMCs);
        Open(8);
        Do("click CPSplice.Apply", "pick M-1", "pick M-2", "key Mouse1");
        Assert.Equal("selected members are not spliced in line at one joint", Get<CPSplice>().txtMessage.text);
        Assert.Equal(0, Get<CPSplice>().NCPSplices);
        Assert.Empty(PlayerLoop.errors);
    }
}
