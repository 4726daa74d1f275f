// Move, copy, offset, mirror and rotate the selection (View's edit panels -> EditTool) on a model made with the program's own tables and picks.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, so the constructor rebuilds the frame every time and
/// the ids asserted below always start from joints 1-4, members M-1 and M-2 and plate PT-1.
/// </summary>
public class EditTests : SceneTest
{
    // A992 steel, a W8X31 section and a 10 mm plate type (tables); joints 1 (0,0,0), 2 (0,3000,0), 3 (4000,3000,0),
    // 4 (4000,0,0) (jxyz panel); column M-1 (1-2) and beam M-2 (2-3) (picked); plate PT-1 on 1-2-3-4 (picked).
    internal static readonly string[] Frame = {
        "click CanvasMenager.clickMat", "cell TableMat.table 0 1 A992", "cell TableMat.table 0 2 345", "cell TableMat.table 0 3 200000",
        "cell TableMat.table 0 4 0.3", "cell TableMat.table 0 5 7850", "cell TableMat.table 0 6 1", "click CanvasMenager.clickMat",
        "click CanvasMenager.clickSect", "cell TableSect.table 0 4 1", "cell TableSect.table 0 13 Y", "click CanvasMenager.clickSect",
        "click CanvasMenager.clickPLType", "cell TablePLType.table 0 1 1", "cell TablePLType.table 0 3 10", "click CanvasMenager.clickPLType",
        "click CanvasMenager.clickJxyzPanel", "type View.inJx 0", "type View.inJy 0", "type View.inJz 0", "click AddTools.AddJoint",
        "type View.inJy 3000", "click AddTools.AddJoint", "type View.inJx 4000", "click AddTools.AddJoint", "type View.inJy 0",
        "click AddTools.AddJoint", "click CanvasMenager.clickJxyzPanel",
        "click CanvasMenager.clickMember", "pick J-1", "pick J-2", "pick J-2", "pick J-3", "click CanvasMenager.clickMember",
        "click CanvasMenager.clickPlate", "pick J-1", "pick J-2", "pick J-3", "pick J-4", "click CanvasMenager.clickPlate" };

    /// <summary>
    /// Clicking the select tool first makes the picks that follow select objects instead of
    /// building members or plates.
    /// </summary>
    void Select(params string[] names) => Do(names.Select(n => "pick " + n).Prepend("click CanvasMenager.ClickSelObject").ToArray());
    /// <summary>
    /// Looks a joint up by its id rather than its list position, because the edits under test add
    /// joints whose ids the assertions name.
    /// </summary>
    static Vector3 Jt(int id) { int i = V.JtID.IndexOf(id); return new Vector3(V.JX[i], V.JY[i], V.JZ[i]); }
    /// <summary>
    /// Members are drawn at their midpoints, as the expected positions show: M-2 from (0,3000,500)
    /// to (4000,3000,500) sits at (2000,3000,500).
    /// </summary>
    static Vector3 Drawn(string name) => GameObject.Find(name).transform.position;
    static void Near(float x, float y, float z, Vector3 got) => Assert.True(Vector3.Distance(new Vector3(x, y, z), got) < 0.01f, "got " + got);
    /// <summary>
    /// Gives one "id:left-right/section" entry per member in list order, so "1:1-2/1" is member 1
    /// from joint 1 to joint 2 with section 1.
    /// </summary>
    static string Members => string.Join(" ", Enumerable.Range(0, V.NMembers).Select(i => V.MemID[i] + ":" + V.LJoint[i] + "-" + V.RJoint[i] + "/" + V.MSection[i]));

    public EditTests() { Do(Frame); }

    [Fact]
    public void MoveTakesTheSelectedMemberAndItsJoints()
    {
        Select("M-2");
        // Only the joints of the selected member move: 2 and 3 rise by 500, 1 and 4 stay put, and
        // no joint is added.
        Do("click CanvasMenager.clickMove", "type View.inDx 0", "type View.inDy 0", "type View.inDz 500", "click View.MoveSelected");
        Assert.Empty(PlayerLoop.errors);
        Near(0, 0, 0, Jt(1)); Near(0, 3000, 500, Jt(2)); Near(4000, 3000, 500, Jt(3)); Near(4000, 0, 0, Jt(4));
        Assert.Equal("1:1-2/1 2:2-3/1", Members);
        Assert.Equal(4, V.NJoints);
        Near(4000, 3000, 500, Drawn("J-3"));
        Near(2000, 3000, 500, Drawn("M-2"));            // the beam, and the column on joint 2, redrawn where they are now
        // M-1 shares joint 2, so it now runs from (0,0,0) to (0,3000,500) and its midpoint is
        // (0,1500,250).
        Near(0, 1500, 250, Drawn("M-1"));
    }

    [Fact]
    public void CopyRepeatsTheSelectionAlongTheStep()
    {
        Select("M-2");
        // With a step of 1000 in Z and Nz = 2, two copies of M-2 appear, at Z 1000 and Z 2000, on
        // new joints 5-6 and 7-8. Nx = Ny = 1 adds none along X or Y.
        Do("click CanvasMenager.clickCopy", "type View.inDx2 0", "type View.inDy2 0", "type View.inDz2 1000",
           "type View.inNx 1", "type View.inNy 1", "type View.inNz 2", "click View.CopySelected");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal("1:1-2/1 2:2-3/1 3:5-6/1 4:7-8/1", Members);
        Near(0, 3000, 1000, Jt(5)); Near(4000, 3000, 1000, Jt(6)); Near(0, 3000, 2000, Jt(7)); Near(4000, 3000, 2000, Jt(8));
        Near(4000, 3000, 0, Jt(3));
        // The copies come unselected; only the original M-2 stays selected.
        Assert.Equal(new[] { false, true, false, false }, V.MSelect.ToArray());
        Near(2000, 3000, 2000, Drawn("M-4"));
        Near(4000, 3000, 2000, Drawn("J-8"));
    }

    [Fact]
    public void OffsetCopiesInThePlaneOfTheView()
    {
        Select("M-2");
        // In the view chosen here an angle of 90 points along +Y. With value 500 and two repeats,
        // joint 2 at Y 3000 gives joint 5 at Y 3500 and joint 7 at Y 4000.
        Do("choose View.listView 1", "click View.set3DView", "click CanvasMenager.clickOffset",
           "type View.inOffsetValue 500", "type View.inOffsetAngle 90", "type View.inOffsetNum 2", "click View.OffsetSelected");
        Assert.Empty(PlayerLoop.errors);
        Assert.Equal("1:1-2/1 2:2-3/1 3:5-6/1 4:7-8/1", Members);
        Near(0, 3500, 0, Jt(5)); Near(4000, 3500, 0, Jt(6)); Near(0, 4000, 0, Jt(7)); Near(4000, 4000, 0, Jt(8));
        Near(2000, 4000, 0, Drawn("M-4"));
    }

    [Fact]
    public void MirrorCopiesMemberAndPlateAcrossThePlaneThroughAJoint()
    {
        Select("M-2", "PT-1");
        // Plane choice 1 through joint 3 reflects across X = 4000: joint 2 (0,3000,0) maps to
        // (8000,3000,0) and joint 1 to (8000,0,0).
        Do("click CanvasMenager.clickMirror", "type View.inMirJoint 3", "choose View.listMPlane 1", "click View.MirrorSelected");
        Assert.Empty(PlayerLoop.errors);
        Near(8000, 3000, 0, Jt(5)); Near(8000, 0, 0, Jt(6));
        Assert.Equal(6, V.NJoints);                     // joints 3 and 4 lie on the plane and are shared
        Assert.Equal("1:1-2/1 2:2-3/1 3:5-3/1", Members);
        Assert.Equal(new[] { 1, 2 }, V.PLID.ToArray());
        // The copied plate starts at the image of joint 1 but runs the other way round: corners
        // 1,2,3,4 map to 6,5,3,4 and are stored as 6,4,3,5.
        Assert.Equal(new[] { 6, 4, 3, 5 }, new[] { V.PLJoint1[1], V.PLJoint2[1], V.PLJoint3[1], V.PLJoint4[1] });
        Near(6000, 3000, 0, Drawn("M-3"));
        Assert.NotNull(GameObject.Find("PT-2"));
    }

    [Fact]
    public void RotateCopiesAboutTheAxisThroughAJoint()
    {
        Select("M-2");
        // Axis choice 0 turns about Y through joint 2. Joint 3, 4000 along +X from it, goes to
        // (0,3000,-4000) after 90 degrees and to (-4000,3000,0) after 180, and both copies reuse
        // joint 2 on the axis.
        Do("click CanvasMenager.clickRotate", "type View.inRJoint 2", "type View.inRAngle 90", "type View.inNRot 2",
           "choose View.listRotAxis 0", "click View.RotateSelected");
        Assert.Empty(PlayerLoop.errors);
        Near(0, 3000, -4000, Jt(5)); Near(-4000, 3000, 0, Jt(6));
        Assert.Equal("1:1-2/1 2:2-3/1 3:2-5/1 4:2-6/1", Members);
        Near(-2000, 3000, 0, Drawn("M-4"));
    }

    [Fact]
    public void EditsRefuseEmptyInputsAndUnknownJoints()
    {
        Select("M-1");
        // Clears the alert first, so the returned text comes only from these commands.
        string Alert(params string[] cmds) { V.txtAlert.text = ""; Do(cmds); return V.txtAlert.text; }
        Assert.Equal("Dx = 0, Dy = 0, Dz = 0, no movement", Alert("type View.inDx 0", "type View.inDy 0", "type View.inDz 0", "click View.MoveSelected"));
        Assert.Equal("Dx = 0, Dy = 0, Dz = 0 no copy", Alert("type View.inDx2 0", "type View.inDy2 0", "type View.inDz2 0", "click View.CopySelected"));
        // Dx2 is now 100, so the zero-step check passes and the count Nx = 0 is what gets refused.
        Assert.Equal("Nx <= 0 or Ny <= 0 or Nz <= 0 not applicable", Alert("type View.inDx2 100", "type View.inNx 0", "click View.CopySelected"));
        Assert.Equal("Assign offset value and angle", Alert("type View.inOffsetValue 0", "type View.inOffsetAngle 0", "click View.OffsetSelected"));
        Assert.Equal("Joint Number not applicable", Alert("type View.inMirJoint 99", "click View.MirrorSelected"));
        Assert.Equal("Repeat Number not applicable", Alert("type View.inRJoint 1", "type View.inRAngle 90", "type View.inNRot 0", "click View.RotateSelected"));
        Assert.Equal(4, V.NJoints);
        Assert.Equal(2, V.NMembers);
        Assert.Empty(PlayerLoop.errors);
    }
}
