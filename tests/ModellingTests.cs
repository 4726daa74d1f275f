// Modelling jobs (jobs.md 17-26): each run from its panel and picks as a user runs it, checked in View's model
// lists and in the drawn scene objects.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the modelling tools with scripted user commands sent through Run, then checks the model
/// arrays on V and the scene objects found by name. Most tests start from Model, which fills the
/// material and section tables, adds four joints and two columns, and can add plate, misc plate and
/// hole type rows. Later picks and selections rely on the names this creates, such as J-1 to J-4,
/// M-1, M-2 and PLINE-2. Sel clears and rebuilds the selection before each modify or delete step,
/// so a tool acts on exactly the named objects. Tol compares floats and float tuples to within half
/// a unit.
/// </summary>
public class ModellingTests : SceneTest
{
    // Runs the commands and fails on any exception the program raised meanwhile.
    void Run(params string[] lines)
    {
        // Printed lines beginning "error:" fail the test here, so a command that reports an error
        // stops the test at this Run and not at a later assertion.
        List<string> printed = Do(lines);
        Assert.DoesNotContain(printed, s => s.StartsWith("error:"));
        // Both checks run after all the lines, so a failure points at this whole Run call and not
        // at the single command that caused it.
        Assert.Empty(PlayerLoop.errors);
    }

    /// <summary>
    /// The floats are turned into text by concatenation, so Joint(0, 3000, 0) gives "type View.inJy
    /// 3000". Callers open the joint panel with clickJxyzPanel before using these, and joints are
    /// named J-1, J-2 and so on in the order they are added.
    /// </summary>
    static string[] Joint(float x, float y, float z) =>
        new[] { "type View.inJx " + x, "type View.inJy " + y, "type View.inJz " + z, "click AddTools.AddJoint" };

    // Clears the selection, then selects the named drawn objects one by one.
    static string[] Sel(params string[] names) =>
        new[] { "click CanvasMenager.ClickSelDel", "click CanvasMenager.ClickSelObject" }.Concat(names.Select(n => "pick " + n)).ToArray();

    /// <summary>
    /// GameObject.Find returns null when no object has that name, so the property access throws and
    /// the test fails.
    /// </summary>
    static Vector3 Pos(string name) => GameObject.Find(name).transform.position;
    /// <summary>
    /// Reads the colour from the first Renderer on the object or its children, so the result comes
    /// from whichever part is found first.
    /// </summary>
    static Color Colour(string name) => GameObject.Find(name).GetComponentInChildren<Renderer>().material.color;
    /// <summary>
    /// Allows half a unit of world distance, and the message prints both vectors when the check
    /// fails.
    /// </summary>
    static void Near(Vector3 a, Vector3 b) => Assert.True(Vector3.Distance(a, b) < 0.5f, a + " vs " + b);

    // A model with material A36 and section W8X31 (typed into the tables), joints J1 (0,0,0), J2 (0,3000,0),
    // J3 (5000,3000,0), J4 (5000,0,0) and the columns M1 (J1-J2), M2 (J3-J4), picked in the Add Member mode.
    // With plates: plate type 1 (10 mm), misc plate type 1 (200x300x12), hole type 1 (22 mm).
    void Model(bool plates = false)
    {
        // Each table panel is clicked once before its cells are typed and once after. Row 0 of the
        // section table gets only cells 4 and 13, yet its type W, nation A and shape W8X31 are
        // read back later. The material tag typed as a36 is read back as A36.
        Run("click CanvasMenager.clickMat", "cell TableMat.table 0 1 a36", "cell TableMat.table 0 2 250", "cell TableMat.table 0 3 200000",
            "cell TableMat.table 0 4 0.3", "cell TableMat.table 0 5 7850", "cell TableMat.table 0 6 1", "click CanvasMenager.clickMat",
            "click CanvasMenager.clickSect", "cell TableSect.table 0 4 1", "cell TableSect.table 0 13 Y", "click CanvasMenager.clickSect",
            "click CanvasMenager.clickJxyzPanel");
        // In this order the joints become J-1 (0,0,0), J-2 (0,3000,0), J-3 (5000,3000,0) and J-4
        // (5000,0,0).
        Run(Joint(0, 0, 0).Concat(Joint(0, 3000, 0)).Concat(Joint(5000, 3000, 0)).Concat(Joint(5000, 0, 0)).ToArray());
        // Picks pair up as start and end joints: J-1 and J-2 make M-1, and J-3 and J-4 make M-2.
        // The second clickMember ends the tool.
        Run("click CanvasMenager.clickMember", "pick J-1", "pick J-2", "pick J-3", "pick J-4", "click CanvasMenager.clickMember");
        // Without this, tests that need a plate type add their own row, as the stair setup in
        // AddHandrailKickerAndTreads does.
        if (plates)
            Run("click CanvasMenager.clickPLType", "cell TablePLType.table 0 1 1", "cell TablePLType.table 0 3 10",
                "click CanvasMenager.clickMiscPLType", "cell TableMiscPLTYpe.table 0 1 1", "cell TableMiscPLTYpe.table 0 3 PL1",
                "cell TableMiscPLTYpe.table 0 4 200", "cell TableMiscPLTYpe.table 0 5 300", "cell TableMiscPLTYpe.table 0 6 12",
                "click CanvasManager2.clickHole", "cell TableHole.table 0 1 22", "cell TableHole.table 0 2 0");
    }

    /// <summary>
    /// Checks what Model builds, then adds a user Z section and a third member that uses it with an
    /// offset, an eccentricity and an angle.
    /// </summary>
    [Fact]
    public void AddJointsAndMembers()
    {
        Model();
        // Only the first NMats entries are compared, so any further entries in MatTag do not
        // affect the check.
        Assert.Equal(new[] { "A36" }, V.MatTag.Take(V.NMats));
        Assert.Equal(("W", "A", "W8X31"), (V.SType[0], V.SNation[0], V.SShape[0]));
        // The whole array is compared, so JX must hold exactly the four joints, in the order they
        // were added.
        Assert.Equal(new float[] { 0, 0, 5000, 5000 }, V.JX);
        Assert.Equal(new float[] { 0, 3000, 3000, 0 }, V.JY);
        Assert.Equal(new[] { 1, 2 }, V.MemID);
        // LJoint and RJoint hold joint IDs starting at 1, not array indices.
        Assert.Equal(new[] { 1, 3 }, V.LJoint);
        Assert.Equal(new[] { 2, 4 }, V.RJoint);
        // Index 1 is member 2, from J-3 (5000,3000,0) to J-4 (5000,0,0), which is 3000 long.
        Assert.Equal(3000f, V.MLen0[1]);
        Near(new Vector3(5000, 3000, 0), Pos("J-3"));
        // The member object sits at the midpoint of its joints: J-1 (0,0,0) and J-2 (0,3000,0)
        // give (0,1500,0).
        Near(new Vector3(0, 1500, 0), Pos("M-1"));
        // PLINE-2 is picked later, in the wireframe view, to put loads on member 2.
        Assert.NotNull(GameObject.Find("PLINE-2"));
        Assert.Equal(Color.green, Colour("J-3"));             // a pick of the member tool, until a right click
        // Mouse1 is the right mouse button. Pressing it ends the member picks, and J-3 turns back
        // to blue.
        Run("key Mouse1");
        Assert.Equal(Color.blue, Colour("J-3"));

        // A user section (type Z, typed cell by cell) and a member with offset, eccentricity and angle.
        Run("click CanvasMenager.clickSect", "cell TableSect.table 1 1 Z", "cell TableSect.table 1 2 S", "cell TableSect.table 1 3 Z200",
            "cell TableSect.table 1 4 1", "cell TableSect.table 1 6 200", "cell TableSect.table 1 7 75", "cell TableSect.table 1 8 3",
            "cell TableSect.table 1 9 20", "click CanvasMenager.clickSect",
            "click CanvasMenager.clickMember", "choose View.listSType 1", "type View.inOff1 100", "type View.inEx 50", "type View.inMAngle 30",
            "pick J-2", "pick J-3");
        Assert.Equal(2, V.NSections);
        Assert.Equal(2, V.listSType.options.Count);           // the section list offers only the defined sections
        // Choosing option 1 of listSType gives the third member (index 2) section 2, the Z typed
        // into row 1.
        Assert.Equal(2, V.MSection[2]);
        Assert.Equal((100f, 50f, 30f, 30f), (V.LOff[2], V.Eccx[2], V.MAngle[2], V.MAngz[2]));
        // J-2 (0,3000,0) to J-3 (5000,3000,0) is 5000, and the typed offset of 100 makes 5100.
        Assert.Equal(5100f, V.MLen0a[2]);
        // every part of the Z (flanges, web, lips) runs the member's full length
        Transform m3 = GameObject.Find("M-3").transform;
        Assert.Equal(5, m3.childCount);
        // localScale.z of each part is its length along the member. Precision 1 rounds both values
        // to one decimal place before comparing.
        foreach (Transform part in m3) Assert.Equal(5100f, part.localScale.z, 1);
    }

    /// <summary>
    /// Adds a quadrilateral plate and a triangular plate by picking joints in the plate mode.
    /// </summary>
    [Fact]
    public void AddPlate()
    {
        Model(plates: true);
        // Plate type 1 is the only row typed, so the plate gets type 1. The mode stays on after
        // four picks, and the next picks add a second plate without clicking the tool again.
        Run("click CanvasMenager.clickPlate", "pick J-1", "pick J-2", "pick J-3", "pick J-4");
        Assert.Equal(new[] { 1 }, V.PLID);
        Assert.Equal((1, 2, 3, 4, 1), (V.PLJoint1[0], V.PLJoint2[0], V.PLJoint3[0], V.PLJoint4[0], V.PLType[0]));
        // The plate object sits at the mean of its corners: (0+0+5000+5000)/4 = 2500 and
        // (0+3000+3000+0)/4 = 1500.
        Near(new Vector3(2500, 1500, 0), Pos("PT-1"));
        // a triangle: the fourth pick repeats the third
        Run("pick J-1", "pick J-2", "pick J-3", "pick J-3");
        Assert.Equal(new[] { 1, 2 }, V.PLID);
        // The repeated third joint is stored as the fourth, so a triangle still fills all four
        // joint slots.
        Assert.Equal(3, V.PLJoint4[1]);
        Assert.NotNull(GameObject.Find("PT-2"));
    }

    /// <summary>
    /// Places a misc plate on a selected member, then puts one hole on the member and one on the
    /// misc plate.
    /// </summary>
    [Fact]
    public void AddMiscPlateAndHoles()
    {
        Model(plates: true);
        // The misc plate and the first hole go on whatever is selected, so M-1 is selected first.
        Run(Sel("M-1"));
        Run("click CanvasMenager.clickMiscPlate", "type View.inMiscLoc 1500", "click AddTools.AddMiscPlate");
        Assert.Equal(new[] { 1 }, V.MPID);
        Assert.Equal(1, V.MiscMember[0]);
        // M-1 runs up the Y axis from J-1, so a location of 1500 puts the plate origin at
        // (0,1500,0).
        Near(new Vector3(0, 1500, 0), new Vector3(V.MPX0[0], V.MPY0[0], V.MPZ0[0]));
        Assert.NotNull(GameObject.Find("MP-1"));
        // a hole on the selected member, 100 along it, then one on the misc plate
        Run("click CanvasManager2.clickAddHole", "type View.inHoleX 0", "type View.inHoleZ 100", "click AddTools.AddHole");
        Assert.Equal(new[] { 1 }, V.HoleID);
        Assert.Equal(1, V.HoleMP[0]);
        // M-1 lies along Y, so 100 along it appears as y = 100 on the hole's first point.
        Assert.Equal(100f, V.HoleP1[0].y, 1);
        Assert.NotNull(GameObject.Find("H-1"));
        Run(Sel("MP-1"));
        // The hole panel is still open from before, so only inHoleZ is retyped and inHoleX keeps
        // 0. HoleMP reads -1 for this hole on MP-1 and 1 for the hole on M-1.
        Run("type View.inHoleZ 0", "click AddTools.AddHole");
        Assert.Equal(new[] { 1, 2 }, V.HoleID);
        Assert.Equal(-1, V.HoleMP[1]);
        Assert.NotNull(GameObject.Find("H-2"));
    }

    /// <summary>
    /// Adds one of each: rebar, octagon, anchor bolt, tie, weld, weld symbol and structural bolt,
    /// each from picks or a selection.
    /// </summary>
    [Fact]
    public void AddBarsBoltsAndWelds()
    {
        Model(plates: true);
        Run("click CanvasMenager.clickRebar", "pick J-1", "pick J-2", "click CanvasMenager.clickRebar");
        Assert.Equal(new[] { 1 }, V.BarID);
        // The bar runs from J-1 to J-2, so its end y is 3000. No diameter was typed, yet Bardb
        // reads 25.
        Assert.Equal((3000f, 25f), (V.BarY2[0], V.Bardb[0]));
        Run("click CanvasMenager.clickOctagon", "pick J-4", "click CanvasMenager.clickOctagon");
        Assert.Equal((5000f, 3000f), (V.OctX0[0], V.OctRadius[0]));
        Run("click CanvasManager2.clickAnchorBolt", "type View.inABdb 25", "type View.inABLc 100", "type View.inABLp 500",
            "pick J-1", "pick J-4", "click CanvasManager2.clickAnchorBolt");
        // The bolt runs from J-1 to J-4, so its second end has x = 5000.
        Assert.Equal((1, 5000f), (V.NABolts, V.ABX2[0]));
        // a stirrup through three snap points of member 1
        Run("click CanvasMenager.clickTie", "tick View.ckSnap on", "pick M-1", "pick PO-2", "pick PO-3", "pick PO-4", "key Mouse1");
        Assert.Equal(1, V.NTies);
        // Ending the tie with the right button also clears the snap tick box.
        Assert.False(V.ckSnap.isOn);
        // Clicking clickTie again leaves the tie tool before the weld tool opens. The weld runs
        // from J-2 to J-3, so its second end has x = 5000, and with no size typed it reads 6.
        Run("click CanvasMenager.clickTie", "click CanvasManager2.clickWeld", "pick J-2", "pick J-3", "click CanvasManager2.clickWeld");
        Assert.Equal((1, 5000f, 6f), (V.NWelds, V.WeldX2[0], V.WeldSize[0]));
        // a weld symbol, in the front view: the weld, then the reference point
        Run("choose View.listView 1", "click CanvasManager2.clickWeldSymbol", "pick W-1", "pick J-1");
        Assert.Equal(new[] { 1 }, V.WSNum);
        // a structural bolt through the selected hole only (hole 2 stays unselected)
        Run(Sel("M-1"));
        // The two holes on M-1, at 100 and 300 along it, become H-1 and H-2.
        Run("click CanvasManager2.clickAddHole", "type View.inHoleX 0", "type View.inHoleZ 100", "click AddTools.AddHole",
            "type View.inHoleZ 300", "click AddTools.AddHole");
        Run(Sel("H-1"));
        Run("click CanvasManager2.clickStructBolt", "type View.inSBdb 20", "click AddTools.AddStructBolt");
        Assert.Equal(1, V.NSBolts);
        // The bolt's two ends match the two end points of the selected hole.
        Near(V.HoleP1[0], new Vector3(V.SBX1[0], V.SBY1[0], V.SBZ1[0]));
        Near(V.HoleP2[0], new Vector3(V.SBX2[0], V.SBY2[0], V.SBZ2[0]));
        foreach (string n in new[] { "BAR-1", "OCT-1", "AB-1", "TIE-1", "W-1", "WS-1", "SB-1" }) Assert.NotNull(GameObject.Find(n));
    }

    /// <summary>
    /// Places text at a joint, a dimension between two joints and a drawn line, all in the front
    /// view.
    /// </summary>
    [Fact]
    public void AddTextDimensionAndLine()
    {
        Model();
        // With LeftShift held, the pick puts the text at J-2's coordinates, as the TxtX, TxtY and
        // TxtZ check shows.
        Run("choose View.listView 1", "click CanvasMenager.clickText", "type View.inTxtContent HELLO",
            "hold LeftShift", "pick J-2", "release LeftShift", "click CanvasMenager.clickText");
        Assert.Equal(new[] { "HELLO" }, V.TxtString);
        Near(new Vector3(0, 3000, 0), new Vector3(V.TxtX[0], V.TxtY[0], V.TxtZ[0]));
        Assert.NotNull(GameObject.Find("TEXT-1"));
        // The dimension runs from J-1 (x 0) to J-4 (x 5000).
        Run("click CanvasMenager.clickMeasure", "pick J-1", "pick J-4");
        Assert.Equal(new[] { 1 }, V.DimID);
        Assert.Equal((0f, 5000f), (V.DimX1[0], V.DimX2[0]));
        Assert.NotNull(GameObject.Find("DIM-1"));
        // The line runs from J-2 (0,3000,0) to J-3 (5000,3000,0).
        Run("click CanvasMenager.SetLineMode", "pick J-2", "pick J-3");
        Assert.Equal(new[] { 1 }, V.LineID);
        Assert.Equal((0f, 5000f, 3000f), (V.LineX1[0], V.LineX2[0], V.LineY2[0]));
        Assert.NotNull(GameObject.Find("LIN-1"));
    }

    /// <summary>
    /// Adds a handrail with its toe plate, changes the toe plate, then builds stair stringers and a
    /// landing and adds treads between them.
    /// </summary>
    [Fact]
    public void AddHandrailKickerAndTreads()
    {
        Model();
        Run("click CanvasManager2.clickHandrail", "pick J-2", "pick J-3", "click CanvasManager2.clickHandrail");
        Assert.Equal("L64X64X6.4", V.SShape[1]);
        // The handrail along J-2 to J-3 adds angle section 2 and six members, giving 2 + 6 = 8,
        // and every member after the columns uses that section.
        Assert.Equal(8, V.NMembers);
        Assert.True(V.MSection.Skip(2).All(s => s == 2));
        Assert.Equal(new[] { 1 }, V.KTType);                  // the toe plate (kicker)
        // The toe plate spans x 0 to 5000 along J-2 to J-3, and Tol accepts each value to within
        // 0.5.
        Assert.Equal((0f, 5000f, 6f), (V.KTX1[0], V.KTX2[0], V.KTThk[0]), new Tol());
        Run(Sel("KT-1"));
        Run("click CanvasManager2.clickKickPanel", "tick View.ckKickThk on", "type View.inKickThk 10",
            "tick View.ckKickExt1 on", "type View.inKickExt1 100", "click ModifyObject.ModifyKickPL");
        // Only the ticked fields change: thickness 10, and an extension of 100 at one end makes
        // the length 5000 + 100 = 5100.
        Assert.Equal((10f, 5100f), (V.KTThk[0], V.KTLen0[0]));

        // stairs: two C stringers up to a landing plate at 2000
        Run("click CanvasMenager.clickSect", "choose TableSect.listShape 4", "click CanvasMenager.popListDesignation",
            "cell TableSect.table 2 4 1", "cell TableSect.table 2 13 Y", "click CanvasMenager.clickSect",
            "click CanvasMenager.clickPLType", "cell TablePLType.table 0 1 1", "cell TablePLType.table 0 3 10");
        Assert.Equal("C", V.SType[2]);
        Run(Joint(0, 0, 1000).Concat(Joint(0, 0, 2000)).Concat(Joint(3000, 2000, 1000)).Concat(Joint(3000, 2000, 2000))
            .Concat(Joint(4000, 2000, 1000)).Concat(Joint(4000, 2000, 2000)).ToArray());
        // With the six new joints numbered one after another up to maxJtID, j is the (0,0,1000)
        // joint and j+5 the (4000,2000,2000) one.
        int j = V.maxJtID - 5;
        // Stringers go from j+1 to j+3 at z 2000 and from j to j+2 at z 1000, both of the C
        // section. PT-1 is put on J-1 to J-4, and the landing plate on j+2, j+4, j+5 and j+3, at y
        // 2000 between x 3000 and 4000.
        Run("click CanvasMenager.clickMember", "choose View.listSType 2", $"pick J-{j + 1}", $"pick J-{j + 3}", $"pick J-{j}", $"pick J-{j + 2}",
            "click CanvasMenager.clickMember", "click CanvasMenager.clickPlate", "pick J-1", "pick J-2", "pick J-3", "pick J-4",
            $"pick J-{j + 2}", $"pick J-{j + 4}", $"pick J-{j + 5}", $"pick J-{j + 3}", "click CanvasMenager.clickPlate");
        Run(Sel("PT-1"));
        Run("click View.DeleteSelected");                     // the landing, plate 2, is now the first plate
        // Members 9 and 10 are the two stringers, after Model's 2 and the handrail's 6. Landing 2
        // is the plate left after PT-1 is deleted.
        Run("click CanvasManager2.clickTread", "type View.inTreadBeam1 9", "type View.inTreadBeam2 10", "type View.inTreadLand 2",
            "type View.inTreadNum 3", "click AddTools.AddTread");
        // Type 1 is the existing toe plate, and each of the three treads adds a type 2 entry.
        Assert.Equal(new[] { 1, 2, 2, 2 }, V.KTType);
        // treads step down the stringers by the riser (178) and back by the run (280) from the landing (2005)
        Assert.Equal(new float[] { 2005 - 178 - 16, 2005 - 356 - 16, 2005 - 534 - 16 }, V.KTY1.Skip(1), new Tol());
        Assert.Equal(V.KTX1[1] - 280, V.KTX1[2], 1);
        // The first tread lies back from the landing edge at x 3000.
        Assert.True(V.KTX1[1] < 3000);
        // Each tread spans the two stringers, from z 2000 to z 1000.
        Assert.Equal((2000f, 1000f), (V.KTZ1[1], V.KTZ2[1]), new Tol());
        Assert.NotNull(GameObject.Find("KT-4"));
    }

    /// <summary>
    /// Builds one object of each kind, changes each through its modify panel, then reverses a
    /// loaded member and checks that its loads follow.
    /// </summary>
    [Fact]
    public void ModifyEachKind()
    {
        Model(plates: true);
        // These second table rows give plate type 2 (20 mm) and hole type 2 (26 mm), which the
        // modify lists later pick as option 1.
        Run("click CanvasMenager.clickPLType", "cell TablePLType.table 1 1 1", "cell TablePLType.table 1 3 20",
            "click CanvasManager2.clickHole", "cell TableHole.table 1 1 26", "cell TableHole.table 1 2 0",
            "click CanvasMenager.clickPlate", "pick J-1", "pick J-2", "pick J-3", "pick J-4", "click CanvasMenager.clickPlate");
        Run(Sel("M-1"));
        // M-1 stays selected while the misc plate and the hole are added, so both go on it.
        Run("click CanvasMenager.clickMiscPlate", "type View.inMiscLoc 1500", "click AddTools.AddMiscPlate",
            "click CanvasManager2.clickAddHole", "type View.inHoleX 0", "type View.inHoleZ 100", "click AddTools.AddHole",
            "click CanvasMenager.clickRebar", "pick J-1", "pick J-2", "click CanvasMenager.clickRebar",
            "click CanvasManager2.clickWeld", "pick J-2", "pick J-3", "click CanvasManager2.clickWeld",
            "choose View.listView 1", "click CanvasMenager.clickText", "hold LeftShift", "pick J-2", "release LeftShift", "click CanvasMenager.clickText");

        // member: the panel shows the selected one; eccentricity and angle applied
        Run(Sel("M-1"));
        Assert.Equal(View.selColor, Colour("M-1"));
        Run("click CanvasMenager.clickModMember");
        Assert.Equal("M-1", Get<ModifyObject>().txtModMemberTag.text);
        // Only ticked boxes apply, so member 1 gets eccentricity 50 and angle 90 while member 2
        // keeps 0.
        Run("tick View.ckModEx on", "type View.inModEx 50", "tick View.ckModMAngle on", "type View.inModMAngle 90",
            "click ModifyObject.ModifyMember", "click CanvasMenager.clickModMember");
        Assert.Equal((50f, 90f, 0f, 0f), (V.Eccx[0], V.MAngz[0], V.Eccx[1], V.MAngz[1]));
        // The drawn rotation must match Euler(MAngx, MAngy, 90) to within 0.1 degree.
        Assert.True(Quaternion.Angle(Quaternion.Euler(V.MAngx[0], V.MAngy[0], 90), GameObject.Find("M-1").transform.rotation) < 0.1f);
        // joint: moving J3 lengthens member 2
        Run(Sel("J-3"));
        Run("click CanvasMenager.clickModJxyzPanel");
        // The panel shows the selected joint's tag and its current x of 5000 as text.
        Assert.Equal(("J-3", "5000"), (Get<ModifyObject>().txtModJointTag.text, V.inModJx.text));
        Run("tick View.ckModJy on", "type View.inModJy 3500", "click ModifyObject.ModifyJoint", "click CanvasMenager.clickModJxyzPanel");
        // JY[2] is J-3. Member 2 now runs from y 3500 down to y 0 at J-4, so it is 3500 long.
        Assert.Equal((3500f, 3500f), (V.JY[2], V.MLen0[1]));
        Near(new Vector3(5000, 3500, 0), Pos("J-3"));
        // plate, misc plate, hole, rebar, weld, text
        Run(Sel("PT-1"));
        Run("click CanvasMenager.clickMoPlate", "tick View.ckModType on", "choose View.listModPLType 1", "click ModifyObject.ModifyPlate",
            "click CanvasMenager.clickMoPlate");
        Run(Sel("MP-1"));
        Run("click CanvasMenager.clickModMiscPlate");
        // The panel shows the misc plate's current location as text before it is changed.
        Assert.Equal("1500", V.inModMiscLoc.text);
        Run("tick View.ckModMiscLoc on", "type View.inModMiscLoc 1000", "click ModifyObject.ModifyMiscPlate", "click CanvasMenager.clickModMiscPlate");
        Run(Sel("H-1"));
        Run("click CanvasManager2.clickModHole", "tick View.ckModHoleType on", "choose View.listModHoleType 1",
            "click ModifyObject.ModifyHole", "click CanvasManager2.clickModHole");
        Run(Sel("BAR-1"));
        Run("click CanvasMenager.clickModRebar", "tick View.ckModBarDia on", "type View.inModBarDia 30", "click ModifyObject.ModifyRebar",
            "click CanvasMenager.clickModRebar");
        Run(Sel("W-1"));
        Run("click CanvasManager2.clickModifyWeld", "tick View.ckModWeldSizeU on", "type View.inModWeldSize 8", "click ModifyObject.ModifyWeld",
            "click CanvasManager2.clickModifyWeld");
        Run(Sel("TEXT-1"));
        Run("click CanvasMenager.clickModText", "tick View.ckModTxtContentUse on", "type View.inModTxtContent BYE", "click ModifyObject.ModifyText");
        // Option 1 of each list is the second row, so PLType and HoleType read 2.
        Assert.Equal((2, 1000f, 2, 30f, 8f, "BYE"), (V.PLType[0], V.MiscLoc[0], V.HoleType[0], V.Bardb[0], V.WeldSize[0], V.TxtString[0]));
        // M-1 runs along Y, so the new location of 1000 moves the misc plate to y = 1000.
        Assert.Equal(1000f, V.MPY0[0], 1);
        // J-3 was selected and later deselected by Sel, so it is back to blue.
        Assert.Equal(Color.blue, Colour("J-3"));
        // reversing member 2 (now 3500 long) mirrors its global-direction loads along it
        Run("click CanvasManager2.clickBLCTable", "cell TableBLC.table 0 1 dead", "click CanvasManager2.clickBLCTable",
            "choose CanvasManager2.listWireFrame 2", "click View.ShowWireFrame",
            "click CanvasManager2.clickCLoadPanel", "type View.inCLValue 5", "type View.inCLDist 1000", "pick PLINE-2",
            "click CanvasManager2.clickCLoadPanel", "click CanvasManager2.clickDLoadPanel", "type View.inDLValue1 2",
            "type View.inDLValue2 3", "type View.inDLDist1 500", "type View.inDLDist2 1000", "pick PLINE-2", "click CanvasManager2.clickDLoadPanel",
            "choose CanvasManager2.listWireFrame 0", "click View.ShowWireFrame");
        Assert.Equal((1, 1), (V.NCLoads, V.NDLoads));
        Run(Sel("M-2"));
        // Ticking ckReverse swaps the member's end joints.
        Run("click CanvasMenager.clickModMember", "tick View.ckReverse on", "click ModifyObject.ModifyMember", "click CanvasMenager.clickModMember");
        Assert.Equal(new[] { 4, 3 }, new[] { V.LJoint[1], V.RJoint[1] });
        // On a member 3500 long, the point load moves from 1000 to 3500 - 1000 = 2500. The span
        // from 500 to 1000 becomes 2500 to 3000, and its end values swap to 3 and 2.
        Assert.Equal((2500f, 2500f, 3000f, 3f, 2f), (V.CLDist[0], V.DLDist1[0], V.DLDist2[0], V.DLValue1[0], V.DLValue2[0]));
    }

    /// <summary>
    /// Splits a column, adds a joint where two diagonals cross and takes it back with undo, then
    /// meshes one plate and then two plates at once.
    /// </summary>
    [Fact]
    public void SplitMeshAndCross()
    {
        Model(plates: true);
        Run(Sel("M-1"));
        Run("click CanvasMenager.clickSplit", "type View.inNSplit 3", "click ModifyObject.SplitMembers");
        // Splitting M-1 (y 0 to 3000) into 3 appends joints at y 1000 and 2000 as J-5 and J-6.
        Assert.Equal(new float[] { 0, 3000, 3000, 0, 1000, 2000 }, V.JY);
        Assert.NotNull(GameObject.Find("J-6"));
        // the two diagonals cross at (2500,1500,0): a joint is added there, and undo takes back only that
        Run("click CanvasMenager.clickMember", "pick J-1", "pick J-3", "pick J-2", "pick J-4", "click CanvasMenager.clickMember");
        Run(Sel("M-3", "M-4"));
        Run("click ModifyObject.Crossing");
        // J-1 to J-3 and J-2 to J-4 meet at their common midpoint, (2500,1500,0), which becomes
        // J-7.
        Assert.Equal(7, V.NJoints);
        Near(new Vector3(2500, 1500, 0), Pos("J-7"));
        Run("click View.UndoAll");
        // The counts return to those from just before Crossing, so earlier steps are kept.
        Assert.Equal((6, 4), (V.NJoints, V.NMembers));
        // a 2x2 mesh of the plate: 5 new joints, 4 plates in place of one
        Run("click CanvasMenager.clickPlate", "pick J-1", "pick J-2", "pick J-3", "pick J-4", "click CanvasMenager.clickPlate");
        Run(Sel("PT-1"));
        // A 2x2 mesh adds four edge midpoints and the centre, giving 6 + 5 = 11 joints. Plates 2
        // to 5 replace plate 1, and PT-2 is the quarter at J-1 with centre (1250,750,0).
        Run("click CanvasMenager.clickMesh", "type View.inN1 2", "type View.inN2 2", "click ModifyObject.MeshPlate");
        Assert.Equal(new[] { 2, 3, 4, 5 }, V.PLID);
        Assert.Equal(11, V.NJoints);
        Assert.Null(GameObject.Find("PT-1"));
        Near(new Vector3(1250, 750, 0), Pos("PT-2"));
        Near(new Vector3(3750, 2250, 0), Pos("PT-5"));
        // two selected plates meshed 3x2 at once: 6 pieces of each, beside PT-4 and PT-5
        Run(Sel("PT-2", "PT-3"));
        // inN2 keeps 2 from before. Plates count 4 - 2 + 2 × 6 = 14.
        Run("type View.inN1 3", "click ModifyObject.MeshPlate");
        Assert.Equal((14, 24), (V.NPlates, V.NJoints));
    }

    /// <summary>
    /// Extends, copes, splices, moves a working point and lowers a beam, with a unit change
    /// checking the inch input.
    /// </summary>
    [Fact]
    public void MemberTools()
    {
        Model();
        // These become J-5 (1000,1500,0), J-6 (3000,1500,0), J-7 (2500,4000,0), J-8
        // (2500,3000,2000) and J-9 (2500,3000,0).
        Run(Joint(1000, 1500, 0).Concat(Joint(3000, 1500, 0)).Concat(Joint(2500, 4000, 0)).Concat(Joint(2500, 3000, 2000))
            .Concat(Joint(2500, 3000, 0)).ToArray());
        // M3 J5-J6 beam, M4 J6-J1 brace, M5/M6 rafters to the ridge J7, M7 J2-J3 top beam, M8 J8-J9 beam onto M7
        Run("click CanvasMenager.clickMember", "pick J-5", "pick J-6", "pick J-6", "pick J-1", "pick J-2", "pick J-7", "pick J-3", "pick J-7",
            "pick J-2", "pick J-3", "pick J-8", "pick J-9", "click CanvasMenager.clickMember");
        Assert.Equal(8, V.NMembers);
        // extend beam 3 to column 2: J6 moves onto it, and brace 4 on J6 is recomputed too
        Run("click CanvasManager2.clickExtend", "pick M-3", "pick M-2");
        Near(new Vector3(5000, 1500, 0), Pos("J-6"));
        // M-3 becomes 5000 - 1000 = 4000 long. M-4 runs from J-1 at the origin to J-6, so its
        // length is the magnitude of (5000,1500,0), about 5220.
        Assert.Equal((4000f, new Vector3(5000, 1500, 0).magnitude), (V.MLen0[2], V.MLen0[3]), new Tol());
        // The brace's midpoint moves to half of (5000,1500,0).
        Near(new Vector3(2500, 750, 0), Pos("M-4"));
        // cope beam 8 at its end on beam 7 (same depth): top and bottom copes of one new cope type
        Run("click CanvasManager2.ApplyCope", "pick M-8", "pick M-7");
        // Index 7 is member 8, and both its top and bottom copes refer to cope type 1.
        Assert.Equal((1, 1, 1), (V.NCopeTypes, V.RCopeT[7], V.RCopeB[7]));
        // slope splice of the rafters at the ridge
        Run("click CanvasManager2.ApplySlope", "pick M-5", "pick M-6");
        // Rafter M-5 climbs from J-2 (0,3000) to J-7 (2500,4000): 1000 up over 2500, about 21.8
        // degrees. M-6 from J-3 mirrors it.
        Assert.Equal(Mathf.Atan2(1000, 2500) * Mathf.Rad2Deg, V.RSlope[4], 1);
        Assert.Equal(V.RSlope[4], V.RSlope[5], 1);
        // working point of brace 4 moved 25 off column 2
        Run("click CanvasManager2.clickMoveWPPanel", "pick M-4", "pick M-2", "click CanvasManager2.clickMoveWPPanel");
        // The working point of member 4 sits at column x 5000 + 25 = 5025, at J-6's y of 1500.
        Assert.Equal((1, 4, 5025f, 1500f), (V.NWPs, V.WPMember[0], V.WPX[0], V.WPY[0]));
        // lower the top beam 7: by the typed value, then by half its depth
        Run(Sel("M-7"));
        // Nothing is typed into inLower, yet Eccy reads 25.
        Run("click CanvasManager2.clickLowerPanel", "click ModifyObject.LowerTopMember");
        Assert.Equal(25f, V.Eccy[6]);
        Run("tick View.ckLower on", "click ModifyObject.LowerTopMember");
        Assert.Equal(-V.ds[0].Value / 2, V.Eccy[6]);
        // in US units the typed value is in inches
        Run("choose CanvasMenager.listUnit 1", "click CanvasMenager.settingUnit", "click CanvasManager2.clickLowerPanel",
            "click CanvasManager2.clickLowerPanel", "tick View.ckLower off", "click ModifyObject.LowerTopMember");
        Assert.Equal(("1.0", 25.4f), (V.inLower.text, V.Eccy[6]));
        Run("click CanvasManager2.clickMoveWPPanel", "pick M-4", "pick M-2");
        Assert.Equal(("1.0", 2), (V.inWP.text, V.NWPs));
        // The second working point is at 5000 + 25.4 = 5025.4.
        Assert.Equal(5025.4f, V.WPX[1], 1);
    }

    /// <summary>
    /// Checks that add tools refuse bad input with an alert and leave the model arrays unchanged.
    /// </summary>
    [Fact]
    public void AddRefusals()
    {
        // no material/section/type tables yet
        Run("click CanvasMenager.clickJxyzPanel");
        Run(Joint(0, 0, 0).Concat(Joint(0, 3000, 0)).ToArray());
        Run(Joint(0, 3000, 0));
        // The repeated (0,3000,0) is refused, so the joint count stays at 2.
        Assert.Equal(("Existing joint, not joint added", 2), (V.txtAlert.text, V.NJoints));
        Run("click CanvasMenager.clickMember", "pick J-1", "pick J-2", "click CanvasMenager.clickMember");
        Assert.Equal(("Please input Material and Section Tables ", 0), (V.txtAlert.text, V.NMembers));

        // Model's first two joints repeat J-1 and J-2 and are refused, so its remaining joints
        // still become J-3 and J-4.
        Model(plates: true);
        // four joints off one plane: no plate and no stray plate entries
        Run(Joint(0, 0, 1000));
        // J-1, J-2 and J-3 lie at z 0 while J-5 lies at z 1000.
        Run("click CanvasMenager.clickPlate", "pick J-1", "pick J-2", "pick J-3", "pick J-5", "click CanvasMenager.clickPlate");
        Assert.Equal(" 4 joints are not in one plane, no plate is added", V.txtAlert.text);
        Assert.Equal((0, 0, 0), (V.NPlates, V.PLJoint1.Count, V.PLType.Count));
        Run("click CanvasManager2.clickStructBolt", "click AddTools.AddStructBolt");
        Assert.Equal(("no bolt holes are selected, please select hole first.", 0), (V.txtAlert.text, V.NSBolts));
        // The length field is typed with no value, and the picks then add no anchor bolt.
        Run("click CanvasManager2.clickAnchorBolt", "type View.inABLp", "pick J-1", "pick J-2", "click CanvasManager2.clickAnchorBolt");
        Assert.Equal(0, V.NABolts);
        Run("click CanvasManager2.clickTread", "type View.inTreadBeam1 1", "type View.inTreadBeam2 2", "type View.inTreadLand 1",
            "type View.inTreadNum 3", "click AddTools.AddTread");
        Assert.Equal("no landing plate is available, add stair landing", V.txtAlert.text);
        // With the new plate as a landing, the alert moves on to the first stringer, member 1, a W
        // column.
        Run("click CanvasMenager.clickPlate", "pick J-1", "pick J-2", "pick J-3", "pick J-4", "click CanvasMenager.clickPlate",
            "click AddTools.AddTread");
        Assert.Equal("the first stringer is not acceptable, please add stringer channel", V.txtAlert.text);
        Assert.Equal(0, V.NKTs);
    }

    /// <summary>
    /// Checks that modify tools refuse empty selections, meshes that are too small and parallel
    /// members, and leave joints and slopes unchanged.
    /// </summary>
    [Fact]
    public void ToolRefusals()
    {
        Model(plates: true);
        Run("click CanvasMenager.ClickSelDel", "click ModifyObject.Crossing");
        Assert.Equal("No member selected, no Crossing", V.txtAlert.text);
        Run("click CanvasMenager.clickMesh", "type View.inN1 1", "type View.inN2 1", "click ModifyObject.MeshPlate");
        Assert.Equal("N1 <= 1 and N2 <= 1 not applicable", V.txtAlert.text);
        Run("type View.inN1 2", "click ModifyObject.MeshPlate");
        Assert.Equal("please select plates to be meshed", V.txtAlert.text);
        // parallel columns: nothing to extend to, nothing to cope onto, no working point
        Run("click CanvasManager2.clickExtend", "pick M-1", "pick M-2");
        Assert.Equal("no intersection of two members...", V.txtAlert.text);
        Run("click CanvasManager2.clickMoveWPPanel", "pick M-1", "pick M-2", "click CanvasManager2.clickMoveWPPanel");
        Assert.Equal(("no working point, it is not applicable.", 0), (V.txtAlert.text, V.NWPs));
        Run("click CanvasManager2.ApplySlope", "pick M-1", "pick M-2");
        Assert.Equal("no intersection for CG lines, not applicable", V.txtAlert.text);
        // The refused tools leave J-1 and J-2 at x 0, and RSlope holds one zero per member.
        Assert.Equal(new float[] { 0, 0 }, V.JX.Take(2));
        Assert.Equal(new float[] { 0, 0 }, V.RSlope);
    }

    /// <summary>
    /// xUnit applies the float comparer to each element when comparing sequences, and the tuple
    /// comparers to tuples compared as a whole.
    /// </summary>
    class Tol : IEqualityComparer<float>, IEqualityComparer<(float, float)>, IEqualityComparer<(float, float, float)>
    {
        public bool Equals(float a, float b) => Mathf.Abs(a - b) < 0.5f;
        public bool Equals((float, float) a, (float, float) b) => Equals(a.Item1, b.Item1) && Equals(a.Item2, b.Item2);
        public bool Equals((float, float, float) a, (float, float, float) b) => Equals(a.Item1, b.Item1) && Equals(a.Item2, b.Item2) && Equals(a.Item3, b.Item3);
        /// <summary>
        /// Values within tolerance must share a hash, and such closeness is not transitive, so
        /// every hash is 0.
        /// </summary>
        public int GetHashCode(float a) => 0;
        public int GetHashCode((float, float) a) => 0;
        public int GetHashCode((float, float, float) a) => 0;
    }
}
