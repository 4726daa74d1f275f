// Select, views, hide/unhide, delete, lock/unlock, labels and measure (jobs 9, 11-16), driven as a user does.
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectionTests : SceneTest
{
    // Material, section, plate type, misc plate type and load case tables, then joints J-1 (0,0,0), J-2 (5000,0,0), J-3 (5000,3000,0), J-4 (0,3000,0) by coordinates and the
    // members M-1 = J-1..J-2 (beam), M-2 = J-2..J-3 (column) by picks.
    void Model(params string[] more)
    {
        Do("click CanvasMenager.clickMat", "cell TableMat.table 0 1 A36", "cell TableMat.table 0 2 250",
           "cell TableMat.table 0 3 200000", "cell TableMat.table 0 4 0.3", "cell TableMat.table 0 5 7850",
           "cell TableMat.table 0 6 1", "click CanvasMenager.clickMat",
           "click CanvasMenager.clickSect", "cell TableSect.table 0 1 W", "cell TableSect.table 0 2 S",
           "cell TableSect.table 0 3 W300", "cell TableSect.table 0 4 1", "cell TableSect.table 0 6 300",
           "cell TableSect.table 0 7 200", "cell TableSect.table 0 8 15", "cell TableSect.table 0 9 10",
           "cell TableSect.table 0 12 60", "click CanvasMenager.clickSect",
           "click CanvasMenager.clickPLType", "cell TablePLType.table 0 1 1", "cell TablePLType.table 0 3 10",
           "click CanvasMenager.clickPLType",
           "click CanvasMenager.clickMiscPLType", "cell TableMiscPLTYpe.table 0 1 1", "cell TableMiscPLTYpe.table 0 3 PL1",
           "cell TableMiscPLTYpe.table 0 4 200", "cell TableMiscPLTYpe.table 0 5 300", "cell TableMiscPLTYpe.table 0 6 12",
           "click CanvasMenager.clickMiscPLType",
           "click CanvasManager2.clickBLCTable", "cell TableBLC.table 0 1 DEAD", "click CanvasManager2.clickBLCTable",
           "click CanvasMenager.clickJxyzPanel", "type View.inJx 0", "type View.inJy 0", "type View.inJz 0",
           "click AddTools.AddJoint", "type View.inJx 5000", "click AddTools.AddJoint", "type View.inJy 3000",
           "click AddTools.AddJoint", "type View.inJx 0", "click AddTools.AddJoint", "click CanvasMenager.clickJxyzPanel",
           "click CanvasMenager.clickMember", "pick J-1", "pick J-2", "pick J-2", "pick J-3", "key Mouse1");
        Do(more);
        Assert.Equal(4, V.NJoints);
        Assert.Equal(2, V.NMembers);
    }

    static readonly string[] Plate = { "click CanvasMenager.clickPlate", "pick J-1", "pick J-2", "pick J-3", "pick J-4", "key Mouse1" };
    // a misc plate on M-1 (picked with the panel open, as opening it turns the select mode off), then M-1 deselected
    static readonly string[] MiscPlate = { "click CanvasMenager.clickMiscPlate", "click CanvasMenager.ClickSelObject", "pick M-1",
        "click AddTools.AddMiscPlate", "pick M-1", "click CanvasMenager.clickMiscPlate" };
    // a base plate connection on M-2: misc plate, hole and anchor bolt of group GBPL-1
    static readonly string[] BasePlate = { "choose CanvasManager2.listConnect 10", "click CanvasManager2.Connections",
        "choose BasePL.listBPLAct 0", "click BasePL.Apply", "pick M-2", "key Mouse1" };
    static readonly string[] LoadView = { "choose View.listWireFrame 2", "click View.ShowWireFrame" };
    static readonly string[] NormalView = { "choose View.listWireFrame 0", "click View.ShowWireFrame" };
    static readonly string[] FrontView = { "choose View.listView 1", "click View.set3DView", "click View.ZoomAll" };

    // the lists as "1,2 | 3 | ..." (ids in each list)
    static string L(params System.Collections.Generic.IEnumerable<int>[] ls) => string.Join(" | ", ls.Select(l => string.Join(",", l)));
    static void Drawn(bool on, params string[] names) => Assert.All(names, n => Assert.True(on == (GameObject.Find(n) != null), n));
    static Color ColorOf(string name) => GameObject.Find(name).GetComponentInChildren<Renderer>().material.color;
    static string Scr(Vector3 world) { Vector3 s = Camera.main.WorldToScreenPoint(world); return s.x + " " + s.y; }
    static string Click(Vector3 world) => "drag " + Scr(world) + " " + Scr(world);   // a click on empty space there

    [Fact]
    public void PickTogglesTheSelectionOfEachKind()
    {
        Model(Plate);
        Do(MiscPlate);
        Do("click CanvasMenager.clickRebar", "pick J-1", "pick J-3", "key Mouse1",
           "click CanvasManager2.clickAnchorBolt", "type View.inABLc 300", "type View.inABLp 500", "pick J-2", "pick J-3", "key Mouse1",
           "click CanvasManager2.clickWeld", "pick J-2", "pick J-4", "key Mouse1");
        Do(FrontView);
        Do("click CanvasMenager.clickText", "type View.inTxtContent HELLO", "hold LeftShift", "pick J-3", "release LeftShift", "key Mouse1",
           "click CanvasMenager.clickMeasure", "pick J-1", "pick J-2", "key Mouse1",
           "click CanvasMenager.SetLineMode", "hold LeftShift", "pick J-1", "pick J-4", "release LeftShift", "key Mouse1");
        Do(LoadView);
        Do("click CanvasManager2.clickjLoadPanel", "type View.inJLValue 10", "pick J-3", "click CanvasManager2.clickjLoadPanel",
           "click CanvasManager2.clickSLoadPanel", "type View.inSLValue 2", "pick PT-1", "click CanvasManager2.clickSLoadPanel");
        Do(NormalView);
        // with the select mode off, a pick selects nothing
        Do("click CanvasMenager.ClickSelNone", "pick J-1");
        Assert.Empty(V.SelJt);
        Do("click CanvasMenager.ClickSelObject", "pick J-1", "pick M-2", "pick PT-1", "pick MP-1", "pick BAR-1", "pick AB-1",
           "pick W-1", "pick TEXT-1", "pick DIM-1", "pick LIN-1");
        var v = V;
        Assert.Equal("1 | 2 | 1 | 1 | 1 | 1 | 1 | 1 | 1 | 1", L(v.SelJt, v.SelMem, v.SelPL, v.SelMP, v.SelBar, v.SelAB, v.SelWeld, v.SelText, v.SelDim, v.SelLine));
        Assert.True(v.JSelect[0] && v.MSelect[1] && v.PLSelect[0] && v.BarSelect[0] && v.ABSelect[0] && v.WeldSelect[0]);
        Assert.Equal(View.selColor, ColorOf("J-1"));
        Assert.Equal(View.selColor, ColorOf("M-2"));
        Do("pick J-1", "pick M-2");                                   // a second pick deselects
        Assert.Equal(" | ", L(v.SelJt, v.SelMem));
        Assert.False(v.JSelect[0] || v.MSelect[1]);
        Assert.Equal(Color.blue, ColorOf("J-1"));
        // loads are picked in the load view only
        Do(LoadView);
        Do("click CanvasMenager.ClickSelObject", "pick JL-1", "pick SL-1");
        Assert.Equal("1 | 1", L(v.SelJL, v.SelSL));
        Assert.True(v.JLSelect[0] && v.SLSelect[0]);
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void WindowAndLineThroughSelectToggleWhatTheyEnclose()
    {
        Model(FrontView);
        var v = V;
        // window: press at one corner, drag (the dashed rectangle follows), click at the other corner
        Do("click CanvasMenager.ClickSelWin", "drag " + Scr(new Vector3(-500, -500, 0)) + " " + Scr(new Vector3(5500, 500, 0)));
        Drawn(true, "RECT-DASH-1");
        Do(Click(new Vector3(5500, 500, 0)));
        Assert.Equal("1,2 | 1", L(v.SelJt, v.SelMem));             // M-2 reaches outside the window
        Drawn(false, "RECT-DASH-1");
        Assert.Equal(View.selColor, ColorOf("M-1"));
        // the tool stays on: a second window over the same joints toggles them back
        Do(Click(new Vector3(-500, -500, 0)), Click(new Vector3(500, 500, 0)));
        Assert.Equal(new[] { 2 }, v.SelJt);
        Assert.Equal(7, v.opMode);
        // line through: two clicks across the column M-2 only
        Do("click CanvasMenager.ClickSelLine", Click(new Vector3(4000, 1500, 0)), Click(new Vector3(6000, 1500, 0)));
        Assert.Equal(new[] { 1, 2 }, v.SelMem);
        Assert.Equal("[Line Through Select] click screen for the first point: ", Message);
        Do("key Mouse1");                                          // a right click ends the tool
        Assert.Equal(0, v.opMode);
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void AllInverseNoneGroupAndSnap()
    {
        Model(BasePlate);
        var v = V;
        Do("click CanvasMenager.ClickSelAll");
        Assert.Equal("1,2,3,4 | 1,2 | 1", L(v.SelJt, v.SelMem, v.SelAB));
        Assert.Equal(0, v.listSelect);                             // all, inverse and "del" act at once
        Do("click CanvasMenager.ClickSelDel");                     // deselects all
        Assert.Empty(v.SelJt.Concat(v.SelMem).Concat(v.SelMP).Concat(v.SelAB).Concat(v.SelHole));
        Assert.Equal(Color.blue, ColorOf("J-1"));
        Do("click CanvasMenager.ClickSelObject", "pick J-1", "click CanvasMenager.ClickSelInverse");
        Assert.Equal("2,3,4 | 1,2", L(v.SelJt, v.SelMem));
        Assert.False(v.JSelect[0]);
        Do("click CanvasMenager.ClickSelDel");
        // group: a pick on the base plate takes its hole and anchor bolt along, a second pick lets all go
        Do("tick View.ckSGroup on", "click CanvasMenager.ClickSelObject", "pick MP-1");
        Assert.Equal("GBPL-1", Message);
        Assert.Equal("1 | 1 | 1", L(v.SelMP, v.SelAB, v.SelHole));
        Do("pick MP-1");
        Assert.Empty(v.SelMP.Concat(v.SelAB).Concat(v.SelHole));
        Do("pick J-1", "click View.DeleteSelected");               // so a later delete leaves the base plate alone
        Assert.Equal((1, 1, 1), (v.NMiscPlates, v.NABolts, v.NHoles));
        // group off: only the picked plate
        Do("tick View.ckSGroup off", "pick MP-1");
        Assert.Equal("1 | ", L(v.SelMP, v.SelAB));
        Do("click CanvasMenager.ClickSelDel");
        // snap: a pick on a member shows its snap points; a pick on a point marks it; a right click clears them
        Do("click CanvasMenager.ClickSelObject", "tick View.ckSnap on", "pick M-1");
        Assert.True(v.iPtMember == 1 && v.NPoints > 0);
        Drawn(true, "PO-1");
        Do("pick PO-1");
        Assert.True(v.PSelect[0]);
        Assert.Equal(View.selColor, ColorOf("PO-1"));
        Do("key Mouse1");
        Drawn(false, "PO-1");
        Assert.False(v.ckSnap.isOn || v.iPtMember != 0);
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void ViewsTurnZoomPanAndRotateTheCamera()
    {
        Model(MiscPlate);
        var v = V;
        Transform cam = Camera.main.transform;
        Vector3[] forward = { new Vector3(0, 0, 1), new Vector3(-1, 0, 0), new Vector3(0, -1, 0), new Vector3(0, 0, -1), new Vector3(1, 0, 0), new Vector3(0, 1, 0) };
        for (int i = 1; i <= 6; i++)
        {
            Do("choose View.listView " + i, "click View.set3DView");
            Assert.True(Vector3.Distance(forward[i - 1], cam.forward) < 1e-4f, "view " + i);
            Assert.True(v.inRotAngle.gameObject.activeSelf);
        }
        Do("choose View.listView 0", "click View.set3DView");
        Assert.Equal(Quaternion.Euler(25, -25, 0), cam.rotation);
        Assert.False(v.inRotAngle.gameObject.activeSelf);
        // views 7..12 look along the selected member, 13 at the selected misc plate; without one they refuse
        Do("choose View.listView 7", "click View.set3DView");
        Assert.Equal("Please select one member or misc. plate", v.txtAlert.text);
        Assert.Equal(Quaternion.Euler(25, -25, 0), cam.rotation);
        Do("click CanvasMenager.ClickSelObject", "pick M-2");
        for (int i = 7; i <= 12; i++)
        {
            Do("choose View.listView " + i, "click View.set3DView");
            Assert.Equal(new Vector3(v.MX0[1], v.MY0[1], v.MZ0[1]), v.dxfpt1);
        }
        Do("choose View.listView 7", "click View.set3DView");
        Assert.Equal(Quaternion.Euler(v.MAngx[1], v.MAngy[1], v.MAngz[1]), cam.rotation);
        Do("pick M-2", "pick MP-1", "choose View.listView 13", "click View.set3DView");
        Assert.Equal(GameObject.Find("MP-1").transform.rotation.eulerAngles, cam.rotation.eulerAngles);
        Assert.Equal(new Vector3(v.MPX0[0], v.MPY0[0], v.MPZ0[0]), v.dxfpt1);
        // zoom to the whole model, then to the selection (the column M-2); the sizes stay in pan mode
        Do("click CanvasMenager.ClickMousePan");
        Do(FrontView);
        Assert.Equal((new Vector3(2500, 1500, 0), 15000f), (cam.position, Camera.main.orthographicSize));
        Do("pick MP-1", "pick M-2", "click View.ZoomSelected");
        Assert.Equal(5000, cam.position.x, 0);
        Assert.Equal(1500, Camera.main.orthographicSize, 0);
        // the clip planes are distances from the camera: a selection away from Z 0 lies between them, also in a turned view
        // (in drag mode, which keeps the planes the zoom set)
        Do("click CanvasMenager.ClickSelAll", "type View.inDx 0", "type View.inDy 0", "type View.inDz 5000", "click View.MoveSelected",
           "click CanvasMenager.ClickMouseDrag");
        foreach (int view in new[] { 1, 0 })
        {
            Do("choose View.listView " + view, "click View.set3DView", "click View.ZoomSelected");
            foreach (string j in new[] { "J-1", "J-2", "J-3", "J-4" })
            {
                float depth = Camera.main.WorldToScreenPoint(GameObject.Find(j).transform.position).z;
                Assert.True(Camera.main.nearClipPlane <= depth && depth <= Camera.main.farClipPlane, "view " + view + " " + j);
            }
        }
        Do("choose View.listView 1", "click View.set3DView");
        Do("click CanvasMenager.ClickSelDel", "click View.ZoomAll");
        // pan moves the camera with the mouse, rotate turns it and shows the angle, drag mode leaves it
        Do("click CanvasMenager.ClickMousePan", "drag 960 540 1060 540");
        Assert.True(cam.position.x < 2500 && cam.position.y == 1500);
        Vector3 at = cam.position;
        Do("click CanvasMenager.ClickMouseRotate", "drag 960 540 960 640");
        Assert.Equal(at, cam.position);
        Assert.True(v.inRotAngle.text != "0" && cam.rotation != Quaternion.identity);
        Quaternion turned = cam.rotation;
        Do("click CanvasMenager.ClickMouseDrag", "drag 960 540 1060 640");
        Assert.Equal((at, turned, 2), (cam.position, cam.rotation, v.listPan));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void ViewsChangeWhatIsDrawn()
    {
        Model(Plate);
        var v = V;
        Do(LoadView);
        Do("click CanvasManager2.clickjLoadPanel", "type View.inJLValue 10", "pick J-3", "click CanvasManager2.clickjLoadPanel");
        // load view: joints, plates, centre lines and loads; no member solids
        Drawn(false, "M-1");
        Drawn(true, "PLINE-1", "JL-1");
        Do("choose View.listWireFrame 1", "click View.ShowWireFrame");
        Drawn(false, "JL-1");
        Drawn(true, "M-1");
        Do(NormalView);
        Drawn(true, "M-1", "PT-1");
        // scale: the members are drawn at 50 % of their length
        float full = GameObject.Find("M-1").transform.GetChild(0).localScale.z;
        Assert.True(full > 4000);
        Do("choose View.listPercent 2", "click View.SetScale0");
        Assert.Equal(0.5f, v.scale0);
        Assert.Equal(full / 2, GameObject.Find("M-1").transform.GetChild(0).localScale.z, 3);
        // joint size
        Do("type CanvasMenager.inJDia 120", "click CanvasMenager.ckJDia", "click View.ChangeJDiameter");
        Assert.Equal(Vector3.one * 120, GameObject.Find("J-2").transform.localScale);
        Do("type CanvasMenager.inJDia -5", "click CanvasMenager.ckJDia");
        Assert.Equal("60.0", v.inJDia.text);
        // gizmos at the typed point
        Do("click CanvasMenager.clickGizmos", "type CanvasMenager.inDx5 1000", "type CanvasMenager.inDy5 2000", "type CanvasMenager.inDz5 0",
           "click CanvasMenager.moveGizmos");
        Assert.Equal(new Vector3(1000, 2000, 0), GameObject.Find("GIZMOS").transform.position);
        Assert.Equal(new Vector3(1000, 2000, 0), GameObject.Find("GIZMO-X").GetComponent<LineRenderer>().GetPosition(0));
        // move mode: a drag moves the selected text by the drag, once
        Do(FrontView);
        Do("click CanvasMenager.clickText", "type View.inTxtContent HELLO", "hold LeftShift", "pick J-4", "release LeftShift", "key Mouse1",
           "click CanvasMenager.ClickSelObject", "pick TEXT-1", "click CanvasMenager.ClickMouseMove");
        float x0 = v.TxtX[0], y0 = v.TxtY[0];
        float dx = Camera.main.ScreenToWorldPoint(new Vector3(400, 0, 0)).x - Camera.main.ScreenToWorldPoint(Vector3.zero).x;
        Do("drag 500 300 900 300");
        Assert.Equal((x0 + dx, y0), (v.TxtX[0], v.TxtY[0]), (a, b) => Mathf.Abs(a.Item1 - b.Item1) < 0.1f && a.Item2 == b.Item2);
        Assert.Equal(x0 + dx, GameObject.Find("TEXT-1").transform.position.x, 1);
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void HideSelectedUnhideAllAndLayers()
    {
        Model(Plate);
        var v = V;
        Do("click CanvasMenager.ClickSelObject", "pick J-4", "pick M-1", "click View.HideSelected");
        Assert.False(v.MOn[0] || v.JOn[3]);
        Drawn(false, "M-1", "PLINE-1", "J-4");
        Drawn(true, "M-2");
        Do("click View.UnHideAll");
        Assert.True(v.MOn[0] && v.JOn[3]);
        Drawn(true, "M-1", "J-4");
        // layer toggles: off hides all of a kind, on shows them again
        Do("tick View.ckMember off", "click HideDelete.HideMembers", "tick View.ckJoint off", "click HideDelete.HideJoints");
        Drawn(false, "M-2", "J-1");
        Do("tick View.ckMember on", "click HideDelete.HideMembers", "tick View.ckJoint on", "click HideDelete.HideJoints");
        Do("tick View.ckJLabel on", "click HideDelete.HideJointLabels");
        Drawn(true, "M-2", "J-1", "J-1_TAG");
        // in the load view a layer turned off takes its loads along; turned back on it leaves shown loads shown
        Do(LoadView);
        Do("click CanvasManager2.clickjLoadPanel", "type View.inJLValue 10", "pick J-3", "click CanvasManager2.clickjLoadPanel",
           "click CanvasManager2.clickCLoadPanel", "type View.inCLValue 5", "pick PLINE-1", "click CanvasManager2.clickCLoadPanel",
           "click CanvasManager2.clickSLoadPanel", "type View.inSLValue 2", "pick PT-1", "click CanvasManager2.clickSLoadPanel");
        Assert.Equal((1, 1, 1), (v.NJLoads, v.NCLoads, v.NSLoads));
        string[] layers = { "ckJoint", "HideJoints", "ckMember", "HideMembers", "ckPlate", "HidePlates" };
        for (int i = 0; i < 6; i += 2) Do("tick View." + layers[i] + " off", "click HideDelete." + layers[i + 1]);
        Drawn(false, "JL-1", "CL-1", "SL-1", "PT-1");
        Do("click View.UnHideAll");                                // shows everything, the toggles stay off
        Drawn(true, "SL-1");
        for (int i = 0; i < 6; i += 2) Do("tick View." + layers[i] + " on", "click HideDelete." + layers[i + 1]);
        Assert.True(v.JLOn[0] && v.CLOn[0] && v.SLOn[0]);
        Drawn(true, "JL-1", "CL-1", "SL-1", "PT-1");
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void DeleteSelectedTakesPartsLoadsAndConnectionGroups()
    {
        Model(Plate);
        Do(MiscPlate);
        Do(BasePlate);
        Do(LoadView);
        Do("click CanvasManager2.clickCLoadPanel", "type View.inCLValue 5", "pick PLINE-1", "click CanvasManager2.clickCLoadPanel",
           "click CanvasManager2.clickSLoadPanel", "type View.inSLValue 2", "pick PT-1", "click CanvasManager2.clickSLoadPanel");
        Do(NormalView);
        var v = V;
        Assert.Equal("2,1,1,1,1", L(new[] { v.NMiscPlates, v.NCLoads, v.NSLoads, v.NABolts, Get<BasePL>().NBasePLs }));
        // a member goes with its misc plate and its loads; its joints stay
        Do("click CanvasMenager.ClickSelObject", "pick M-1", "click View.DeleteSelected");
        Assert.Equal("2 | 2 | 0,4", L(v.MemID, v.MPID, new[] { v.NCLoads, v.NJoints }));
        Assert.Empty(v.SelMem.Concat(v.SelMP));
        Drawn(false, "M-1", "MP-1", "PLINE-1");
        // a plate goes with its surface loads, so the load view draws clean afterwards
        Do("pick PT-1", "click View.DeleteSelected");
        Assert.Equal((0, 0), (v.NPlates, v.NSLoads));
        Do(LoadView);
        Do(NormalView);
        // any part of a connection takes the whole connection
        Do("pick MP-2", "click View.DeleteSelected");
        Assert.Equal("0,0,0,0", L(new[] { v.NMiscPlates, v.NABolts, v.NHoles, Get<BasePL>().NBasePLs }));
        Assert.Equal(1, v.NMembers);
        // a free joint goes, a joint of a member stays
        Do("pick J-1", "pick J-2", "click View.DeleteSelected");
        Assert.Equal("2,3,4 | 2", L(v.JtID, v.SelJt));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void LockedPartCannotBeChangedOrDeletedUntilUnlocked()
    {
        Model();
        var v = V;
        var c = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
        Do("click CanvasMenager.LockorUnLock");                    // nothing selected: nothing to lock
        Assert.Equal((false, 0), (c.lockState, v.NLockMembers));
        Do("click CanvasMenager.ClickSelObject", "pick M-1", "click CanvasMenager.LockorUnLock");
        Assert.Equal((true, "selected objects are locked."), (c.lockState, v.txtAlert.text));
        Assert.Equal((1, 2), (v.NLockMembers, v.NLockJoints));      // the member with its joints
        Assert.Equal(Get<DrawObject>().SetMPColor(LockModel.lockColor, 1f), ColorOf("M-1"));
        Do("click CanvasMenager.ClickSelAll", "type View.inDx 100", "type View.inDy 0", "type View.inDz 0", "click View.MoveSelected");
        Assert.Equal(new float[] { 0, 5000, 5100, 100 }, v.JX);
        Do("click CanvasMenager.clickSect", "cell TableSect.table 0 6 400", "click CanvasMenager.clickSect");
        Assert.Equal(("the section is used for locked members, you couldn't modify it", 300f), (v.txtAlert.text, v.ds[0].Value));
        Do("click View.DeleteSelected");
        Assert.Equal("1 | 1,2", L(v.MemID, v.JtID));
        Do("click CanvasMenager.LockorUnLock");
        Assert.Equal("Locked objects are un-locked.", v.txtAlert.text);
        Assert.Equal((0, 0), (v.NLockMembers, v.NLockJoints));
        Do("click CanvasMenager.ClickSelAll", "click View.DeleteSelected");
        Assert.Equal(0, v.NMembers + v.NJoints);
        // a locked free joint stays, and the delete ends
        Do("click CanvasMenager.clickJxyzPanel", "click AddTools.AddJoint", "click CanvasMenager.clickJxyzPanel",
           "click CanvasMenager.ClickSelAll", "click CanvasMenager.LockorUnLock", "click CanvasMenager.ClickSelAll", "click View.DeleteSelected");
        Assert.Equal((1, 1), (v.NJoints, v.NLockJoints));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void MemberAndMiscPlateLabels()
    {
        Model(MiscPlate);
        var v = V;
        var ml = Get<MemberLabel>();
        var mpl = Get<MPlateLabel>();
        Assert.Equal(new[] { "All_Labels", "All_Labels" }, ml.MemberLabels.Concat(mpl.MPlateLabels));   // a new model
        Do("click CanvasMenager.ClickSelObject", "pick M-1", "pick M-2", "type MemberLabel.inMemberLabel BEAM",
           "click MemberLabel.CheckMemberLabel", "click MemberLabel.AddMemberLabel");
        Assert.Equal(new[] { "All_Labels", "BEAM" }, ml.MemberLabels);
        Assert.Equal(new[] { 1, 1 }, v.MLabel);
        Do("tick View.ckMLabel on", "click HideDelete.HideMemberTagLabels");
        Assert.Equal("BEAM", GameObject.Find("M-1_TAG").GetComponent<TextMesh>().text);
        // the chosen label: renamed, or deleted by a text with DEL
        Do("choose MemberLabel.listMemberLabel 1", "click MemberLabel.CheckAddModify");
        Assert.Equal("Modify", ml.bnMemberLabel.GetComponentInChildren<UnityEngine.UI.Text>().text);
        Do("type MemberLabel.inMemberLabel GIRDER", "click MemberLabel.AddMemberLabel");
        Assert.Equal("GIRDER", ml.MemberLabels[1]);
        Do("choose MemberLabel.listMemberLabel 1", "type MemberLabel.inMemberLabel DEL", "click MemberLabel.AddMemberLabel");
        Assert.Equal((1, 0, 0), (ml.NMemberLabels, v.MLabel[0], v.MLabel[1]));
        // refused inputs
        Do("choose MemberLabel.listMemberLabel 0", "type MemberLabel.inMemberLabel B#1", "click MemberLabel.CheckMemberLabel");
        Assert.Equal("input is not acceptable...", v.txtAlert.text);
        Do("type MemberLabel.inMemberLabel all_labels", "click MemberLabel.AddMemberLabel", "type MemberLabel.inMemberLabel DELTA",
           "click MemberLabel.AddMemberLabel");
        Assert.Equal("label contains 'DEL' is  not acceptable...", v.txtAlert.text);
        Assert.Equal(1, ml.NMemberLabels);
        // misc plate labels go on the selected misc plates
        Do("click CanvasMenager.ClickSelDel", "click CanvasMenager.ClickSelObject", "pick MP-1", "type MPlateLabel.inMPlateLabel STIFF",
           "click MPlateLabel.AddMPlateLabel");
        Assert.Equal(new[] { "All_Labels", "STIFF" }, mpl.MPlateLabels);
        Assert.Equal(new[] { 1 }, v.MPLabel);
        Do("choose MPlateLabel.listMPlateLabel 1", "type MPlateLabel.inMPlateLabel DEL", "click MPlateLabel.AddMPlateLabel");
        Assert.Equal((1, 0), (mpl.NMPlateLabels, v.MPLabel[0]));
        Assert.Empty(PlayerLoop.errors);
    }

    [Fact]
    public void MeasureBetweenJointsAndSnapPoints()
    {
        Model();
        var v = V;
        Do("click CanvasMenager.clickMeasure", "pick J-1", "pick J-3");
        Assert.Equal("5000 3000 0 5831", string.Join(" ", v.inDx3.text, v.inDy3.text, v.inDz3.text, v.inDist.text));
        Assert.Equal("[Measure] pick the first joint: ", Message);
        Drawn(true, "PLINE-DASH");
        // with snap on, a member offers its points; two of them are measured
        Do("tick View.ckSnap on", "pick M-1", "pick PO-1", "pick PO-2");
        Vector3 a = new Vector3(v.PX[0], v.PY[0], v.PZ[0]), b = new Vector3(v.PX[1], v.PY[1], v.PZ[1]);
        Assert.Equal(Mathf.Round(Vector3.Distance(a, b) * 10) / 10, float.Parse(v.inDist.text));
        Assert.True(v.PSelect[0] && v.PSelect[1]);
        Do("key Mouse1");
        Assert.Equal(0, v.opMode);
        Assert.False(GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().measurePanel.activeSelf);
        Assert.Empty(PlayerLoop.errors);
    }
}
