// Loads per load case, copy/show a load case, the model tables on their panels, and the steel tools (jobs 27-29).
using System.IO;
using System.Linq;
using SLS.Widgets.Table;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its own model, through Build for the loads or Do(Model) and parts of it for the
/// tables and tools. It then checks the V lists, the drawn objects and the table widgets.
/// </summary>
public class LoadsTablesTests : SceneTest
{
    // material A36, section W8X31 from the American tables, plate type 10 mm, cases DEAD and LIVE,
    // joints 1-4 (a 6000 x 3000 rectangle in the XZ plane), member 1 (J-1 to J-2), plate 1 on J-1..J-4
    static readonly string[] Model = {
        "click CanvasMenager.clickMat",
        "cell TableMat.table 0 1 a36", "cell TableMat.table 0 2 250", "cell TableMat.table 0 3 200000",
        "cell TableMat.table 0 4 0.3", "cell TableMat.table 0 5 7850", "cell TableMat.table 0 6 1",
        "click CanvasMenager.clickMat",
        "click CanvasMenager.clickSect", "cell TableSect.table 0 4 1", "cell TableSect.table 0 13 Y", "click CanvasMenager.clickSect",
        "click CanvasMenager.clickPLType", "cell TablePLType.table 0 1 1", "cell TablePLType.table 0 3 10", "click CanvasMenager.clickPLType",
        "click CanvasManager2.clickBLCTable", "cell TableBLC.table 0 1 dead", "cell TableBLC.table 1 1 live", "click CanvasManager2.clickBLCTable",
        "type View.inJx 0", "type View.inJy 0", "type View.inJz 0", "click AddTools.AddJoint",
        "type View.inJx 6000", "click AddTools.AddJoint", "type View.inJz 3000", "click AddTools.AddJoint",
        "type View.inJx 0", "click AddTools.AddJoint",
        "click CanvasMenager.clickMember", "pick J-1", "pick J-2", "click CanvasMenager.clickMember",
        "click CanvasMenager.clickPlate", "pick J-1", "pick J-2", "pick J-3", "pick J-4", "click CanvasMenager.clickPlate" };

    static readonly string[] LoadView = {
        "choose CanvasManager2.listWireFrame 2", "click View.ShowWireFrame", "click CanvasManager2.SelectLoadPanel" };

    /// <summary>
    /// Runs the model, the load view steps and the test's own commands as one sequence.
    /// </summary>
    void Build(params string[] more) => Do(Model.Concat(LoadView).Concat(more).ToArray());

    static GameObject Find(string name) => GameObject.Find(name);
    /// <summary>
    /// Returns the text of the label object with that name, such as "JL-1_VALUE" beside joint load
    /// 1.
    /// </summary>
    static string Shown(string name) => Find(name).GetComponent<TextMesh>().text;
    // the table widget on the panel of table script TS (found while its panel is shut too)
    static Table Tab<TS>() where TS : Component => ((TS)Object.FindObjectsOfType(typeof(TS), true)[0]).GetComponent<Table>();
    static void Near(Vector3 a, Vector3 b) => Assert.True(Vector3.Distance(a, b) < 0.01f, a + " != " + b);

    [Fact]
    public void JointLoadsInKipsAreForcesForFxToFzAndMomentsFromMx()
    {
        // Unit choice 1 switches input to kips. Direction choices 2 and 3 are stored as 3 and 4,
        // one more than the list index.
        Build("choose CanvasMenager.listUnit 1", "click CanvasMenager.settingUnit",
            "click CanvasManager2.clickjLoadPanel", "choose View.listJLDirect 2", "type View.inJLValue -10", "pick J-2",
            "choose View.listJLDirect 3", "type View.inJLValue 100", "pick J-3");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal(new[] { 3, 4 }, V.JLDirect);
        Assert.Equal(new[] { 2, 3 }, V.JLJoint);
        Assert.Equal(-44.48f, V.JLValue[0], 3);                       // FZ: 10 kips
        Assert.Equal(100 * 4.448f * 25.4f / 1000f, V.JLValue[1], 3);  // MX: 100 in.kips
        // The labels keep the typed kips values, while the lists hold -10 × 4.448 = -44.48 and 100
        // × 4.448 × 25.4 / 1000 ≈ 11.30.
        Assert.Equal("-10", Shown("JL-1_VALUE"));
        Assert.Equal("100", Shown("JL-2_VALUE"));
        // The first load is on joint 2, drawn at (6000,0,0).
        Near(new Vector3(6000, 0, 0), Find("JL-1").transform.position);
    }

    [Fact]
    public void ConcentratedLoadGoesOnThePickedMemberAtItsDistance()
    {
        // No case is chosen, so the loads go to case 1. Picking PLINE-1 sets member 1, and
        // direction choice 1 is stored as 2.
        Build("click CanvasManager2.clickCLoadPanel", "choose View.listCLDirect 1", "type View.inCLValue 5",
            "type View.inCLDist 2000", "pick PLINE-1", "type View.inCLValue 7", "pick PLINE-1");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal(1, V.NCLoads);                                   // the same member, case, direction and place: replaced
        Assert.Equal((1, 1, 2, 7f, 2000f), (V.CLMember[0], V.CLBLC[0], V.CLDirect[0], V.CLValue[0], V.CLDist[0]));
        // The load is drawn 2000 from J-1 at (0,0,0) along the member toward (6000,0,0).
        Near(new Vector3(2000, 0, 0), Find("CL-1").transform.position);
        Assert.Equal("7", Shown("CL-1_VALUE"));
    }

    [Fact]
    public void DistributedLoadWithoutDistancesSpansTheMember()
    {
        // With no distances typed, the load runs from 0 to 6000, the whole length of member 1, and
        // the values 2 and 3 are kept as typed.
        Build("click CanvasManager2.clickDLoadPanel", "choose View.listDLDirect 1", "type View.inDLValue1 2",
            "type View.inDLValue2 3", "pick PLINE-1");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal((1, 2f, 3f, 0f, 6000f), (V.DLMember[0], V.DLValue1[0], V.DLValue2[0], V.DLDist1[0], V.DLDist2[0]));
        Assert.NotNull(Find("DL-1"));
    }

    [Fact]
    public void SurfaceLoadGoesOnThePickedPlateForTheChosenCase()
    {
        // Case choice 1, made before the panel opens, gives case 2 (LIVE), and direction choice 1
        // gives 2.
        Build("choose View.listBLC 1", "click CanvasManager2.clickSLoadPanel", "choose View.listSLDirect 1",
            "type View.inSLValue 3", "pick PT-1");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal((1, 2, 2, 3f), (V.SLPlate[0], V.SLBLC[0], V.SLDirect[0], V.SLValue[0]));
        Assert.NotNull(Find("SL-1"));
    }

    [Fact]
    public void ApplyWaysAddToTheSelectionThenSetAndScaleTheSelectedLoads()
    {
        // With J-1 and J-4 selected, way 1 with direction choice 0 and value 4 puts one load on
        // each selected joint.
        Build("click CanvasMenager.ClickSelObject", "pick J-1", "pick J-4",
            "choose View.listJLWays 1", "choose View.listJLDirect 0", "type View.inJLValue 4", "click AddTools.ApplyJointLoads");
        Assert.Equal(new[] { 1, 4 }, V.JLJoint);
        // Picking JL-2 selects the load on J-4. Way 3 gives it direction 2, way 4 sets it to 6,
        // and way 5 scales it to 6 × 0.5 = 3. The load on J-1 keeps direction 1 and value 4.
        Do("pick JL-2", "choose View.listJLWays 3", "choose View.listJLDirect 1", "click AddTools.ApplyJointLoads",
            "choose View.listJLWays 4", "type View.inJLValue 6", "click AddTools.ApplyJointLoads",
            "choose View.listJLWays 5", "type View.inJLValue 0.5", "click AddTools.ApplyJointLoads",
            "choose View.listJLWays 2", "type View.inJLValue 9", "click AddTools.ApplyJointLoads");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal(new[] { 2 }, V.SelJL);
        Assert.Equal(new[] { 1, 2 }, V.JLDirect);
        Assert.Equal(new[] { 4f, 3f }, V.JLValue);
    }

    [Fact]
    public void CopiedCaseIsShownAloneAndSavedWithTheModel()
    {
        // A joint load on J-2 and a distributed load on member 1 go into case 1. Both kinds are
        // then copied from case 1 to case 2, case 2 is shown, and the model is saved under the
        // name m.
        Build("click CanvasManager2.clickjLoadPanel", "choose View.listJLDirect 1", "type View.inJLValue -10", "pick J-2",
            "click CanvasManager2.clickjLoadPanel", "click CanvasManager2.clickDLoadPanel", "type View.inDLValue1 2", "pick PLINE-1",
            "click CanvasManager2.clickDLoadPanel",
            "click CanvasManager2.clickCopyBLCPanel", "choose View.listCopyFrom 0", "choose View.listCopyTo 1",
            "tick View.ckCBLCJLoad on", "tick View.ckCBLCDLoad on", "click ModifyObject.CopyBLC",
            "choose View.listBLC 1", "click HideDelete.ChangeLoadCase",
            "click View.SaveAs0", "type FileExp.inSaveFile m", "click FileExp.FileApply");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal(new[] { 1, 2 }, V.JLBLC);
        Assert.Equal(new[] { 1, 2 }, V.DLBLC);
        // Only loads of the shown case are on, so the original JL-1 is not drawn while its copy
        // JL-2 is.
        Assert.Equal(new[] { false, true }, V.JLOn);
        Assert.Null(Find("JL-1"));
        Assert.NotNull(Find("JL-2"));
        Assert.NotNull(Find("DL-2"));
        // Saving under the name m writes m.s3d.
        string[] f = File.ReadAllLines("m.s3d");
        int j = System.Array.IndexOf(f, "JOINT_LOADS");
        // The joint-load section opens with the count 2 and holds both the original and its copy,
        // so copied loads are written with the model.
        Assert.Equal(new[] { "2", "2,1,2,-10,1", "0,0", "2,2,2,-10,2" }, f.Skip(j + 1).Take(4));
        Assert.Contains("LIVE", f);
    }

    [Fact]
    public void LoadsOutsideTheMemberOrCopiedOntoTheirOwnCaseAreRefused()
    {
        // A distance of 6000 equals the full length of member 1 and is refused as outside it.
        Build("click CanvasManager2.clickCLoadPanel", "type View.inCLValue 5", "type View.inCLDist 6000", "pick PLINE-1");
        Assert.Equal("loading location outside of member", V.txtAlert.text);
        // A start of 3000 beyond an end of 1000 is refused.
        Do("click CanvasManager2.clickCLoadPanel", "click CanvasManager2.clickDLoadPanel", "type View.inDLValue1 2",
            "type View.inDLDist1 3000", "type View.inDLDist2 1000", "pick PLINE-1");
        Assert.Equal(" end location should be bigger than starting location ", V.txtAlert.text);
        // The copy lists are left untouched, so source and target are the same case and the copy
        // is refused.
        Do("click CanvasManager2.clickDLoadPanel", "click CanvasManager2.clickCopyBLCPanel", "tick View.ckCBLCJLoad on",
            "click ModifyObject.CopyBLC");
        Assert.Equal("BLC couldn't be copied to itself", V.txtAlert.text);
        Do("choose View.listBLC 2", "click CanvasManager2.clickjLoadPanel", "type View.inJLValue 1", "pick J-1");  // no third case
        // None of the refused loads was stored.
        Assert.Equal(0, V.NCLoads + V.NDLoads + V.NJLoads);
        Assert.Empty(PlayerLoop.errors);
    }

    // ---------------------------------------------------------------- tables
    [Fact]
    public void MaterialTableAddsAMaterialAndShowsItInKsi()
    {
        // Model.Take(8) is only the material block. After switching to kips, the reopened table
        // takes Fy as 36 ksi.
        Do(Model.Take(8).Concat(new[] { "choose CanvasMenager.listUnit 1", "click CanvasMenager.settingUnit", "click CanvasMenager.clickMat",
            "cell TableMat.table 0 2 36" }).ToArray());
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal(1, V.NMats);
        // 36 ksi is stored as 36 / 0.145 ≈ 248.3, and the tag typed "a36" is stored as "A36".
        Assert.Equal(("A36", 36 / 0.145f), (V.MatTag[0], V.Fy[0]));
        Table t = Tab<TableMat>();
        Assert.Equal("Fy (f'c) \n (ksi)", t.columns[2].headerValue);
        Assert.Equal("36", t.data[0].elements[2].value);
        Assert.Equal("486.7", t.data[0].elements[5].value);            // 7850 kg/m^3 in lb/ft^3
    }

    [Fact]
    public void SectionTableImportsFromTheSectionTablesAndRedrawsItsMembers()
    {
        Do(Model);
        GameObject m = Find("M-1");
        Assert.Equal(("W", "W8X31", "A"), (V.SType[0], V.SShape[0], V.SNation[0]));
        // W8X31 comes from the section tables in inches and pounds per foot: depth 8 × 25.4 =
        // 203.2 and mass 31 × 1.488 ≈ 46.13.
        Assert.Equal(8 * 25.4f, V.ds[0].Value, 2);
        Assert.Equal(31 * 1.488f, V.mass[0], 2);
        // Column 6 of the section table sets that depth.
        Do("click CanvasMenager.clickSect", "cell TableSect.table 0 6 250");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal(250f, V.ds[0].Value);
        // Unity's overloaded == makes a destroyed object equal null, so the old M-1 was destroyed
        // and a new one drawn.
        Assert.True(m == null && Find("M-1") != null);                   // redrawn
        Table t = Tab<TableSect>();
        // Column 5 shows the tag of the section's material.
        Assert.Equal(("250", "6", "A36"), (t.data[0].elements[6].value, t.data[0].elements[14].value, t.data[0].elements[5].value));
    }

    [Fact]
    public void SectionTableTakesAStandardHssShapeWithoutAnAlert()
    {
        Do(Model);
        // The designation HSS8X8X1/2 goes into column 3 of row 1 after the shape and designation
        // lists are set. Type and nation then come out as they do for the W8X31 row.
        Do("click CanvasMenager.clickSect", "choose CanvasMenager.listShape 7", "click CanvasMenager.popListDesignation",
            "choose CanvasMenager.listDesignation 4", "cell TableSect.table 1 13 Y", "cell TableSect.table 1 4 1",
            "cell TableSect.table 1 3 HSS8X8X1/2");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal(("HSS", "HSS8X8X1/2", "A"), (V.SType[1], V.SShape[1], V.SNation[1]));
        Assert.DoesNotContain("not standard", V.txtAlert.text);
    }

    [Fact]
    public void PlateTypeTableChangesTheThicknessOfItsPlates()
    {
        Do(Model);
        GameObject p = Find("PT-1");
        // Column 3 is the thickness: 10 becomes 12, and the plate of that type is replaced, as the
        // null old reference shows.
        Do("click CanvasMenager.clickPLType", "cell TablePLType.table 0 3 12");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal((1, 12f), (V.NPLTypes, V.thk[0]));
        Assert.True(p == null && Find("PT-1") != null);
        // Column 2 shows the tag of the plate type's material.
        Assert.Equal("A36", Tab<TablePLType>().data[0].elements[2].value);
    }

    [Fact]
    public void MiscPlateTypeTableAddsATypeOnceEveryValueIsIn()
    {
        // Only the material block is built here. The tag, the two sizes and then the thickness are
        // entered one cell at a time.
        Do(Model.Take(8).Concat(new[] { "click CanvasMenager.clickMiscPLType", "cell TableMiscPLTYpe.table 0 1 1",
            "cell TableMiscPLTYpe.table 0 3 pl1", "cell TableMiscPLTYpe.table 0 4 100", "cell TableMiscPLTYpe.table 0 5 200" }).ToArray());
        // With column 6 still empty, no type is added yet.
        Assert.Equal(0, V.NMiscPLTypes);
        Do("cell TableMiscPLTYpe.table 0 6 10");
        Assert.Empty(PlayerLoop.errors);
        // The tag typed "pl1" is stored as "PL1".
        Assert.Equal((1, "PL1", 100f, 200f, 10f), (V.NMiscPLTypes, V.MiscTag[0], V.MiscPx[0], V.MiscPy[0], V.MiscPt[0]));
        Assert.Equal("Number. of misc. plate types =1", V.message0.text);
    }

    [Fact]
    public void CopeHoleAndLoadCaseTablesAddTheirRows()
    {
        // Row 0 of the case table first gets "dead " and is then overwritten with "wind", so a
        // single case WIND remains.
        Do("click CanvasMenager.clickCopeType", "cell TableCope.table 0 1 100", "cell TableCope.table 0 2 30",
            "click CanvasManager2.clickHole", "cell TableHole.table 0 1 22", "cell TableHole.table 0 2 0",
            "click CanvasManager2.clickBLCTable", "cell TableBLC.table 0 1 dead ", "cell TableBLC.table 0 1 wind");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal((1, 100f, 30f), (V.NCopeTypes, V.CopeLen[0], V.CopeHt[0]));
        Assert.Equal((1, 22f, 0f), (V.NHoleTypes, V.HoleL[0], V.HoleW[0].Value));
        Assert.Equal((1, "WIND"), (V.NBLCs, V.BLCTag[0]));
        Assert.Equal("22", Tab<TableHole>().data[0].elements[1].value);
        Do("cell TableBLC.table 2 1 live");                           // a row below an empty one waits for it
        Assert.Equal(1, V.NBLCs);
        // Filling row 1 lets the waiting row 2 in, giving three cases with SNOW second and LIVE
        // third.
        Do("cell TableBLC.table 1 1 snow");
        Assert.Equal((3, "SNOW", "LIVE"), (V.NBLCs, V.BLCTag[1], V.BLCTag[2]));
    }

    [Fact]
    public void ForceTableEditsTheEndForcesOfTheNamedMember()
    {
        Do(Model);
        // Column 0 names member 1, column 1 sets MAxial1 and column 4 sets MMx1. The later unit
        // switch changes only what the table shows.
        Do("click CanvasMenager.clickForcePanel", "cell TableForce.table 0 0 1", "cell TableForce.table 0 1 50",
            "cell TableForce.table 0 4 12.5", "choose CanvasMenager.listUnit 1", "click CanvasMenager.settingUnit");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal((50f, 12.5f), (V.MAxial1[0], V.MMx1[0]));
        Table t = Tab<TableForce>();
        // 50 / 4.448 ≈ 11.24 kips and 12.5 × 1000 / (4.448 × 25.4) ≈ 110.64 in.kips.
        Assert.Equal(("Axial Force1\n (kips)", "11.24", "110.64"), (t.columns[1].headerValue, t.data[0].elements[1].value, t.data[0].elements[4].value));
        Do("click CanvasMenager.ClickSelObject", "pick M-1", "click HideDelete.Delete_Selected", "cell TableForce.table 0 1 5");
        Assert.Equal(" # [0] is not acceptable", V.txtAlert.text);    // the row's member is gone
        // A row naming a member that no longer exists is left empty.
        Do("cell TableForce.table 1 0 1");
        Assert.Equal("", t.data[1].elements[0].value);
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void ANewModelStartsWithoutTheOldEndForces()
    {
        Do(Model);
        // Column 7 sets MAxial2 for member 1.
        Do("click CanvasMenager.clickForcePanel", "cell TableForce.table 0 0 1", "cell TableForce.table 0 7 50", "click CanvasMenager.clickForcePanel");
        Assert.Equal(50f, V.MAxial2[0]);
        Do("click View.NewFile0");
        Do(Model);
        Assert.Empty(PlayerLoop.errors);
        // After a new file and the same model, the member's second end force is back to 0.
        Assert.Equal(new[] { 0f }, V.MAxial2);
    }

    [Fact]
    public void TablesRefuseUnacceptableValues()
    {
        // No model is built here, so each check runs on empty lists. A non-numeric Fy, a material
        // type with no material behind it, a thickness of -1, a blank tag and a force row without
        // a member are all refused.
        Do("click CanvasMenager.clickMat", "cell TableMat.table 0 2 x");
        Assert.Equal("Fy[1] is not acceptable", V.txtAlert.text);
        Do("click CanvasMenager.clickSect", "cell TableSect.table 0 4 3");
        Assert.Equal("Mat. Type[1] is not acceptable", V.txtAlert.text);
        Do("click CanvasMenager.clickPLType", "cell TablePLType.table 0 3 -1");
        Assert.Equal("thick[1] is not acceptable", V.txtAlert.text);
        Do("click CanvasManager2.clickBLCTable", "cell TableBLC.table 0 1  ");
        Assert.Equal("BLC Tag[1] is not acceptable", V.txtAlert.text);
        Do("click CanvasMenager.clickForcePanel", "cell TableForce.table 0 1 5");
        Assert.Equal(" # [0] is not acceptable", V.txtAlert.text);
        // No refused value added a row to any list.
        Assert.Equal((0, 0, 0, 0), (V.NMats, V.NSections, V.NPLTypes, V.NBLCs));
        Assert.Empty(PlayerLoop.errors);
    }

    // ---------------------------------------------------------------- steel tools
    [Fact]
    public void AlignHolesRepeatsTheSelectedHoleInThePickedMemberItsAxisCrosses()
    {
        Do(Model);
        // Joints 5-8 lie at Z 500: 5-6 along X at Y 0 and 8-7 at Y 1000, joined by M-2 and M-3.
        // Hole H-1 goes into M-1 at HoleX 0 and HoleZ 1000. M-1 and H-1 are then selected before
        // the align tool starts and members are picked.
        Do("click CanvasManager2.clickHole", "cell TableHole.table 0 1 22", "cell TableHole.table 0 2 0", "click CanvasManager2.clickHole",
            "type View.inJx 0", "type View.inJy 0", "type View.inJz 500", "click AddTools.AddJoint", "type View.inJx 6000", "click AddTools.AddJoint",
            "type View.inJy 1000", "click AddTools.AddJoint", "type View.inJx 0", "click AddTools.AddJoint",
            "click CanvasMenager.clickMember", "pick J-5", "pick J-6", "pick J-8", "pick J-7", "click CanvasMenager.clickMember",
            "click CanvasMenager.ClickSelObject", "pick M-1", "click CanvasManager2.clickAddHole", "choose View.listHolePlace 1",
            "type View.inHoleX 0", "type View.inHoleZ 1000", "click AddTools.AddHole", "click CanvasManager2.clickAddHole",
            "click CanvasMenager.ClickSelObject", "pick M-1", "pick H-1",
            "click SteelTools.ClickAlignHoles", "pick M-2", "pick M-3", "pick M-2");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal("Mode = Align Holes", V.inMode.text);
        Assert.Equal(new[] { 1, 2 }, V.HoleMP);                         // M-3 lies 1000 above: its web misses the axis
        Assert.Equal((1, 0f, 1000f), (V.HoleFW[1], V.HoleX[1], V.HoleZ[1]));
        // The new hole keeps HoleX 0 and HoleZ 1000, and its end points average to (1000,0,500),
        // which lies 1000 along M-2 from J-5.
        Near(new Vector3(1000, 0, 500), (V.HoleP1[1] + V.HoleP2[1]) / 2);
        Assert.NotNull(Find("H-2"));
    }

    [Fact]
    public void AddSpacerFillsTheGapOfADoubleAngleOnly()
    {
        Do(Model);
        // Row 1 adds a 2L100X10 section. Member M-2, from J-4 (0,0,3000) to J-3 (6000,0,3000),
        // takes it through section choice 1 before the spacer tool runs with a spacing of 2500.
        Do("click CanvasMenager.clickSect", "cell TableSect.table 1 1 2L", "cell TableSect.table 1 2 S", "cell TableSect.table 1 3 2L100X10",
            "cell TableSect.table 1 4 1", "cell TableSect.table 1 6 100", "cell TableSect.table 1 7 100", "cell TableSect.table 1 8 10",
            "cell TableSect.table 1 9 12", "click CanvasMenager.clickSect",
            "click CanvasMenager.clickMember", "choose View.listSType 1", "pick J-4", "pick J-3", "click CanvasMenager.clickMember",
            "type SteelTools.inSpacerSpace 2500", "click SteelTools.ClickAddSpacer", "pick M-1");
        // M-1 has the W8X31 section, so it is refused and no plate is added.
        Assert.Equal("spacer is only for double angle (2L) members", V.txtAlert.text);
        Assert.Equal(0, V.NMiscPlates);
        Do("pick M-2");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal(new[] { 2000f, 4000f }, V.MiscLoc);                // 6000 / 3: no gap over 2500
        Assert.Equal(("PL100X90X12", 55f), (V.MiscTag[0].ToUpper(), V.MiscEy[0]));
        // The first spacer sits 2000 along M-2 from J-4, at X 2000 and Z 3000, with Y equal to
        // MiscEy 55.
        Near(new Vector3(2000, 55, 3000), new Vector3(V.MPX0[0], V.MPY0[0], V.MPZ0[0]));
        Assert.NotNull(Find("MP-2"));
    }
}
