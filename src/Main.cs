// The start: builds what the Unity scene held (the objects and the components on them), then runs the player
// (the engine stand-in's loop, driven by commands; see README).
using System;
using UnityEngine;
using SLS.Widgets.Table;

public static class Program
{
    // The components on "Main Camera", in the order the scene awakes them.
    static readonly Type[] cameraComponents = {
        typeof(View), typeof(Commons), typeof(DrawObject), typeof(GetPoints), typeof(AddTools), typeof(ModifyObject),
        typeof(HideDelete), typeof(ZoomSelect), typeof(InputOutput), typeof(FileExp), typeof(LockModel),
        typeof(MemberLabel), typeof(MPlateLabel), typeof(EditTool), typeof(ImExport), typeof(SteelTools),
        typeof(DefineLines), typeof(ImportPipe), typeof(DYNA), typeof(DYNARead), typeof(DYNASoil), typeof(DYNAPile),
        typeof(DYNALoad), typeof(Stiffener), typeof(BoltMC), typeof(WeldMC), typeof(EndPL), typeof(ShearTab),
        typeof(SESTab), typeof(ClipAngle), typeof(CPSplice), typeof(EPSplice), typeof(BasePL), typeof(WrapPL),
        typeof(VBracing1), typeof(Chevron), typeof(Girt), typeof(Purlin), typeof(Diagonal), typeof(HSSMC),
        typeof(HSSTY), typeof(HSSKN), typeof(HSSKT) };

    // The panels that the code finds with GameObject.Find, with the table script on each (null: a plain panel).
    static readonly (string, Type)[] panels = {
        ("MatPanel", typeof(TableMat)), ("SectPanel", typeof(TableSect)), ("PLTypePanel", typeof(TablePLType)),
        ("CopeTypePanel", typeof(TableCope)), ("MiscPLTypePanel", typeof(TableMiscPLTYpe)), ("BLCPanel", typeof(TableBLC)),
        ("HolePanel", typeof(TableHole)), ("ForcePanel", typeof(TableForce)), ("PipePanel", null),
        ("PipeBLCPanel", typeof(TablePipeBLC)), ("PipePointPanel", typeof(TablePipePoint)),
        ("PipeSegmentPanel", typeof(TablePipeSegment)), ("PipeRestraintPanel", typeof(TableRestraintPanel)),
        ("PipeForcePanel", typeof(TablePipeForce)), ("DYNAPanel", null), ("DYNASoilPanel", null), ("DYNAImportPanel", null), ("DYNAPilePanel", null),
        ("DYNALoadPanel", null),
        ("DYNAPointPanel", typeof(DYNAPointTable)), ("DYNAMassPanel", typeof(DYNAMassTable)),
        ("DYNABlockPanel", typeof(DYNABlockTable)), ("DYNALoadTablePanel", typeof(DYNALoadTable)),
        ("DYNASideSoilPanel", typeof(DYNASideSoil)), ("DYNALayerSoilPanel", typeof(DYNALayerSoil)),
        ("DYNAPileSectionPanel", typeof(DYNAPileSection)) };

    public static void BuildScene()
    {
        foreach (var (name, script) in panels)
        {
            GameObject panel = new GameObject(name);
            if (script != null)
            {
                panel.AddComponent<Table>();
                panel.AddComponent(script);
            }
        }
        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        Camera camera = cam.AddComponent<Camera>();
        camera.orthographic = true;
        foreach (Type t in cameraComponents)
            cam.AddComponent(t);
        GameObject canvas = new GameObject("CanvasManager");
        CanvasMenager menu = canvas.AddComponent<CanvasMenager>();
        canvas.AddComponent<CanvasManager2>();
        // the unit dropdown's On Value Changed: opening a file or a new model (listUnit.value set) relabels every panel
        menu.listUnit.onValueChanged.AddListener(ChangeUnit);
    }

    static void ChangeUnit(int value)
    {
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().settingUnit();
    }

    public static void Main(string[] args)
    {
        BuildScene();
        Player.Run(args);
    }
}
