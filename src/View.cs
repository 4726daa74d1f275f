/*
 * Holds the whole structural model as parallel lists and arrays (joints, members, plates, misc
 * plates, bars, bolts, welds, loads and more) that the other components on the Main Camera read
 * and write. It also turns public commands and mouse input into calls on those components. Each
 * frame Update runs MRZ, which pans, rotates and zooms the camera or drags text, dimensions and
 * lines, and then MouseClick0, which routes left clicks by opMode to selection or to two-click
 * drawing tools; a right click cancels back to normal mode. Editing commands parse their input
 * fields, call EditTool, and then SaveView writes the model into one of ten rotating snapshot
 * files that UndoAll and RedoAll read back. File commands go through a Yes/No/Cancel modal whose
 * handlers act on fileState, and WantsToQuit keeps the application open until that prompt is
 * answered with Yes or No.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class View : MonoBehaviour {
	/// <summary>
	/// Start replaces eight of these references by GameObject.Find and hides them; AlertPanel is
	/// the panel that every command shows, together with txtAlert, when it rejects its input.
	/// </summary>
	public GameObject savePanel, BLCPanel, matPanel, sectPanel, pLTypePanel, CopeTypePanel, 
	miscPLTypePanel, holePanel, forcePanel, AlertPanel, 
	FilePanel, EditPanel, ModifyPanel, ExportPanel, TablePanel, LayerPanel, PanPanel, 
	RCPanel, SelectPanel, LoadPanel, ZoomPanel, RolledPanel, SteelPanel, BWPanel;
	public Dropdown listWPDirect;
	public InputField inCopeGap;
	public Toggle ckSGroup, ckModMiscAnglex, ckModMiscAnglez;
	public InputField inMiscAnglex, inMiscAnglez, inModMiscAnglex, inModMiscAnglez;
	public InputField inRotAngle;
	/// <summary>
	/// Axis that MRZ rotates about when listView is above 6; set3DView sets it to one of the
	/// normalized local axes of the selected member or misc plate.
	/// </summary>
	public Vector3 RotAxis0 = new Vector3(0, 0, 0);
	/// <summary>
	/// Reference points reset by set3DView: dxfpt1 is the selected object's start point or zero,
	/// and dxfpt2 lies 1000 units from it along the view's chosen direction, for example (1000, 0,
	/// 0) in view 1.
	/// </summary>
	public Vector3 dxfpt1 = new Vector3(0, 0, 0), dxfpt2 = new Vector3(0, 0, 0);
	// modify Cut of MiscPlates
	public InputField inMPCutax, inMPCutaz, inMPCutbx, inMPCutbz;
	public InputField inMPCutcx, inMPCutcz, inMPCutdx, inMPCutdz;
	public InputField inMPCutNCx, inMPCutNCz;
	public Dropdown listMPCuta, listMPCutb, listMPCutc, listMPCutd;
	//
	public InputField inModWeldSize, inModWeldAng;
	public Dropdown listModMatTypeWeld, listModWeldColor, listModWeldType, listModWeldFace;
	public Toggle ckModWeldDouble, ckModWeldBack, ckModWeldRound, ckModWeldField;
	public Toggle ckModMatWeldU, ckModWeldTypeU, ckModWeldSizeU, ckModWeldAngU, ckModWeldColorU;
	public Toggle ckModWeldFaceU, ckModWeldDoubleU, ckModWeldBackU, ckModWeldRoundU, ckModWeldFieldU;
	//
	public InputField inWeldSize, inWeldAng;
	public Dropdown listMatTypeWeld, listWeldColor, listWeldType, listWeldFace;
	public Toggle ckWeldDouble, ckWeldBack, ckWeldRound, ckWeldField;
	public Toggle ckWeld, ckWeldSize, ckWSymbol;
	//
	public Toggle ckSB, ckSBDia;
	public InputField inModSBdb;
	public Dropdown listModMatTypeSB, listModSBColor;
	public Toggle ckModSBdb, ckModSBColor, ckModMatTypeSB, ckSBReverse;
	public InputField inSBdb;
	public Dropdown listMatTypeSB, listSBColor;
	// Holes
	public Toggle ckHoleType, ckHole;
	public Toggle ckKickThk, ckKickW, ckKickExt1, ckKickExt2;
	public InputField inKickThk, inKickW, inKickExt1, inKickExt2;
	// modify cope hole, angle, size
	public Toggle ckModLSkew, ckModRSkew, ckModLSlope, ckModRSlope;
	public Toggle ckModLCopeT, ckModLCopeB, ckModRCopeT, ckModRCopeB, ckModLBlockN, ckModLBlockP, ckModRBlockN, ckModRBlockP; 
	public InputField inModLSkew, inModRSkew, inModLSlope, inModRSlope;
	public Dropdown listModLCopeT, listModLCopeB, listModRCopeT, listModRCopeB, listModLBlockN, listModLBlockP, listModRBlockN, listModRBlockP;
	public InputField inLSkew, inRSkew, inLSlope, inRSlope;
	public Dropdown listLCopeT, listLCopeB, listRCopeT, listRCopeB, listLBlockN, listLBlockP, listRBlockN, listRBlockP;
	//
	// lower and working plane
	public Toggle ckLower;
	public InputField inLower;
	public Toggle ckWP;
	public InputField inWP;
	// labels
	public Toggle ckLocAxis, ckMPLocAxis, ckJLHide, ckCLHide, ckDLHide, ckSLHide;
	// Anchor bolt modification
	public Toggle ckModMatTypeAB, ckModABdb, ckModABLc, ckModABLp, ckModABColor, ckModABNum;
	public Toggle ckAB, ckABTag, ckABDia;// labels for anchor bolt
	//
	public Toggle ckModMatOct, ckModOctRadius, ckModOctThick, ckModOctAngle, ckModOctColor;
	//
	public Toggle ckModMatTie, ckModTiedb, ckModTieMaxdb, ckModTieColor;
	public Toggle ckTie, ckTieTag, ckTieDia;
	//
	public Toggle ckModMatBar, ckModBarDia, ckModBarAngle, ckModBarColor;
	public Toggle ckModHKA1, ckModHKA2, ckModHKL1, ckModHKL2;
	public Toggle ckRebar, ckRebarTag, ckRebarDia;
	//
	public Toggle ckModStretch1, ckModStretch2;
	public Toggle ckModHoleX, ckModHoleZ, ckModHoleAngle, ckModHoleType, ckModHolePlace;
	public InputField inModHoleX, inModHoleZ, inModHoleAngle;
	public Dropdown listModHoleType, listModHolePlace;
	public InputField inHoleX, inHoleZ, inHoleAngle;
	public Dropdown listHoleType, listHolePlace;
	//
	public InputField inTreadRun, inTreadRiser, inTreadThk, inTreadBeam1, inTreadBeam2, inTreadLand, inTreadNum;
	public Dropdown listCopyFrom, listCopyTo;
	public Toggle ckCBLCJLoad, ckCBLCCLoad, ckCBLCDLoad, ckCBLCSLoad;
	/// <summary>
	/// Undo position and newest snapshot number. SaveView increments iView and sets maxView to it,
	/// so a save after undoing from 8 to 5 makes both 6 and leaves nothing to redo.
	/// </summary>
	public int iView = 0, maxView = 0;
	/// <summary>
	/// Orthographic size changed by the scroll wheel in MRZ and set by ZoomAll and ZoomSelected;
	/// MRZ keeps the near and far clip planes at three times this value.
	/// </summary>
	public float zoomSize;
	/// <summary>
	/// Drag mode read by MRZ: 0 pans, 1 rotates and 3 drags text, dimensions and lines; scroll zoom
	/// works only in modes 0 and 1.
	/// </summary>
	public int listPan;
	public InputField inLineWidth, inSLValue;
	public Dropdown listSLDirect, listSLWays;
	public InputField inJLValue;
	public Dropdown listJLDirect, listJLWays;
	public Dropdown listBLC;
	public InputField inCLValue;
	public Dropdown listCLDirect, listCLWays;
	public InputField inCLDist;
	public InputField inDLValue1;
	public InputField inDLDist1;
	public InputField inDLValue2;
	public InputField inDLDist2;
	public Dropdown listDLDirect, listDLWays;
	/// <summary>
	/// All three are set together on a left press and cleared on any frame where the left button is
	/// not held; MRZ acts on them only in the listPan mode that matches.
	/// </summary>
	public bool isMoving, isPanning, isRotating;
	/// <summary>
	/// Screen position of the last left press. Pan and rotate measure the drag from this fixed
	/// point, while the move mode resets it every frame so each frame applies only its own step.
	/// </summary>
	public Vector3 mouseOrigin;
	/// <summary>
	/// Selection choice from the UI: 1 lets left clicks in normal mode pick objects, and
	/// SelectFunction0 maps 2, 4 and 5 to select all, invert and deselect.
	/// </summary>
	public int listSelect;
	/// <summary>
	/// Current tool mode. 0 is normal, and MouseClick0 and MRZ test the other values independently
	/// to decide what a click picks or draws; a right click always sets it back to 0.
	/// </summary>
	public int opMode;
	// modal
	public InputField inModABdb, inModABLc, inModABLp;
	public InputField inABdb, inABLc, inABLp;
	public Dropdown listModABNum, listModMatTypeAB, listModABColor, listABNum, listMatTypeAB, listABColor;
	//
	public InputField inOffsetAngle, inOffsetValue, inOffsetNum;
	//
	public InputField inTiedb, inTieMaxdb;
	public Dropdown listTieColor,listMatTypeTie;
	//
	public InputField inModExt1, inModExt2;
	// for rebar
	public InputField inBardb, inBarAngle, inBarHKA1, inBarHKA2, inBarHKL1, inBarHKL2;
	public InputField inModBarDia, inModBarAngle, inModHKA1, inModHKA2, inModHKL1, inModHKL2;
	//
	public InputField inHRHeight, inHREx;
	public Dropdown listHRSType;
	public Dropdown listModMatTypeOct, listModOctColor;
	public InputField inModOctRadius, inModOctThick, inModOctAngle;
	public Dropdown listMatTypeOct, listOctColor;
	public InputField inOctRadius, inOctThick, inOctAngle;
	//
	public Dropdown listImport;
	public Dropdown listModMatBar, listModBarColor, listBarMatType, listBarColor;
	//
	public Toggle ckModPLOff1, ckModPLOff2, ckModPLOff3, ckModPLOff4;
	public Dropdown listPLColor, listModPLColor;
	public Toggle ckModPLColor;
	//
	public Dropdown listMColor, listModMColor;
	public Toggle ckModMColor;
	public Dropdown listExport;
	public Dropdown listPercent, listSplit;
	public InputField inNSplit, inPer;
	/// <summary>
	/// Member drawing scale chosen by SetScale0 as 1.0, 0.8 or 0.5 before all members are redrawn.
	/// </summary>
	public float scale0 = 1.0f;
	public float WSScale0 = 1.0f;
	//
	// for misc plate
	public Dropdown listModMiscPLType;
	public InputField inModMiscLoc, inModMiscAngle, inModMiscEx, inModMiscEy;
	public Dropdown listModMiscColor;
	public Toggle ckModMiscType, ckModMiscLoc, ckModMiscAngle, ckModMiscEx, ckModMiscEy,
					ckModMiscColor, ckModType, ckModUpY, ckRevDirect;
	public Dropdown listModPLType;
	public InputField inModUpY;
	//
	//for Mod Tie
	public Dropdown listModTieColor, listModMatTie;
	public InputField inModTiedb, inModTieMaxdb;
	//
	// Mod Section
	public Dropdown listModSType;
	public InputField inModEx, inModEy, inModOff1, inModOff2, inModMAngle;
	//
	public InputField inDx3, inDy3, inDz3, inDist, inN1, inN2;
	public Toggle ckModEnd1, ckModEnd2;
	public Toggle ckEndR;
	public InputField inModJx, inModJy, inModJz;
	public Dropdown listWireFrame;
	public Dropdown listDimDirect;
	public InputField inDimIn, inDimOut, inDimTxtLoc, inJDia, inJx, inJy, inJz;
	//
	public Dropdown listSType;
	public InputField inOff1, inOff2, inEx, inEy, inMAngle;
	public Toggle ckEnd1, ckEnd2;
	//
	public Dropdown listMiscPLType;
	public Dropdown listDirect;
	public InputField inMiscLoc, inMiscAngle, inMiscEx, inMiscEy;
	public Dropdown listMiscColor;
	//
	public Dropdown listPLType;
	public InputField inUpY;
	// 
	public InputField inFSize, inFAngle, inTxtContent;
	public Toggle ckBold, ckItalic;
	public Toggle ckModTxtContentUse, ckModFSizeUse, ckModFAngleUse, 
					ckModBoldUse, ckModBold, ckModItalicUse, ckModItalic;
	public InputField  inModTxtContent, inModFSize, inModFAngle;
	public InputField message0;
	public Text txtAlert;
	// move, copy and mirror
	public InputField inDx2, inDy2, inDz2, inNx, inNy, inNz;
	public Toggle ckDimen, ckLine, ckText;
	public Toggle ckJoint, ckMember, ckPlate;
	public Toggle ckMiscPL;// add on 2017/06/15
	public Toggle ckJLabel, ckMLabel, ckSLabel, ckPLabel, ckPLThk, ckMiscPLTag, ckMiscPLType, ckPLDirect;
	public InputField inMirJoint;
	public Dropdown listMPlane;
	public Toggle ckModJx, ckModJy, ckModJz, ckModEnd1Use, ckModEnd2Use, ckModSect, 
					ckModOff1, ckModOff2, ckModEx, ckModEy, ckModMAngle, ckReverse;
	// rotate
	public InputField inDx, inDy, inDz, inRJoint, inNRot, inRAngle;
	public Dropdown listRotAxis;
	public InputField inPLOff1, inPLOff2, inPLOff3, inPLOff4, inModPLOff1, inModPLOff2, 
	inModPLOff3, inModPLOff4;
	// local axis
	public Toggle ckSnap;
	// units
	public Dropdown listUnit;
	public InputField inMode;
	/// <summary>
	/// True for metric input. False makes Move, Offset and Copy multiply lengths by 25.4 to turn
	/// inches into millimetres, and makes the length and take-off reports use feet.
	/// </summary>
	public bool isUnit;
	// view menu
	public Dropdown listView;
	public Shader shader;
	/// <summary>
	/// Mouse multipliers applied in MRZ on top of panSpeed, turnSpeed and zoomSpeed; with the
	/// speeds set in Init0 one scroll-wheel unit changes zoomSize by 5000 × 0.2 = 1000.
	/// </summary>
	public float fMMoveSpeed = 0.20f, fMRotateSpeed = 0.20f, fMZoomSpeed = 0.20f;
	public float turnSpeed = 4.0f, panSpeed = 8.0f, zoomSpeed = 50f;
	/// <summary>
	/// Value of the wireframe list. At 2 ShowWireFrame draws the loading view, and only then can
	/// left clicks pick joint, concentrated, distributed and surface loads.
	/// </summary>
	public int isWF = 0;
		//
	public float[] PX = new float[500], PY = new float[500], PZ = new float[500];
	public bool[] PSelect = new bool[500], POn = new bool[500];
	/// <summary>
	/// JtID holds joint IDs in the same order as JX, JY, JZ and the joint flag lists, so
	/// JtID.IndexOf(id) gives the list index. GreenJt holds joints drawn in green, which a right
	/// click redraws and empties.
	/// </summary>
	public List<int> SelJt = new List<int>(), JtID = new List<int>(), GreenJt = new List<int>();
	public List<float> JX = new List<float>(), JY = new List<float>(), JZ = new List<float>();
	public List<bool> JSelect = new List<bool>(), JOn = new List<bool>(), JLabelOn = new List<bool>();
	//
	//mat type
	public string[] MatTag = new string[20];
	public float[] Fy = new float[20], Es = new float[20], u = new float[20], uw = new float[20], alfaT = new float[20];
	public int[] MatTypePL = new int[20];
	public float[] thk = new float[20];
	// steel plate
	public List<int> SelPL = new List<int>(), PLID = new List<int>(), PLType = new List<int>();
	public List<int> PLJoint1 = new List<int>(), PLJoint2 = new List<int>(), PLJoint3 = new List<int>(), PLJoint4 = new List<int>();
	public List<float> UpY = new List<float>(), PLOff1 = new List<float>(), PLOff2 = new List<float>(), PLOff3 = new List<float>(), PLOff4 = new List<float>();
	public List<bool> PLSelect = new List<bool>(), PLOn = new List<bool>(), PLTagOn = new List<bool>(), PLTypeOn = new List<bool>(), PLDirect = new List<bool>();
	public List<int> PLColor = new List<int>();
	public int NPlates, NLockPlates, maxPLID;
	//misc plate
	public int[] MatTypeMiscP = new int[200];
	public string[] MiscTag = new string[200]; // "0"--, "P0.75 in"
	public float[] MiscPx = new float[200], MiscPy = new float[200]; // radius for circle; a, c, for cylinder
	public float[] MiscPt = new float[200]; // b, d, for plate, thickness b, d, for cylinder
	public List<int> SelMP = new List<int>(), MPID = new List<int>(), MiscPLType = new List<int>();
	public List<int> MiscMember = new List<int>(), MiscDirect = new List<int>(), MiscColor = new List<int>();
	public List<float> MiscLoc = new List<float>(), MiscEx = new List<float>(), MiscEy = new List<float>(), MiscAngle = new List<float>();
	public List<bool> MiscPLSelect = new List<bool>(), MiscPLOn = new List<bool>(), MiscPLTypeOn = new List<bool>();
	public int NMiscPLTypes, NMiscPlates, NLockMiscPlates, maxMPID;
	public List<float> MPX0 = new List<float>(), MPY0 = new List<float>(), MPZ0 = new List<float>();
	public List<int> MiscPLWTL = new List<int>();
	//Cut Type
		//a, b, c, d, a-b, b-c, c-d, d-a
			//0 =None,  1  =base(cut a),  2  =end(cut b),  3  =end(cut c),   4  =end(cut d),
			//5  =web-end(cut a-b, b-c, c-d, d-a), 6  =flg-end(cut a-b, c-d),
			//7  =flg-end(cut b-c, d-a),  8  =web(cut a-b),  9  =web(cut b-c),  10  =web(cut c-d),
			//11  =web(cut d-a),  12  =flg(cut a-b),  13  =flg(cut b-c), 14  =flg(cut c-d),  15  =flg(cut d-a),
			//16  =base-UFlg,  17 =base-LFlg, 18  =cut a-1,   19  =cut b-1, 20  =cut c-1,  21  =cut d-1,
			//22  =cut DFW.
			// after 22: 23 ~ 28, NCa, NCb, NCc, NCd, NCa-b, NCb-c
			// after 30, for tube, 30 ~ 37, the same as above.
	public List<int> MPCutTypea = new List<int>(), MPCutTypeb = new List<int>(), MPCutTypec = new List<int>(), MPCutTyped = new List<int>();
	public List<float> MPCutax = new List<float>(), MPCutaz = new List<float>(), MPCutbx = new List<float>(), MPCutbz = new List<float>();
	public List<float> MPCutcx = new List<float>(), MPCutcz = new List<float>(), MPCutdx = new List<float>(), MPCutdz = new List<float>();
	public List<float> MPCutNCx = new List<float>(), MPCutNCz = new List<float>(); // for notchh coping
	public List<int> MPNormal = new List<int>();// for notch coping
	public List<float> MiscAnglex = new List<float>(), MiscAnglez = new List<float>();// 2017-03-06
	// counters
	public int NPoints;
	/// <summary>
	/// Step state for the two-click tools: iJoint1 is 0 before the first pick, and each tool resets
	/// iJoint1 and iJoint2 to 0 after its second pick. For weld symbols iJoint3 holds the chosen
	/// weld and must be above 0 before points are picked.
	/// </summary>
	public int iJoint1, iJoint2, iJoint3, iJoint4;
	/// <summary>
	/// World points of the first and second click; while a two-click tool waits for its second
	/// click, MRZ updates Pmt2 every frame so the dashed preview follows the mouse.
	/// </summary>
	public Vector3 Pmt1, Pmt2, Pmt3;
	public int iMember1, iMember2, iMember3;
	/// <summary>
	/// Snap target indices, all set back to 0 by ClearSnapObjects; the same holds for the next
	/// line.
	/// </summary>
	public int iPtMember, iPtMiscPlate, iPtPlate, iPtLine, iPtBar, iPtTie, iPtOct, iPtABolt;
	public int iPtCLoad, iPtDLoad, iPtKT, iPtHole, iPtSBolt, iPtWeld;
	/// <summary>
	/// Counts of entries per object type; loops such as those in GetSectionLength, ExportMemberMTO
	/// and set3DView use them as bounds on the parallel lists.
	/// </summary>
	public int NJoints, NLockJoints, maxJtID;
	public int NMats, NPLTypes;
	public int NCopeTypes, NSections;
	public int NMembers, NLockMembers, maxMemID;
	public int NTexts, NLockTexts, maxTextID;
	public int NDimens, NLockDimens, maxDimID;
	public int NLines, NLockLines, maxLineID;
	public int NBars, NLockBars, maxBarID;
	public int NTies, NLockTies, maxTieID;
	public int NOcts, NLockOcts, maxOctID;
	public int NABolts, NLockABolts, maxABID;
	public int NBLCs;
	public int NJLoads, NLockJLoads, maxJLID;
	public int NCLoads, NLockCLoads, maxCLID;
	public int NDLoads, NLockDLoads, maxDLID;
	public int NSLoads, NLockSLoads, maxSLID;
	public int NWPs;
	public int NKTs, NLockKTs, maxKTID;
	public int NHoleTypes, NHoles, NLockHoles, maxHoleID;
	public int NSBolts, NLockSBolts, maxSBID;
	public int NWelds, NLockWelds,maxWeldID;
	public int NWSymbols, NLockWSymbols, maxWSID;
	public static int NMATSize0 = 150;
	public static int NPLTSize0 = 150;
	public static int NMPTSize0 = 800;
	public static int NCSize0 = 300;
	public static int NSSize0 = 500;
	public static int NBLCSize0 = 500;
	public static int NHoleTypeSize0 = 50;
	//
	//Steel Plate
	public List<int> MagentaMember = new List<int>();
	//
	public static float zero0 = 0.001f;
	public static Color selColor = Color.red;
	//
	// misc plate
	public List<string> GMP = new List<string>();
	public List<int> MPLabel = new List<int>();
	//
	// For Warning Yes, No, Cancel
	public Button yesButton;
	public Button noButton;
	public Button cancelButton;
	//
	// for Modal Panel
	public GameObject modalPanel;
	//
	public float SL1000 = 1000.0f;
	//
	//for light and darkblue members
	public float[] CopeLen = new float[200];
	public float[] CopeHt = new float[200];
	public string[] SType = new string[50], SShape = new string[50], SNation = new string[50];
	public int[] MatType = new int[50];
	public float?[] ds = new float?[50], bs = new float?[50], ts = new float?[50], ws = new float?[50];
	public float[] Ks = new float[50], K1s = new float[50];
	/// <summary>
	/// Unit mass per section in kg/m, indexed from 0 while members refer to sections from 1, so
	/// section number s uses mass[s - 1] in the take-off report.
	/// </summary>
	public float[] mass = new float[50];
	// end condition
	public List<int> LEndR = new List<int>(), REndR = new List<int>();
	// selectnumber to identify which ojbect is selected
	public List<int> SelMem = new List<int>(), MemID = new List<int>();
	/// <summary>
	/// Member lists run in parallel by index. LJoint and RJoint store joint IDs rather than
	/// indices, so readers map them through JtID.IndexOf before reading JX, JY and JZ.
	/// </summary>
	public List<int> MSection = new List<int>(), LJoint = new List<int>(), RJoint = new List<int>(), MLabel = new List<int>();
	public List<float> MAngle = new List<float>(), LOff = new List<float>(), ROff = new List<float>(), Eccx = new List<float>(), Eccy = new List<float>();
	/// <summary>
	/// Length and view lookups skip any member whose MOn entry is false, and set3DView also needs
	/// MSelect to be true.
	/// </summary>
	public List<bool> MSelect = new List<bool>(), MOn = new List<bool>(), MTagOn = new List<bool>(), MSectOn = new List<bool>();
	public List<int> MColor = new List<int>();
	// offset for skew cutting of members
	public List<float> LSkew = new List<float>(), RSkew = new List<float>(), LSlope = new List<float>(), RSlope = new List<float>();
	public List<int> LCopeT = new List<int>(), LCopeB = new List<int>(), RCopeT = new List<int>(), RCopeB = new List<int>();
	public List<int> LBlockN = new List<int>(), LBlockP = new List<int>(), RBlockN = new List<int>(), RBlockP= new List<int>();
	// left coordinate value, angle values of a member and number of intermediate nodes and normal vector
	public List<float> MX0 = new List<float>(), MY0 = new List<float>(), MZ0 = new List<float>();
	/// <summary>
	/// Member orientation in degrees that set3DView passes straight to Quaternion.Euler for views 7
	/// to 12, with MX0, MY0 and MZ0 as the member's start point.
	/// </summary>
	public List<float> MAngx = new List<float>(), MAngy = new List<float>(), MAngz = new List<float>();
	public List<float> MLen0 = new List<float>(), MLen0a = new List<float>();
	public List<int> MNormal = new List<int>();
	//Results
	public List<float> MAxial1 = new List<float>(), MVx1 = new List<float>(), MVy1 = new List<float>(), MMx1 = new List<float>(), MMy1 = new List<float>(), MTz1 = new List<float>();
	public List<float> MAxial2 = new List<float>(), MVx2 = new List<float>(), MVy2 = new List<float>(), MMx2 = new List<float>(), MMy2 = new List<float>(), MTz2 = new List<float>();
	//strings
	public List<int> SelText = new List<int>(), TextID = new List<int>();
	public List<string> TxtPlane = new List<string>();
	public List<int> TxtFSize = new List<int>();
	public List<float> TxtAngle = new List<float>();
	public List<string> TxtString = new List<string>();
	public List<float> TxtX = new List<float>(), TxtY = new List<float>(), TxtZ = new List<float>();
	public List<bool> TxtBold = new List<bool>(), TxtItalic = new List<bool>(), TxtSelect = new List<bool>(), TxtOn = new List<bool>();
	//dimension
	public List<int> SelDim = new List<int>(), DimID = new List<int>();
	public List<string> DimPlane = new List<string>();
	public List<float> DimX1 = new List<float>(), DimY1 = new List<float>(), DimZ1 = new List<float>();
	public List<float> DimX2 = new List<float>(), DimY2 = new List<float>(), DimZ2 = new List<float>();
	public List<bool> DimSelect = new List<bool>(), DimOn = new List<bool>();
	public float fGridLine = 1.0f, fLineWidth = 1.0f, fTextHgt = 1.0f;
	//lines
	public List<int> SelLine = new List<int>(), LineID = new List<int>();
	public List<string> LinePlane = new List<string>();
	public List<float> LineX1 = new List<float>(), LineY1 = new List<float>(), LineZ1 = new List<float>();
	public List<float> LineX2 = new List<float>(), LineY2 = new List<float>(), LineZ2 = new List<float>();
	public List<bool> LineSelect = new List<bool>(), LineOn = new List<bool>();
	//bars
	public List<int> SelBar = new List<int>(), BarID = new List<int>();
	public List<int> MatTypeBar = new List<int>();
	public List<float> Bardb = new List<float>();
	public List<float> BarAng = new List<float>();
	public List<float> BarX1 = new List<float>(), BarY1 = new List<float>(), BarZ1 = new List<float>();
	public List<float> BarX2 = new List<float>(), BarY2 = new List<float>(), BarZ2 = new List<float>();
	public List<float> BarHKA1 = new List<float>(), BarHKA2 = new List<float>(), BarHKL1 = new List<float>(), BarHKL2 = new List<float>();
	public List<bool> BarSelect = new List<bool>(), BarOn = new List<bool>(), BarTagOn = new List<bool>(), BarDiaOn = new List<bool>();
	public List<int> BarColor = new List<int>();
	//tie reinforcement
	public List<int> SelTie = new List<int>(), TieID = new List<int>();
	public List<int> MatTypeTie = new List<int>();
	public List<float> Tiedb = new List<float>();
	public List<float> TieMaxdb = new List<float>();
	public List<float> TieX1 = new List<float>(), TieY1 = new List<float>(), TieZ1 = new List<float>();
	public List<float> TieX2 = new List<float>(), TieY2 = new List<float>(), TieZ2 = new List<float>();
	public List<float> TieX3 = new List<float>(), TieY3 = new List<float>(), TieZ3 = new List<float>();
	public List<bool> TieSelect = new List<bool>(), TieOn = new List<bool>(), TieTagOn = new List<bool>(), TieDiaOn = new List<bool>();
	public List<int> TieColor = new List<int>();
	//octagon
	//octagon reinforcement 	
	public List<int> SelOct = new List<int>(), OctID = new List<int>();
	public List<int> MatTypeOct = new List<int>();
	public List<float> OctRadius = new List<float>();
	public List<float> OctThick =new List<float>();
	public List<float> OctAngle = new List<float>();
	public List<float> OctX0 = new List<float>(), OctY0 = new List<float>(), OctZ0 = new List<float>();
	public List<bool> OctSelect = new List<bool>(), OctOn = new List<bool>();
	public List<int> OctColor = new List<int>();
	//anchor bolts
	public List<int> SelAB = new List<int>(), ABID = new List<int>();
	public List<int> MatTypeAB = new List<int>(), ABNuts = new List<int>();
	public List<float> ABX1 = new List<float>(), ABY1 = new List<float>(), ABZ1 = new List<float>();
	public List<float> ABX2 = new List<float>(), ABY2 = new List<float>(), ABZ2 = new List<float>();
	public List<float> ABdb = new List<float>(), ABLc = new List<float>(), ABLp = new List<float>();
	public List<bool> ABSelect = new List<bool>(), ABOn = new List<bool>(), ABTagOn = new List<bool>(), ABDiaOn = new List<bool>();
	public List<int> ABColor = new List<int>();
	public List<string> GABolt = new List<string>();
	//Base Loads
	public string[] BLCTag = new string[100];
	//Joint Loads
	public List<int> SelJL = new List<int>(), JLID = new List<int>(), JLJoint = new List<int>(), JLBLC = new List<int>(), JLDirect = new List<int>();
	public List<float> JLValue = new List<float>();
	public List<bool> JLSelect = new List<bool>(), JLOn = new List<bool>();
	public float maxJLValue = 1;
	//Concentrate Loads
	public List<int> SelCL = new List<int>(), CLID = new List<int>(), CLMember = new List<int>();
	public List<int> CLBLC = new List<int>(), CLDirect = new List<int>();
	public List<float> CLValue = new List<float>(), CLDist = new List<float>();
	public List<bool> CLSelect = new List<bool>(), CLOn = new List<bool>();
	public float maxCLValue = 1;
	//Distributed Loads
	public List<int> SelDL = new List<int>(), DLID = new List<int>(), DLMember = new List<int>(), DLBLC = new List<int>(), DLDirect = new List<int>();
	public List<float> DLValue1 = new List<float>(), DLDist1 = new List<float>(), DLValue2 = new List<float>(), DLDist2 = new List<float>();
	public List<bool> DLSelect = new List<bool>(), DLOn = new List<bool>();
	public float maxDLValue = 1;
	// Surface Loads
	public List<int> SelSL = new List<int>(), SLID = new List<int>(), SLPlate = new List<int>(), SLBLC = new List<int>(), SLDirect = new List<int>();
	public List<float> SLValue = new List<float>();
	public List<bool> SLSelect = new List<bool>(), SLOn = new List<bool>();
	public float maxSLValue = 1;
	//Joint Load Workingpoint
	public List<int> WPMember = new List<int>(), WPEnd = new List<int>(), WPJoint = new List<int>();
	public List<float> WPX = new List<float>(), WPY = new List<float>(), WPZ = new List<float>();
	//knife trim
	public List<int> SelKT = new List<int>(), KTID = new List<int>(), KTMatType = new List<int>(), KTType = new List<int>();
	public List<float> KTWidth = new List<float>(), KTThk = new List<float>();
	public List<float> KTX1 = new List<float>(), KTY1 = new List<float>(), KTZ1 = new List<float>();
	public List<float> KTX2 = new List<float>(), KTY2 = new List<float>(), KTZ2 = new List<float>();
	public List<bool> KTSelect = new List<bool>(), KTOn = new List<bool>();
	public List<float> KTX0 = new List<float>(), KTY0 = new List<float>(), KTZ0 = new List<float>();
	public List<float> KTAngx = new List<float>(), KTAngy = new List<float>(), KTAngz = new List<float>();
	public List<float> KTLen0 = new List<float>();
	// TopU, TopL, WebU, WebL points and index values
	public List<List<Vector3>> listTopU = new List<List<Vector3>>(), listTopL = new List<List<Vector3>>();
	public List<List<int>> listTopIndex = new List<List<int>>();
	public List<List<Vector3>> listBtmU = new List<List<Vector3>>(), listBtmL = new List<List<Vector3>>();
	public List<List<int>> listBtmIndex = new List<List<int>>();
	public List<List<Vector3>> listLWebU = new List<List<Vector3>>(), listLWebL = new List<List<Vector3>>();
	public List<List<int>> listLWebIndex = new List<List<int>>();
	public List<List<Vector3>> listRWebU = new List<List<Vector3>>(), listRWebL = new List<List<Vector3>>();
	public List<List<int>> listRWebIndex = new List<List<int>>();
	// for holes
	public float[] HoleL = new float[50];
	public float?[] HoleW = new float?[50];
	public List<int> SelHole = new List<int>(), HoleID = new List<int>(), HoleType = new List<int>();
	public List<int> HoleMP = new List<int>(), HoleFW = new List<int>();
	public List<float> HoleAngle = new List<float>();
	public List<float> HoleX = new List<float>(), HoleZ = new List<float>();
	public List<bool> HoleSelect = new List<bool>(), HoleOn = new List<bool>(), HoleTypeOn = new List<bool>();
	public List<Vector3> HoleP1 = new List<Vector3>(), HoleP2 = new List<Vector3>();
	public List<string> GHole = new List<string>();
	//structure bolts
	public List<int> SelSB = new List<int>(), SBID = new List<int>(), MatTypeSB = new List<int>();
	public List<float> SBX1 = new List<float>(), SBY1 = new List<float>(), SBZ1 = new List<float>();
	public List<float> SBX2 = new List<float>(), SBY2 = new List<float>(), SBZ2 = new List<float>();
	public List<float> SBdb = new List<float>();
	public List<bool> SBSelect = new List<bool>(), SBOn = new List<bool>(), SBDiaOn = new List<bool>();
	public List<int> SBColor = new List<int>();
	public List<string> GSBolt = new List<string>();
	//welds
	public List<int> SelWeld = new List<int>(), WeldID = new List<int>();
	public List<int> MatTypeWeld = new List<int>();
	public List<int> WeldType = new List<int>();
	public List<float> WeldSize = new List<float>();
	public List<float> WeldAng = new List<float>();
	public List<float> WeldX1 = new List<float>(), WeldY1 = new List<float>(), WeldZ1 = new List<float>();
	public List<float> WeldX2 = new List<float>(), WeldY2 = new List<float>(), WeldZ2 = new List<float>();
	public List<int> WeldFace = new List<int>();
	public List<bool> WeldDouble = new List<bool>();
	public List<bool> WeldBack = new List<bool>();
	public List<bool> WeldRound = new List<bool>();
	public List<bool> WeldField = new List<bool>();
	public List<bool> WeldSelect = new List<bool>(), WeldOn = new List<bool>(), WeldSizeOn = new List<bool>();
	public List<int> WeldColor = new List<int>();
	public List<string> GWeld = new List<string>();
	//weld symbols
	public List<int> SelWS = new List<int>(), WSID = new List<int>(), WSNum = new List<int>();
	public List<string> WSPlane = new List<string>();
	public List<float> WSX1 = new List<float>(), WSY1 = new List<float>(), WSZ1 = new List<float>();
	public List<float> WSX2 = new List<float>(), WSY2 = new List<float>(), WSZ2 = new List<float>();
	public List<bool> WSSelect = new List<bool>(), WSOn = new List<bool>();
	//squarely coming section
	public List<List<Vector3>> listMPTop = new List<List<Vector3>>(), listMPBtm = new List<List<Vector3>>();
	public List<List<int>> listMPIndex = new List<List<int>>();
	//
	//filename
	public string strFileName = "";
	/// <summary>
	/// Stays at 2 until the user answers Yes or No. WantsToQuit refuses to quit while it is 2 or the
	/// answer was not to the exit prompt.
	/// </summary>
	private int saveState = 2; // 0 = save and continue, 1 = nosave and continue, 2 = do nothing
	/// <summary>
	/// Records which command raised the Yes/No/Cancel prompt. YesFunction, NoFunction and
	/// WantsToQuit branch on it, and it keeps its value after the prompt closes.
	/// </summary>
	private string fileState = "OPEN"; // to handle Yes, No and Canel event "NEW", "OPEN", "SAVEAS", "EXIT"
	void Awake() {
		// Awake runs before Start, so the prompt panel starts hidden before any file command can
		// show it.
		modalPanel.SetActive(false);
	}
	// Use this for initialization
	void Start () {
			// for nonactive panels
		matPanel = GameObject.Find("MatPanel");		matPanel.SetActive(false);
		// GameObject.Find finds only active objects, so each panel must be active in the scene
		// when Start runs. It is looked up first and hidden afterwards, and the kept reference
		// still works while the panel is inactive.
		sectPanel = GameObject.Find("SectPanel");		sectPanel.SetActive(false);
		pLTypePanel = GameObject.Find("PLTypePanel");		pLTypePanel.SetActive(false);
		CopeTypePanel = GameObject.Find("CopeTypePanel");		CopeTypePanel.SetActive(false);
		miscPLTypePanel = GameObject.Find("MiscPLTypePanel");		miscPLTypePanel.SetActive(false);
		BLCPanel = GameObject.Find("BLCPanel");		BLCPanel.SetActive(false);
		holePanel = GameObject.Find("HolePanel");		holePanel.SetActive(false);
		forcePanel = GameObject.Find("ForcePanel");		forcePanel.SetActive(false);
		ckSGroup.isOn = false;
		// Init0 resets the camera and data and saves the first undo snapshot; the lock counters
		// are reset right after it through Commons.
		Init0();
		GameObject.Find("Main Camera").GetComponent<Commons>().InitLockNum();
		//
		DrawObject d1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		gizmosX = 0.0f;
		gizmosY = 0.0f;
		gizmosZ = 0.0f;
		d1.DrawGizmos();
		rotAngle = 0.0f;
		blLicense = false;
		//
		message0.text = "This is demo version, please sign up for licensed vension ";
		// The handler is added to the static wantsToQuit event here and is never removed, so it
		// stays in effect for the life of the application.
		Application.wantsToQuit += WantsToQuit;
	}
	//
	public float rotAngle = 0.0f;
	public bool blLicense = false;
	public float gizmosX = 0.0f, gizmosY = 0.0f, gizmosZ = 0.0f;
	//
	public void Init0() { // re-initialize
		// Translate moves the camera by 4000 units along each of its local axes from wherever it
		// currently is; it does not set an absolute position.
		Camera.main.transform.Translate(4000, 4000, 4000);
		//main cameara
		Camera.main.orthographicSize = 18000;
		Camera.main.nearClipPlane = -18000;
		Camera.main.farClipPlane = 18000;
		//Speed
		panSpeed = 5000;
		// Pan and zoom speeds are set large to match model coordinates in millimetres, so one drag
		// or scroll step covers a useful part of a building-sized model.
		zoomSpeed = 5000;
		//
		zoomSize = 9000.0f;
		inRotAngle.gameObject.SetActive(false);
		isUnit = true;
		listUnit.value = 0;
		// double sized array
		Commons c2 = GameObject.Find("Main Camera").GetComponent<Commons>();
		c2.ReSizeArray0();
		//
		c2.ClearDatas();
		// a new model has the "All_Labels" entry at index 0 of both label tables
		GameObject.Find("Main Camera").GetComponent<MemberLabel>().MemberLabels.Add("All_Labels");
		GameObject.Find("Main Camera").GetComponent<MemberLabel>().NMemberLabels = 1;
		GameObject.Find("Main Camera").GetComponent<MPlateLabel>().MPlateLabels.Add("All_Labels");
		GameObject.Find("Main Camera").GetComponent<MPlateLabel>().NMPlateLabels = 1;
		//
		c2 = null;
		//
		iView = 0;
		maxView = 0;
		SaveView();
		inMode.text = "Mode = Normal";
	}
	//
	public bool IsOutOfLimits() {
		// Returns true when the model goes beyond the limits for an unlicensed copy: more than 100
		// joints, members, plates or bars, or more than 2 in any of the static counters on the
		// listed classes. Example: with blLicense false, NMembers = 101 gives true, and the
		// calling command shows an alert and stops. With blLicense true the result is false
		// without any check.
		if (blLicense == true)
			return false; 
		int NMMax = 100, NMax = 2;
		if ( NJoints > NMMax || NMembers > NMMax || NPlates > NMMax || NBars > NMMax
			|| BoltMC.NBMCsL > NMax || WeldMC.NWMCsL > NMax || EndPL.NEndPLsL > NMax 
			|| ClipAngle.NCAnglesL > NMax || ShearTab.NStabsL > NMax || SESTab.NSESTabsL > NMax
			||  CPSplice.NCPSplicesL > NMax || EPSplice.NEPSplicesL > NMax || BasePL.NBasePLsL > NMax
			|| WrapPL.NWrapsL > NMax || VBracing1.NVB1sL > NMax || Chevron.NCVNsL > NMax
			|| Girt.NGirtsL > NMax || Purlin.NPurlinsL > NMax || Diagonal.NDiagsL > NMax
			|| HSSMC.NHMCsL > NMax || HSSTY.NHTYsL > NMax || HSSKN.NHKNsL > NMax
			|| HSSKT.NHKTsL > NMax
			)
			return true;
		else
			return false;
	}
	void Update() {
		// Camera handling runs before click handling each frame, so on the frame of a left press
		// MRZ has already recorded mouseOrigin and set the drag flags when MouseClick0 acts.
		MRZ();
		MouseClick0();
	}
	// mouse a mouse 1 is pressed
	private void MouseClick0() {
		// Left-press dispatch. The blocks below test opMode independently, so one click can
		// trigger several of them, for example a weld pick and a weld-symbol point in mode 21. The
		// pointer-over-UI test keeps clicks on panels from picking model objects.
		if (Input.GetMouseButtonDown(0)) {
			ZoomSelect z0 = GameObject.Find("Main Camera").GetComponent<ZoomSelect>();
			HideDelete h0 = GameObject.Find("Main Camera").GetComponent<HideDelete>();
			int ls0 = listSelect;
			// In normal mode with listSelect 1, a single click tries every selectable object type
			// in turn. Loads are tried only when isWF is 2.
			if (opMode == 0 && ls0 == 1 && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject()) { // select at normal opMode
				z0.SelectJoint();
				z0.SelectMember();
				z0.SelectPlate();
				z0.SelectMiscPlate();
				z0.SelectText();
				z0.SelectDimen();
				z0.SelectLine();
				z0.SelectRebar();
				z0.SelectTie();
				z0.SelectOctagon();
				z0.SelectAnchorBolt();
				z0.SelectKT();
				z0.SelectHole();
				z0.SelectStructBolt();
				z0.SelectWeld();
				z0.SelectWSymbol();
				if (isWF == 2)
					z0.SelectJointLoad();
				if (isWF == 2)
					z0.SelectConLoad();
				if (isWF == 2)
					z0.SelectDisLoad();
				if (isWF == 2)
					z0.SelectSurfLoad();
			} // end of opMode == 0 selection
				//
			if (opMode == 30) { // import holes from excel
				// Mode 30 only records the clicked world point here; the member pick for this mode
				// happens in the member block below.
				Pmt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			}
			//opMode = 21 weld symbol
			if (opMode == 21 && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject()) { // select weld
				z0.SelectWeld2();
			}
				//
				// select member
			if (opMode == 13 || opMode == 14 || opMode == 17 || opMode == 18 ||
				opMode == 19 || opMode == 22 || opMode == 23 || opMode == 24 || opMode == 25 ||
				opMode == 26 || opMode == 27 || opMode == 28 || opMode == 29 || opMode == 30
				|| opMode == 31 || opMode == 32 || opMode == 33 || opMode == 34	|| opMode == 35
				|| opMode == 36 || opMode == 37|| opMode == 38|| opMode == 39 || opMode == 40
				|| opMode == 41) {
					if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
						z0.SelectMember();
			}
				// select misc plate
			if (opMode == 26 || opMode == 34 || opMode == 36) {
					if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
						z0.SelectMiscPlate();
			}
			if (opMode == 15 && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject()) { // select plate
				z0.SelectPlate();
			}
				//
			if (opMode == 2 || opMode == 3 || opMode == 4 || opMode == 6 ||
				opMode == 8 || opMode == 9 || opMode == 10 || opMode == 11 || opMode == 12
				|| opMode == 16 || opMode == 20) { // select joint
					if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
						z0.SelectJoint();
			}
				//
			if (opMode == 5 && Input.GetKey(KeyCode.LeftShift) && listView.value != 0) { // additional text hold shift key
				Vector3 vv = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				GameObject.Find("Main Camera").GetComponent<AddTools>().AddText(vv.x, vv.y, vv.z);
			}
				//
			if (opMode == 3 && listView.value > 0 &&  listView.value < 7) {// additional dimension
				if (iJoint1 == 0) {
					iJoint1 = z0.FindJointPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition), 0);
					if (iJoint1 > 0)
						message0.text = "[Dimension] pick the second point: ";
				}
				else {
					iJoint2 = z0.FindJointPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition), 1);
					if (iJoint1 > 0 && iJoint2 > 1) {
						GameObject.	Find("Main Camera").GetComponent<AddTools>().AddDimension();
						iJoint1 = 0;
						iJoint2 = 0;
						message0.text = "[Dimension] pick the first point: ";
					}
				}
			}
			// additional line
			if (opMode == 6 && listView.value != 0 && Input.GetKey(KeyCode.LeftShift) ) {
				if (iJoint1 == 0) {
					Pmt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					GameObject.Find("Main Camera").GetComponent<Commons>().UpdatePmt1();
					iJoint1 = 1;
					message0.text = "[Line] click screen (hold left SHIFT) for the second point: ";
				}
				else {
					Pmt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					iJoint2 = 2;
					GameObject.Find("Main Camera").GetComponent<AddTools>().AddLine();
					iJoint1 = 0;
					iJoint2 = 0;
					h0.DelDashLine();
					message0.text = "[Line] click screen (hold left SHIFT) for the first point: ";
				}
			}
				//
				// add weld symbol
			if (opMode == 21 && listView.value != 0 && iJoint3 > 0) {
					if (iJoint1 == 0) {
						Pmt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
						GameObject.Find("Main Camera").GetComponent<Commons>().UpdatePmt1();
						iJoint1 = 1;
						message0.text = "[Add Weld Symbol] click screen for the reference line: ";
					}
					else {
						Pmt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
						iJoint2 = 2;
						GameObject.Find("Main Camera").GetComponent<AddTools>().AddWeldSymbol(iJoint3);
						iJoint1 = 0;
						iJoint2 = 0;
						int zz = iJoint3;
						iJoint3 =0;
						GameObject.Find("Main Camera").GetComponent<DrawObject>().DrawWeld(zz);
						h0.DelDashLine();
						message0.text = "[Add Weld Symbol] Select the weld: ";
				}
			}
				//
				// select line inside rectangle window
			if (opMode == 1) {
				if (iJoint1 == 0) {
					Pmt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					iJoint1 = 1;
					message0.text = "[Line Through Select] click screen for the second point: ";
				}
				else {
					Pmt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					iJoint2 = 2;
					z0.LineThroughSelect();
					iJoint1 = 0;
					iJoint2 = 0;
					h0.DelDashLine();
					message0.text = "[Line Through Select] click screen for the first point: ";
				}
			}
				//
				//select inside window
			if (opMode == 7) {
				if (iJoint1 == 0) {
					Pmt1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					iJoint1 = 1;
					message0.text = "[Window Select] click screen for the second point: ";
				}
				else {
					Pmt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					iJoint2 = 2;
					z0.WinSelect();
					h0.DelRectDashes();
					iJoint1 = 0;
					iJoint2 = 0;
					message0.text = "[Window Select] click screen for the first point: ";
				}
			}
			// With snap turned on, every left click gathers snap objects and redraws the snap
			// points if any exist.
			if (ckSnap.isOn) { // point is selected
				z0.SelectSnapObjects();
				DrawObject d1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
				if (NPoints > 0)
					d1.DrawPoint();
				d1 = null;
			}
			z0 = null;
			h0 = null;
		}	// end of mouse button 0
		// A right click cancels any tool. It clears the selection for window tools or click
		// selection, removes snap points and dashed previews, redraws green joints and magenta
		// members in their normal state, and returns to normal mode with every pick step at 0.
		if (Input.GetMouseButtonDown(1)) {// mouse 2 buttons down
				//
			CanvasMenager c0 = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
			HideDelete h0 = GameObject.Find("Main Camera").GetComponent<HideDelete>();
			DrawObject d1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
			if (opMode == 1 || opMode == 7) {
					c0.ClickSelNone();
			}
			if (listSelect == 1) {
					c0.ClickSelNone();
			}
			h0.DelPoints();
			ClearSnapObjects();
			ckSnap.isOn = false;
			//
			h0.DelDashLine();
			h0.DelRectDashes();
			// A weld picked for a symbol is copied out, and iJoint3 is zeroed before DrawWeld
			// redraws it, in the same order used after a completed symbol.
			if (opMode == 21 && iJoint3 > 0) {// delete weld symbol
				int zz = iJoint3;
				iJoint3 = 0;
				d1.DrawWeld(zz);
			}
			opMode = 0;
			inMode.text = "Mode = Normal";
			//
			iJoint1 = 0;
			iJoint2 = 0;
			iJoint3 = 0;
			iJoint4 = 0;
				//
			if (GreenJt.Count > 0) { // make GreenJt back to blue
				for (int i = 0; i < GreenJt.Count; i++) {
					d1.DrawJoint(GreenJt[i]);
				}
				GreenJt.Clear();
			}
				//
			iMember1 = 0;
			iMember2 = 0;
			iMember3 = 0;
			if (MagentaMember.Count > 0) { // make MagentaMember back to blue
				for (int i = 0; i < MagentaMember.Count; i++) {
					d1.DrawGridline(MagentaMember[i]);
				}
				MagentaMember.Clear();
			}
				//
			message0.text = "";
			c0.ClosePanel0();
			h0.HidePanelsforScreenShot(true);
			//
			c0 = null;
			d1 = null;
			h0 = null;
		}	// end of mouse button 1
	}
	//
	private void MRZ() {
		// listPan is read once per frame. Pan, rotate and zoom change this object's transform;
		// this component is on the Main Camera, since GetSectionLength fetches View from it.
		int lp2 = listPan;
		if (Input.GetMouseButtonDown(0)) { // check if left mouse is pressed
			mouseOrigin = Input.mousePosition; // grab the position of mouse that is pressed
			isRotating = true;
			isPanning = true;
			isMoving = true;
		}
		if (!Input.GetMouseButton(0)) { // check if left mouse is released, isMoving/Rotating/Panning is set false
			isRotating = false;
			isPanning = false;
			isMoving = false;
		}

		// violet
		if (isPanning && lp2 == 0) {// manipulate the screen around x and y axis
			Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);
			Vector3 move = new Vector3(pos.x * panSpeed * fMMoveSpeed, pos.y * panSpeed * fMMoveSpeed, 0);
			transform.Translate(-move, Space.Self);
		}
		// 
		// red major
		if (isRotating && lp2 == 1) {// rotate around z axis
			Vector3 posR = Camera.main.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);
			float rotZ = 0.0f;
			if (listView.value == 1 || listView.value == 4) {
				rotZ = posR.y * turnSpeed * fMRotateSpeed;
				transform.RotateAround(transform.position, -Vector3.forward, rotZ);
				rotAngle += rotZ;
			}
			//
			if (listView.value == 0 || listView.value == 2 || listView.value == 5) { // rotate around x axis
				rotZ = posR.y * turnSpeed * fMRotateSpeed;
				transform.RotateAround(transform.position, Vector3.right, rotZ);
				rotAngle += rotZ;
			}
			//
			if (listView.value == 0 || listView.value == 3 || listView.value == 6) {// rotate around y axis
				rotZ = posR.x * turnSpeed * fMRotateSpeed;
				transform.RotateAround(transform.position, Vector3.up, rotZ);
				rotAngle += rotZ;
			}
			//
			if (listView.value > 6) { 
				rotZ = posR.x * turnSpeed * fMRotateSpeed;
				transform.RotateAround(transform.position, RotAxis0, rotZ);
				rotAngle += rotZ;
			}
			//
			if (rotAngle >= 360)
				rotAngle = rotAngle - 360;
			if (rotAngle <= (-360))
				rotAngle = rotAngle + 360;
			// Shown to one decimal: 12.34 becomes Round(123.4) / 10 = 12.3.
			inRotAngle.text = (Mathf.Round(rotAngle * 10)/10).ToString();
		}
		//
		//yellow minor
		if (lp2 == 0 || lp2 == 1) {//  zoom view(x, y are free rotation) 
			// Zoom is applied every frame in modes 0 and 1, even with no wheel input, and the clip
			// planes stay at three times zoomSize on each side; zoomSize 9000 gives planes at
			// -27000 and 27000.
			float scrollWhell = Input.GetAxis("Mouse ScrollWheel");
			zoomSize += scrollWhell * zoomSpeed * fMZoomSpeed;
			Camera.main.orthographicSize = zoomSize;
			Camera.main.nearClipPlane= - zoomSize*3.0f;
			Camera.main.farClipPlane= zoomSize*3.0f;
		}
				// violet
		if (lp2 == 3 && isMoving) {// move text, dimension and line
			ModifyObject m0 = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
			Vector3 pos0 = Camera.main.ScreenToWorldPoint(mouseOrigin);
			Vector3 posR = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			m0.MoveText(posR.x - pos0.x, posR.y - pos0.y, posR.z - pos0.z);
			float dd = posR.x - pos0.x;
			if (Mathf.Abs(posR.y - pos0.y) > Mathf.Abs(dd)) {
				dd = posR.y - pos0.y;
			}
			if (Mathf.Abs(posR.z - pos0.z) > Mathf.Abs(dd)) {
				dd = posR.z - pos0.z;
			}
			m0.MoveDimen(dd);
			m0.MoveLine(posR.x - pos0.x, posR.y - pos0.y, posR.z - pos0.z);
			mouseOrigin = Input.mousePosition; // the next frame moves by its own step only
		}
				//
		if (opMode == 1 && iJoint1 > 0) {
			Pmt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			GameObject.Find("Main Camera").GetComponent<DrawObject>().DrawDashLine();
		}
		// The line preview stays in the view plane by copying one coordinate from Pmt1, and
		// listDimDirect 0 or 1 copies a second one so the line runs along one axis; other values
		// leave it free in the plane. Example in view 1: Pmt1 (0, 500, 0), mouse at (800, 620, 40)
		// and direction 0 give Pmt2 (800, 500, 0).
		if (opMode == 6 && listView.value != 0 && iJoint1 > 0) {
			Pmt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if (listView.value == 1 || listView.value == 4) {
				Pmt2.z = Pmt1.z;
				if (listDimDirect.value == 0)
					Pmt2.y = Pmt1.y;
				else if (listDimDirect.value == 1)
					Pmt2.x = Pmt1.x;
			}
			else if (listView.value == 2 || listView.value == 5) {
				Pmt2.x = Pmt1.x;
				if (listDimDirect.value == 0)
					Pmt2.y = Pmt1.y;
				else if (listDimDirect.value == 1)
					Pmt2.z = Pmt1.z;
			}
			else if (listView.value == 3 || listView.value == 6) {
				Pmt2.y = Pmt1.y;
				if (listDimDirect.value == 0)
					Pmt2.z = Pmt1.z;
				else if (listDimDirect.value == 1)
					Pmt2.x = Pmt1.x;
			}
			GameObject.Find("Main Camera").GetComponent<DrawObject>().DrawDashLine();
		}
		// The weld symbol preview is only held in the view plane, without the axis lock that the
		// line tool uses.
		if (opMode == 21 && listView.value != 0 && iJoint1 > 0) {
			Pmt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if (listView.value == 1 || listView.value == 4) {
				Pmt2.z = Pmt1.z;
			}
			else if (listView.value == 2 || listView.value == 5) {
				Pmt2.x = Pmt1.x;
			}
			else if (listView.value == 3 || listView.value == 6) {
				Pmt2.y = Pmt1.y;
			}
			GameObject.Find("Main Camera").GetComponent<DrawObject>().DrawDashLine();
		}
		if (opMode == 7 && iJoint1 > 0) {
			Pmt2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			GameObject.Find("Main Camera").GetComponent<DrawObject>().DrawDashRect();
		}
	}
	// functions begin
	public void SelectFunction0() { // select all, deselect all and invert selection
			// reset opMode back
		opMode = 0;
		// Leaves any tool for normal mode and runs the bulk selection that listSelect names (2
		// all, 4 invert, 5 none; other values select nothing), then calls ClickSelNone on the
		// canvas manager.
		inMode.text = "Mode = Normal";
		message0.text = "";
			//
		ZoomSelect z0 = GameObject.Find("Main Camera").GetComponent<ZoomSelect>();
		CanvasMenager c0 = GameObject.Find("CanvasManager").GetComponent<CanvasMenager>();
		int ls = listSelect;
		if (ls == 2)
			z0.SelectAll();
		else if (ls == 4)
			z0.InverseSelect();
		else if (ls == 5)
			z0.DeSelect();
			//
		c0.ClickSelNone();
		//
		z0 = null;
	}
	/// <summary>
	/// Centres the camera on the model bounds and sizes the view to three times the largest extent,
	/// treating any extent of 1 or less as 1000. Example: X from 0 to 6000, Y from 0 to 3000 and a
	/// flat Z give 6000, 3000 and 1000, so orthographicSize is 18000 and the clip planes are at
	/// -9000 and 9000.
	/// </summary>
	public void ZoomAll() {
		float Xmax0, Xmin0, Ymax0, Ymin0, Zmax0, Zmin0, CenterX, CenterY, CenterZ, ScreenWX, ScreenHY, scale0;
		ZoomSelect c0 = GameObject.Find("Main Camera").GetComponent<ZoomSelect>();
		c0.ZoomAllMaxMin(out Xmax0, out Xmin0, out Ymax0, out Ymin0, out Zmax0, out Zmin0);
			//
		CenterX = (Xmax0 + Xmin0)/2;
		CenterY = (Ymax0 + Ymin0) / 2;
		CenterZ = (Zmax0 + Zmin0) / 2;
		ScreenWX = Mathf.Abs(Xmin0 - Xmax0);
		ScreenHY = Mathf.Abs(Ymin0 - Ymax0);
		scale0 = Mathf.Abs(Zmin0 - Zmax0);
		if (ScreenWX <= 1 )
			ScreenWX = 1000.0f;
		if (ScreenHY <= 1 )
			ScreenHY = 1000.0f;
		if (scale0 <= 1 )
			scale0 = 1000.0f;
		Camera.main.transform.position = new Vector3(CenterX, CenterY, CenterZ); // move view to the center
		if (ScreenWX > scale0)
			scale0 = ScreenWX;
		if (ScreenHY > scale0)
			scale0 = ScreenHY;
		zoomSize = 3 * scale0;
		Camera.main.orthographicSize = 3 * scale0;// adjust orthographic size
		Camera.main.nearClipPlane = - scale0 * 3 / 2;
		Camera.main.farClipPlane = scale0 * 3 / 2;
		c0 = null;
	}
	/// <summary>
	/// Fits the view to the bounds of the selection and changes nothing when ZoomSelectedMaxMin
	/// reports blAbort. The orthographic size is half the height, so the selection fills the view
	/// vertically; for example Y from 200 to 2200 gives a size of 1000.
	/// </summary>
	public void ZoomSelected() {
		ZoomSelect c0 = GameObject.Find("Main Camera").GetComponent<ZoomSelect>();
		float Xmax0, Ymax0, Zmax0, Xmin0, Ymin0, Zmin0, CenterX, CenterY, CenterZ, ScreenWX, ScreenHY, scale0;
		bool blAbort = true;
		c0.ZoomSelectedMaxMin(out Xmax0, out Xmin0, out Ymax0, out Ymin0, out Zmax0, out Zmin0, out blAbort);
		if (blAbort == true)
			return;
			//
		CenterX = (Xmax0 + Xmin0) / 2;
		CenterY = (Ymax0 + Ymin0) / 2;
		CenterZ = (Zmax0 + Zmin0) / 2;
		scale0 = Mathf.Abs(Zmax0 - Zmin0);
		ScreenWX = Mathf.Abs(Xmin0 - Xmax0);
		ScreenHY = Mathf.Abs(Ymin0 - Ymax0);
		if (ScreenHY <= 1 )
			ScreenHY = 1000.0f;
		if (scale0 <= 1)
			scale0 = 1000.0f;
		Camera.main.transform.position = new Vector3(CenterX, CenterY, CenterZ);
		zoomSize = ScreenHY / 2;
		Camera.main.orthographicSize = ScreenHY / 2;
		// The clip planes are distances along the view from the camera at the centre. Half the sum of
		// the three extents reaches every corner of the bounds, whichever way the view is turned.
		Camera.main.nearClipPlane = - (scale0 + ScreenWX + ScreenHY) / 2;
		Camera.main.farClipPlane = (scale0 + ScreenWX + ScreenHY) / 2;
		c0 = null;
	}
	/// <summary>
	/// Parses Dx, Dy and Dz, converts inches to millimetres when isUnit is false, and refuses a
	/// move whose three components are all within zero0 (0.001). float.Parse throws on empty or
	/// non-numeric text, which ends the call before any alert. A successful move saves an undo
	/// snapshot.
	/// </summary>
	public void MoveSelected() {
		if (IsOutOfLimits() == true) {
			txtAlert.text = "Not Applicable, Please purchase the license...";
			AlertPanel.SetActive(true);
			return;
		}
		float Dx0 = float.Parse((inDx.text).ToString());
		float Dy0 = float.Parse((inDy.text).ToString());
		float Dz0 = float.Parse((inDz.text).ToString());
		if (isUnit == false) {
			Dx0 *= 25.4f;Dy0 *= 25.4f;Dz0 *= 25.4f;
		}
		if (Mathf.Abs(Dx0) <= zero0 && Mathf.Abs(Dy0) <= zero0 && Mathf.Abs(Dz0) <= zero0) {
			txtAlert.text = "Dx = 0, Dy = 0, Dz = 0, no movement";
			AlertPanel.SetActive(true);
			return;
		}
		GameObject.Find("Main Camera").GetComponent<EditTool>().MoveOne(Dx0, Dy0, Dz0);
		SaveView();
	}
	/// <summary>
	/// Copy i calls OffsetOne with i × Offset0 and the same angle, so Num 3 with offset 100 gives
	/// offsets of 100, 200 and 300. Only the offset is converted from inches; the angle is used as
	/// entered. The call is refused when both values are within zero0 or Num is 0 or less.
	/// </summary>
	public void OffsetSelected() {
		if (IsOutOfLimits() == true) {
			txtAlert.text = "Not Applicable, Please purchase the license...";
			AlertPanel.SetActive(true);
			return;
		}
		float Offset0 = float.Parse((inOffsetValue.text).ToString());
		float Angle0 = float.Parse((inOffsetAngle.text).ToString());
		if (isUnit == false) {
			Offset0 *= 25.4f;
		}
		int Num0 = int.Parse((inOffsetNum.text).ToString());
		if (Mathf.Abs(Offset0) <= zero0 && Mathf.Abs(Angle0) <= zero0) {
			txtAlert.text = "Assign offset value and angle";
			AlertPanel.SetActive(true);
			return;
		}
		if (Num0 <= 0) {
			txtAlert.text = "repeat number for offset not applicable";
			AlertPanel.SetActive(true);
			return;
		}
		EditTool e0 = GameObject.Find("Main Camera").GetComponent<EditTool>();
		for (int i0 = 1; i0 <= Num0; i0++) {
			e0.OffsetOne(i0*Offset0, Angle0);
		}
		e0 = null;
		SaveView();
	}
	/// <summary>
	/// Makes Nx × Ny × Nz copies, each at (i × Dx, j × Dy, k × Dz) with every index starting at 1,
	/// so no copy lands on the original. Example: Dx 1000, Dy 0, Dz 0 with Nx 2 and Ny = Nz = 1
	/// gives two copies at +1000 and +2000 in x. All three counts must be at least 1.
	/// </summary>
	public void CopySelected() {
		if (IsOutOfLimits() == true) {
			txtAlert.text = "Not Applicable, Please purchase the license...";
			AlertPanel.SetActive(true);
			return;
		}
		float Dx0 = float.Parse((inDx2.text).ToString());
		float Dy0 = float.Parse((inDy2.text).ToString());
		float Dz0 = float.Parse((inDz2.text).ToString());
		if (isUnit == false) {
			Dx0 *= 25.4f; Dy0 *= 25.4f; Dz0 *= 25.4f;
		}
		int Nx0 = int.Parse((inNx.text).ToString());
		int Ny0 = int.Parse((inNy.text).ToString());
		int Nz0 = int.Parse((inNz.text).ToString());
		if (Mathf.Abs(Dx0) <= zero0 && Mathf.Abs(Dy0) <= zero0 && Mathf.Abs(Dz0) <= zero0) {
			txtAlert.text = "Dx = 0, Dy = 0, Dz = 0 no copy";
			AlertPanel.SetActive(true);
			return;
		}
		if (Nx0 <= 0 || Ny0 <= 0 || Nz0 <= 0) {
			txtAlert.text = "Nx <= 0 or Ny <= 0 or Nz <= 0 not applicable";
			AlertPanel.SetActive(true);
			return;
		}
		EditTool e0 = GameObject.Find("Main Camera").GetComponent<EditTool>();
		for (int i = 1; i <= Nx0; i++) {
			for (int j = 1; j <= Ny0; j++) {
				for (int k = 1; k <= Nz0; k++) {
					e0.CopyOne(i * Dx0, j * Dy0, k * Dz0);
				}
			}
		}
		e0 = null;
		SaveView();
	}
	/// <summary>
	/// The mirror plane passes through the coordinates of the joint whose ID is typed; the ID is
	/// looked up in JtID and refused when absent. listMPlane 0, 1 and any other value choose the
	/// XZ, YZ and XY planes.
	/// </summary>
	public void MirrorSelected() {
		if (IsOutOfLimits() == true) {
			txtAlert.text = "Not Applicable, Please purchase the license...";
			AlertPanel.SetActive(true);
			return;
		}
		int jt = int.Parse((inMirJoint.text).ToString());
		if (JtID.IndexOf(jt) < 0) {
			txtAlert.text = "Joint Number not applicable";
			AlertPanel.SetActive(true);
			return;
		}
		int ind = JtID.IndexOf(jt);
		float Xmir = JX[ind], Ymir = JY[ind], Zmir = JZ[ind];
		int mp0 = listMPlane.value;
		string SMPlane;
		if (mp0 == 0)
			SMPlane = "XZ";
		else if (mp0 == 1)
			SMPlane = "YZ";
		else
			SMPlane = "XY";
		GameObject.Find("Main Camera").GetComponent<EditTool>().MirCopyOne(Xmir, Ymir, Zmir, SMPlane);
		SaveView();
	}
	/// <summary>
	/// Makes rotated copies about an axis through the given joint. The angle is converted from
	/// degrees to radians, and copy i uses i × angle, so 3 repeats at 30 degrees give copies at 30,
	/// 60 and 90 degrees. listRotAxis 0 is Y, 1 is X and any other value is Z.
	/// </summary>
	public void RotateSelected() {
		if (IsOutOfLimits() == true) {
			txtAlert.text = "Not Applicable, Please purchase the license...";
			AlertPanel.SetActive(true);
			return;
		}
		int jt = int.Parse((inRJoint.text).ToString());
		if (JtID.IndexOf(jt) < 0)  {
			txtAlert.text = "Joint Number not applicable";
			AlertPanel.SetActive(true);
			return;
		}
		int ind = JtID.IndexOf(jt);
		float Xrot = JX[ind], Yrot = JY[ind], Zrot = JZ[ind];
		float Ang = float.Parse((inRAngle.text).ToString());
		Ang = Ang * 3.1415927f / 180;
		int Num = int.Parse((inNRot.text).ToString());
		if (Num <= 0) {
			txtAlert.text = "Repeat Number not applicable";
			AlertPanel.SetActive(true);
			return;
		}
		int sa0 = listRotAxis.value;
		string SAxis;
		if (sa0 == 0)
			SAxis = "Y";
		else if (sa0 == 1)
			SAxis = "X";
		else
			SAxis = "Z";
		EditTool e0 = GameObject.Find("Main Camera").GetComponent<EditTool>();
		for (int i0 = 1; i0 <= Num; i0++) {
			e0.RotCopyOne(Xrot, Yrot, Zrot, i0 * Ang, SAxis);
		}
		e0 = null;
		SaveView();
	}
	/// <summary>
	/// Refused beyond the limits; otherwise deletes the selection and saves an undo snapshot.
	/// </summary>
	public void DeleteSelected() {
		if (IsOutOfLimits() == true) {
			txtAlert.text = "Not Applicable, Please purchase the license...";
			AlertPanel.SetActive(true);
			return;
		}
		GameObject.Find("Main Camera").GetComponent<HideDelete>().Delete_Selected();
		SaveView();
	}
	/// <summary>
	/// Hiding and unhiding save no snapshot, so they are not undo steps.
	/// </summary>
	public void UnHideAll() {
		GameObject.Find("Main Camera").GetComponent<HideDelete>().UnHide_All();
	}
	public void HideSelected() {
		GameObject.Find("Main Camera").GetComponent<HideDelete>().Hide_Selected();
	}
	/// <summary>
	/// Proceeds only when blLicense is set, and configures the file panel to read .s3d files with
	/// apply code 8.
	/// </summary>
	public void AppendFile0() { // before opening
		Commons c0 = GameObject.Find("Main Camera").GetComponent<Commons>();
		if (blLicense == false) {
			txtAlert.text = "not applicable, please purchase the license... ";
			AlertPanel.SetActive(true);
			return;
		}
		FileExp f0 = GameObject.Find("Main Camera").GetComponent<FileExp>();
		f0.intFileActType = 1; // read file
		f0.strFilter = ".s3d";
		f0.intFileApply = 8; // append file
		f0.ClickFileExpPanel();
	}
	/// <summary>
	/// Does nothing for an empty path. Lock counters and lock UI are reset and DelAllObj0 runs
	/// before AppendInput reads the file; unlike OpenFile, ClearDatas is not called first. A
	/// snapshot is then saved and the model redrawn.
	/// </summary>
	public void AppendFile(string pathToFile) {
		if (pathToFile != "") {
			Commons c0 =GameObject.Find("Main Camera").GetComponent<Commons>();
			c0.InitLockNum();
			GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetUnLockState();
			GameObject.Find("Main Camera").GetComponent<HideDelete>().DelAllObj0();
			GameObject.Find("Main Camera").GetComponent<InputOutput>().AppendInput(pathToFile);
			SaveView();
			GameObject.Find("Main Camera").GetComponent<DrawObject>().Refresh0();
			message0.text = pathToFile + " is imported";
		}
	}
	//
	public void ImportFile0() {
		// List values above 4 open the pipe import panel instead of the file panel. Otherwise the
		// filter follows listImport from .std at 0 to .stp at 4, with apply code 6.
		if (listImport.value > 4) {
			GameObject.Find("Main Camera").GetComponent<ImportPipe>().pipePanel.SetActive(true);
			return;
		}
		FileExp f0 = GameObject.Find("Main Camera").GetComponent<FileExp>();
		f0.intFileActType = 1; // read file
		if (listImport.value == 0)
			f0.strFilter = ".std";
		else if (listImport.value == 1)
			f0.strFilter = ".r3d";
		else if (listImport.value == 2)
			f0.strFilter = ".tel";
		else if (listImport.value == 3)
			f0.strFilter = ".ifc";
		else if (listImport.value == 4)
			f0.strFilter = ".stp";
		f0.intFileApply = 6; // open file
		f0.ClickFileExpPanel();
		f0 = null;
	}
	//
	public void ImportFile(string pathToFile) {
		// Clears the model, lock state and drawn objects, then passes the path to the importer
		// that matches listImport. The type test is a substring match on the whole upper-cased
		// path, so a path containing STD anywhere passes for value 0, and a path without it is
		// refused with an alert. After import, undo restarts at snapshot 1 and the view is redrawn
		// and zoomed to fit.
		if (pathToFile != "") {
			ImExport i0 = GameObject.Find("Main Camera").GetComponent<ImExport>();
			string Stext = pathToFile;
			Commons c0 = GameObject.Find("Main Camera").GetComponent<Commons>();
			c0.ClearDatas();
			c0.InitLockNum();
			GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetUnLockState();
			GameObject.Find("Main Camera").GetComponent<HideDelete>().DelAllObj0();
			if (listImport.value == 0) {
				if (Stext.ToUpper().Contains("STD") == false) {
					txtAlert.text = "The opened file is not STAAD Pro. ";
					AlertPanel.SetActive(true);
					i0 = null;
					return;
				}
				i0.ImportStaad(Stext);
			}
			else if (listImport.value == 1) {
				if (Stext.ToUpper().Contains("R3D") == false) {
					txtAlert.text = "The opened file is not RISA-3D. ";
					AlertPanel.SetActive(true);
					i0 = null;
					return;
				}
				i0.ImportRISA(Stext);
			}
			else if (listImport.value == 2) {
				if (Stext.ToUpper().Contains("TEL") == false) {
					txtAlert.text = "The opened file is not S-Frame. ";
					AlertPanel.SetActive(true);
					i0 = null;
					return;
				}
				i0.ImportSFRAME(Stext);
			}
			else if (listImport.value == 3) { // ifc file
				if (Stext.ToUpper().Contains("IFC") == false) {
					txtAlert.text = "The opened file is not ifc file. ";
					AlertPanel.SetActive(true);
					i0 = null;
					return;
				}
				i0.ImportIFC(Stext);
			}
				else if (listImport.value == 4) { // stp file
				if (Stext.ToUpper().Contains("STP") == false) {
					txtAlert.text = "The opened file is not STP file. ";
					AlertPanel.SetActive(true);
					i0 = null;
					return;
				}
				i0.ImportCIS2(Stext);
			}
			i0 = null;
			//
			// add these three lines after import
			iView = 0;
			maxView = 0;
			SaveView();
			//
			GameObject.Find("Main Camera").GetComponent<DrawObject>().Refresh0();
			ZoomAll();
		}
	}
	private void ToScreenShot() {
		// Panels are hidden first; CaptureScreenshot writes at the end of the frame, at four times
		// the screen resolution, to Application.dataPath with _ScreenShot.PNG appended, so the
		// file sits beside the data folder.
		GameObject.Find("Main Camera").GetComponent<HideDelete>().HidePanelsforScreenShot(false);
		ScreenCapture.CaptureScreenshot(Application.dataPath + "_ScreenShot.PNG",4);
		message0.text = "Screenshot is saved to Structure3D_Data_Screenshot.PNG in the project folder";
	}
	//
	public void Export() {
		// listExport chooses the target: 0 to 3 call the matching ImExport writers, 4 takes a
		// screenshot, 5 writes the member take-off CSV, and any other value uses the remaining
		// ImExport writer.
		ImExport i0 = GameObject.Find("Main Camera").GetComponent<ImExport>();
		if (listExport.value == 0)
			i0.ToDXF();
		else if (listExport.value == 1)
			i0.ToStaad();
		else if (listExport.value == 2)
			i0.ToRISA();
		else if (listExport.value == 3)
			i0.ToSFRAME();
		else if (listExport.value == 4)
			ToScreenShot();
		else if (listExport.value == 5)
			ExportMemberMTO();
		else
			i0.toSAP2000();
		i0 = null;
	}
	//get total length of a certain section in meter
	public float GetSectionLength(int si) {
		// si is a 1-based section number. Sums the joint-to-joint distance of every member with
		// MOn true and that section, divides millimetres by 1000, and rounds to two decimals in
		// metres, or in feet using 3.28 when isUnit is false. Example: members of 3000 and 4500 mm
		// give 7.5 m, or 7.5 × 3.28 = 24.6 ft. End offsets play no part.
		View v0 = GameObject.Find("Main Camera").GetComponent<View>();
		float sum0 = 0;
		int jt1, jt2, i1 = 0, i2 = 0;
		for (int i = 0; i < v0.NMembers; i++) {
			if (v0.MOn[i] == true  && v0.MSection[i] == si) {
				jt1 = v0.LJoint[i];
				jt2 = v0.RJoint[i];
				i1 = JtID.IndexOf(jt1);
				i2 = JtID.IndexOf(jt2);
				Vector3 lp0 = new Vector3(v0.JX[i1], v0.JY[i1], v0.JZ[i1]);
				Vector3 rp0 = new Vector3(v0.JX[i2], v0.JY[i2], v0.JZ[i2]);
				float dist = Vector3.Distance(lp0, rp0);// dist is in mm
				sum0 += dist/1000; // dist is in m
			}
		}
		if (v0.isUnit == true)
			sum0 = Mathf.Round(sum0 * 100)/100; // leave two decimal
		else
			sum0 = Mathf.Round(sum0 * 3.28f * 100) / 100; // leave two decimal
		v0 = null;
		return sum0;
	}
	/// <summary>
	/// Writes one CSV row per section with a positive total length: shape, unit weight, length and
	/// mass. The header and rows are written only when NSections is above 0; otherwise the file is
	/// left empty.
	/// </summary>
	public void ExportMemberMTO() {
		View v0 = GameObject.Find("Main Camera").GetComponent<View>();
		string  dataPath0 = Application.dataPath + "_MTO.csv";
		// File.OpenWrite does not truncate an existing file, so the file is emptied first; without
		// this, a shorter report would keep the tail of the previous one.
		System.IO.File.WriteAllText(dataPath0, string.Empty);
		System.IO.StreamWriter writer0 = new System.IO.StreamWriter(System.IO.File.OpenWrite(dataPath0));
		string Stext = "";
		// presetup
		float FF = 1.0f; // for unit mass length from kg/m to lb/ft
		float tLen = 0; // section total_length in unit length
		float mass0 = 0;
		float unitM = 0;
		//
		if (v0.NSections > 0) {
			if (v0.isUnit == true)
				Stext = "Section , Unit_Weight(kg/m) , Length(m) , Mass(tons)";
			else {
				Stext = "Section , Unit_Weight(lb/ft) , Length(ft) , Mass(tons)";
			}
			writer0.WriteLine(Stext);
			for (int i = 0; i < v0.NSections; i++) {
				tLen = GetSectionLength(i + 1); //m
				if (tLen > 0) {
					unitM = v0.mass[i];
					if (v0.isUnit == false)
						unitM = unitM / 1.488f;// convert from kg/m to lb/ft
					if (v0.isUnit == false)
						FF = 0.305f; // length from ft to m
					// Tons come from length in metres times kg/m divided by 1000; in feet mode the
					// length is brought back to metres with 0.305. Metric example: 8 m of a 50
					// kg/m section gives 8 × 50 / 1000 = 0.4.
					mass0 = tLen * FF * v0.mass[i]/1000; // in ton, same unit as v0.mass[i];
					Stext = v0.SShape[i] + " ," + (Mathf.Round(unitM * 100) / 100).ToString() 
					+ ", " + (Mathf.Round(tLen * 100) / 100).ToString() + " ," + (Mathf.Round(mass0 * 100) / 100).ToString();
					writer0.WriteLine(Stext);
				}
			}
			message0.text = "member MTO is saved to Structure3D_Data_MTO.csv in the project folder";
		}
		//
		writer0.Close();
		writer0 = null;
		v0 = null;
	}
//	file state "NEW", "OPEN", "SAVEAS"
//  saveState = 0 = save and continue, 1 = nosave and continue, 2 = do nothing
	public void OpenFile0() {
		// With no current file name, goes straight to the open panel with apply code 9; otherwise
		// it sets fileState to OPEN and asks whether to save first.
		if (strFileName == "") { // not been saved
			FileExp f0 = GameObject.Find("Main Camera").GetComponent<FileExp>();
			f0.intFileActType = 1; // read file
			f0.strFilter = ".s3d";
			f0.intFileApply = 9; // open file
			f0.ClickFileExpPanel();
			return;
		}
		fileState = "OPEN";
		YNC(); // question yes or no
	}
	//
	public void OpenFile(string pathToFile) {
		// Does nothing for an empty path. The path becomes the current file name, the data and
		// lock state are cleared, the file is read, undo restarts at snapshot 1, and the model is
		// redrawn and zoomed to fit.
		if (pathToFile != "") {
			strFileName = pathToFile;
			message0.text = strFileName + " is opened";
			InputOutput i0 = GameObject.Find("Main Camera").GetComponent<InputOutput>();
			Commons c0 = GameObject.Find("Main Camera").GetComponent<Commons>();
			c0.ClearDatas();
			c0.InitLockNum();
			GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetUnLockState();
			i0.ReadInput(strFileName);
			iView = 0;
			maxView = 0;
			SaveView();
			//
			GameObject.Find("Main Camera").GetComponent<DrawObject>().Refresh0();
			ZoomAll();
		}
	}
	public void SaveFile0() {
		// Undo restarts with a fresh snapshot before saving, so earlier undo steps can no longer
		// be reached. With no file name it falls through to SaveAs0.
		iView = 0;
		maxView = 0;
		SaveView();
		if (strFileName != "") {
			GameObject.Find("Main Camera").GetComponent<InputOutput>().SaveInput(strFileName);
			message0.text = strFileName + " is saved";
		}
		else 
			SaveAs0(); // file name has not decided yet.
	}
	/// <summary>
	/// An empty path saves nothing and keeps the old file name.
	/// </summary>
	public void SaveAs(string pathToFile) {
		InputOutput i0 = GameObject.Find("Main Camera").GetComponent<InputOutput>();
		if (pathToFile != "") {
			strFileName = pathToFile;
			message0.text = strFileName + " is saved";
			i0.SaveInput(strFileName);
		}
		i0 = null;
	}
	/// <summary>
	/// With no current name the save panel opens directly; otherwise the prompt asks first, and
	/// both Yes and No then open the save panel.
	/// </summary>
	public void SaveAs0() {
		if (strFileName == "") { // file is not saved.
			FileExp f0 = GameObject.Find("Main Camera").GetComponent<FileExp>();
			f0.intFileActType = 2; // write file
			f0.strFilter = ".s3d";
			f0.intFileApply = 10; // save as
			f0.ClickFileExpPanel();
			return;
		}
		fileState = "SAVEAS";
		YNC(); // question yes or no
	}
	/// <summary>
	/// An unnamed model is discarded without a prompt: DelAllObj0 runs, Init0 resets camera and
	/// data, and lock state is reset. A named model gets the prompt first.
	/// </summary>
	public void NewFile0() {
		if (strFileName == "") {
			GameObject.Find("Main Camera").GetComponent<HideDelete>().DelAllObj0();
			Init0();
			GameObject.Find("Main Camera").GetComponent<Commons>().InitLockNum();
			GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetUnLockState();
			return;
		}
		fileState = "NEW";
		YNC(); // question yes or no
	}
	public void ExitFile0() {
		// Always prompts, whether or not the model has a name; Yes and No then call
		// Application.Quit, which WantsToQuit lets through.
		fileState = "EXIT";
		YNC(); // quesstion yes or no
	}
	//
	private void YNC() {
		// Shows the modal panel and rebinds its three buttons to this class's Yes, No and Cancel
		// handlers.
		modalPanel.SetActive(true);
		Choice(YesFunction, NoFunction, CancelFunction);// shows the modal panel with Yes, No and Cancel buttons
	}
	private void YesFunction() {// position of modal panel
		// Saves to the current file when it has a name and sets saveState to 0, then acts on
		// fileState: NEW clears the name and resets the model, SAVEAS opens the save panel, OPEN
		// clears the model and opens the open panel, and EXIT quits. The undo counters drop to 0,
		// and only the NEW branch saves a new snapshot, through Init0.
		InputOutput i0 = GameObject.Find("Main Camera").GetComponent<InputOutput>();
		iView = 0;
		maxView = 0;
		if (strFileName != "") {
			i0.SaveInput(strFileName);
		}
		saveState = 0;
		if (fileState == "NEW") { // file open dialog
			strFileName = "";
			//
			GameObject.Find("Main Camera").GetComponent<Commons>().InitLockNum();
			GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetUnLockState();
			//
			GameObject.Find("Main Camera").GetComponent<HideDelete>().DelAllObj0();
			//
			Init0();
		}
		if (fileState == "SAVEAS") { // file open dialog exp.SaveAs()
			FileExp f0 = GameObject.Find("Main Camera").GetComponent<FileExp>();
			f0.intFileActType = 2; // save file
			f0.strFilter = ".s3d";
			f0.intFileApply = 10; // save as
			f0.ClickFileExpPanel();
		}
		if (fileState == "OPEN") { // open dialog exp.OpenFile();
			Commons c0 = GameObject.Find("Main Camera").GetComponent<Commons>();
			c0.InitLockNum();
			GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetUnLockState();
			GameObject.Find("Main Camera").GetComponent<HideDelete>().DelAllObj0();
			c0.ClearDatas();
			FileExp f0 = GameObject.Find("Main Camera").GetComponent<FileExp>();
			f0.intFileActType = 1; // read file
			f0.strFilter = ".s3d";
			f0.intFileApply = 9; // open file
			f0.ClickFileExpPanel();
		}
		// Application.Quit raises the wantsToQuit check again; saveState is now 0 and fileState is
		// EXIT, so WantsToQuit returns true.
		if (fileState == "EXIT") {
			Application.Quit();
		}
		i0 = null;
	}
	private void NoFunction() {
		// Follows the same branches as YesFunction without saving, and sets saveState to 1.
		iView = 0;
		maxView = 0;
		saveState = 1;
		if (fileState == "NEW") {
			strFileName = "";
			GameObject.Find("Main Camera").GetComponent<Commons>().InitLockNum();
			GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetUnLockState();
			GameObject.Find("Main Camera").GetComponent<HideDelete>().DelAllObj0();
			Init0();
		}
		if (fileState == "SAVEAS") {
			FileExp f0 = GameObject.Find("Main Camera").GetComponent<FileExp>();
			f0.intFileActType = 2; // save file
			f0.strFilter = ".s3d";
			f0.intFileApply = 10; // save as
			f0.ClickFileExpPanel();
		}
		if (fileState == "OPEN") {
			Commons	c0 = GameObject.Find("Main Camera").GetComponent<Commons>();
			c0.InitLockNum();
			GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetUnLockState();
			GameObject.Find("Main Camera").GetComponent<HideDelete>().DelAllObj0();
			c0.ClearDatas();
			FileExp f0 = GameObject.Find("Main Camera").GetComponent<FileExp>();
			f0.intFileActType = 1; // read file
			f0.strFilter = ".s3d";
			f0.intFileApply = 9; // open file
			f0.ClickFileExpPanel();
		}
		if (fileState == "EXIT") {
			Application.Quit();
		}
	}
	private void CancelFunction() {
		// Only saveState changes, so fileState keeps the cancelled command and the next quit
		// attempt prompts again.
		saveState = 2;
	}
	/// <summary>
	/// Registered in Start, so Unity asks it before the application quits. Returning false cancels
	/// the quit and starts the Yes/No/Cancel prompt. Only a Yes or No answer to that exit prompt
	/// sets saveState to 0 or 1 and lets the quit go ahead.
	/// </summary>
	private bool WantsToQuit() {
		// Example: closing the window shows the prompt and refuses the quit. Answering No sets
		// saveState to 1 and calls Application.Quit; this check then sees fileState EXIT and
		// returns true. After a Yes to an OPEN prompt, saveState is 0 but fileState is OPEN, so a
		// later quit still prompts.
		if (saveState == 2 || fileState != "EXIT") {
			// Reset to 2 so that an answer left over from an earlier prompt cannot count for this
			// one.
			saveState = 2;
			ExitFile0();
			return false;
		}
		return true;
	}
    //
	private void Choice(UnityEngine.Events.UnityAction yesEvent, UnityEngine.Events.UnityAction noEvent, UnityEngine.Events.UnityAction cancelEvent)
	{
		// RemoveAllListeners drops the listeners added by the previous prompt; without it, each
		// click would also run the handlers of every earlier prompt. It removes only listeners
		// added in code. Each button runs its own handler before ClosePanel, in the order they
		// were added.
		yesButton.onClick.RemoveAllListeners();
		yesButton.onClick.AddListener(yesEvent); // Calls the passed in event handler for the Yes button
		yesButton.onClick.AddListener(ClosePanel); // Calls the ClosePanel() function to hide the modal panel after the button is clicked

		noButton.onClick.RemoveAllListeners();
		noButton.onClick.AddListener(noEvent); // Calls the passed in event handler for the No button
		noButton.onClick.AddListener(ClosePanel); // Calls the ClosePanel() function to hide the modal panel after the button is clicked
		cancelButton.onClick.RemoveAllListeners();
		cancelButton.onClick.AddListener(cancelEvent); // Calls the passed in event handler for the Cancel button
		cancelButton.onClick.AddListener(ClosePanel); // Calls the ClosePanel() function to hide the modal panel after the button is clicked
	}

	private void ClosePanel()
	{
		modalPanel.SetActive(false);
	}
	// view
	public void SaveView() {
		// Advances iView, makes it the newest state, and writes the model to slot iView mod 10,
		// using 10 when the remainder is 0, so the slots run from 1 to 10 and the eleventh save
		// overwrites slot 1. Example: iView 10 writes VIEW10 and iView 11 writes VIEW1. The path
		// adds VIEW and the number to Application.dataPath with no separator.
		InputOutput i0 = GameObject.Find("Main Camera").GetComponent<InputOutput>();
		string Stext = "";
		int j0 = 0;
		iView += 1;
		maxView = iView;
		j0 = iView % 10;
		if (j0 == 0)
			j0 = 10;
		Stext = Application.dataPath + "VIEW" + j0.ToString();
		i0.SaveInput(Stext);
	}
	/// <summary>
	/// Only the last ten snapshots exist, so the lowest reachable iView is maxView - 9 once maxView
	/// passes 10, and 1 otherwise; maxView 15 allows undo from 15 down to 6. Each undo clears
	/// objects and data, reads slot (iView - 1) mod 10 with 0 mapped to 10, redraws, and decrements
	/// iView.
	/// </summary>
	public void UndoAll() {
		if (IsOutOfLimits() == true) {
			txtAlert.text = "Not Applicable, Please purchase the license...";
			AlertPanel.SetActive(true);
			return;
		}
		InputOutput i0 = GameObject.Find("Main Camera").GetComponent<InputOutput>();
		string Stext = "";
		int j1;
		int min0 = 0;
		if (maxView > 10)
			min0 = maxView - 9;
		else
			min0 = 1;
		if (iView > min0) {
			GameObject.Find("Main Camera").GetComponent<HideDelete>().DelAllObj0();
			GameObject.Find("Main Camera").GetComponent<Commons>().ClearDatas();
			j1 = (iView - 1) % 10;
			if (j1 == 0)
				j1 = 10;
			Stext = Application.dataPath + "VIEW" + j1.ToString();
			i0.ReadInput(Stext);
			GameObject.Find("Main Camera").GetComponent<DrawObject>().Refresh0();
			iView--;
			}
		else {
			txtAlert.text = "No Undo";
			AlertPanel.SetActive(true);
		}
		i0 = null;
	}
	/// <summary>
	/// Reads slot (iView + 1) mod 10, with 0 mapped to 10, while iView is below maxView. A SaveView
	/// after an undo sets maxView to the new iView, so redo is refused from then on.
	/// </summary>
	public void RedoAll() {
		if (IsOutOfLimits() == true) {
			txtAlert.text = "Not Applicable, Please purchase the license...";
			AlertPanel.SetActive(true);
			return;
		}
			InputOutput i0 = GameObject.Find("Main Camera").GetComponent<InputOutput>();
		string Stext = "";
		int j0 = 0;
		if (iView < maxView) {
			GameObject.Find("Main Camera").GetComponent<HideDelete>().DelAllObj0();
			GameObject.Find("Main Camera").GetComponent<Commons>().ClearDatas();
			j0 = (iView + 1) % 10;
			if (j0 == 0)
				j0 = 10;
			Stext = Application.dataPath + "VIEW" + j0.ToString();
			i0.ReadInput(Stext);
			GameObject.Find("Main Camera").GetComponent<DrawObject>().Refresh0();
			iView++;
			}
		else {
			txtAlert.text = "No Redo";
			AlertPanel.SetActive(true);
		}
		i0 = null;
	}
	// drawing
	// wire frame.
	public void ShowWireFrame() {
		// Stores the wireframe choice in isWF and resets lock state. Value 2 runs DelAllObj0 and
		// ChangeLoadCase and then draws only joints, plates and gridlines; any other value hides
		// loading and redraws the full model.
		isWF = listWireFrame.value;
		GameObject.Find("Main Camera").GetComponent<Commons>().InitLockNum();
		GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetUnLockState();
		HideDelete h0 = GameObject.Find("Main Camera").GetComponent<HideDelete>();
		DrawObject d0 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		if (isWF == 2) {
			h0.DelAllObj0();
			h0.ChangeLoadCase();
			d0.DrawAllJoints(true);
			d0.DrawAllPlates(true);
			d0.DrawAllGridlines(true);
		}
		else {
			h0.SetAllLoadingHide();// to make it hidden
			h0.DelAllObj0();
			d0.Refresh0();
		}
		h0 = null;
		d0 = null;
	}
	// 2D plane view
	public void set3DView() {
		// Sets the camera rotation for the listView choice after resetting rotAngle and the
		// reference points. View 0 is the tilted default at Euler (25, -25, 0), views 1 to 3 look
		// along fixed axes, and views 4 to 6 are the same views turned 180 degrees. Views 7 to 12
		// need a selected member and 13 a selected misc plate; with none selected it alerts and
		// stops, after the resets.
		int v0 = listView.value;
		rotAngle = 0;
		inRotAngle.text = "0";
		float AngX = 0, AngY = 0, AngZ = 0;
		dxfpt1 = new Vector3(0, 0, 0);
		dxfpt2 = new Vector3(0, 0, 0);
		Vector3 vx = Vector3.zero, vy = Vector3.zero, vz = Vector3.zero;
		int yv0 = 1, yv1 = 0; 
		// Members are searched only for views 7 to 12. The break keeps the first member that is
		// both shown and selected, and VxyzMember supplies its local axes for the reference
		// directions.
		if (NMembers > 0 && v0 > 6 && v0 < 13) {// select one member
			for (int i = 0; i < NMembers; i++) {
				if (MOn[i] == true && MSelect[i] == true) {
					AngX = MAngx[i];
					AngY = MAngy[i];
					AngZ = MAngz[i];
					dxfpt1 = new Vector3(MX0[i], MY0[i], MZ0[i]); // start point of member
					GameObject.Find("Main Camera").GetComponent<GetPoints>().VxyzMember(MemID[i], out vx, out vy, out vz);
					yv1 = 1;
					break;
				}
			}
		}
		// Misc plates are searched for views above 12. The angles come from the scene object named
		// MP- plus the plate ID and stay 0 when that object is not found; MiscDirect above 1 sets
		// yv0 to 2, which makes view 13 turn a further -90 degrees about the plate's z axis.
		if (NMiscPlates > 0 && v0 > 12) {
			for (int i = 0; i < NMiscPlates; i++) {
				if (MiscPLOn[i] == true && MiscPLSelect[i] == true) {
					GameObject mp0 = GameObject.Find("MP-" + MPID[i].ToString());
					if (mp0) {
						AngX = mp0.transform.rotation.eulerAngles.x;
						AngY = mp0.transform.rotation.eulerAngles.y;
						AngZ = mp0.transform.rotation.eulerAngles.z;
						mp0 = null;
					}
					if (MiscDirect[i] > 1)
						yv0 = 2;
					dxfpt1 = new Vector3(MPX0[i], MPY0[i], MPZ0[i]); // start point of member
					GameObject.Find("Main Camera").GetComponent<GetPoints>().VxyzMiscP(MPID[i], out vx, out vy, out vz);
					yv1 = 1;
					break;
				}
			}
		}
		if (v0 > 6 && yv1 < 1) {
			txtAlert.text = "Please select one member or misc. plate";
			AlertPanel.SetActive(true);
			return;
		}
		if (v0 == 0) { // default view
			Camera.main.transform.rotation = Quaternion.Euler(25 ,-25, 0);
			inRotAngle.gameObject.SetActive(false);
		}
		else if (v0 == 1) { // x horizontal
			Camera.main.transform.rotation = Quaternion.Euler(0, 0, 0);
			dxfpt2 = new Vector3(1000, 0, 0);
			inRotAngle.gameObject.SetActive(true);
		}
		else if (v0 == 2) { // y horizontal and vertical
			Camera.main.transform.rotation = Quaternion.Euler(0, -90f, 0);
			dxfpt2 = new Vector3(0, 1000, 0);
			inRotAngle.gameObject.SetActive(true);
		}
		else if (v0 == 3) { // z horizontal
			Camera.main.transform.rotation = Quaternion.Euler(90, 0, 0);
			dxfpt2 = new Vector3(1000, 0, 0);
			inRotAngle.gameObject.SetActive(true);
		}
		else if (v0 == 4) { // x horizontal -
			Camera.main.transform.rotation = Quaternion.Euler(0, 180f, 0);
			dxfpt2 = new Vector3(1000, 0, 0);
			inRotAngle.gameObject.SetActive(true);
		}
		else if (v0 == 5) { // y horizontal and vertical -
			Camera.main.transform.rotation = Quaternion.Euler(0, -90f-180f, 0);
			dxfpt2 = new Vector3(0, 1000, 0);
			inRotAngle.gameObject.SetActive(true);
		}
		else if (v0 == 6) { // z horizontal -
			Camera.main.transform.rotation = Quaternion.Euler(90+180, 0, 0);
			dxfpt2 = new Vector3(1000, 0, 0);
			inRotAngle.gameObject.SetActive(true);
		}
		// view from the selected member
		else if (v0 == 7) {
			// Each member view starts from the member's own angles; views 8 to 12 then turn the
			// camera about one member axis through this object's position. Views 10, 11 and 12 add
			// 180 degrees to 7, 8 and 9 respectively, for example 8 turns -90 about vy and 11
			// turns -270.
			Camera.main.transform.rotation = Quaternion.Euler(AngX, AngY, AngZ);
				dxfpt2 = dxfpt1 + vx.normalized * 1000;
				RotAxis0 = vz.normalized;
			inRotAngle.gameObject.SetActive(true);
		}
		else if (v0 == 8) {
			Camera.main.transform.rotation = Quaternion.Euler(AngX, AngY, AngZ);
			Camera.main.transform.RotateAround(transform.position, vy.normalized, -180 + 90);
				dxfpt2 = dxfpt1 + vy.normalized * 1000;
				RotAxis0 = vx.normalized;
			inRotAngle.gameObject.SetActive(true);
		}
		else if (v0 == 9) {
			Camera.main.transform.rotation = Quaternion.Euler(AngX, AngY, AngZ);
			Camera.main.transform.RotateAround(transform.position, vx.normalized, 90);
				dxfpt2 = dxfpt1 + vx.normalized * 1000;
				RotAxis0 = vy.normalized;
			inRotAngle.gameObject.SetActive(true);
		}
		else if (v0 == 10) { // little more rotation from v0== 7
			Camera.main.transform.rotation = Quaternion.Euler(AngX, AngY, AngZ);
			Camera.main.transform.RotateAround(transform.position, vy.normalized, -180);
				dxfpt2 = dxfpt1 + vx.normalized * 1000;
				RotAxis0 = vz.normalized;
			inRotAngle.gameObject.SetActive(true);
		}
		else if (v0 == 11) { // little more rotation from v0== 8
			Camera.main.transform.rotation = Quaternion.Euler(AngX, AngY, AngZ);
			Camera.main.transform.RotateAround(transform.position, vy.normalized, -180 - 90);
				dxfpt2 = dxfpt1 + vy.normalized * 1000;
				RotAxis0 = vx.normalized;
			inRotAngle.gameObject.SetActive(true);
		}
		else if (v0 == 12) { // little more rotation from v0== 9
			Camera.main.transform.rotation = Quaternion.Euler(AngX, AngY, AngZ);
			Camera.main.transform.RotateAround(transform.position, vx.normalized, 90 + 180);
				dxfpt2 = dxfpt1 + vx.normalized * 1000;
				RotAxis0 = vy.normalized;
			inRotAngle.gameObject.SetActive(true);
		}
		else if (v0 == 13) { // misc plate horizontal, yv0 > 1 for vertical plate
			Camera.main.transform.rotation = Quaternion.Euler(AngX, AngY, AngZ);
			RotAxis0 = vy.normalized;
			if (yv0 > 1) {
				Camera.main.transform.RotateAround(transform.position, vz.normalized, -90);
			}
			dxfpt2 = dxfpt1 + vx.normalized * 1000;
			inRotAngle.gameObject.SetActive(true);
		}
		//
	}
		// set scale
	public void SetScale0() {
		// Maps listPercent 0, 1 and any other value to scales of 1.0, 0.8 and 0.5, then redraws
		// every member.
		int iP0 = listPercent.value;
		if (iP0 == 0)
			scale0 = 1.0f;
		else if (iP0 == 1)
			scale0 = 0.8f;
		else
			scale0 = 0.5f;
		GameObject.Find("Main Camera").GetComponent<DrawObject>().DrawAllMembers(true);
	}
	/// <summary>
	/// Runs DelAllObj0, collects objects related to the selection and reorders them. A result of 0
	/// or less sets the unlocked state, while a positive result reports that the selection is
	/// locked; either way the model is redrawn and an undo snapshot saved.
	/// </summary>
	public void LockPartModel() {
		LockModel l0 = GameObject.Find("Main Camera").GetComponent<LockModel>();
		GameObject.Find("Main Camera").GetComponent<HideDelete>().DelAllObj0();
		l0.SelRelatedObjs();
		if (l0.ReOrderObjects() <= 0 ) {
			GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetUnLockState();
		}
		else {
			txtAlert.text = "selected objects are locked.";
			AlertPanel.SetActive(true);
		}
		GameObject.Find("Main Camera").GetComponent<DrawObject>().Refresh0();
		SaveView();
	}
	public void UnLockModel() {
		// Resets the lock counters, reports it, redraws, and saves an undo snapshot.
		GameObject.Find("Main Camera").GetComponent<Commons>().InitLockNum();
		txtAlert.text = "Locked objects are un-locked.";
		AlertPanel.SetActive(true);
		GameObject.Find("Main Camera").GetComponent<DrawObject>().Refresh0();
		SaveView();
	}
	public void ChangeJDiameter() {
		// Joints are deleted and redrawn, and the snap points are drawn again afterwards when any
		// exist, so they are not left hidden under the new joints.
		DrawObject d0 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
		GameObject.Find("Main Camera").GetComponent<HideDelete>().DelObjJoints();
		d0.DrawAllJoints(true);
		if (NPoints > 0)
			d0.DrawPoint();
		d0 = null;
	}
	// snap point
	public void CheckSnapPoints() {
		// Unchecking snap removes the snap point markers and clears the snap targets; checking it
		// does nothing until the next left click gathers snap objects.
		HideDelete h0 = GameObject.Find("Main Camera").GetComponent<HideDelete>();
		if (!ckSnap.isOn) {
			h0.DelPoints();
			ClearSnapObjects();
		}
		h0 = null;
	}
	public void ClearSnapObjects() {
		 // Called by the right-click cancel and by CheckSnapPoints, so no snap target survives
		 // either action.
		 iPtMember = 0;
		 iPtMiscPlate = 0;
		 iPtPlate = 0;
		 iPtLine = 0;
		 iPtBar = 0;
		 iPtTie = 0;
		 iPtOct = 0;
		 iPtABolt = 0;
		 iPtCLoad = 0;
		 iPtDLoad = 0;
		 iPtKT = 0;
		 iPtHole = 0;
		 iPtSBolt = 0;
		 iPtWeld = 0;
	}
}
