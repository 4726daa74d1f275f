// The program's file jobs from the start: start, new (with its modal), save/open, append (refused in the demo),
// undo/redo, the member take-off and screenshot exports, and the settings (units, grid lines, line width, text height).
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives the scene with scripted commands through Do, then checks the model arrays on
/// View, the GameObjects drawn in the scene, the message text and the files written to disk.
/// </summary>
public class FileJobsTests : SceneTest
{
    // The tables a member and a plate need, typed in their panels: material A992, a rolled section (the section
    // dropdowns' first entry, W8X31), plate type 10 mm, load case DEAD.
    static readonly string[] Tables = {
        "click CanvasMenager.clickMat", "cell TableMat.table 0 1 A992", "cell TableMat.table 0 2 345", "cell TableMat.table 0 3 200000",
        "cell TableMat.table 0 4 0.3", "cell TableMat.table 0 5 7850", "cell TableMat.table 0 6 1", "click CanvasMenager.clickMat",
        "click CanvasMenager.clickSect", "cell TableSect.table 0 4 1", "cell TableSect.table 0 13 Y", "click CanvasMenager.clickSect",
        "click CanvasMenager.clickPLType", "cell TablePLType.table 0 1 1", "cell TablePLType.table 0 3 10", "click CanvasMenager.clickPLType",
        "click CanvasManager2.clickBLCTable", "cell TableBLC.table 0 1 DEAD", "click CanvasManager2.clickBLCTable" };

    // Joints by coordinates in the joint panel.
    static string[] Joints(params string[] xyz) =>
        new[] { "click CanvasMenager.clickJxyzPanel" }
        .Concat(xyz.SelectMany(p => { string[] c = p.Split(','); return new[] { "type View.inJx " + c[0], "type View.inJy " + c[1], "type View.inJz " + c[2], "click AddTools.AddJoint" }; }))
        .Concat(new[] { "click CanvasMenager.clickJxyzPanel" }).ToArray();

    /// <summary>
    /// Uses the member tool, picks the two end joints by their object names, then presses Mouse1,
    /// so member 1 runs from joint 1 to joint 2, as the open test's LJoint and RJoint check
    /// expects.
    /// </summary>
    static readonly string[] Member12 = { "click CanvasMenager.clickMember", "pick J-1", "pick J-2", "key Mouse1" };

    // A frame: 4 joints, member 1-2, plate 1-2-3-4, a joint load of -10 kN on joint 3.
    void Frame()
    {
        // The tables come first so that the member, plate and load commands below have a material,
        // section, plate type and load case to take.
        Do(Tables);
        // Coordinates are in mm, and the order sets the numbers J-1 to J-4; the open test later
        // expects JX {0,6000,6000,0} and JZ {0,0,3000,3000}.
        Do(Joints("0,0,0", "6000,0,0", "6000,0,3000", "0,0,3000"));
        Do(Member12);
        // The four picks go round the rectangle, so the plate stores its joints as 1, 2, 3, 4.
        Do("click CanvasMenager.clickPlate", "pick J-1", "pick J-2", "pick J-3", "pick J-4", "key Mouse1");
        // The wire-frame display is switched before the joint load is picked on J-3.
        Do("choose View.listWireFrame 2", "click View.ShowWireFrame", "click CanvasManager2.clickjLoadPanel",
           "type View.inJLValue -10", "pick J-3", "key Mouse1");
    }

    /// <summary>
    /// The name is typed without an extension, and the file lands as name + ".s3d" (the tests then
    /// read "a.s3d" and "frame.s3d").
    /// </summary>
    void SaveAs(string name) => Do("click View.SaveAs0", "type FileExp.inSaveFile " + name, "click FileExp.FileApply");

    // Open through the browser: the file's entry in the list, then Open (a named model asks first: No).
    void Open(string name)
    {
        Do("click View.OpenFile0");
        // A model that already has a name opens the modal first; No answers it without saving.
        if (V.modalPanel.activeSelf) Do("click View.noButton");
        // List entries are compared by file name only, so an entry that holds a full path still
        // matches; FindIndex gives -1 when no entry matches.
        int i = Get<FileExp>().listFileExp.options.FindIndex(o => Path.GetFileName(o.text) == name);
        Do("choose FileExp.listFileExp " + i, "click FileExp.FileApply");
    }

    /// <summary>
    /// Joints, members, plates and loads draw objects named by kind and number (J-1, PLINE-1, PT-1,
    /// JL-1), so finding the name tells whether that object is drawn.
    /// </summary>
    static bool Drawn(string name) => GameObject.Find(name) != null;

    [Fact]
    public void StartBuildsTheSceneAndShowsTheDemoMessage()
    {
        Assert.Empty(PlayerLoop.errors);
        Assert.StartsWith("This is demo version", Message);
        Assert.False(V.modalPanel.activeSelf);
        // Exactly one label entry after start; the new-model and redo tests check the same, so
        // reloading must not add the entry again.
        Assert.Equal("All_Labels", Get<MemberLabel>().MemberLabels.Single());
        Assert.Equal("All_Labels", Get<MPlateLabel>().MPlateLabels.Single());
        Assert.True(File.Exists(Application.dataPath + "VIEW1"));     // the first undo snapshot
    }

    [Fact]
    public void NewModelAsksYesNoCancelOnceTheModelHasAName()
    {
        Do(Joints("0,0,0"));
        // With no file name yet, the model and its objects are cleared straight away.
        Do("click View.NewFile0");                                     // unnamed: cleared at once, no question
        Assert.False(V.modalPanel.activeSelf);
        Assert.Equal(0, V.NJoints);
        Assert.False(Drawn("J-1"));                                   // the old model's objects go too

        Do(Joints("0,0,0"));
        SaveAs("a");
        Do(Joints("1000,0,0"));
        // Cancel keeps the model as it is: both joints stay.
        Do("click View.NewFile0", "click View.cancelButton");
        Assert.False(V.modalPanel.activeSelf);
        Assert.Equal(2, V.NJoints);
        // Now that the model has a name from SaveAs, New asks first.
        Do("click View.NewFile0");
        Assert.True(V.modalPanel.activeSelf);
        Do("click View.yesButton");                                   // Yes: save first, then a new model
        Assert.False(V.modalPanel.activeSelf);
        Assert.Equal(0, V.NJoints);
        Assert.Equal("", V.strFileName);
        Assert.False(Drawn("J-1") || Drawn("J-2"));
        Assert.Equal(new[] { "2", "0,0,0,0,1,0,1", "1000,0,0,0,1,0,2" }, File.ReadLines("a.s3d").Skip(4).Take(3));
        Assert.Equal("All_Labels", Get<MemberLabel>().MemberLabels.Single());
        // closing the window with a new model asks first (the Yes above was not to quitting); Cancel keeps it open
        Do(Joints("0,0,0"));
        // Quitting with unsaved joints opens the modal and does not quit; Cancel keeps the window
        // open, and only the No answer lets isQuitting turn true.
        Application.Quit();
        Assert.False(Application.isQuitting);
        Assert.True(V.modalPanel.activeSelf);
        Do("click View.cancelButton");
        Application.Quit();
        Assert.False(Application.isQuitting);
        Do("click View.noButton");
        Assert.True(Application.isQuitting);
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void SavedModelOpensAgainWithItsJointsMembersPlatesAndLoads()
    {
        Frame();
        SaveAs("frame");                                              // Save As in a folder with no .s3d yet
        Assert.Equal("frame.s3d is saved", Message);
        // No discards the frame without saving, so the reopened data must come from the file.
        Do("click View.NewFile0", "click View.noButton");
        Assert.Equal(0, V.NJoints);
        Open("frame.s3d");

        Assert.EndsWith("frame.s3d is opened", Message);
        Assert.Equal(new float[] { 0, 6000, 6000, 0 }, V.JX);
        Assert.Equal(new float[] { 0, 0, 3000, 3000 }, V.JZ);
        Assert.Equal((1, 1, 2), (V.NMembers, V.LJoint[0], V.RJoint[0]));
        // MSection is a 1-based index into the section arrays, hence the - 1.
        Assert.Equal("W8X31", V.SShape[V.MSection[0] - 1]);
        Assert.Equal((1, 1, 2, 3, 4), (V.NPlates, V.PLJoint1[0], V.PLJoint2[0], V.PLJoint3[0], V.PLJoint4[0]));
        Assert.Equal((1, 3, -10f), (V.NJLoads, V.JLJoint[0], V.JLValue[0]));
        Assert.Equal("DEAD", V.BLCTag[0]);
        Assert.True(new[] { "J-1", "J-4", "PLINE-1", "PT-1", "JL-1" }.All(Drawn));

        // Only x is typed; y and z keep their last values from the fourth joint (0 and 3000), so
        // the new joint 5 is written as 9000,0,3000.
        Do("type View.inJx 9000", "click CanvasMenager.clickJxyzPanel", "click AddTools.AddJoint", "click View.SaveFile0");
        Assert.Equal(V.strFileName + " is saved", Message);          // a named model saves without the browser
        Assert.Contains("9000,0,3000,0,1,0,5", File.ReadAllLines("frame.s3d"));

        // on a machine whose numbers have a decimal comma the model is saved and opened the same
        CultureInfo culture = CultureInfo.CurrentCulture;
        // German culture formats 0.3 as "0,3"; the save and open must still read back 9000 and
        // Poisson's ratio 0.3. The finally block restores the culture for the tests that follow.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try { Do("click View.SaveFile0", "click View.NewFile0", "click View.noButton"); Open("frame.s3d"); }
        finally { CultureInfo.CurrentCulture = culture; }
        Assert.EndsWith("frame.s3d is opened", Message);
        Assert.Equal((5, 9000f, 0.3f), (V.NJoints, V.JX[4], V.u[0]));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void AppendIsRefusedInTheDemo()
    {
        Do(Joints("0,0,0"));
        SaveAs("a");
        // Do returns one result line per command; giving the append command a path argument
        // produces an "error: " line.
        Assert.StartsWith("error: ", Do("click View.AppendFile a.s3d").Single());   // a button passes no path
        // The button handler refuses in the demo: it shows the alert, leaves the file browser
        // closed and keeps the single joint.
        Do("click View.AppendFile0");
        Assert.Equal("not applicable, please purchase the license... ", V.txtAlert.text);
        Assert.True(V.AlertPanel.activeSelf);
        Assert.False(Get<FileExp>().fileExpPanel.activeSelf);
        Assert.Equal(1, V.NJoints);
    }

    [Fact]
    public void UndoAndRedoStepThroughTheSnapshots()
    {
        // Before any edit there is no snapshot to go back to.
        Do("click View.UndoAll");
        Assert.Equal("No Undo", V.txtAlert.text);
        Do(Joints("0,0,0", "1000,0,0", "2000,0,0"));
        // Each added joint made a snapshot. Trace: 3 joints, undo gives 2, undo gives 1, two redos
        // give 3 again, and a third redo has nothing left.
        Do("click View.UndoAll");
        Assert.Equal(new float[] { 0, 1000 }, V.JX);
        Assert.False(Drawn("J-3"));
        Do("click View.UndoAll");
        Assert.Equal(1, V.NJoints);
        Do("click View.RedoAll", "click View.RedoAll");
        Assert.Equal(new float[] { 0, 1000, 2000 }, V.JX);
        Assert.True(Drawn("J-3"));
        Assert.Equal("All_Labels", Get<MemberLabel>().MemberLabels.Single());   // not appended again by each load
        Do("click View.RedoAll");
        Assert.Equal("No Redo", V.txtAlert.text);
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void ExportsTheMemberTakeOffAndTheScreenshot()
    {
        Do(Tables);
        Do(Joints("0,0,0", "6000,0,0"));
        Do(Member12);
        // Entry 5 of the export list is the member take-off CSV.
        Do("choose View.listExport 5", "click View.Export");
        // The mass is the unit weight times the length: 46.13 kg/m × 6 m = 276.8 kg, shown as 0.28
        // tons.
        Assert.Equal(new[] { "Section , Unit_Weight(kg/m) , Length(m) , Mass(tons)", "W8X31 ,46.13, 6 ,0.28" },
            File.ReadAllLines(Application.dataPath + "_MTO.csv"));
        Assert.StartsWith("member MTO is saved", Message);

        // Entry 4 is the screenshot, saved as a PNG next to the data path.
        Do("choose View.listExport 4", "click View.Export");
        Assert.True(File.Exists(Application.dataPath + "_ScreenShot.PNG"));
        Assert.StartsWith("Screenshot is saved", Message);
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void SettingsChangeUnitsGridLinesLineWidthAndTextHeight()
    {
        CanvasMenager cm = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        Do(Tables);
        Do(Joints("0,0,0", "6000,0,0"));
        Do(Member12);
        // The metric file is saved before the unit switch, to be opened again after an inch model.
        SaveAs("metric");

        // Entry 1 is inches; isUnit false means the non-metric units.
        Do("choose CanvasMenager.listUnit 1", "click CanvasMenager.settingUnit");
        Assert.False(V.isUnit);
        Assert.Equal(new[] { "in.", "kips", "in.", "in.", "in.", "ft" }, new[] { cm.txtmJx.text,
            GameObject.Find("CanvasManager").GetComponent<CanvasManager2>().txtkNJLValue.text,
            Get<Stiffener>().txtmSThick.text, Get<Purlin>().txtmPurlinLoc.text, Get<HSSKT>().txtmw1.text, Get<DYNA>().txtmH0.text });
        Do("type View.inJx 10", "type View.inJy 10", "click CanvasMenager.clickJxyzPanel", "click AddTools.AddJoint");
        // Lengths are stored in mm whatever the display unit: 10 in × 25.4 = 254 mm.
        Assert.Equal((254f, 254f), (V.JX[2], V.JY[2]));              // inches typed, mm kept
        SaveAs("inch");
        // The unit comes from the file opened, not from the last setting: metric, then inch, then
        // metric again after New.
        Open("metric.s3d");                                            // a metric file after an inch one
        Assert.True(V.isUnit);
        Assert.Equal(("mm", 0), (cm.txtmJx.text, V.listUnit.value));
        Open("inch.s3d");
        Assert.Equal((false, "in."), (V.isUnit, cm.txtmJx.text));
        Do("click View.NewFile0", "click View.noButton");            // a new model is metric again
        Assert.Equal((true, "mm"), (V.isUnit, cm.txtmJx.text));
        Open("metric.s3d");

        LineRenderer grid = GameObject.Find("PLINE-1").GetComponent<LineRenderer>();
        // PLINE-1 is member 1's line, drawn 6000 long along x like the member itself.
        Assert.Equal(6000f, grid.GetPosition(1).x - grid.GetPosition(0).x, 1);
        Do("type CanvasMenager.inLine 2", "click CanvasMenager.SettingGridLine");
        grid = GameObject.Find("PLINE-1").GetComponent<LineRenderer>();
        // A grid-line factor of 2 doubles the drawn length, from 6000 to 12000.
        Assert.Equal(12000f, grid.GetPosition(1).x - grid.GetPosition(0).x, 1);
        Do("type CanvasMenager.inFLineWidth 2", "click CanvasMenager.SettingLineWidth");
        Assert.Equal("factor for line width = 2", Message);
        Assert.Equal(20f, GameObject.Find("PLINE-1").GetComponent<LineRenderer>().startWidth);
        // The section label must be shown before M-1_SECT exists for the text-height check.
        Do("tick View.ckSLabel on", "click HideDelete.HideMemberSectLabels", "type CanvasMenager.inFTextHgt 3", "click CanvasMenager.SettingTextHgt");
        Assert.Equal(300f, GameObject.Find("M-1_SECT").GetComponent<TextMesh>().characterSize);
        Do("click View.SaveFile0");
        // The first line of the saved model ends with the version followed by the settings, so the
        // factors set here are saved with the model.
        Assert.EndsWith(" V8.2.1,2,3,0", File.ReadLines("metric.s3d").First());
        Assert.Empty(PlayerLoop.errors);

        Do("type CanvasMenager.inLine abc", "click CanvasMenager.SettingGridLine");
        // Non-numeric input is refused: the alert shows, the field resets to "1.0", and the
        // earlier factor 2 stays.
        Assert.Equal(("Input for gridline length factor is not acceptable ", "1.0", 2f), (V.txtAlert.text, cm.inLine.text, V.fGridLine));
        Do("type CanvasMenager.inFLineWidth -1", "click CanvasMenager.SettingLineWidth");
        // A negative width factor is refused the same way, and 2 stays.
        Assert.Equal(("Input for line width factor is not acceptable ", 2f), (V.txtAlert.text, V.fLineWidth));
    }
}
