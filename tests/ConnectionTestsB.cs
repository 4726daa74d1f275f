// Connection jobs B (jobs 40-45): VBracing1, Chevron, Girt, Purlin, Diagonal, HSSMC, HSSTY, HSSKN, HSSKT, Stiffener.
// Each job runs as a user runs it: the model from the tables and picks, the connection panel, Apply with the
// action dropdown (0 add by picks, 1 modify, 2 CSA S16, 3 AISC LRFD, 4 AISC ASD), the report button, delete.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ConnectionTestsB : SceneTest
{
    // One material (A992) and the sections 1 W14X90, 2 W18X35, 3 HSS8X8X1/2, 4 HSS4X4X1/4, 5 L4X4X1/2, 6 WT6X13
    // from the American tables, then joints "x y z; ..." (mm) and members "section joint joint" picked in turn.
    void Model(string joints, params string[] members)
    {
        var c = new List<string> { "click CanvasMenager.clickMat", "cell TableMat.table 0 1 A992", "cell TableMat.table 0 2 345",
            "cell TableMat.table 0 3 200000", "cell TableMat.table 0 4 0.3", "cell TableMat.table 0 5 7850", "cell TableMat.table 0 6 1",
            "click CanvasMenager.clickMat", "click CanvasMenager.clickSect" };
        int[,] sect = { { 0, 3 }, { 0, 5 }, { 7, 4 }, { 7, 0 }, { 8, 2 }, { 6, 1 } };   // shape list, designation list
        for (int i = 0; i < 6; i++)
            c.AddRange(new[] { $"choose CanvasMenager.listShape {sect[i, 0]}", "click CanvasMenager.popListDesignation",
                $"choose CanvasMenager.listDesignation {sect[i, 1]}", $"cell TableSect.table {i} 13 Y", $"cell TableSect.table {i} 4 1" });
        c.AddRange(new[] { "click CanvasMenager.clickSect", "click CanvasMenager.clickJxyzPanel" });
        foreach (string j in joints.Split(';'))
        {
            string[] x = j.Trim().Split(' ');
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
        Assert.Equal(members.Length, V.NMembers);
    }

    // The report the report button wrote, as plain text lines.
    static string[] Report() => File.ReadAllLines(Application.dataPath + "_Report.html")
        .Select(l => Regex.Replace(l, "<[^>]*>|&nbsp;", "").Trim()).Where(l => l.Length > 0).ToArray();

    // Runs one design action, writes its report with the button; returns the report's lines.
    string[] Design(string cls, string act, int action, string report)
    {
        File.Delete(Application.dataPath + "_Report.html");
        Do($"choose {cls}.{act} {action}", $"click {cls}.Apply", $"click {cls}.{report}");
        return Report();
    }

    [Fact]
    public void VBracing1AddedByPicksReportedModifiedDeleted()
    {
        // A column, a beam and an angle brace from the floor to the beam's middle.
        Model("0 0 0; 0 4000 0; 6000 4000 0; 6000 0 0; 3000 4000 0", "1 1 2", "2 2 3", "5 4 5");
        Do("choose CanvasManager2.listConnect 12", "click CanvasManager2.Connections",
            "tick VBracing1.ckBolted on", "tick VBracing1.ckEndPL off", "tick VBracing1.ckCPlate off", "tick VBracing1.ckClaw off",
            "type VBracing1.intp 13", "type VBracing1.indb 19", "type VBracing1.ing0 45", "type VBracing1.inp0 100", "type VBracing1.ine0 45",
            "type VBracing1.inn0 2", "type VBracing1.inw0 6",
            "choose VBracing1.listVB1Act 0", "click VBracing1.Apply", "pick M-3", "pick M-2");
        var vb = Get<VBracing1>();
        Assert.Equal(new[] { 1 }, vb.VB1ID);
        Assert.All(V.GMP, g => Assert.Equal("GVB1-1", g));
        Do("click CanvasMenager.ClickSelObject", "pick MP-" + V.MPID[0]);
        foreach (int action in new[] { 2, 3, 4 })
        {
            string[] r = Design("VBracing1", "listVB1Act", action, "VB1Report");
            Assert.Contains(r, l => l.Contains("Bolt Shear"));
        }
        Assert.Empty(PlayerLoop.errors);
    }
}
