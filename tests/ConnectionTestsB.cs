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

    // Frame: column M-1 J1-J2, beam M-2 J2-J3, brace M-3 (section s) from J4 to joint j.
    void Frame(int s, int j) => Model("0 0 0; 0 4000 0; 6000 4000 0; 6000 0 0; 3000 4000 0", "1 1 2", "2 2 3", $"{s} 4 {j}");

    // Truss: chord M-1 J1-J2 (HSS8X8), bracings (HSS4X4) from the chord at J3 (or J7, J8 beside it) to J4, J5, J6.
    void Truss(params string[] bracings) =>
        Model("0 0 0; 6000 0 0; 3000 0 0; 3000 1800 0; 0 1800 0; 6000 1800 0; 2920 0 0; 3080 0 0", new[] { "3 1 2" }.Concat(bracings).ToArray());

    void Open(int n) => Do("choose CanvasManager2.listConnect " + n, "click CanvasManager2.Connections");

    // Selects a drawn part (or member) with a pick in select mode.
    void Select(string name) => Do("click CanvasMenager.ClickSelObject", "pick " + name);

    // Runs design action act of cls on the selected connection and presses its report button. The report file
    // holds the parts, the governing ratio shown in the UR box as one of its checks, and ends with a check's ratio.
    string[] Report(string cls, string list, int act, string button, InputField ur, params string[] parts)
    {
        string file = Application.dataPath + "_Report.html";
        File.Delete(file);
        Do($"choose {cls}.{list} {act}", $"click {cls}.Apply", $"click {cls}.{button}");
        Assert.StartsWith("review report file", Message);
        string[] r = File.ReadAllLines(file).Select(l => Regex.Replace(l, "</?[a-zA-Z][^>]*>|&nbsp;", "").Trim()).Where(l => l != "").ToArray();
        foreach (string p in parts) Assert.Contains(r, l => l.Contains(p));
        Assert.Matches(@"^\d+\.\d\d$", ur.text);
        Assert.Contains(r, l => Regex.IsMatch(l, "=" + Regex.Escape(ur.text) + "$"));
        Assert.Matches(@"=\s*\d+\.\d\d$", r.Last());
        return r;
    }

    // Whether any part (misc plate, hole, bolt, weld) carries the tag.
    static bool Tagged(string tag) => new[] { V.GMP, V.GHole, V.GSBolt, V.GWeld }.Any(l => l.Any(g => g.StartsWith(tag)));

    [Fact]
    public void VerticalBracingAddedModifiedReportedDeleted()
    {
        Frame(5, 5);
        var b = Get<VBracing1>();
        Open(12);
        Do("tick VBracing1.ckBolted on", "tick VBracing1.ckEndPL off", "tick VBracing1.ckCPlate off", "tick VBracing1.ckClaw off",
            "type VBracing1.intp 13", "type VBracing1.indb 19", "type VBracing1.ing0 45", "type VBracing1.inp0 100",
            "type VBracing1.ine0 45", "type VBracing1.inn0 2", "type VBracing1.inw0 6",
            "choose VBracing1.listVB1Act 0", "click VBracing1.Apply", "pick M-3", "pick M-2");
        Assert.Equal(new[] { 1 }, b.VB1ID);
        Assert.Equal((3, 2, 1), (b.VB1Bracing[0], b.VB1Beam1[0], b.VB1End0[0] == 2 ? 1 : 0));
        Assert.Equal(new[] { "GVB1-1" }, V.GMP);
        Assert.Equal(2, V.GSBolt.Count(g => g == "GVB1-1"));
        Select("MP-" + V.MPID[0]);
        Do("type VBracing1.inn0 3", "choose VBracing1.listVB1Act 1", "click VBracing1.Apply");
        Assert.Equal(3, b.VB1n0[0]);
        Assert.Equal(3, V.GSBolt.Count(g => g == "GVB1-1"));
        Select("MP-" + V.MPID[0]);
        Report("VBracing1", "listVB1Act", 2, "VB1Report", b.inVB1UR, "Simple Bracing Connection Design", "CSA S16", "Pf = 50.0 kN",
            "n0 = 3", "Bolt Shear", "Block Shear", "W18X35");
        Assert.StartsWith("for demo version", V.txtAlert.text);
        Report("VBracing1", "listVB1Act", 3, "VB1Report", b.inVB1UR, "(LRFD)", "Pu = 10.0 kips", "dh =  d0 + 1/16 =0.81 in.", "Bolt Shear");
        Report("VBracing1", "listVB1Act", 4, "VB1Report", b.inVB1UR, "(ASD)", "Pa = 10.0 kips", "&Omega;");
        Do("click View.DeleteSelected");
        Assert.Empty(b.VB1ID);
        Assert.False(Tagged("GVB1"));
        Assert.Equal(3, V.NMembers);
        Assert.Empty(PlayerLoop.errors);
    }
}
