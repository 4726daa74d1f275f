// Export the model (View.Export -> ImExport.To*) and import other programs' models (View.ImportFile0 -> FileExp -> ImExport.Import*).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each export test builds a model, writes it in one format and checks the lines in the file; each
/// import test reads a file through the browser and compares the model arrays as text, using
/// Snapshot.
/// </summary>
public class ImExportTests : SceneTest
{
    // EditTests.Frame with the members turned 90 degrees, load case WIND with no loads, then DEAD: 5 kN along X on joint 2,
    // -2 kN/m along Y on the beam.
    static readonly string[] Model = EditTests.Frame.SelectMany(c => c == "click CanvasMenager.clickMember" ? new[] { c, "type View.inMAngle 90" } : new[] { c })
        .Concat(new[] {
        "click CanvasManager2.clickBLCTable", "cell TableBLC.table 0 1 WIND", "cell TableBLC.table 1 1 DEAD",
        "click CanvasManager2.clickBLCTable", "choose View.listBLC 1",
        "choose View.listWireFrame 2", "click View.ShowWireFrame",
        "click CanvasManager2.clickjLoadPanel", "choose View.listJLDirect 0", "type View.inJLValue 5", "pick J-2", "click CanvasManager2.clickjLoadPanel",
        "click CanvasManager2.clickDLoadPanel", "choose View.listDLDirect 1", "type View.inDLValue1 -2", "type View.inDLValue2 -2", "pick PLINE-2",
        "click CanvasManager2.clickDLoadPanel", "choose View.listWireFrame 0", "click View.ShowWireFrame" }).ToArray();

    /// <summary>
    /// Rounds to one decimal in invariant culture; adding 0f turns -0 into 0, so R(-0.04) gives "0"
    /// rather than "-0", and R(203.2) gives "203.2".
    /// </summary>
    static string R(float x) => (Mathf.Round(x * 10) / 10 + 0f).ToString(CultureInfo.InvariantCulture);
    // what the formats carry: joints, members (ends, section, material, roll), sections, materials, load cases and loads
    static string Snapshot()
    {
        View v = V;
        // Seven lines joined by newlines: joints, members, sections, materials, load cases, joint
        // loads and distributed loads, in that order. The tests pick one by index, for example
        // Split('\n')[2] for the sections.
        return string.Join("\n",
            string.Join(" ", Enumerable.Range(0, v.NJoints).Select(i => v.JtID[i] + ":" + R(v.JX[i]) + "," + R(v.JY[i]) + "," + R(v.JZ[i]))),
            string.Join(" ", Enumerable.Range(0, v.NMembers).Select(i => v.MemID[i] + ":" + v.LJoint[i] + "-" + v.RJoint[i] + "/" + v.MSection[i] + "/" + R(v.MAngle[i]))),
            string.Join(" ", Enumerable.Range(0, v.NSections).Select(s => v.SType[s] + "," + v.SShape[s] + "," + v.SNation[s] + "," + v.MatType[s] + "," + R(v.ds[s].Value))),
            string.Join(" ", Enumerable.Range(0, v.NMats).Select(m => v.MatTag[m] + "," + R(v.Fy[m]) + "," + R(v.Es[m]) + "," + R(v.u[m]) + "," + R(v.uw[m]))),
            string.Join(" ", Enumerable.Range(0, v.NBLCs).Select(c => v.BLCTag[c])),
            string.Join(" ", Enumerable.Range(0, v.NJLoads).Select(i => v.JLBLC[i] + ":" + v.JLJoint[i] + "/" + v.JLDirect[i] + "=" + R(v.JLValue[i]))),
            string.Join(" ", Enumerable.Range(0, v.NDLoads).Select(i => v.DLBLC[i] + ":" + v.DLMember[i] + "/" + v.DLDirect[i] + "=" + R(v.DLValue1[i]) + "," + R(v.DLValue2[i]) + "@" + R(v.DLDist1[i]) + "-" + R(v.DLDist2[i]))));
    }

    // exports in the chosen format, checks the message and returns the file's lines
    string[] Export(int format, string file, string what)
    {
        // The same name is used in the expected message and in the path read, so the file is
        // looked up relative to the working folder.
        Do("click CanvasMenager.clickExport", "choose View.listExport " + format, "click View.Export");
        Assert.Equal(what + " is saved to " + file + " in the project folder", Message);
        return File.ReadAllLines(file);
    }

    // imports with the browser as a user does: the type, the file listed in the panel, Open
    void Import(int type, string file)
    {
        Do("choose View.listImport " + type, "click View.ImportFile0");
        // The browser lists the file by its full path as its first entry, so index 0 is the file
        // just written.
        Assert.Equal(Path.GetFullPath(file), Get<FileExp>().listFileExp.options[0].text);
        Do("choose FileExp.listFileExp 0", "click FileExp.FileApply");
    }

    void RoundTrip(int format, int type, string file, string what, params string[] records)
    {
        Do(Model);
        string before = Snapshot();
        // "2:2/1=5" means case 2 (DEAD), joint 2, direction 1, value 5: the joint load of the
        // model is there before export.
        Assert.Contains("2:2/1=5", before);
        string[] lines = Export(format, file, what);
        // Each record must match one whole line of the file, not just part of one.
        foreach (string r in records) Assert.Contains(r, lines);
        Import(type, file);
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal("4 joints, 2 members and 2 load cases are imported", Message);
        // An equal snapshot means the export and import lost nothing that Snapshot shows,
        // including the -90 written for the members' 90-degree angle.
        Assert.Equal(before, Snapshot());
        Assert.NotNull(GameObject.Find("M-2"));
    }

    /// <summary>
    /// STAAD is export entry 1 and import type 0; coordinates are written in metres, so joint 3 at
    /// 4000,3000 mm reads "3 4 3 0;".
    /// </summary>
    [Fact]
    public void StaadExportReadsBackTheSameModel() =>
        RoundTrip(1, 0, "Assembly-CSharp_Data_STAAD.std", "STAAD model", "3 4 3 0;", "2 2 3;", "2 TABLE ST W8X31", "BETA -90 MEMB 2", "2 FX 5");

    /// <summary>
    /// RISA writes quoted names; joint N3 again appears in metres as 4 3 0.
    /// </summary>
    [Fact]
    public void RisaExportReadsBackTheSameModel() =>
        RoundTrip(2, 1, "Assembly-CSharp_Data_RISA.r3d", "RISA-3D model", "\"N3\" 4 3 0;", "\"M2\" \"N2\" \"N3\" \"\" -90 \"W8X31\" \"A992\";");

    /// <summary>
    /// S-FRAME writes the member line with its ends, section, material and -90 angle on one line.
    /// </summary>
    [Fact]
    public void SframeExportReadsBackTheSameModel() =>
        RoundTrip(3, 2, "Assembly-CSharp_Data_SFRAME.tel", "S-FRAME model", "3 4 0 3", "2 2 3 W8X31 A992 -90");

    [Fact]
    public void StaadWeldedSectionWithNoExactRowTakesTheNearestRow()
    {
        // The file is in metres and kN and names a welded section with no exact row; the import
        // takes WWF1000X223 with depth 1000.
        File.WriteAllText("frame.std", string.Join("\n", "STAAD SPACE", "UNIT METER KN", "JOINT COORDINATES", "1 0 0 0; 2 6 0 0;",
            "MEMBER INCIDENCES", "1 1 2;", "MEMBER PROPERTY CANADIAN", "1 TABLE ST WW1000X220", "FINISH"));
        Import(0, "frame.std");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal("W,WWF1000X223,C,1,1000", Snapshot().Split('\n')[2]);
    }

    [Fact]
    public void Sap2000ExportWritesJointsFramesSectionsAndLoads()
    {
        Do(Model);
        string[] l = Export(7, "Assembly-CSharp_Data_SAP2000.s2k", "SAP2000 model");
        Assert.Empty(PlayerLoop.errors);
        // Exactly four coordinate lines, one per joint of the model.
        Assert.Equal(4, l.Count(x => x.Contains("Joint=") && x.Contains("CoordType=Cartesian")));
        // The model's vertical y goes to Z and lengths are in metres: joint 3 at (4000,3000,0) mm
        // becomes X=4, Y=0, Z=3.
        Assert.Contains("   Joint=3   CoordSys=GLOBAL   CoordType=Cartesian   XorR=4   Y=0   Z=3", l);
        Assert.Contains("   Frame=2   JointI=2   JointJ=3", l);
        Assert.Contains(l, x => x.StartsWith("   SectionName=\"W8X31\"   Material=\"A992\"   Shape=\"I/Wide Flange\""));
        Assert.Contains("   Frame=2   Angle=-90", l);
        Assert.Contains(l, x => x.StartsWith("   Joint=2   LoadPat=\"DEAD\"   CoordSys=GLOBAL   F1=5"));
        Assert.Equal("END TABLE DATA", l.Last());
    }

    [Fact]
    public void DxfExportDrawsTheFrontView()
    {
        Do(EditTests.Frame);
        // Entry 1 of the view list is the front view that the drawing is made from.
        Do("choose View.listView 1", "click View.set3DView");
        string[] l = Export(0, "Assembly-CSharp_Data_DXF.dxf", "DXF drawing");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal(new[] { "0", "EOF" }, l.TakeLast(2));
        // LINE entities: layer (code 8) and ends (10, 20, 11, 21), in mm of the model
        List<(string layer, float len)> Lines() => Enumerable.Range(0, l.Length - 1).Where(i => l[i] == "0" && l[i + 1] == "LINE").Select(i => {
            // Steps over group-code/value pairs from the LINE entity until it reaches code c, then
            // returns the value after it.
            string Code(string c) { int k = i + 2; while (l[k] != c) k += 2; return l[k + 1]; }
            float F(string c) => float.Parse(Code(c), CultureInfo.InvariantCulture);
            return (layer: Code("8"), len: Mathf.Round(new Vector2(F("11") - F("10"), F("21") - F("20")).magnitude));
        }).ToList();
        var lines = Lines();
        // The centrelines are 3000 and 4000 long, the lengths of the column and the beam.
        Assert.Equal(new[] { 3000f, 4000f }, lines.Where(x => x.layer == "CENTER").Select(x => x.len).Distinct().OrderBy(x => x));
        Assert.Contains(lines, x => x.layer == "HIDDEN");
        // the section made a channel: its members hide edges behind them as the W's do
        Do("click CanvasMenager.clickSect", "cell TableSect.table 0 1 C", "cell TableSect.table 0 6 200", "cell TableSect.table 0 7 60",
            "cell TableSect.table 0 8 10", "cell TableSect.table 0 9 6", "click CanvasMenager.clickSect");
        Assert.Equal("C", V.SType[0]);
        l = Export(0, "Assembly-CSharp_Data_DXF.dxf", "DXF drawing");
        // Skip(1) lines each value up with the code before it, so this keeps the values that
        // follow code 8, that is the layer names.
        Assert.Contains("HIDDEN", l.Skip(1).Where((x, i) => l[i] == "8"));
        // a 200x60 bar: the column turned, the corner mitred, so both members are cut; each draws both faces and the edges between
        Do("click CanvasMenager.clickSect", "cell TableSect.table 0 1 R", "click CanvasMenager.clickSect", "click CanvasMenager.ClickSelObject", "pick M-1",
            "click CanvasMenager.clickModMember", "tick View.ckModMAngle on", "type View.inModMAngle 90", "click ModifyObject.ModifyMember",
            "click CanvasMenager.clickModMember", "click CanvasManager2.ApplySlope", "pick M-1", "pick M-2");
        // After the column is turned 90 degrees and the slope is applied to both members, MNormal
        // reads 1 and 2.
        Assert.Equal((1, 2), (V.MNormal[0], V.MNormal[1]));
        l = Export(0, "Assembly-CSharp_Data_DXF.dxf", "DXF drawing");
        // Every listed length must occur among the layer-0 lines: 200 is the bar depth, 283
        // matches 200·√2 rounded, and 2900/3100 and 3900/4100 are 3000 and 4000 minus and plus
        // half of 200.
        Assert.Subset(Lines().Where(x => x.layer == "0").Select(x => x.len).ToHashSet(), new HashSet<float> { 200, 283, 2900, 3100, 3900, 4100 });
    }

    [Fact]
    public void IfcColumnAndBeamBecomeMembers()
    {
        // The file uses mm. The column is extruded 3000 along z from the origin; the beam sits at
        // z 3000 and is extruded 4000 along its local z, which placement #16 points along x.
        File.WriteAllText("frame.ifc", string.Join("\n", "ISO-10303-21;", "HEADER;", "FILE_SCHEMA(('IFC2X3'));", "ENDSEC;", "DATA;",
            "#1=IFCSIUNIT(*,.LENGTHUNIT.,.MILLI.,.METRE.);", "#2=IFCCARTESIANPOINT((0.,0.,0.));", "#3=IFCDIRECTION((0.,0.,1.));",
            "#4=IFCDIRECTION((1.,0.,0.));", "#5=IFCDIRECTION((0.,1.,0.));", "#6=IFCAXIS2PLACEMENT3D(#2,#3,#4);", "#7=IFCLOCALPLACEMENT($,#6);",
            "#8=IFCISHAPEPROFILEDEF(.AREA.,'W8X31',$,203.,203.,7.2,11.,$);", "#9=IFCEXTRUDEDAREASOLID(#8,#6,#3,3000.);",
            "#10=IFCSHAPEREPRESENTATION($,'Body','SweptSolid',(#9));", "#11=IFCPRODUCTDEFINITIONSHAPE($,$,(#10));",
            "#12=IFCCOLUMN('0a',$,'C1',$,$,#7,#11,$);", "#13=IFCCARTESIANPOINT((0.,0.,3000.));", "#14=IFCAXIS2PLACEMENT3D(#13,#3,#4);",
            "#15=IFCLOCALPLACEMENT($,#14);", "#16=IFCAXIS2PLACEMENT3D(#2,#4,#5);", "#17=IFCEXTRUDEDAREASOLID(#8,#16,#3,4000.);",
            "#18=IFCSHAPEREPRESENTATION($,'Body','SweptSolid',(#17));", "#19=IFCPRODUCTDEFINITIONSHAPE($,$,(#18));",
            "#20=IFCBEAM('0b',$,'B1',$,$,#15,#19,$);", "#21=IFCMATERIAL('A992');", "#22=IFCRELASSOCIATESMATERIAL('0c',$,$,$,(#12,#20),#21);",
            "ENDSEC;", "END-ISO-10303-21;"));
        Import(3, "frame.ifc");
        Assert.Empty(PlayerLoop.errors);
        // The column top and the beam start are the same point, so they share one joint: 3 joints
        // for 2 members.
        Assert.Equal("3 joints, 2 members and 0 load cases are imported", Message);
        string[] s = Snapshot().Split('\n');
        // IFC z becomes model y: (0,0,3000) gives 0,3000,0 and (4000,0,3000) gives 4000,3000,0.
        Assert.Equal("1:0,0,0 2:0,3000,0 3:4000,3000,0", s[0]);
        Assert.Matches("^1:1-2/1/-?180 2:2-3/1/0$", s[1]);     // the column's web along IFC y (model z), the beam's web up
        // The depth 203.2 comes from the W8X31 row that the name matched, not the 203 written in
        // the file.
        Assert.Equal("W,W8X31,A,1,203.2", s[2]);
        Assert.StartsWith("A992,", s[3]);
        Assert.NotNull(GameObject.Find("M-1"));
    }

    [Fact]
    public void Cis2AnalysisElementsBecomeMembers()
    {
        // CIS/2 elements take their ends from ELEMENT_NODE_CONNECTIVITY records, and the nodes are
        // listed in mm.
        File.WriteAllText("frame.stp", string.Join("\n", "ISO-10303-21;", "HEADER;", "FILE_SCHEMA(('STRUCTURAL_FRAME_SCHEMA'));", "ENDSEC;", "DATA;",
            "#1=(LENGTH_UNIT()NAMED_UNIT(*)SI_UNIT(.MILLI.,.METRE.));", "#2=CARTESIAN_POINT('',(0.,0.,0.));",
            "#3=CARTESIAN_POINT('',(0.,0.,3000.));", "#4=CARTESIAN_POINT('',(4000.,0.,3000.));",
            "#5=NODE(1,'N1',#2,$);", "#6=NODE(2,'N2',#3,$);", "#7=NODE(3,'N3',#4,$);", "#8=SECTION_PROFILE_I_TYPE(1,'W8X31',$,$,5,.F.);",
            "#9=ELEMENT_CURVE_SIMPLE(1,'E1',$,1,$,#8,$);", "#10=ELEMENT_CURVE_SIMPLE(2,'E2',$,1,$,#8,$);",
            "#11=ELEMENT_NODE_CONNECTIVITY(1,'',#5,#9,$,$);", "#12=ELEMENT_NODE_CONNECTIVITY(2,'',#6,#9,$,$);",
            "#13=ELEMENT_NODE_CONNECTIVITY(1,'',#6,#10,$,$);", "#14=ELEMENT_NODE_CONNECTIVITY(2,'',#7,#10,$,$);", "ENDSEC;", "END-ISO-10303-21;"));
        Import(4, "frame.stp");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal("3 joints, 2 members and 0 load cases are imported", Message);
        string[] s = Snapshot().Split('\n');
        Assert.Equal("1:0,0,0 2:0,3000,0 3:4000,3000,0", s[0]);
        // Both members come in with angle 0, and both use section 1.
        Assert.Equal("1:1-2/1/0 2:2-3/1/0", s[1]);
        Assert.Equal("W,W8X31,A,1,203.2", s[2]);
        Assert.NotNull(GameObject.Find("M-2"));
    }

    [Fact]
    public void Cis2EqualLegDoubleAngleFindsItsChineseRow()
    {
        File.WriteAllText("brace.stp", string.Join("\n", "ISO-10303-21;", "HEADER;", "FILE_SCHEMA(('STRUCTURAL_FRAME_SCHEMA'));", "ENDSEC;", "DATA;",
            "#1=(LENGTH_UNIT()NAMED_UNIT(*)SI_UNIT(.MILLI.,.METRE.));", "#2=CARTESIAN_POINT('',(0.,0.,0.));",
            "#3=CARTESIAN_POINT('',(4000.,0.,3000.));", "#5=NODE(1,'N1',#2,$);", "#6=NODE(2,'N2',#3,$);",
            "#8=SECTION_PROFILE_ANGLE(1,'2L63X5',$,$,5,.F.);", "#9=ELEMENT_CURVE_SIMPLE(1,'E1',$,1,$,#8,$);",
            "#11=ELEMENT_NODE_CONNECTIVITY(1,'',#5,#9,$,$);", "#12=ELEMENT_NODE_CONNECTIVITY(2,'',#6,#9,$,$);", "ENDSEC;", "END-ISO-10303-21;"));
        Import(4, "brace.stp");
        Assert.Empty(PlayerLoop.errors);
        // The name 2L63X5 is matched to the row 2L63X63X5, with depth 63.
        Assert.Equal("2L,2L63X63X5,H,1,63", Snapshot().Split('\n')[2]);
    }

    [Fact]
    public void ImportRefusesAFileOfAnotherTypeAndOpensThePipePanelPastTheFormats()
    {
        Do(EditTests.Frame);
        // The file holds only the STEP header line.
        File.WriteAllText("frame.ifc", "ISO-10303-21;");
        // The browser is opened for IFC so that it lists frame.ifc; the type is then switched to
        // STAAD before Open.
        Do("choose View.listImport 3", "click View.ImportFile0", "choose View.listImport 0");   // STAAD chosen once the browser lists it
        Do("choose FileExp.listFileExp 0", "click FileExp.FileApply");
        Assert.Equal("The opened file is not STAAD Pro. ", V.txtAlert.text);
        // The STAAD reader refuses the file, but only after the frame has already been cleared.
        Assert.Equal(0, V.NJoints);                     // the model is cleared before the check
        Do("choose View.listImport 3", "click View.ImportFile0");
        Assert.Equal("file type:  .ifc", Get<FileExp>().txtMessage.text);
        // The panel is closed first; import entry 5 comes after the formats and opens the pipe
        // panel instead of the browser.
        Do("click FileExp.ClickFileExpPanel", "choose View.listImport 5", "click View.ImportFile0");
        Assert.True(Get<ImportPipe>().pipePanel.activeSelf);
        Assert.Empty(PlayerLoop.errors);
    }
}
