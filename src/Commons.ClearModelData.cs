/*
 * Empties the structural model the program holds so that a new model or a loaded file starts from
 * nothing. Most of the data sits on the View component of the scene object named "Main Camera":
 * joints, materials, plates, misc plates, sections, members, annotations, bars, ties, loads,
 * holes, bolts and welds. Each connection kind sits on its own component of that same object. For
 * each item kind the count and the highest-ID field go to 0 and the per-item lists are emptied.
 * Fixed-size type tables are zeroed without being resized. Snap objects are cleared first, and
 * DYNA's own reset runs last.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class Commons : MonoBehaviour
{
    /// <summary>
    /// Runs straight through with no checks. GameObject.Find returns null when no object has the
    /// name, and GetComponent returns null when the component is absent. The first such gap
    /// therefore throws a NullReferenceException and leaves the model half cleared: every block
    /// above the failing lookup is already empty and every block below it is untouched.
    /// </summary>
    public void ClearDatas()
    {
        // The View is looked up once and kept in _smain. Each later component is found with a
        // fresh GameObject.Find call, which searches the scene by name again every time.
        View _smain = GameObject.Find("Main Camera").GetComponent<View>();

        // Runs before any count or list below is reset, while the joint, member and plate data of
        // the old model are still in place.
        _smain.ClearSnapObjects();

        // Joints show the pattern every View block follows: the count goes to 0, the selection
        // list and ID list are emptied, the highest ID returns to 0, and every per-joint list is
        // emptied. If one list kept its entries while the others restarted at zero, its old
        // entries would sit at the same indices as newly added joints.
        _smain.NJoints = 0;
        _smain.SelJt.Clear();
        // Reset together with JtID so an empty model carries no leftover ID. Left at, say, 57
        // while JtID is empty, the two would disagree about which IDs exist.
        _smain.maxJtID = 0;
        _smain.JtID.Clear();
        // GreenJt is emptied with the joint data, so no joint stays in it once its record is gone.
        _smain.GreenJt.Clear();
        _smain.JX.Clear();
        _smain.JY.Clear();
        _smain.JZ.Clear();
        _smain.JSelect.Clear();
        _smain.JOn.Clear();
        _smain.JLabelOn.Clear();

        // Material properties live in fixed arrays, not lists. Array.Clear sets each element to
        // its default (0, null or false) but keeps the length. A MatTag array of length 100 with 3
        // entries filled ends as 100 default entries, and only NMats = 0 marks the table as
        // holding none.
        _smain.NMats = 0;
        Array.Clear(_smain.MatTag, 0, _smain.MatTag.Length);
        Array.Clear(_smain.Fy, 0, _smain.Fy.Length);
        Array.Clear(_smain.Es, 0, _smain.Es.Length);
        Array.Clear(_smain.u, 0, _smain.u.Length);
        Array.Clear(_smain.uw, 0, _smain.uw.Length);
        Array.Clear(_smain.alfaT, 0, _smain.alfaT.Length);

        // Plate types follow the same array rule: MatTypePL and thk keep their length and NPLTypes
        // alone says the table is empty.
        _smain.NPLTypes = 0;
        Array.Clear(_smain.MatTypePL, 0, _smain.MatTypePL.Length);
        Array.Clear(_smain.thk, 0, _smain.thk.Length);

        // Each plate has four joint lists and four offset lists, PLJoint1 to PLJoint4 and PLOff1
        // to PLOff4. All eight are emptied along with the display and selection flags.
        _smain.NPlates = 0;
        _smain.SelPL.Clear();
        _smain.maxPLID = 0;
        _smain.PLID.Clear();
        _smain.PLType.Clear();
        _smain.PLJoint1.Clear();
        _smain.PLJoint2.Clear();
        _smain.PLJoint3.Clear();
        _smain.PLJoint4.Clear();
        _smain.UpY.Clear();
        _smain.PLOff1.Clear();
        _smain.PLOff2.Clear();
        _smain.PLOff3.Clear();
        _smain.PLOff4.Clear();
        _smain.PLSelect.Clear();
        _smain.PLOn.Clear();
        _smain.PLTagOn.Clear();
        _smain.PLTypeOn.Clear();
        _smain.PLDirect.Clear();
        _smain.PLColor.Clear();

        // Misc plate types are array tables again, so their lengths survive and NMiscPLTypes = 0
        // marks them empty.
        _smain.NMiscPLTypes = 0;
        Array.Clear(_smain.MatTypeMiscP, 0, _smain.MatTypeMiscP.Length);
        Array.Clear(_smain.MiscTag, 0, _smain.MiscTag.Length);
        Array.Clear(_smain.MiscPx, 0, _smain.MiscPx.Length);
        Array.Clear(_smain.MiscPy, 0, _smain.MiscPy.Length);
        Array.Clear(_smain.MiscPt, 0, _smain.MiscPt.Length);

        // Misc plates carry the longest set of parallel lists in View. Every one is emptied here,
        // so none keeps entries from the old model.
        _smain.NMiscPlates = 0;
        _smain.SelMP.Clear();
        _smain.maxMPID = 0;
        _smain.MPID.Clear();
        _smain.MiscPLType.Clear();
        _smain.MiscMember.Clear();
        _smain.MiscDirect.Clear();
        _smain.MiscLoc.Clear();
        _smain.MiscEx.Clear();
        _smain.MiscEy.Clear();
        _smain.MiscAngle.Clear();
        _smain.MiscColor.Clear();
        _smain.MiscPLSelect.Clear();
        _smain.MiscPLOn.Clear();
        _smain.MiscPLWTL.Clear();
        _smain.MiscPLTypeOn.Clear();
        _smain.MPX0.Clear();
        _smain.MPY0.Clear();
        _smain.MPZ0.Clear();
        // The cut data comes in four sets, a to d, each with a type list and x and z lists, plus
        // the NC x and z lists. All of them are emptied like the rest.
        _smain.MPCutTypea.Clear();
        _smain.MPCutax.Clear();
        _smain.MPCutaz.Clear();
        _smain.MPCutTypeb.Clear();
        _smain.MPCutbx.Clear();
        _smain.MPCutbz.Clear();
        _smain.MPCutTypec.Clear();
        _smain.MPCutcx.Clear();
        _smain.MPCutcz.Clear();
        _smain.MPCutTyped.Clear();
        _smain.MPCutdx.Clear();
        _smain.MPCutdz.Clear();
        _smain.MPCutNCx.Clear();
        _smain.MPCutNCz.Clear();
        _smain.MPNormal.Clear();
        _smain.MiscAnglex.Clear();
        _smain.MiscAnglez.Clear();
        // Clear only empties the list itself. This method makes no Destroy call on whatever GMP's
        // entries refer to.
        _smain.GMP.Clear();
        _smain.MPLabel.Clear();


        // Cope types are array tables: CopeLen and CopeHt are zeroed in place and NCopeTypes marks
        // them empty.
        _smain.NCopeTypes = 0;
        Array.Clear(_smain.CopeLen, 0, _smain.CopeLen.Length);
        Array.Clear(_smain.CopeHt, 0, _smain.CopeHt.Length);

        // The section tables use two clearing styles. SType, SShape, SNation, MatType, Ks, K1s and
        // mass go through Array.Clear. ds, bs, ts and ws are passed with their lengths to
        // NullArray0, a helper called on Commons.
        _smain.NSections = 0;
        Array.Clear(_smain.SType, 0, _smain.SType.Length);
        Array.Clear(_smain.SShape, 0, _smain.SShape.Length);
        Array.Clear(_smain.SNation, 0, _smain.SNation.Length);
        Array.Clear(_smain.MatType, 0, _smain.MatType.Length);
        NullArray0(_smain.ds, _smain.ds.Length);
        NullArray0(_smain.bs, _smain.bs.Length);
        NullArray0(_smain.ts, _smain.ts.Length);
        NullArray0(_smain.ws, _smain.ws.Length);
        Array.Clear(_smain.Ks, 0, _smain.Ks.Length);
        Array.Clear(_smain.K1s, 0, _smain.K1s.Length);
        Array.Clear(_smain.mass, 0, _smain.mass.Length);

        // Members follow the same count, selection, ID and per-item list pattern as joints. The
        // blocks for connections further down are emptied in this same call, so they end empty
        // together with the members.
        _smain.NMembers = 0;
        _smain.SelMem.Clear();
        _smain.maxMemID = 0;
        _smain.MemID.Clear();
        // MagentaMember is emptied with the member data, just as GreenJt is with the joints.
        _smain.MagentaMember.Clear();
        _smain.MSection.Clear();
        _smain.LJoint.Clear();
        _smain.RJoint.Clear();
        _smain.MAngle.Clear();
        _smain.LOff.Clear();
        _smain.ROff.Clear();
        _smain.Eccx.Clear();
        _smain.Eccy.Clear();
        _smain.LEndR.Clear();
        _smain.REndR.Clear();
        _smain.MSelect.Clear();
        _smain.MOn.Clear();
        _smain.MTagOn.Clear();
        _smain.MSectOn.Clear();
        _smain.MColor.Clear();
        // Each end-specific member attribute comes as an L and an R list: skew, slope, top and
        // bottom cope, and the N and P block lists. Both ends are emptied.
        _smain.LSkew.Clear();
        _smain.RSkew.Clear();
        _smain.LSlope.Clear();
        _smain.RSlope.Clear();
        _smain.LCopeT.Clear();
        _smain.LCopeB.Clear();
        _smain.RCopeT.Clear();
        _smain.RCopeB.Clear();
        _smain.LBlockN.Clear();
        _smain.LBlockP.Clear();
        _smain.RBlockN.Clear();
        _smain.RBlockP.Clear();
        // MX0 to MNormal are also per-member lists. They go with the rest, so nothing from the old
        // members stays indexed against new ones.
        _smain.MX0.Clear();
        _smain.MY0.Clear();
        _smain.MZ0.Clear();
        _smain.MAngx.Clear();
        _smain.MAngy.Clear();
        _smain.MAngz.Clear();
        _smain.MLen0.Clear();
        _smain.MLen0a.Clear();
        _smain.MNormal.Clear();
        // MAxial1 to MTz2 hold per-member end forces. Emptying them keeps old results from being
        // read against new members at the same indices.
        _smain.MAxial1.Clear();
        _smain.MVx1.Clear();
        _smain.MVy1.Clear();
        _smain.MMx1.Clear();
        _smain.MMy1.Clear();
        _smain.MTz1.Clear();
        _smain.MAxial2.Clear();
        _smain.MVx2.Clear();
        _smain.MVy2.Clear();
        _smain.MMx2.Clear();
        _smain.MMy2.Clear();
        _smain.MTz2.Clear();
        _smain.MLabel.Clear();
        // The label tables go too; a new model seeds "All_Labels" (View.Init0), a file brings its own.
        GameObject.Find("Main Camera").GetComponent<MemberLabel>().MemberLabels.Clear();
        // Each of these four lines repeats the GameObject.Find search. Each count is zeroed right
        // after its list, so list and count agree at empty.
        GameObject.Find("Main Camera").GetComponent<MemberLabel>().NMemberLabels = 0;
        GameObject.Find("Main Camera").GetComponent<MPlateLabel>().MPlateLabels.Clear();
        GameObject.Find("Main Camera").GetComponent<MPlateLabel>().NMPlateLabels = 0;

        // Texts, dimensions and lines each keep the same count, selection, highest-ID and per-item
        // pattern, with their coordinate lists emptied alongside.
        _smain.NTexts = 0;
        _smain.SelText.Clear();
        _smain.maxTextID = 0;
        _smain.TextID.Clear();
        _smain.TxtPlane.Clear();
        _smain.TxtFSize.Clear();
        _smain.TxtAngle.Clear();
        _smain.TxtString.Clear();
        _smain.TxtX.Clear();
        _smain.TxtY.Clear();
        _smain.TxtZ.Clear();
        _smain.TxtBold.Clear();
        _smain.TxtItalic.Clear();
        _smain.TxtSelect.Clear();
        _smain.TxtOn.Clear();

        // Dimensions store two end points as X1 to Z2 plus a plane. All are emptied together with
        // the selection and display flags.
        _smain.NDimens = 0;
        _smain.SelDim.Clear();
        _smain.maxDimID = 0;
        _smain.DimID.Clear();
        _smain.DimPlane.Clear();
        _smain.DimX1.Clear();
        _smain.DimY1.Clear();
        _smain.DimZ1.Clear();
        _smain.DimX2.Clear();
        _smain.DimY2.Clear();
        _smain.DimZ2.Clear();
        _smain.DimSelect.Clear();
        _smain.DimOn.Clear();

        // Lines use the same two-point layout as dimensions and are reset the same way.
        _smain.NLines = 0;
        _smain.SelLine.Clear();
        _smain.maxLineID = 0;
        _smain.LineID.Clear();
        _smain.LinePlane.Clear();
        _smain.LineX1.Clear();
        _smain.LineY1.Clear();
        _smain.LineZ1.Clear();
        _smain.LineX2.Clear();
        _smain.LineY2.Clear();
        _smain.LineZ2.Clear();
        _smain.LineSelect.Clear();
        _smain.LineOn.Clear();

        // Bars store two end points and the HKA and HKL lists for each end. All are emptied, along
        // with the tag, diameter and colour display lists.
        _smain.NBars = 0;
        _smain.SelBar.Clear();
        _smain.maxBarID = 0;
        _smain.BarID.Clear();
        _smain.MatTypeBar.Clear();
        _smain.Bardb.Clear();
        _smain.BarAng.Clear();
        _smain.BarX1.Clear();
        _smain.BarY1.Clear();
        _smain.BarZ1.Clear();
        _smain.BarX2.Clear();
        _smain.BarY2.Clear();
        _smain.BarZ2.Clear();
        _smain.BarHKA1.Clear();
        _smain.BarHKA2.Clear();
        _smain.BarHKL1.Clear();
        _smain.BarHKL2.Clear();
        _smain.BarSelect.Clear();
        _smain.BarOn.Clear();
        _smain.BarTagOn.Clear();
        _smain.BarDiaOn.Clear();
        _smain.BarColor.Clear();

        // Ties store three points, X1 to Z3, rather than two. Every coordinate list goes.
        _smain.NTies = 0;
        _smain.SelTie.Clear();
        _smain.maxTieID = 0;
        _smain.TieID.Clear();
        _smain.MatTypeTie.Clear();
        _smain.Tiedb.Clear();
        _smain.TieMaxdb.Clear();
        _smain.TieX1.Clear();
        _smain.TieY1.Clear();
        _smain.TieZ1.Clear();
        _smain.TieX2.Clear();
        _smain.TieY2.Clear();
        _smain.TieZ2.Clear();
        _smain.TieX3.Clear();
        _smain.TieY3.Clear();
        _smain.TieZ3.Clear();
        _smain.TieSelect.Clear();
        _smain.TieOn.Clear();
        _smain.TieTagOn.Clear();
        _smain.TieDiaOn.Clear();
        _smain.TieColor.Clear();

        // Octs hold one centre point, X0 to Z0, with radius, thickness and angle. All are emptied
        // together.
        _smain.NOcts = 0;
        _smain.SelOct.Clear();
        _smain.maxOctID = 0;
        _smain.OctID.Clear();
        _smain.MatTypeOct.Clear();
        _smain.OctRadius.Clear();
        _smain.OctThick.Clear();
        _smain.OctAngle.Clear();
        _smain.OctX0.Clear();
        _smain.OctY0.Clear();
        _smain.OctZ0.Clear();
        _smain.OctSelect.Clear();
        _smain.OctOn.Clear();
        _smain.OctColor.Clear();

        // The count, selection, highest-ID and per-item lists are reset as in the blocks above.
        _smain.NABolts = 0;
        _smain.SelAB.Clear();
        _smain.maxABID = 0;
        _smain.ABID.Clear();
        _smain.MatTypeAB.Clear();
        _smain.ABNuts.Clear();
        _smain.ABX1.Clear();
        _smain.ABY1.Clear();
        _smain.ABZ1.Clear();
        _smain.ABX2.Clear();
        _smain.ABY2.Clear();
        _smain.ABZ2.Clear();
        _smain.ABdb.Clear();
        _smain.ABLc.Clear();
        _smain.ABLp.Clear();
        _smain.ABSelect.Clear();
        _smain.ABOn.Clear();
        _smain.ABTagOn.Clear();
        _smain.ABDiaOn.Clear();
        _smain.ABColor.Clear();
        // As with GMP, only the list is emptied here. Nothing it referred to is destroyed by this
        // method.
        _smain.GABolt.Clear();

        // The BLC tag table is an array, zeroed in place. The loads below each carry a BLC list
        // (JLBLC, CLBLC, DLBLC, SLBLC), and both sides end empty in this call.
        _smain.NBLCs = 0;
        Array.Clear(_smain.BLCTag, 0, _smain.BLCTag.Length);

        // Joint loads pair a joint, a BLC, a direction and a value per entry. All of these lists
        // are emptied.
        _smain.NJLoads = 0;
        _smain.SelJL.Clear();
        _smain.maxJLID = 0;
        _smain.JLID.Clear();
        _smain.JLJoint.Clear();
        _smain.JLBLC.Clear();
        _smain.JLDirect.Clear();
        _smain.JLValue.Clear();
        _smain.JLSelect.Clear();
        _smain.JLOn.Clear();

        // CL entries add a distance list to the member, BLC, direction and value lists, and all
        // are emptied.
        _smain.NCLoads = 0;
        _smain.SelCL.Clear();
        _smain.maxCLID = 0;
        _smain.CLID.Clear();
        _smain.CLMember.Clear();
        _smain.CLBLC.Clear();
        _smain.CLDirect.Clear();
        _smain.CLValue.Clear();
        _smain.CLDist.Clear();
        _smain.CLSelect.Clear();
        _smain.CLOn.Clear();

        // DL entries hold two value and distance pairs, DLValue1/DLDist1 and DLValue2/DLDist2. All
        // four lists are emptied.
        _smain.NDLoads = 0;
        _smain.SelDL.Clear();
        _smain.maxDLID = 0;
        _smain.DLID.Clear();
        _smain.DLMember.Clear();
        _smain.DLBLC.Clear();
        _smain.DLDirect.Clear();
        _smain.DLValue1.Clear();
        _smain.DLDist1.Clear();
        _smain.DLValue2.Clear();
        _smain.DLDist2.Clear();
        _smain.DLSelect.Clear();
        _smain.DLOn.Clear();

        // SL entries refer to a plate rather than a member. Their lists are emptied in the same
        // way.
        _smain.NSLoads = 0;
        _smain.SelSL.Clear();
        _smain.maxSLID = 0;
        _smain.SLID.Clear();
        _smain.SLPlate.Clear();
        _smain.SLBLC.Clear();
        _smain.SLDirect.Clear();
        _smain.SLValue.Clear();
        _smain.SLSelect.Clear();
        _smain.SLOn.Clear();

        // Unlike the blocks around it, this one has no selection list and no highest-ID field to
        // reset, only the count and its per-item lists. These WP lists belong to View and are
        // separate from the WP lists on WrapPL further down.
        _smain.NWPs = 0;
        _smain.WPMember.Clear();
        _smain.WPEnd.Clear();
        _smain.WPJoint.Clear();
        _smain.WPX.Clear();
        _smain.WPY.Clear();
        _smain.WPZ.Clear();

        // KT entries hold two end points and an origin with three angles and a length. Every list
        // goes with the count and the highest ID.
        _smain.NKTs = 0;
        _smain.SelKT.Clear();
        _smain.maxKTID = 0;
        _smain.KTID.Clear();
        _smain.KTMatType.Clear();
        _smain.KTType.Clear();
        _smain.KTWidth.Clear();
        _smain.KTThk.Clear();
        _smain.KTX1.Clear();
        _smain.KTY1.Clear();
        _smain.KTZ1.Clear();
        _smain.KTX2.Clear();
        _smain.KTY2.Clear();
        _smain.KTZ2.Clear();
        _smain.KTSelect.Clear();
        _smain.KTOn.Clear();
        _smain.KTX0.Clear();
        _smain.KTY0.Clear();
        _smain.KTZ0.Clear();
        _smain.KTAngx.Clear();
        _smain.KTAngy.Clear();
        _smain.KTAngz.Clear();
        _smain.KTLen0.Clear();

        // These twelve lists have no count field. They form four groups, top, bottom, left web and
        // right web, each with U, L and Index lists, and every list is emptied directly.
        _smain.listTopU.Clear();
        _smain.listTopL.Clear();
        _smain.listTopIndex.Clear();
        _smain.listBtmU.Clear();
        _smain.listBtmL.Clear();
        _smain.listBtmIndex.Clear();
        _smain.listLWebU.Clear();
        _smain.listLWebL.Clear();
        _smain.listLWebIndex.Clear();
        _smain.listRWebU.Clear();
        _smain.listRWebL.Clear();
        _smain.listRWebIndex.Clear();

        // Hole types mix the two styles: HoleL goes through Array.Clear and HoleW through
        // NullArray0.
        _smain.NHoleTypes = 0;
        Array.Clear(_smain.HoleL, 0, _smain.HoleL.Length);
        NullArray0(_smain.HoleW, _smain.HoleW.Length);

        // Holes follow the usual pattern. Their P1 and P2 lists and GHole are emptied with the
        // rest.
        _smain.NHoles = 0;
        _smain.SelHole.Clear();
        _smain.maxHoleID = 0;
        _smain.HoleID.Clear();
        _smain.HoleType.Clear();
        _smain.HoleMP.Clear();
        _smain.HoleFW.Clear();
        _smain.HoleAngle.Clear();
        _smain.HoleX.Clear();
        _smain.HoleZ.Clear();
        _smain.HoleSelect.Clear();
        _smain.HoleOn.Clear();
        _smain.HoleTypeOn.Clear();
        _smain.HoleP1.Clear();
        _smain.HoleP2.Clear();
        // Only the list is emptied; nothing it held is destroyed here.
        _smain.GHole.Clear();

        // SB entries have two end points, a diameter and display lists. GSBolt, like GABolt, is
        // only emptied as a list.
        _smain.NSBolts = 0;
        _smain.SelSB.Clear();
        _smain.maxSBID = 0;
        _smain.SBID.Clear();
        _smain.MatTypeSB.Clear();
        _smain.SBX1.Clear();
        _smain.SBY1.Clear();
        _smain.SBZ1.Clear();
        _smain.SBX2.Clear();
        _smain.SBY2.Clear();
        _smain.SBZ2.Clear();
        _smain.SBdb.Clear();
        _smain.SBSelect.Clear();
        _smain.SBOn.Clear();
        _smain.SBDiaOn.Clear();
        _smain.SBColor.Clear();
        _smain.GSBolt.Clear();

        // Welds carry the most flag lists of the View blocks: face, double, back, round and field.
        // All are emptied, and GWeld is cleared as a list only.
        _smain.NWelds = 0;
        _smain.SelWeld.Clear();
        _smain.maxWeldID = 0;
        _smain.WeldID.Clear();
        _smain.MatTypeWeld.Clear();
        _smain.WeldType.Clear();
        _smain.WeldSize.Clear();
        _smain.WeldAng.Clear();
        _smain.WeldX1.Clear();
        _smain.WeldY1.Clear();
        _smain.WeldZ1.Clear();
        _smain.WeldX2.Clear();
        _smain.WeldY2.Clear();
        _smain.WeldZ2.Clear();
        _smain.WeldFace.Clear();
        _smain.WeldDouble.Clear();
        _smain.WeldBack.Clear();
        _smain.WeldRound.Clear();
        _smain.WeldField.Clear();
        _smain.WeldSelect.Clear();
        _smain.WeldOn.Clear();
        _smain.WeldSizeOn.Clear();
        _smain.WeldColor.Clear();
        _smain.GWeld.Clear();

        // WS entries are the last item kind stored on View. After this block every View count and
        // highest ID covered here is 0.
        _smain.NWSymbols = 0;
        _smain.SelWS.Clear();
        _smain.maxWSID = 0;
        _smain.WSID.Clear();
        _smain.WSNum.Clear();
        _smain.WSPlane.Clear();
        _smain.WSX1.Clear();
        _smain.WSY1.Clear();
        _smain.WSZ1.Clear();
        _smain.WSX2.Clear();
        _smain.WSY2.Clear();
        _smain.WSZ2.Clear();
        _smain.WSSelect.Clear();
        _smain.WSOn.Clear();

        // From here each connection kind lives on its own component of "Main Camera", found with a
        // new GameObject.Find call. Each block sets the count and the highest ID to 0 and empties
        // the per-item lists; none of these blocks has a selection list to clear.
        Stiffener _sstiff = GameObject.Find("Main Camera").GetComponent<Stiffener>();

        _sstiff.NStiffs = 0;
        _sstiff.maxStiffID = 0;
        _sstiff.StiffID.Clear();
        _sstiff.StiffSides.Clear();
        _sstiff.StiffMat.Clear();
        _sstiff.StiffThk.Clear();
        _sstiff.StiffMember.Clear();
        _sstiff.StiffLoc.Clear();
        _sstiff.StiffMatWeld.Clear();
        _sstiff.Stiffw1.Clear();
        _sstiff.Stiffw2.Clear();

        // BMCBeam, BMCColumn and BMCEnd are emptied in the same call as the member lists above, so
        // no entry here outlives the members.
        BoltMC _sbmc = GameObject.Find("Main Camera").GetComponent<BoltMC>();

        _sbmc.NBMCs = 0;
        _sbmc.maxBMCID = 0;
        _sbmc.BMCID.Clear();
        _sbmc.BMCMatBolt.Clear();
        _sbmc.BMCMatPL.Clear();
        _sbmc.BMCMatWeld.Clear();
        _sbmc.BMCdb.Clear();
        _sbmc.BMCg.Clear();
        _sbmc.BMCp.Clear();
        _sbmc.BMCSi.Clear();
        _sbmc.BMCni.Clear();
        _sbmc.BMCSu.Clear();
        _sbmc.BMCSL.Clear();
        _sbmc.BMCXe.Clear();
        _sbmc.BMCZe.Clear();
        _sbmc.BMCte.Clear();
        _sbmc.BMCw1.Clear();
        _sbmc.BMCw2.Clear();
        _sbmc.BMCts.Clear();
        _sbmc.BMCw3.Clear();
        _sbmc.BMCw4.Clear();
        _sbmc.BMCtd.Clear();
        _sbmc.BMCBeam.Clear();
        _sbmc.BMCColumn.Clear();
        _sbmc.BMCEnd.Clear();
        _sbmc.BMCSPL.Clear();
        _sbmc.BMCDPL.Clear();

        // WeldMC follows the same count, highest-ID and list reset as BoltMC. It has no bolt
        // material list.
        WeldMC _swmc = GameObject.Find("Main Camera").GetComponent<WeldMC>();

        _swmc.NWMCs = 0;
        _swmc.maxWMCID = 0;
        _swmc.WMCID.Clear();
        _swmc.WMCMatPL.Clear();
        _swmc.WMCMatWeld.Clear();
        _swmc.WMCw2.Clear();
        _swmc.WMCts.Clear();
        _swmc.WMCw3.Clear();
        _swmc.WMCw4.Clear();
        _swmc.WMCtd.Clear();
        _swmc.WMCBeam.Clear();
        _swmc.WMCColumn.Clear();
        _swmc.WMCEnd.Clear();
        _swmc.WMCSPL.Clear();
        _swmc.WMCDPL.Clear();

        // EndPL adds the Ended and EndPLBolted lists to the usual geometry and reference lists.
        // All are emptied.
        EndPL _sends = GameObject.Find("Main Camera").GetComponent<EndPL>();

        _sends.NEndPLs = 0;
        _sends.maxEndPLID = 0;
        _sends.EndPLID.Clear();
        _sends.EndPLMatBolt.Clear();
        _sends.EndPLMatPL.Clear();
        _sends.EndPLMatWeld.Clear();
        _sends.EndPLdb.Clear();
        _sends.EndPLg.Clear();
        _sends.EndPLp.Clear();
        _sends.EndPLn.Clear();
        _sends.EndPLXe.Clear();
        _sends.EndPLZe.Clear();
        _sends.EndPLte.Clear();
        _sends.EndPLw1.Clear();
        _sends.EndPLev.Clear();
        _sends.Ended.Clear();
        _sends.EndPLBeam.Clear();
        _sends.EndPLColumn.Clear();
        _sends.EndPLEnd.Clear();
        _sends.EndPLBolted.Clear();

        // ShearTab also clears STabCPlate, STabLeh and STabts along with its bolt, plate and weld
        // lists.
        ShearTab _sstabs = GameObject.Find("Main Camera").GetComponent<ShearTab>();

        _sstabs.NSTabs = 0;
        _sstabs.maxSTabID = 0;
        _sstabs.STabID.Clear();
        _sstabs.STabMatBolt.Clear();
        _sstabs.STabMatPL.Clear();
        _sstabs.STabMatWeld.Clear();
        _sstabs.STabSide.Clear();
        _sstabs.STabdb.Clear();
        _sstabs.STabg.Clear();
        _sstabs.STabp.Clear();
        _sstabs.STaba.Clear();
        _sstabs.STabn.Clear();
        _sstabs.STabXe.Clear();
        _sstabs.STabZe.Clear();
        _sstabs.STabte.Clear();
        _sstabs.STabev.Clear();
        _sstabs.STabw0.Clear();
        _sstabs.STabBeam.Clear();
        _sstabs.STabColumn.Clear();
        _sstabs.STabEnd.Clear();
        _sstabs.STabBolted.Clear();
        _sstabs.STabCPlate.Clear();
        _sstabs.STabLeh.Clear();
        _sstabs.STabts.Clear();

        // SESTab refers to another connection by SESTabMCType and SESTabMCNum. Those lists are
        // emptied here together with the other connection blocks, so no reference is left behind.
        SESTab _ssest = GameObject.Find("Main Camera").GetComponent<SESTab>();

        _ssest.NSESTabs = 0;
        _ssest.maxSESTID = 0;
        _ssest.SESTID.Clear();
        _ssest.SESTabMatBolt.Clear();
        _ssest.SESTabMatPL.Clear();
        _ssest.SESTabMatWeld.Clear();
        _ssest.SESTabSide.Clear();
        _ssest.SESTabdb.Clear();
        _ssest.SESTabg.Clear();
        _ssest.SESTabp.Clear();
        _ssest.SESTaba.Clear();
        _ssest.SESTabn.Clear();
        _ssest.SESTabXe.Clear();
        _ssest.SESTabZe.Clear();
        _ssest.SESTabte.Clear();
        _ssest.SESTabev.Clear();
        _ssest.SESTabw0.Clear();
        _ssest.SESTabBeam.Clear();
        _ssest.SESTabMCType.Clear();
        _ssest.SESTabMCNum.Clear();
        _ssest.SESTabEnd.Clear();
        _ssest.SESTabBolted.Clear();

        // ClipAngle refers to a section through CASection. The section tables were emptied earlier
        // in this method, so both are empty afterwards.
        ClipAngle _sca = GameObject.Find("Main Camera").GetComponent<ClipAngle>();

        _sca.NCAngles = 0;
        _sca.maxCAID = 0;
        _sca.CAID.Clear();
        _sca.CASection.Clear();
        _sca.CAMatBolt.Clear();
        _sca.CAMatWeld.Clear();
        _sca.CASide.Clear();
        _sca.CABWType.Clear();
        _sca.CALong.Clear();
        _sca.CAdb.Clear();
        _sca.CAg1.Clear();
        _sca.CAp.Clear();
        _sca.CAg2.Clear();
        _sca.CAn.Clear();
        _sca.CAZe.Clear();
        _sca.CAev.Clear();
        _sca.CAw0.Clear();
        _sca.CABeam.Clear();
        _sca.CAColumn.Clear();
        _sca.CAEnd.Clear();

        // CPSplice keeps separate f and b parameter lists and two beam lists, CPSBeam1 and
        // CPSBeam2. All of them go.
        CPSplice _scps = GameObject.Find("Main Camera").GetComponent<CPSplice>();

        _scps.NCPSplices = 0;
        _scps.maxCPSID = 0;
        _scps.CPSID.Clear();
        _scps.CPSMatBolt.Clear();
        _scps.CPSMatPL.Clear();
        _scps.CPSSide.Clear();
        _scps.CPSdb.Clear();
        _scps.CPSgf.Clear();
        _scps.CPSpf.Clear();
        _scps.CPSrf.Clear();
        _scps.CPSgb.Clear();
        _scps.CPSpb.Clear();
        _scps.CPSrb.Clear();
        _scps.CPScb.Clear();
        _scps.CPSwf.Clear();
        _scps.CPSLf.Clear();
        _scps.CPStf.Clear();
        _scps.CPSwb.Clear();
        _scps.CPSLb.Clear();
        _scps.CPStb.Clear();
        _scps.CPSe0.Clear();
        _scps.CPSShim.Clear();
        _scps.CPSBeam1.Clear();
        _scps.CPSBeam2.Clear();
        _scps.CPSEnd.Clear();

        // EPSplice likewise holds two beams and two ends. Every list is emptied with the count and
        // the highest ID.
        EPSplice _sseps = GameObject.Find("Main Camera").GetComponent<EPSplice>();

        _sseps.NEPSplices = 0;
        _sseps.maxEPSID = 0;
        _sseps.EPSID.Clear();
        _sseps.EPSMatBolt.Clear();
        _sseps.EPSMatPL.Clear();
        _sseps.EPSwp.Clear();
        _sseps.EPSLp.Clear();
        _sseps.EPStp.Clear();
        _sseps.EPSdb.Clear();
        _sseps.EPSg.Clear();
        _sseps.EPSp.Clear();
        _sseps.EPSCol.Clear();
        _sseps.EPSp0.Clear();
        _sseps.EPSRow.Clear();
        _sseps.EPSCut.Clear();
        _sseps.EPSLh.Clear();
        _sseps.EPSwh.Clear();
        _sseps.EPSStiff.Clear();
        _sseps.EPShs.Clear();
        _sseps.EPSts.Clear();
        _sseps.EPSs1.Clear();
        _sseps.EPSBeam1.Clear();
        _sseps.EPSBeam2.Clear();
        _sseps.EPSEnd1.Clear();
        _sseps.EPSEnd2.Clear();

        // BasePL lists, including BPLAB, are emptied here in the same pattern as the other
        // connection components.
        BasePL _scbp = GameObject.Find("Main Camera").GetComponent<BasePL>();

        _scbp.NBasePLs = 0;
        _scbp.maxBPLID = 0;
        _scbp.BPLID.Clear();
        _scbp.BPLMatBolt.Clear();
        _scbp.BPLMatPL.Clear();
        _scbp.BPLMatWeld.Clear();
        _scbp.BPLLx.Clear();
        _scbp.BPLLy.Clear();
        _scbp.BPLtp.Clear();
        _scbp.BPLex.Clear();
        _scbp.BPLey.Clear();
        _scbp.BPLwf.Clear();
        _scbp.BPLwb.Clear();
        _scbp.BPLAB.Clear();
        _scbp.BPLdb.Clear();
        _scbp.BPLdh.Clear();
        _scbp.BPLSx.Clear();
        _scbp.BPLSy.Clear();
        _scbp.BPLnx.Clear();
        _scbp.BPLny.Clear();
        _scbp.BPLhj.Clear();
        _scbp.BPLhg.Clear();
        _scbp.BPLhe.Clear();
        _scbp.BPLfc1.Clear();
        _scbp.BPLCx.Clear();
        _scbp.BPLCy.Clear();
        _scbp.BPLBeam.Clear();
        _scbp.BPLEnd.Clear();

        // These WP lists live on WrapPL, a different component from the View WP lists cleared
        // above. The same prefix names two separate stores.
        WrapPL _swpl = GameObject.Find("Main Camera").GetComponent<WrapPL>();

        _swpl.NWraps = 0;
        _swpl.maxWPID = 0;
        _swpl.WPID.Clear();
        _swpl.WPMatBolt.Clear();
        _swpl.WPMatPL.Clear();
        _swpl.WPMatWeld.Clear();
        _swpl.WPSection.Clear();
        _swpl.WPCorner.Clear();
        _swpl.WPFlip.Clear();
        _swpl.WPLong.Clear();
        _swpl.WPcw.Clear();
        _swpl.WPtp.Clear();
        _swpl.WPeg.Clear();
        _swpl.WPe1.Clear();
        _swpl.WPe2.Clear();
        _swpl.WPw0.Clear();
        _swpl.WPdb.Clear();
        _swpl.WPg0.Clear();
        _swpl.WPp0.Clear();
        _swpl.WPe0.Clear();
        _swpl.WPn0.Clear();
        _swpl.WPL1.Clear();
        _swpl.WPg1.Clear();
        _swpl.WPp1.Clear();
        _swpl.WPn1.Clear();
        _swpl.WPL2.Clear();
        _swpl.WPg2.Clear();
        _swpl.WPp2.Clear();
        _swpl.WPn2.Clear();
        _swpl.WPClaw.Clear();
        _swpl.WPClawSection.Clear();
        _swpl.WPg3.Clear();
        _swpl.WPp3.Clear();
        _swpl.WPn3.Clear();
        _swpl.WPConPL.Clear();
        _swpl.WPtc.Clear();
        _swpl.WPwc.Clear();
        _swpl.WPBracing.Clear();
        _swpl.WPEnd0.Clear();
        _swpl.WPBeam1.Clear();
        _swpl.WPEnd1.Clear();
        _swpl.WPBeam2.Clear();
        _swpl.WPEnd2.Clear();
        _swpl.WPBolted0.Clear();
        _swpl.WPBolted1.Clear();
        _swpl.WPBolted2.Clear();
        _swpl.WPLink.Clear();

        // VBracing1 carries end-plate, connection-plate and claw parameters plus the bracing and
        // beam references. All are emptied.
        VBracing1 _svb1 = GameObject.Find("Main Camera").GetComponent<VBracing1>();

        _svb1.NVB1s = 0;
        _svb1.maxVB1ID = 0;
        _svb1.VB1ID.Clear();
        _svb1.VB1MatBolt.Clear();
        _svb1.VB1MatPL.Clear();
        _svb1.VB1MatWeld.Clear();
        _svb1.VB1tp.Clear();
        _svb1.VB1db.Clear();
        _svb1.VB1g0.Clear();
        _svb1.VB1p0.Clear();
        _svb1.VB1e0.Clear();
        _svb1.VB1n0.Clear();
        _svb1.VB1EndPL.Clear();
        _svb1.VB1w0.Clear();
        _svb1.VB1te.Clear();
        _svb1.VB1we.Clear();
        _svb1.VB1g1.Clear();
        _svb1.VB1p1.Clear();
        _svb1.VB1n1.Clear();
        _svb1.VB1ConPL.Clear();
        _svb1.VB1tc.Clear();
        _svb1.VB1wc.Clear();
        _svb1.VB1Claw.Clear();
        _svb1.VB1ClawSection.Clear();
        _svb1.VB1g2.Clear();
        _svb1.VB1p2.Clear();
        _svb1.VB1n2.Clear();
        _svb1.VB1Bracing.Clear();
        _svb1.VB1End0.Clear();
        _svb1.VB1Beam1.Clear();
        _svb1.VB1HV.Clear();
        _svb1.VB1Bolted.Clear();

        // Chevron keeps numbered 1 and 2 copies of most lists, one for each of its two bracing
        // sides, with a third group for the end plate. Every copy is emptied.
        Chevron _scvn = GameObject.Find("Main Camera").GetComponent<Chevron>();

        _scvn.NCVNs = 0;
        _scvn.maxCVNID = 0;
        _scvn.CVNID.Clear();
        _scvn.CVNMatBolt.Clear();
        _scvn.CVNMatPL.Clear();
        _scvn.CVNMatWeld.Clear();
        _scvn.CVNtp.Clear();
        _scvn.CVNw0.Clear();
        _scvn.CVNdb.Clear();
        _scvn.CVNg1.Clear();
        _scvn.CVNp1.Clear();
        _scvn.CVNn1.Clear();
        _scvn.CVNe1.Clear();
        _scvn.CVNConPL1.Clear();
        _scvn.CVNtc1.Clear();
        _scvn.CVNwc1.Clear();
        _scvn.CVNg2.Clear();
        _scvn.CVNp2.Clear();
        _scvn.CVNn2.Clear();
        _scvn.CVNe2.Clear();
        _scvn.CVNConPL2.Clear();
        _scvn.CVNtc2.Clear();
        _scvn.CVNwc2.Clear();
        _scvn.CVNClaw1.Clear();
        _scvn.CVNClawSection1.Clear();
        _scvn.CVNg1c.Clear();
        _scvn.CVNp1c.Clear();
        _scvn.CVNn1c.Clear();
        _scvn.CVNClaw2.Clear();
        _scvn.CVNClawSection2.Clear();
        _scvn.CVNg2c.Clear();
        _scvn.CVNp2c.Clear();
        _scvn.CVNn2c.Clear();
        _scvn.CVNEndPL.Clear();
        _scvn.CVNte.Clear();
        _scvn.CVNwe.Clear();
        _scvn.CVNg3.Clear();
        _scvn.CVNp3.Clear();
        _scvn.CVNn3.Clear();
        _scvn.CVNBracing1.Clear();
        _scvn.CVNEnd1.Clear();
        _scvn.CVNBracing2.Clear();
        _scvn.CVNEnd2.Clear();
        _scvn.CVNBeam3.Clear();
        _scvn.CVNHV.Clear();
        _scvn.CVNBolted1.Clear();
        _scvn.CVNBolted2.Clear();

        // Girt and Purlin have no material or bolt lists, just placement and length lists, and
        // they are reset the same way.
        Girt _sgt = GameObject.Find("Main Camera").GetComponent<Girt>();

        _sgt.NGirts = 0;
        _sgt.maxGirtID = 0;
        _sgt.GirtID.Clear();
        _sgt.GirtWT.Clear();
        _sgt.GirtStrong.Clear();
        _sgt.GirtLeft.Clear();
        _sgt.GirtUp.Clear();
        _sgt.GirtLoc.Clear();
        _sgt.GirtLeng.Clear();

        Purlin _spn = GameObject.Find("Main Camera").GetComponent<Purlin>();

        _spn.NPurlins = 0;
        _spn.maxPurlinID = 0;
        _spn.PurlinID.Clear();
        _spn.PurlinL.Clear();
        _spn.PurlinLeft.Clear();
        _spn.PurlinUp.Clear();
        _spn.PurlinLoc.Clear();
        _spn.PurlinLeng.Clear();

        // Diagonal keeps column-end and beam-end plate groups plus connection-plate and claw
        // groups. Every list is emptied with the count.
        Diagonal _sdg = GameObject.Find("Main Camera").GetComponent<Diagonal>();

        _sdg.NDiags = 0;
        _sdg.maxDiagID = 0;
        _sdg.DiagID.Clear();
        _sdg.DiagMatBolt.Clear();
        _sdg.DiagMatPL.Clear();
        _sdg.DiagMatWeld.Clear();
        _sdg.Diagtp.Clear();
        _sdg.Diagdb.Clear();
        _sdg.Diagg0.Clear();
        _sdg.Diagp0.Clear();
        _sdg.Diage0.Clear();
        _sdg.Diagn0.Clear();
        _sdg.DiagColEndPL.Clear();
        _sdg.Diagw0c.Clear();
        _sdg.Diagte1.Clear();
        _sdg.Diagwe1.Clear();
        _sdg.Diagg1.Clear();
        _sdg.Diagp1.Clear();
        _sdg.Diagn1.Clear();
        _sdg.DiagBmEndPL.Clear();
        _sdg.Diagw0b.Clear();
        _sdg.Diagte2.Clear();
        _sdg.Diagwe2.Clear();
        _sdg.Diagg2.Clear();
        _sdg.Diagp2.Clear();
        _sdg.Diagn2.Clear();
        _sdg.DiagConPL.Clear();
        _sdg.Diagtc.Clear();
        _sdg.Diagwc.Clear();
        _sdg.DiagClaw.Clear();
        _sdg.DiagClawSection.Clear();
        _sdg.Diagg3.Clear();
        _sdg.Diagp3.Clear();
        _sdg.Diagn3.Clear();
        _sdg.DiagBracing.Clear();
        _sdg.DiagEnd0.Clear();
        _sdg.DiagColumn.Clear();
        _sdg.DiagBeam.Clear();
        _sdg.DiagEnd2.Clear();
        _sdg.DiagFullL1.Clear();
        _sdg.DiagFullL2.Clear();
        _sdg.DiagBolted.Clear();

        // The four HSS components each reset their count, highest ID and per-item lists in the
        // same way.
        HSSMC _shmc = GameObject.Find("Main Camera").GetComponent<HSSMC>();

        _shmc.NHMCs = 0;
        _shmc.maxHMCID = 0;
        _shmc.HMCID.Clear();
        _shmc.HMCMatPL.Clear();
        _shmc.HMCMatWeld.Clear();
        _shmc.HMCRRatio.Clear();
        _shmc.HMCw0.Clear();
        _shmc.HMCtp.Clear();
        _shmc.HMCWp.Clear();
        _shmc.HMCLp.Clear();
        _shmc.HMCBeam.Clear();
        _shmc.HMCColumn.Clear();
        _shmc.HMCEnd.Clear();
        _shmc.HMCEndPL.Clear();

        HSSTY _shty = GameObject.Find("Main Camera").GetComponent<HSSTY>();

        _shty.NHTYs = 0;
        _shty.maxHTYID = 0;
        _shty.HTYID.Clear();
        _shty.HTYMatWeld.Clear();
        _shty.HTYRRatio.Clear();
        _shty.HTYw0.Clear();
        _shty.HTYBracing.Clear();
        _shty.HTYChord.Clear();
        _shty.HTYEnd.Clear();

        HSSKN _shkn = GameObject.Find("Main Camera").GetComponent<HSSKN>();

        _shkn.NHKNs = 0;
        _shkn.maxHKNID = 0;
        _shkn.HKNID.Clear();
        _shkn.HKNMatWeld.Clear();
        _shkn.HKNOverLap.Clear();
        _shkn.HKNRRatio.Clear();
        _shkn.HKNw1.Clear();
        _shkn.HKNw2.Clear();
        _shkn.HKNBracing1.Clear();
        _shkn.HKNBracing2.Clear();
        _shkn.HKNChord.Clear();
        _shkn.HKNEnd1.Clear();
        _shkn.HKNEnd2.Clear();

        // HSSKT holds three bracing and three end lists against one chord list. All are emptied.
        HSSKT _shkt = GameObject.Find("Main Camera").GetComponent<HSSKT>();

        _shkt.NHKTs = 0;
        _shkt.maxHKTID = 0;
        _shkt.HKTID.Clear();
        _shkt.HKTMatWeld.Clear();
        _shkt.HKTRRatio.Clear();
        _shkt.HKTw1.Clear();
        _shkt.HKTw2.Clear();
        _shkt.HKTw3.Clear();
        _shkt.HKTBracing1.Clear();
        _shkt.HKTBracing2.Clear();
        _shkt.HKTBracing3.Clear();
        _shkt.HKTChord.Clear();
        _shkt.HKTEnd1.Clear();
        _shkt.HKTEnd2.Clear();
        _shkt.HKTEnd3.Clear();

        DYNA _sdyna = GameObject.Find("Main Camera").GetComponent<DYNA>();

        // Runs last. DYNA clears its own data through its own method rather than having its fields
        // emptied here.
        _sdyna.ClearDYNA();
    }
}
