/*
 * Runs a strength and validity check for a KT joint of rectangular hollow sections, made of one
 * chord and three bracings, and writes a step-by-step design report. HKTS16 reads the selected
 * connection's member ids, weld sizes and corner ratio from the parallel HKT arrays. It looks up
 * section sizes, materials and end forces on the View component of the Main Camera, and uses
 * ModifyObject for the layout geometry: contact sides, gaps, eccentricity and angles. Every step
 * appends lines through Commons.FormStr0 to the shared n3/str3 buffer, which becomes strReport0 at
 * the end. The local CheckAndDesign runs the range-of-validity limits in order, computes section
 * properties and hands them to BracingChord and to the three weld routines.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class HSSKT : MonoBehaviour {
/// <summary>
/// Entry point for the KT check. It can stop early in three places: no connection selected, a
/// failed bracing-to-chord intersection, or a layout where bracing-1 and bracing-3 are not gapped.
/// Only the first and third of these write a message to txtMessage. The design itself runs only if
/// the eccentricity ratio falls inside its range.
/// </summary>
public void HKTS16()
    {
        // View and ModifyObject both live on the object named "Main Camera". GameObject.Find
        // returns null when no such object exists, and the GetComponent call on that null then
        // throws.
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        var modify = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        // The selected connection id is turned into a row index into the HKT arrays. IndexOf
        // returns -1 when the id is not in HKTID.
        int connId = ReadInfoSelHKT();
        int idx = HKTID.IndexOf(connId);
        // A non-positive id means nothing is selected. The user is asked to pick a connection, and
        // no report lines are written.
        if (connId <= 0)
        {
            txtMessage.text = "please select HSS KT connection first..";
            modify = null;
            view = null;
            return;
        }
        Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        string[] names;
        float[] values;
        int[] flags;
        string formula;
        string formulaStr;
        float fyChord;
        float fyBrace1;
        float fyBrace2;
        float fyBrace3;
        float weld1;
        float weld2;
        float weld3;
        float cornerRatio;
        float chordAxial;
        float chordMoment;
        float axial1;
        float axial2;
        float axial3;
        float d1;
        float b1;
        float d2;
        float b2;
        float d3;
        float b3;
        float d0;
        float b0;
        float slendLimit;
        // The bracing and chord member ids come from parallel arrays at the same row. The End
        // values read here are overwritten by the CkBCInter calls below, which decide the end that
        // actually meets the chord.
        int brace1 = HKTBracing1[idx];
        int brace2 = HKTBracing2[idx];
        int brace3 = HKTBracing3[idx];
        int chord = HKTChord[idx];
        int end1 = HKTEnd1[idx];
        int end2 = HKTEnd2[idx];
        int end3 = HKTEnd3[idx];
        // MemID positions turn member ids into row indices for View's per-member arrays, such as
        // MSection, MAxial1 and MMx1.
        int brace1Idx = view.MemID.IndexOf(brace1);
        int brace2Idx = view.MemID.IndexOf(brace2);
        int brace3Idx = view.MemID.IndexOf(brace3);
        int chordIdx = view.MemID.IndexOf(chord);
        // Weld leg sizes and the corner-radius-to-thickness ratio are stored per connection, not
        // per member.
        weld1 = HKTw1[idx];
        weld2 = HKTw2[idx];
        weld3 = HKTw3[idx];
        cornerRatio = HKTRRatio[idx];
        int chordAxis;
        string side1;
        // For each bracing, CkBCInter returns the bracing end touching the chord, the chord axis
        // and a side letter. chordAxis goes out on all three calls, so the value from the
        // bracing-3 call is the one used from here on.
        bool ok1 = CkBCInter(brace1, chord, out end1, out chordAxis, out side1);
        string side2;
        string side3;
        bool ok2 = CkBCInter(brace2, chord, out end2, out chordAxis, out side2);
        bool ok3 = CkBCInter(brace3, chord, out end3, out chordAxis, out side3);
        // All three intersections are evaluated before the test, and any single failure ends the
        // check. No message is set on this path.
        if (!ok1 || !ok2 || !ok3)
        {
            names = null;
            values = null;
            flags = null;
            modify = null;
            view = null;
            commons = null;
            return;
        }
        Vector3 pt1;
        Vector3 pt2;
        Vector3 pt3;
        Vector3 pt4;
        Vector3 pt5;
        Vector3 pt6;
        Vector3 pt7;
        Vector3 pt8;
        Vector3 pt9;
        Vector3 pt10;
        Vector3 pt11;
        Vector3 pt12;
        string gapType = "";
        // The first gap call only screens the layout. Every outcome except "GAP" between the outer
        // bracing-1 and bracing-3 aborts the check here. The point outputs are discarded.
        modify.GetHSSGap(brace1, brace3, chord, end1, end3, side1, side3, chordAxis, out gapType, out pt1, out pt2, out pt3, out pt4, out pt5, out pt6, out pt7, out pt8, out pt9, out pt10, out pt11, out pt12);
        if (gapType != "GAP")
        {
            txtMessage.text = "left and right members are overlapping, not acceptble, must be with gap.";
            names = null;
            values = null;
            flags = null;
            modify = null;
            commons = null;
            view = null;
            return;
        }
        // Yield strength is found through two one-based lookups: member row, then section number
        // (MSection), then material number (MatType), then Fy. For example, MSection[chordIdx] = 3
        // and MatType[2] = 1 give Fy[0].
        fyChord = view.Fy[view.MatType[view.MSection[chordIdx] - 1] - 1];
        fyBrace1 = view.Fy[view.MatType[view.MSection[brace1Idx] - 1] - 1];
        fyBrace2 = view.Fy[view.MatType[view.MSection[brace2Idx] - 1] - 1];
        fyBrace3 = view.Fy[view.MatType[view.MSection[brace3Idx] - 1] - 1];
        // The weld material is stored directly as a one-based material number, with no section
        // step.
        float fyWeld = view.Fy[HKTMatWeld[idx] - 1];
        // Section dimensions are indexed by section number minus one. The .Value access throws
        // InvalidOperationException if an entry is null.
        float dc = view.ds[view.MSection[chordIdx] - 1].Value;
        float bc = view.bs[view.MSection[chordIdx] - 1].Value;
        float tc = view.ts[view.MSection[chordIdx] - 1].Value;
        float db1 = view.ds[view.MSection[brace1Idx] - 1].Value;
        float bb1 = view.bs[view.MSection[brace1Idx] - 1].Value;
        float tb1 = view.ts[view.MSection[brace1Idx] - 1].Value;
        float db2 = view.ds[view.MSection[brace2Idx] - 1].Value;
        float bb2 = view.bs[view.MSection[brace2Idx] - 1].Value;
        float tb2 = view.ts[view.MSection[brace2Idx] - 1].Value;
        float db3 = view.ds[view.MSection[brace3Idx] - 1].Value;
        float bb3 = view.bs[view.MSection[brace3Idx] - 1].Value;
        float tb3 = view.ts[view.MSection[brace3Idx] - 1].Value;
        // The chord axial force is the algebraically smaller of the two end values. Ends of -300
        // and 120 give -300.
        chordAxial = view.MAxial1[chordIdx];
        if (view.MAxial2[chordIdx] < chordAxial)
            chordAxial = view.MAxial2[chordIdx];
        // The chord moment is the larger absolute end moment. It is taken about x when chordAxis
        // is below 2 and about y otherwise. For example, MMx1 = -40 and MMx2 = 25 give 40.
        if (chordAxis < 2)
        {
            chordMoment = Mathf.Abs(view.MMx1[chordIdx]);
            if (Mathf.Abs(view.MMx2[chordIdx]) > chordMoment)
                chordMoment = Mathf.Abs(view.MMx2[chordIdx]);
        } else
        {
            chordMoment = Mathf.Abs(view.MMy1[chordIdx]);
            if (Mathf.Abs(view.MMy2[chordIdx]) > chordMoment)
                chordMoment = Mathf.Abs(view.MMy2[chordIdx]);
        }
        // Each bracing force is read at the end that CkBCInter reported as meeting the chord. End
        // 1 uses MAxial1, and any other value uses MAxial2.
        if (end1 == 1)
        {
            axial1 = view.MAxial1[brace1Idx];
        } else
        {
            axial1 = view.MAxial2[brace1Idx];
        }
        if (end2 == 1)
        {
            axial2 = view.MAxial1[brace2Idx];
        } else
        {
            axial2 = view.MAxial2[brace2Idx];
        }
        if (end3 == 1)
        {
            axial3 = view.MAxial1[brace3Idx];
        } else
        {
            axial3 = view.MAxial2[brace3Idx];
        }
        // Every FormStr0 call appends to str3 and advances n3 by reference, so report lines appear
        // exactly in call order.
        commons.FormStr0(ref n3, str3, "#Design for KT HSS Connection# ");
        commons.FormStr0(ref n3, str3, "  * Reference: Hollow Structural Section Connections and Trusses by J.A. Packer, J.E. Henderson* ");
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "#Given:#");
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, " *Chord:* M-" + chord + " " + view.SShape[view.MSection[chordIdx] - 1]);
        commons.FormStr0(ref n3, str3, "  Height:   d@c@ = ", dc.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  Width:   b@c@ = ", bc.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  Thickness:  t@c@ = ", tc.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yc@ = ", fyChord.ToString(), " MPa");
        // The design height and width of the chord follow chordAxis. Below 2 they keep d0 = dc and
        // b0 = bc, and otherwise they swap. With dc = 200 and bc = 100, chordAxis 2 gives d0 = 100
        // and b0 = 200, and every later ratio against b0 or d0 uses these swapped values.
        if (chordAxis < 2)
        {
            d0 = dc;
            commons.FormStr0(ref n3, str3, " height for design:   d@0@ = d@c@ = ", d0.ToString(), " mm");
            b0 = bc;
            commons.FormStr0(ref n3, str3, " width for design:   b@0@ = b@c@ = ", b0.ToString(), " mm");
        } else
        {
            d0 = bc;
            commons.FormStr0(ref n3, str3, "  height for design:   d@0@ = b@c@ = ", d0.ToString(), " mm");
            b0 = dc;
            commons.FormStr0(ref n3, str3, "  width for design:   b@0@ = d@c@ = ", b0.ToString(), " mm");
        }
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, " *left member, Bracing-1 :* M-" + brace1 + " " + view.SShape[view.MSection[brace1Idx] - 1]);
        commons.FormStr0(ref n3, str3, "  Height:   d@b1@ = ", db1.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  Width:   b@b1@ = ", bb1.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  Thickness:  t@b1@ = ", tb1.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yb1@ = ", fyBrace1.ToString(), " MPa");
        // A side of "X" keeps the bracing's own height and width as d1 and b1. Any other side
        // letter swaps them, so bracing checks and section properties follow the face that meets
        // the chord.
        if (side1 == "X")
        {
            b1 = bb1;
            commons.FormStr0(ref n3, str3, "  width for design:   b@1@ = b@b1@ = ", b1.ToString(), " mm");
            d1 = db1;
            commons.FormStr0(ref n3, str3, "  height for design:   d@1@ = d@b1@ = ", d1.ToString(), " mm");
        } else
        {
            b1 = db1;
            commons.FormStr0(ref n3, str3, "  width for design:   b@1@ = d@b1@ = ", b1.ToString(), " mm");
            d1 = bb1;
            commons.FormStr0(ref n3, str3, "  height for design:   d@1@ = b@b1@ = ", d1.ToString(), " mm");
        }
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, " *middle member, Bracing-2:* M-" + brace2 + " " + view.SShape[view.MSection[brace2Idx] - 1]);
        commons.FormStr0(ref n3, str3, "  Height:   d@b2@ = ", db2.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  Width:   b@b2@ = ", bb2.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  Thickness:  t@b2@ = ", tb2.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yb2@ = ", fyBrace2.ToString(), " MPa");
        // The same swap rule applies to bracing-2, driven by side2.
        if (side2 == "X")
        {
            b2 = bb2;
            commons.FormStr0(ref n3, str3, "  width for design:   b@2@ = b@b2@ = ", b2.ToString(), " mm");
            d2 = db2;
            commons.FormStr0(ref n3, str3, "  height for design:   d@2@ = d@b2@ = ", d2.ToString(), " mm");
        } else
        {
            b2 = db2;
            commons.FormStr0(ref n3, str3, "  width for design:   b@2@ = d@b2@ = ", b2.ToString(), " mm");
            d2 = bb2;
            commons.FormStr0(ref n3, str3, "  height for design:   d@2@ = b@b2@ = ", d2.ToString(), " mm");
        }
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, " *right member, Bracing-3:* M-" + brace3 + " " + view.SShape[view.MSection[brace3Idx] - 1]);
        commons.FormStr0(ref n3, str3, "  Height:   d@b3@ = ", db3.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  Width:   b@b3@ = ", bb3.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  Thickness:  t@b3@ = ", tb3.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yb3@ = ", fyBrace3.ToString(), " MPa");
        // The same swap rule applies to bracing-3, driven by side3.
        if (side3 == "X")
        {
            b3 = bb3;
            commons.FormStr0(ref n3, str3, "  width for design:   b@3@ = b@b3@ = ", b3.ToString(), " mm");
            d3 = db3;
            commons.FormStr0(ref n3, str3, "  height for design:   d@3@ = d@b3@ = ", d3.ToString(), " mm");
        } else
        {
            b3 = db3;
            commons.FormStr0(ref n3, str3, "  width for design:   b@3@ = d@b3@ = ", b3.ToString(), " mm");
            d3 = bb3;
            commons.FormStr0(ref n3, str3, "  height for design:   d@3@ = b@b3@ = ", d3.ToString(), " mm");
        }
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  leg size of weld for bracing -1:   w@1@ = ", weld1.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  leg size of weld for bracing -2:   w@2@ = ", weld2.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  leg size of weld for bracing -3:   w@3@ = ", weld3.ToString(), " mm");
        commons.FormStr0(ref n3, str3, "  ratio of outside corner to thickness for HSS:   !f!@r@ = ", cornerRatio.ToString());
        // Angles come back in degrees. CheckAndDesign converts them with π/180 before taking a
        // sine.
        float angle1 = modify.WebtoChordAngle(brace1, chord);
        commons.FormStr0(ref n3, str3, "  angle between bracing-1 and chord:   !j!@1@ = ", commons.Format0(angle1, 1));
        float angle2 = modify.WebtoChordAngle(brace2, chord);
        commons.FormStr0(ref n3, str3, "  angle between bracing-2 and chord:   !j!@2@ = ", commons.Format0(angle2, 1));
        float angle3 = modify.WebtoChordAngle(brace3, chord);
        commons.FormStr0(ref n3, str3, "  angle between bracing-3 and chord:   !j!@3@ = ", commons.Format0(angle3, 1));
        string joint1 = "";
        string joint3 = "";
        float overlap1 = 0f;
        float overlap3 = 0f;
        // Eccentricity comes from the layout of the two outer bracings relative to the chord axis.
        // It feeds the e0/d0 gate that decides whether CheckAndDesign runs at all.
        float ecc = modify.GetHSSEccen(brace1, brace3, chord, chordAxis);
        // The gaps of the middle bracing to each side are measured after the screen so that their
        // lengths and joint types can go into the report. The point outputs are overwritten and
        // unused.
        float gap1 = modify.GetHSSGap(brace2, brace1, chord, end2, end1, side2, side1, chordAxis, out joint1, out pt1, out pt2, out pt3, out pt4, out pt5, out pt6, out pt7, out pt8, out pt9, out pt10, out pt11, out pt12);
        float gap3 = modify.GetHSSGap(brace2, brace3, chord, end2, end3, side2, side3, chordAxis, out joint3, out pt1, out pt2, out pt3, out pt4, out pt5, out pt6, out pt7, out pt8, out pt9, out pt10, out pt11, out pt12);
        modify = null;
        commons.FormStr0(ref n3, str3, "-");
        // A joint type of GAP or LAP reports the signed layout length. Any other type is treated
        // as a full overlap with overlap1 = 1. CheckAndDesign recomputes overlap1 only for LAP, so
        // this 1 reaches BracingChord and the weld routines unchanged.
        if (joint1 == "GAP")
        {
            commons.FormStr0(ref n3, str3, " from member layout, the gap between bracing -1 and bracing -2 :  g@1@ = ", commons.Format0(gap1, 0), " mm");
        } else if (joint1 == "LAP")
        {
            commons.FormStr0(ref n3, str3, " from member layout, bracing -2 overlapping, bracing -1 overlapped: g@1@ = ", commons.Format0(gap1, 0), " mm");
        } else
        {
            overlap1 = 1f;
            commons.FormStr0(ref n3, str3, " from member layout, bracing-2 overlapping, bracing-1 overlapped: Full overlap O@v1@ = 1.0");
        }
        // The bracing-3 side is classified in the same way. Its full-overlap case sets overlap3 =
        // 1.
        if (joint3 == "GAP")
        {
            commons.FormStr0(ref n3, str3, " from member layout, the gap between bracing-3 and bracing-2 :  g@3@ = ", commons.Format0(gap3, 0), " mm");
        } else if (joint3 == "LAP")
        {
            commons.FormStr0(ref n3, str3, " from member layout, bracing-2 overlapping, bracing-3 overlapped: g@3@ = ", commons.Format0(gap3, 0), " mm");
        } else
        {
            overlap3 = 1f;
            commons.FormStr0(ref n3, str3, " from member layout, bracing-2 overlapping, bracing-3 overlapped: Full overlap O@v3@ = 1.0");
        }
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "from layout, eccentricity from center line of chord:  e@0@ =", commons.Format0(ecc, 0), " mm");
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  *Loading:*");
        // Without a licence, all five forces are replaced by fixed defaults before they are
        // printed. The report and the design therefore use these values while the geometry stays
        // real.
        if (!view.blLicense)
        {
            chordAxial = -100f;
            chordMoment = 25f;
            axial1 = 100f;
            axial2 = 100f;
            axial3 = 100f;
            txtMessage.text = "for demo version, loadings are default, Please purchase the license...";
        }
        // The labels match how the values were picked above: the minimum axial force and the
        // maximum absolute moment over the chord's two ends.
        commons.FormStr0(ref n3, str3, " axial force in chord (min. of two ends):   N@fc@ = ", chordAxial.ToString(), " kN");
        commons.FormStr0(ref n3, str3, " design moment in chord (max. of two ends):   M@fc@ = ", chordMoment.ToString(), " kN.m");
        commons.FormStr0(ref n3, str3, " axial force at the end of bracing - 1:   N@fb1@ = ", axial1.ToString(), " kN");
        commons.FormStr0(ref n3, str3, " axial force at the end of bracing - 2:   N@fb2@ = ", axial2.ToString(), " kN");
        commons.FormStr0(ref n3, str3, " axial force at the end of bracing - 3:   N@fb3@ = ", axial3.ToString(), " kN");
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "#Results:#");
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "   * Check Range of Validity * ");
        commons.FormStr0(ref n3, str3, " *Check Eccentricity * ");
        // Each formula line is built the same way. StrFormu receives the formula text, the
        // variable names with their values and per-name flags, and a count equal to the number of
        // names. The returned string is printed next to the computed value.
        formula = " (e0) / d0 =";
        names = new string[] { "d0", "e0" };
        values = new float[] { d0, ecc };
        flags = new int[] { 0, 1 };
        formulaStr = commons.StrFormu(formula, names, values, flags, 2);
        commons.FormStr0(ref n3, str3, " e@0@ / d@0@ = ", formulaStr, commons.Format0(ecc / d0, 2));
        // For example, with d0 = 200 any eccentricity from -110 to 50 mm passes, and e0 = 60 gives
        // 0.3, which fails. On failure CheckAndDesign is skipped, and the report ends after the
        // "No" line.
        if (ecc / d0 < -0.55f || ecc / d0 > 0.25f)
        {
            commons.FormStr0(ref n3, str3, " e@0@/d@0@ < -0.55 or  e@0@/d@0@ > 0.25 ,  No");
        } else
        {
            commons.FormStr0(ref n3, str3, "  -0.55 <= e@0@/d@0@ <= 0.25,  OK");
            CheckAndDesign();
        }
        // Res1 is displayed whether CheckAndDesign ran to the end, returned early or was skipped.
        inHSSKTUR.text = commons.Format0(Res1, 2).ToString();
        // The whole buffer is collected into strReport0 only at this point, after every path
        // through CheckAndDesign has finished appending.
        strReport0 = commons.ReportString0(n3, str3);
        names = null;
        values = null;
        flags = null;
        modify = null;
        view = null;
        commons = null;

        // The local function works on the method's locals, including formula, names, values, flags
        // and slendLimit, which every block reuses. Gap size, overlap, thickness, overlap width,
        // height ratio and width ratio failures return at once. The γc, d0/tc, wall slenderness
        // and aspect-ratio checks only print "No" and let the design go on. Section properties,
        // BracingChord and the weld routines run only after all returning checks have passed.
        void CheckAndDesign()
        {
            // q1 and p1 are changed only in the LAP branch and are used only for report lines.
            // overlap1 keeps its outer value there: 0 when gapped, 1 when fully overlapped.
            float q1 = 0f;
            float p1 = 1f;
            if (joint1 == "GAP")
            {
                // The minimum gap grows as the two bracings get smaller against the chord. With b0
                // = 200 and b1 = b2 = d1 = d2 = 100, the bound is 0.5 × (1 - 400/800) = 0.25, so
                // gap1 must be at least 50 mm.
                if (gap1 / b0 < 0.5f * (1f - (b1 + b2 + d1 + d2) / 4f / b0))
                {
                    commons.FormStr0(ref n3, str3, " g@1@ / b@0@ < [1 - (b@1@ + b@2@ + d@1@ + d@2@)/(4 b@0@)]/2.0 ,  No ");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, " g@1@ / b@0@ >= [1 - (b@1@ + b@2@ + d@1@ + d@2@)/(4 b@0@)]/2.0 ,  OK ");
                }
            } else if (joint1 == "LAP")
            {
                // The overlap length is the negated layout gap. A lapped side can only pass the
                // 25% test below if GetHSSGap returned a negative gap1.
                q1 = -gap1;
                formula = " - (g1) =";
                names = new string[] { "g1" };
                values = new float[] { gap1 };
                flags = new int[] { 1 };
                formulaStr = commons.StrFormu(formula, names, values, flags, 1);
                commons.FormStr0(ref n3, str3, " q@1@ = ", " - g@1@ = ", formulaStr, commons.Format0(q1, 1));
                // p1 is the length along the chord covered by the overlapping bracing-2, its
                // height divided by the sine of its angle. With d2 = 100 and an angle of 45°, p1 =
                // 141.4. A gap1 of -40 then gives Ov = 0.28, which passes, while -30 gives 0.21,
                // which fails.
                p1 = d2 / Mathf.Sin(angle2 * 3.1415927f / 180f);
                formula = " d2 / sin(Ang2) =";
                names = new string[] { "d2", "Ang2" };
                values = new float[] { d2, angle2 };
                flags = new int[] { 0, 1 };
                formulaStr = commons.StrFormu(formula, names, values, flags, 2);
                commons.FormStr0(ref n3, str3, " p@1@ = ", " d@2@ / sin(!j!@2@) = ", formulaStr, commons.Format0(p1, 1));
                overlap1 = q1 / p1;
                formula = " q1 /p1  =";
                names = new string[] { "q1", "p1" };
                values = new float[] { q1, p1 };
                flags = new int[] { 1, 1 };
                formulaStr = commons.StrFormu(formula, names, values, flags, 2);
                commons.FormStr0(ref n3, str3, " O@v1@ = ", " q@1@ /p@1@ = ", formulaStr, commons.Format0(overlap1, 2));
                if (overlap1 < 0.25f)
                {
                    commons.FormStr0(ref n3, str3, " O@v1@ < 25% ,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, " O@v1@ >= 25%,  OK");
                }
                // The overlapping bracing-2 may not be thicker than the overlapped bracing-1. Its
                // width must also be at least three quarters of b1, so b1 = 120 needs b2 of 90 or
                // more.
                if (tb2 > tb1)
                {
                    commons.FormStr0(ref n3, str3, " t@b2@ > t@b1@ ,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, " t@b2@ <= t@b1@ ,  OK");
                }
                if (b2 < 0.75f * b1)
                {
                    commons.FormStr0(ref n3, str3, " b@2@ < 0.75 b@1@ ,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, " b@2@ >= 0.75 b@1@ ,  OK");
                }
            }
            // Side 3 repeats the side-1 rules. Bracing-2 is the overlapping member on this side as
            // well, so p3 is again measured from d2 and the angle of bracing-2.
            float q3 = 0f;
            float p3 = 1f;
            if (joint3 == "GAP")
            {
                if (gap3 / b0 < 0.5f * (1f - (b2 + b3 + d2 + d3) / 4f / b0))
                {
                    commons.FormStr0(ref n3, str3, " g@3@ / b@0@ < [1 - (b@2@ + b@3@ + d@2@ + d@3@)/(4 b@0@)]/2.0 ,  No ");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, " g@3@ / b@0@ >= [1 - (b@2@ + b@3@ + d@2@ + d@3@)/(4 b@0@)]/2.0 ,  OK ");
                }
            } else if (joint3 == "LAP")
            {
                q3 = -gap3;
                formula = " - (g3) =";
                names = new string[] { "g3" };
                values = new float[] { gap3 };
                flags = new int[] { 1 };
                formulaStr = commons.StrFormu(formula, names, values, flags, 1);
                commons.FormStr0(ref n3, str3, " q@3@ = ", " - g@3@ = ", formulaStr, commons.Format0(q3, 1));
                p3 = d2 / Mathf.Sin(angle2 * 3.1415927f / 180f);
                formula = " d2 / sin(Ang2) =";
                names = new string[] { "d2", "Ang2" };
                values = new float[] { d2, angle2 };
                flags = new int[] { 0, 1 };
                formulaStr = commons.StrFormu(formula, names, values, flags, 2);
                commons.FormStr0(ref n3, str3, " p@3@ = ", " d@2@ / sin(!j!@2@) = ", formulaStr, commons.Format0(p3, 1));
                overlap3 = q3 / p3;
                formula = " q3 /p3  =";
                names = new string[] { "q3", "p3" };
                values = new float[] { q3, p3 };
                flags = new int[] { 1, 1 };
                formulaStr = commons.StrFormu(formula, names, values, flags, 2);
                commons.FormStr0(ref n3, str3, " O@v3@ = ", " q@3@ /p@3@ = ", formulaStr, commons.Format0(overlap3, 2));
                if (overlap3 < 0.25f)
                {
                    commons.FormStr0(ref n3, str3, " O@v3@ < 25% ,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, " O@v3@ >= 25%,  OK");
                }
                if (tb2 > tb3)
                {
                    commons.FormStr0(ref n3, str3, " t@b2@ > t@b3@ ,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, " t@b2@ <= t@b3@ ,  OK");
                }
                if (b2 < 0.75f * b3)
                {
                    commons.FormStr0(ref n3, str3, " b@2@ < 0.75 b@3@ ,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, " b@2@ >= 0.75 b@3@ ,  OK");
                }
            }
            // A gapped side needs d1/b0 between 0.35 and 1.0 and also at least 0.1 + 0.01 b0/tc.
            // With b0 = 200 and tc = 8 the second bound is also 0.35. With tc = 5 it rises to 0.5,
            // so d1 must be at least 100. Lapped and fully overlapped sides only need the range
            // 0.25 to 1.0.
            if (joint1 == "GAP")
            {
                if (d1 / b0 < 0.35f || d1 / b0 > 1f)
                {
                    commons.FormStr0(ref n3, str3, " d@1@/b@0@ < 0.35 or d@1@/b@0@ > 1.0,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  0.35 <= d@1@/b@0@ <= 1.0,  OK");
                }
                if (d1 / b0 < 0.1f + 0.01f * b0 / tc)
                {
                    commons.FormStr0(ref n3, str3, " d@1@/b@0@ < 0.1 + 0.01 b@0@/t@c@,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, " d@1@/b@0@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
                }
            } else
            {
                if (d1 / b0 < 0.25f || d1 / b0 > 1f)
                {
                    commons.FormStr0(ref n3, str3, " d@1@/b@0@ < 0.25 or d@1@/b@0@> 1.0,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  0.25 <= d@1@/b@0@ <= 1.0,  OK");
                }
            }
            // Bracing-3 uses its own joint type to choose between the gapped and lapped limits.
            if (joint3 == "GAP")
            {
                if (d3 / b0 < 0.35f || d3 / b0 > 1f)
                {
                    commons.FormStr0(ref n3, str3, " d@3@/b@0@ < 0.35 or d@3@/b@0@ > 1.0,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  0.35 <= d@3@/b@0@ <= 1.0,  OK");
                }
                if (d3 / b0 < 0.1f + 0.01f * b0 / tc)
                {
                    commons.FormStr0(ref n3, str3, " d@3@/b@0@ < 0.1 + 0.01 b@0@/t@c@,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, " d@3@/b@0@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
                }
            } else
            {
                if (d3 / b0 < 0.25f || d3 / b0 > 1f)
                {
                    commons.FormStr0(ref n3, str3, " d@3@/b@0@ < 0.25 or d@3@/b@0@> 1.0,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  0.25 <= d@3@/b@0@ <= 1.0,  OK");
                }
            }
            // The middle bracing gets the stricter gapped limits only when both of its sides are
            // gapped. A lap on either side switches it to the 0.25 to 1.0 range.
            if (joint1 == "GAP" && joint3 == "GAP")
            {
                if (d2 / b0 < 0.35f || d2 / b0 > 1f)
                {
                    commons.FormStr0(ref n3, str3, " d@2@/b@0@ < 0.35 or d@2@/b@0@ > 1.0,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  0.35 <= d@2@/b@0@ <= 1.0,  OK");
                }
                if (d2 / b0 < 0.1f + 0.01f * b0 / tc)
                {
                    commons.FormStr0(ref n3, str3, " d@2@/b@0@ < 0.1 + 0.01 b@0@/t@c@,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, " d@2@/b@0@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
                }
            } else
            {
                if (d2 / b0 < 0.25f || d2 / b0 > 1f)
                {
                    commons.FormStr0(ref n3, str3, " d@2@/b@0@ < 0.25 or d@2@/b@0@> 1.0,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  0.25 <= d@2@/b@0@ <= 1.0,  OK");
                }
            }
            float beta1 = 0f;
            float beta2 = 0f;
            float beta3 = 0f;
            float gammaC = 0f;
            // The width ratios β repeat the limits of the height ratios above, with the same
            // choice between gapped and lapped. They are the values passed on to BracingChord.
            beta1 = b1 / b0;
            formula = " b1 / b0 =";
            names = new string[] { "b1", "b0" };
            values = new float[] { b1, b0 };
            // A new int[2] holds two zeros, so both names get flag 0.
            flags = new int[2];
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " !b!@1@ = ", " b@1@ / b@0@ = ", formulaStr, commons.Format0(beta1, 2));
            if (joint1 == "GAP")
            {
                if (beta1 < 0.35f || beta1 > 1f)
                {
                    commons.FormStr0(ref n3, str3, " !b!@1@ < 0.35 or !b!@1@ > 1.0,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  0.35 <= !b!@1@ <= 1.0,  OK");
                }
                if (beta1 < 0.1f + 0.01f * b0 / tc)
                {
                    commons.FormStr0(ref n3, str3, " !b!@1@ < 0.1 + 0.01 b@0@/t@c@,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  !b!@1@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
                }
            } else
            {
                if (beta1 < 0.25f || beta1 > 1f)
                {
                    commons.FormStr0(ref n3, str3, " !b!@1@ < 0.25 or !b!@1@ > 1.0,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  0.25 <= !b!@1@ <= 1.0,  OK");
                }
            }
            beta3 = b3 / b0;
            formula = " b3 / b0 =";
            names = new string[] { "b3", "b0" };
            values = new float[] { b3, b0 };
            flags = new int[2];
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " !b!@3@ = ", " b@3@ / b@0@ = ", formulaStr, commons.Format0(beta3, 2));
            if (joint3 == "GAP")
            {
                if (beta3 < 0.35f || beta3 > 1f)
                {
                    commons.FormStr0(ref n3, str3, " !b!@3@ < 0.35 or !b!@3@ > 1.0,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  0.35 <= !b!@3@ <= 1.0,  OK");
                }
                if (beta3 < 0.1f + 0.01f * b0 / tc)
                {
                    commons.FormStr0(ref n3, str3, " !b!@3@ < 0.1 + 0.01 b@0@/t@c@,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  !b!@3@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
                }
            } else
            {
                if (beta3 < 0.25f || beta3 > 1f)
                {
                    commons.FormStr0(ref n3, str3, " !b!@3@ < 0.25 or !b!@3@ > 1.0,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  0.25 <= !b!@3@ <= 1.0,  OK");
                }
            }
            beta2 = b2 / b0;
            formula = " b2 / b0 =";
            names = new string[] { "b2", "b0" };
            values = new float[] { b2, b0 };
            flags = new int[2];
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " !b!@2@ = ", " b@2@ / b@0@ = ", formulaStr, commons.Format0(beta2, 2));
            if (joint1 == "GAP" && joint3 == "GAP")
            {
                if (beta2 < 0.35f || beta2 > 1f)
                {
                    commons.FormStr0(ref n3, str3, " !b!@2@ < 0.35 or !b!@2@ > 1.0,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  0.35 <= !b!@2@ <= 1.0,  OK");
                }
                if (beta2 < 0.1f + 0.01f * b0 / tc)
                {
                    commons.FormStr0(ref n3, str3, " !b!@2@ < 0.1 + 0.01 b@0@/t@c@,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  !b!@2@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
                }
            } else
            {
                if (beta2 < 0.25f || beta2 > 1f)
                {
                    commons.FormStr0(ref n3, str3, " !b!@2@ < 0.25 or !b!@2@ > 1.0,  No");
                    return;
                } else
                {
                    commons.FormStr0(ref n3, str3, "  0.25 <= !b!@2@ <= 1.0,  OK");
                }
            }
            // γc is half the chord design width-to-thickness ratio. With b0 = 200 and tc = 8, γc =
            // 12.5. The limit is 17.5 when both sides are gapped and 20 otherwise.
            gammaC = b0 / (2f * tc);
            formula = " b0 / ( 2 x tc) =";
            names = new string[] { "b0", "tc" };
            values = new float[] { b0, tc };
            flags = new int[] { 0, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, "  !g!@c@ = b@0@ / (2 t@c@) = ", formulaStr, commons.Format0(gammaC, 2));
            // The γc limit only prints its verdict and never stops the design.
            if (joint1 == "GAP" && joint3 == "GAP")
            {
                if (gammaC > 17.5f)
                {
                    commons.FormStr0(ref n3, str3, " !g!@c@ > 17.5 , No");
                } else
                {
                    commons.FormStr0(ref n3, str3, " !g!@c@ <= 17.5,  OK");
                }
            } else
            {
                if (gammaC > 20f)
                {
                    commons.FormStr0(ref n3, str3, " !g!@c@ > 20 , No");
                } else
                {
                    commons.FormStr0(ref n3, str3, " !g!@c@ <= 20,  OK");
                }
            }
            formula = " d0 / tc =";
            names = new string[] { "d0", "tc" };
            values = new float[] { d0, tc };
            flags = new int[] { 0, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " d@0@ / t@c@ = ", formulaStr, commons.Format0(d0 / tc, 2));
            // With d0 = 200 and tc = 5, d0/tc = 40. That passes only when at least one side is
            // lapped, since the limit is 40 there and 35 when both sides are gapped, and either
            // way the design continues.
            if (joint1 == "GAP" && joint3 == "GAP")
            {
                if (d0 / tc > 35f)
                {
                    commons.FormStr0(ref n3, str3, " d@0@/t@c@ > 35 , No");
                } else
                {
                    commons.FormStr0(ref n3, str3, " d@0@/t@c@ <= 35,  OK");
                }
            } else
            {
                if (d0 / tc > 40f)
                {
                    commons.FormStr0(ref n3, str3, " d@0@/t@c@ > 40 , No");
                } else
                {
                    commons.FormStr0(ref n3, str3, " d@0@/t@c@ <= 40,  OK");
                }
            }
            // Each bracing wall ratio must meet a fixed cap of 35 and a yield-dependent limit.
            // Both are verdict lines only.
            formula = " db1 / tb1 =";
            names = new string[] { "db1", "tb1" };
            values = new float[] { db1, tb1 };
            flags = new int[] { 0, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " d@b1@ / t@b1@ = ", formulaStr, commons.Format0(db1 / tb1, 2));
            if (db1 / tb1 > 35f)
            {
                commons.FormStr0(ref n3, str3, " d@b1@/t@b1@ > 35 , No");
            } else
            {
                commons.FormStr0(ref n3, str3, " d@b1@/t@b1@ <= 35,  OK");
            }
            if (joint1 == "GAP")
            {
                // The report gives this limit as 525 / Fy^0.5 for a gapped side and 420 / Fy^0.5
                // otherwise. For Fy = 350 MPa that reads about 28.1 and 22.4. slendLimit is one
                // shared variable that each later block overwrites.
                slendLimit = 525f / Pow0(fyBrace1, 0.5f);
                formula = " 525 / Fyb1^0.5^ =";
                names = new string[] { "Fyb1" };
                values = new float[] { fyBrace1 };
                flags = new int[1];
                formulaStr = commons.StrFormu(formula, names, values, flags, 1);
                commons.FormStr0(ref n3, str3, " 525/ F@yb1@^0.5^ = ", formulaStr, commons.Format0(slendLimit, 2));
                if (db1 / tb1 <= slendLimit)
                {
                    commons.FormStr0(ref n3, str3, " d@b1@/t@b1@ <= 525 / F@yb1@^0.5^ ,  OK");
                } else
                {
                    commons.FormStr0(ref n3, str3, " d@b1@/t@b1@ > 525 / F@yb1@^0.5^ ,  No");
                }
            } else
            {
                slendLimit = 420f / Pow0(fyBrace1, 0.5f);
                formula = " 420 / Fyb1^0.5^ =";
                names = new string[] { "Fyb1" };
                values = new float[] { fyBrace1 };
                flags = new int[1];
                formulaStr = commons.StrFormu(formula, names, values, flags, 1);
                commons.FormStr0(ref n3, str3, " 420/ F@yb1@^0.5^ = ", formulaStr, commons.Format0(slendLimit, 2));
                if (db1 / tb1 <= slendLimit)
                {
                    commons.FormStr0(ref n3, str3, " d@b1@/t@b1@ <= 420 / F@yb1@^0.5^ ,  OK");
                } else
                {
                    commons.FormStr0(ref n3, str3, " d@b1@/t@b1@ > 420 / F@yb1@^0.5^ ,  No");
                }
            }
            // Bracing-3's height ratio is checked against the limit chosen by joint3.
            formula = " db3 / tb3 =";
            names = new string[] { "db3", "tb3" };
            values = new float[] { db3, tb3 };
            flags = new int[] { 0, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " d@b3@ / t@b3@ = ", formulaStr, commons.Format0(db3 / tb3, 2));
            if (db3 / tb3 > 35f)
            {
                commons.FormStr0(ref n3, str3, " d@b3@/t@b3@ > 35 , No");
            } else
            {
                commons.FormStr0(ref n3, str3, " d@b3@/t@b3@ <= 35,  OK");
            }
            if (joint3 == "GAP")
            {
                slendLimit = 525f / Pow0(fyBrace3, 0.5f);
                formula = " 525 / Fyb3^0.5^ =";
                names = new string[] { "Fyb3" };
                values = new float[] { fyBrace3 };
                flags = new int[1];
                formulaStr = commons.StrFormu(formula, names, values, flags, 1);
                commons.FormStr0(ref n3, str3, " 525/ F@yb3@^0.5^ = ", formulaStr, commons.Format0(slendLimit, 2));
                if (db3 / tb3 <= slendLimit)
                {
                    commons.FormStr0(ref n3, str3, " d@b3@/t@b3@ <= 525 / F@yb3@^0.5^ ,  OK");
                } else
                {
                    commons.FormStr0(ref n3, str3, " d@b3@/t@b3@ > 525 / F@yb3@^0.5^ ,  No");
                }
            } else
            {
                slendLimit = 420f / Pow0(fyBrace3, 0.5f);
                formula = " 420 / Fyb3^0.5^ =";
                names = new string[] { "Fyb3" };
                values = new float[] { fyBrace3 };
                flags = new int[1];
                formulaStr = commons.StrFormu(formula, names, values, flags, 1);
                commons.FormStr0(ref n3, str3, " 420/ F@yb3@^0.5^ = ", formulaStr, commons.Format0(slendLimit, 2));
                if (db3 / tb3 <= slendLimit)
                {
                    commons.FormStr0(ref n3, str3, " d@b3@/t@b3@ <= 420 / F@yb3@^0.5^ ,  OK");
                } else
                {
                    commons.FormStr0(ref n3, str3, " d@b3@/t@b3@ > 420 / F@yb3@^0.5^ ,  No");
                }
            }
            // Bracing-2's height ratio uses the 525 limit only when both sides are gapped.
            formula = " db2 / tb2 =";
            names = new string[] { "db2", "tb2" };
            values = new float[] { db2, tb2 };
            flags = new int[] { 0, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " d@b2@ / t@b2@ = ", formulaStr, commons.Format0(db2 / tb2, 2));
            if (db2 / tb2 > 35f)
            {
                commons.FormStr0(ref n3, str3, " d@b2@/t@b2@ > 35 , No");
            } else
            {
                commons.FormStr0(ref n3, str3, " d@b2@/t@b2@ <= 35,  OK");
            }
            if (joint1 == "GAP" && joint3 == "GAP")
            {
                slendLimit = 525f / Pow0(fyBrace2, 0.5f);
                formula = " 525 / Fyb2^0.5^ =";
                names = new string[] { "Fyb2" };
                values = new float[] { fyBrace2 };
                flags = new int[1];
                formulaStr = commons.StrFormu(formula, names, values, flags, 1);
                commons.FormStr0(ref n3, str3, " 525 / F@yb2@^0.5^ = ", formulaStr, commons.Format0(slendLimit, 2));
                if (db2 / tb2 <= slendLimit)
                {
                    commons.FormStr0(ref n3, str3, " d@b2@/t@b2@ <= 525 / F@yb2@^0.5^ ,  OK");
                } else
                {
                    commons.FormStr0(ref n3, str3, " d@b2@/t@b2@ > 525 / F@yb2@^0.5^ ,  No");
                }
            } else
            {
                slendLimit = 420f / Pow0(fyBrace2, 0.5f);
                formula = " 420 / Fyb2^0.5^ =";
                names = new string[] { "Fyb2" };
                values = new float[] { fyBrace2 };
                flags = new int[1];
                formulaStr = commons.StrFormu(formula, names, values, flags, 1);
                commons.FormStr0(ref n3, str3, " 420 / F@yb2@^0.5^ = ", formulaStr, commons.Format0(slendLimit, 2));
                if (db2 / tb2 <= slendLimit)
                {
                    commons.FormStr0(ref n3, str3, " d@b2@/t@b2@ <= 420 / F@yb1@^0.5^ ,  OK");
                } else
                {
                    commons.FormStr0(ref n3, str3, " d@b2@/t@b2@ > 420 / F@yb1@^0.5^ ,  No");
                }
            }
            // The width-to-thickness ratios use the same caps and yield limits as the height
            // ratios above. Here the limit is recomputed without printing its formula, and only
            // the verdict line is written.
            formula = " bb1 / tb1 =";
            names = new string[] { "bb1", "tb1" };
            values = new float[] { bb1, tb1 };
            flags = new int[] { 0, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " b@b1@ / t@b1@ = ", formulaStr, commons.Format0(bb1 / tb1, 2));
            if (bb1 / tb1 > 35f)
            {
                commons.FormStr0(ref n3, str3, " b@b1@/t@b1@ > 35 , No");
            } else
            {
                commons.FormStr0(ref n3, str3, " b@b1@/t@b1@ <= 35,  OK");
            }
            if (joint1 == "GAP")
            {
                slendLimit = 525f / Pow0(fyBrace1, 0.5f);
                if (bb1 / tb1 <= slendLimit)
                {
                    commons.FormStr0(ref n3, str3, " b@b1@/t@b1@ <= 525 / F@yb1@^0.5^ ,  OK");
                } else
                {
                    commons.FormStr0(ref n3, str3, " b@b1@/t@b1@ > 525 / F@yb1@^0.5^ ,  No");
                }
            } else
            {
                slendLimit = 420f / Pow0(fyBrace1, 0.5f);
                if (bb1 / tb1 <= slendLimit)
                {
                    commons.FormStr0(ref n3, str3, " b@b1@/t@b1@ <= 420 / F@yb1@^0.5^ ,  OK");
                } else
                {
                    commons.FormStr0(ref n3, str3, " b@b1@/t@b1@ > 420 / F@yb1@^0.5^ ,  No");
                }
            }
            // Bracing-3's width ratio is checked against the limit chosen by joint3.
            formula = " bb3 / tb3 =";
            names = new string[] { "bb3", "tb3" };
            values = new float[] { bb3, tb3 };
            flags = new int[] { 0, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " b@b3@ / t@b3@ = ", formulaStr, commons.Format0(bb3 / tb3, 2));
            if (bb3 / tb3 > 35f)
            {
                commons.FormStr0(ref n3, str3, " b@b3@/t@b3@ > 35 , No");
            } else
            {
                commons.FormStr0(ref n3, str3, " b@b3@/t@b3@ <= 35,  OK");
            }
            if (joint3 == "GAP")
            {
                slendLimit = 525f / Pow0(fyBrace3, 0.5f);
                if (bb3 / tb3 <= slendLimit)
                {
                    commons.FormStr0(ref n3, str3, " b@b3@/t@b3@ <= 525 / F@yb3@^0.5^ ,  OK");
                } else
                {
                    commons.FormStr0(ref n3, str3, " b@b3@/t@b3@ > 525 / F@yb3@^0.5^ ,  No");
                }
            } else
            {
                slendLimit = 420f / Pow0(fyBrace3, 0.5f);
                if (bb3 / tb3 <= slendLimit)
                {
                    commons.FormStr0(ref n3, str3, " b@b3@/t@b3@ <= 420 / F@yb3@^0.5^ ,  OK");
                } else
                {
                    commons.FormStr0(ref n3, str3, " b@b3@/t@b3@ > 420 / F@yb3@^0.5^ ,  No");
                }
            }
            // Bracing-2's width ratio uses the 525 limit only when both sides are gapped.
            formula = " bb2 / tb2 =";
            names = new string[] { "bb2", "tb2" };
            values = new float[] { bb2, tb2 };
            flags = new int[] { 0, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " b@b2@ / t@b2@ = ", formulaStr, commons.Format0(bb2 / tb2, 2));
            if (bb2 / tb2 > 35f)
            {
                commons.FormStr0(ref n3, str3, " b@b2@/t@b2@ > 35 , No");
            } else
            {
                commons.FormStr0(ref n3, str3, " b@b2@/t@b2@ <= 35,  OK");
            }
            if (joint1 == "GAP" && joint3 == "GAP")
            {
                slendLimit = 525f / Pow0(fyBrace2, 0.5f);
                if (bb2 / tb2 <= slendLimit)
                {
                    commons.FormStr0(ref n3, str3, " b@b2@/t@b2@ <= 525 / F@yb2@^0.5^ ,  OK");
                } else
                {
                    commons.FormStr0(ref n3, str3, " b@b2@/t@b2@ > 525 / F@yb2@^0.5^ ,  No");
                }
            } else
            {
                slendLimit = 420f / Pow0(fyBrace2, 0.5f);
                if (bb2 / tb2 <= slendLimit)
                {
                    commons.FormStr0(ref n3, str3, " b@b2@/t@b2@ <= 420 / F@yb2@^0.5^ ,  OK");
                } else
                {
                    commons.FormStr0(ref n3, str3, " b@b2@/t@b2@ > 420 / F@yb2@^0.5^ ,  No");
                }
            }
            commons.FormStr0(ref n3, str3, "-");
            // Aspect ratios use the raw section height and width, not the side-swapped design
            // values. A 200 × 100 tube gives exactly 2.0 and passes, while 250 × 100 gives 2.5 and
            // prints "No". The computed formulaStr is not part of these report lines, which show
            // only the ratio.
            formula = " db1 / bb1 =";
            names = new string[] { "db1", "bb1" };
            values = new float[] { db1, bb1 };
            flags = new int[2];
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " d@b1@ / b@b1@ = ", commons.Format0(db1 / bb1, 2));
            if (db1 / bb1 < 0.5f || db1 / bb1 > 2f)
            {
                commons.FormStr0(ref n3, str3, "  d@b1@/b@b1@ < 0.5 or d@b1@/b@b1@ > 2,  No");
            } else
            {
                commons.FormStr0(ref n3, str3, "  0.5 <= d@b1@/b@b1@ <= 2 ,  OK");
            }
            formula = " db2 / bb2 =";
            names = new string[] { "db2", "bb2" };
            values = new float[] { db2, bb2 };
            flags = new int[2];
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " d@b2@ / b@b2@ = ", commons.Format0(db2 / bb2, 2));
            if (db2 / bb2 < 0.5f || db2 / bb2 > 2f)
            {
                commons.FormStr0(ref n3, str3, "  d@b2@/b@b2@ < 0.5 or d@b2@/b@b2@ > 2,  No");
            } else
            {
                commons.FormStr0(ref n3, str3, "  0.5 <= d@b2@/b@b2@ <= 2 ,  OK");
            }
            formula = " db3 / bb3 =";
            names = new string[] { "db3", "bb3" };
            values = new float[] { db3, bb3 };
            flags = new int[2];
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " d@b3@ / b@b3@ = ", commons.Format0(db3 / bb3, 2));
            if (db3 / bb3 < 0.5f || db3 / bb3 > 2f)
            {
                commons.FormStr0(ref n3, str3, "  d@b3@/b@b3@ < 0.5 or d@b3@/b@b3@ > 2,  No");
            } else
            {
                commons.FormStr0(ref n3, str3, "  0.5 <= d@b3@/b@b3@ <= 2 ,  OK");
            }
            commons.FormStr0(ref n3, str3, "-");
            commons.FormStr0(ref n3, str3, " * Section Properties for Chord *");
            // Chord properties are built from the raw dc and bc rather than d0 and b0. The axis
            // choice is applied later, when Sc is picked.
            float secA = dc;
            commons.FormStr0(ref n3, str3, " A' = d@c@ =", commons.Format0(secA, 0));
            float secB = bc;
            commons.FormStr0(ref n3, str3, " B' = b@c@ =", commons.Format0(secB, 0));
            // The corner-ratio input is the outside corner radius over the wall thickness, so
            // subtracting half a thickness gives the radius at mid-wall. With cornerRatio = 2 and
            // tc = 8, r = 16 - 4 = 12 mm.
            float r = cornerRatio * tc - tc / 2f;
            commons.FormStr0(ref n3, str3, " r = !f!@r@. t@c@ - t@c@/2 = ", commons.Format0(r, 1), " mm");
            // a is the straight mid-wall length of the A' sides, between the corner arcs. For A' =
            // 200, r = 12 and tc = 8 this gives 200 - 32 = 168 mm, and B' = 100 gives b = 68 mm.
            float flatA = secA - (2f * r + tc);
            formula = "  mAA - (2 x mr + tc) =";
            names = new string[] { "mAA", "mr", "tc" };
            values = new float[] { secA, r, tc };
            flags = new int[] { 0, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 3);
            commons.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@c@) = ", formulaStr, commons.Format0(flatA, 1), " mm");
            float flatB = secB - (2f * r + tc);
            formula = "  mBB - (2 x mr + tc) =";
            names = new string[] { "mBB", "mr", "tc" };
            values = new float[] { secB, r, tc };
            flags = new int[] { 0, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 3);
            commons.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@c@) = ", formulaStr, commons.Format0(flatB, 1), " mm");
            // 1.57 r is the arc length of a quarter circle (π/2 × r), one for each corner. With r
            // = 12, u = 18.84 mm.
            float cornerLen = 1.57f * r;
            formula = "  1.57 x mr =";
            names = new string[] { "mr" };
            values = new float[] { r };
            flags = new int[] { 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 1);
            commons.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", formulaStr, commons.Format0(cornerLen, 1), " mm");
            // The area is the mid-wall perimeter times the thickness. Continuing the example, 8 ×
            // (336 + 136 + 75.4) gives about 4379 mm².
            float areaC = tc * (2f * flatA + 2f * flatB + 4f * cornerLen);
            formula = "  tc x (2 x a + 2 x b + 4 x u) =";
            names = new string[] { "a", "u", "tc", "b" };
            values = new float[] { flatA, cornerLen, tc, flatB };
            flags = new int[] { 1, 1, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 4);
            commons.FormStr0(ref n3, str3, "  Area of cross section:  A@c@ = ", " t@c@ . (2a + 2b + 4u) = ", formulaStr, commons.Format0(areaC, 0), " mm^2^");
            // This thin-wall sum has three parts. The four corner arcs each add their own term
            // plus a shift of 0.637 r + a/2, where 0.637 ≈ 2/π places the centroid of a quarter
            // arc. The two b-length walls sit at r + a/2, which equals (A' - tc)/2. The two
            // a-length walls add a³·tc/12 each, giving a³·tc/6.
            float ixC = 4f * tc * (0.149f * Pow0(r, 3f) + 1.57f * r * Pow0(0.637f * r + flatA / 2f, 2f)) + 2f * flatB * tc * Pow0(r + flatA / 2f, 2f) + Pow0(flatA, 3f) * tc / 6f;
            formula = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + a / 2)^2^] + 2 x b x tc x (mr + a / 2)^2^ + a^3^ x tc / 6.0 =";
            names = new string[] { "mr", "tc", "a", "b" };
            values = new float[] { r, tc, flatA, flatB };
            flags = new int[] { 1, 1, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 4);
            commons.FormStr0(ref n3, str3, " Moment of inertia about strong: I@cx@ = ", " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + a/2)^2^] + 2 b .t@c@ .(r + a/2)^2^ + a^3^ .t@c@ / 6.0 = ", formulaStr, commons.Format0(ixC, 1), " mm^4^");
            float sxC = 2f * ixC / secA;
            formula = " 2 x Icx / mAA  =";
            names = new string[] { "Icx", "mAA" };
            values = new float[] { ixC, secA };
            flags = new int[] { 1, 0 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " Elastic Section Modulus about strong axis: S@cx@ = ", " 2 I@cx@ / A' = ", formulaStr, commons.Format0(sxC, 1), " mm^3^");
            // The weak-axis inertia is the same expression with a and b exchanged, and its modulus
            // divides by B'/2.
            float iyC = 4f * tc * (0.149f * Pow0(r, 3f) + 1.57f * r * Pow0(0.637f * r + flatB / 2f, 2f)) + 2f * flatA * tc * Pow0(r + flatB / 2f, 2f) + Pow0(flatB, 3f) * tc / 6f;
            formula = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + b / 2)^2^] + 2 x a x tc x (mr + b / 2)^2^ + b^3^ x tc / 6.0 =";
            names = new string[] { "mr", "tc", "a", "b" };
            values = new float[] { r, tc, flatA, flatB };
            flags = new int[] { 1, 1, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 4);
            commons.FormStr0(ref n3, str3, " Moment of inertia about weak axis: I@cy@ = ", " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + b/2)^2^] + 2 a .t@c@ .(r + b/2)^2^ + b^3^ .t@c@ / 6.0 = ", formulaStr, commons.Format0(iyC, 1), " mm^4^");
            float syC = 2f * iyC / secB;
            formula = " 2 x Icy / mBB  =";
            names = new string[] { "Icy", "mBB" };
            values = new float[] { iyC, secB };
            flags = new int[] { 1, 0 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 2);
            commons.FormStr0(ref n3, str3, " Elastic Section Modulus about weak axis: S@cy@ = ", " 2 I@cy@ / B' = ", formulaStr, commons.Format0(syC, 1), " mm^3^");
            float sc = 0f;
            // The chord modulus passed on follows the same chordAxis split used for d0, b0 and the
            // chord moment.
            if (chordAxis < 2)
            {
                sc = sxC;
                commons.FormStr0(ref n3, str3, "chord strong axis connect to bracing");
                commons.FormStr0(ref n3, str3, "S@c@ = S@cx@");
            } else
            {
                sc = syC;
                commons.FormStr0(ref n3, str3, "chord weak axis connect to bracing");
                commons.FormStr0(ref n3, str3, "S@c@ = S@cy@");
            }
            commons.FormStr0(ref n3, str3, "-");
            commons.FormStr0(ref n3, str3, " * Section Properties for bracing - 1 *");
            // Each bracing reuses secA, secB, r, flatA, flatB and cornerLen, overwriting the
            // chord's values. This works only because areaC and sc were already stored in their
            // own variables. Bracing sections use the side-swapped d and b, and only their area is
            // carried forward.
            secA = d1;
            commons.FormStr0(ref n3, str3, " A' = d@1@ =", commons.Format0(secA, 0));
            secB = b1;
            commons.FormStr0(ref n3, str3, " B' = b@1@ =", commons.Format0(secB, 0));
            r = cornerRatio * tb1 - tb1 / 2f;
            commons.FormStr0(ref n3, str3, " r = !f!@r@. t@b1@ - t@b1@/2 = ", commons.Format0(r, 1), " mm");
            flatA = secA - (2f * r + tb1);
            formula = "  mAA - (2 x mr + tb1) =";
            names = new string[] { "mAA", "mr", "tb1" };
            values = new float[] { secA, r, tb1 };
            flags = new int[] { 0, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 3);
            commons.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@b1@) = ", formulaStr, commons.Format0(flatA, 1), " mm");
            flatB = secB - (2f * r + tb1);
            formula = "  mBB - (2 x mr + tb1) =";
            names = new string[] { "mBB", "mr", "tb1" };
            values = new float[] { secB, r, tb1 };
            flags = new int[] { 0, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 3);
            commons.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@b1@) = ", formulaStr, commons.Format0(flatB, 1), " mm");
            cornerLen = 1.57f * r;
            formula = "  1.57 x mr =";
            names = new string[] { "mr" };
            values = new float[] { r };
            flags = new int[] { 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 1);
            commons.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", formulaStr, commons.Format0(cornerLen, 1), " mm");
            float area1 = tb1 * (2f * flatA + 2f * flatB + 4f * cornerLen);
            formula = "  tb1 x (2 x a + 2 x b + 4 x u) =";
            names = new string[] { "a", "u", "tb1", "b" };
            values = new float[] { flatA, cornerLen, tb1, flatB };
            flags = new int[] { 1, 1, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 4);
            commons.FormStr0(ref n3, str3, "  Area of cross section:  A@b1@ = ", " t@b1@ . (2a + 2b + 4u) = ", formulaStr, commons.Format0(area1, 0), " mm^2^");
            commons.FormStr0(ref n3, str3, "-");
            commons.FormStr0(ref n3, str3, " * Section Properties for bracing - 2 *");
            // Bracing-2's properties use its own thickness tb2 in the corner radius and in every
            // length.
            secA = d2;
            commons.FormStr0(ref n3, str3, " A' = d@2@ =", commons.Format0(secA, 0));
            secB = b2;
            commons.FormStr0(ref n3, str3, " B' = b@2@ =", commons.Format0(secB, 0));
            r = cornerRatio * tb2 - tb2 / 2f;
            commons.FormStr0(ref n3, str3, " r = !f!@r@. t@b2@ - t@b2@/2 = ", commons.Format0(r, 1), " mm");
            flatA = secA - (2f * r + tb2);
            formula = "  mAA - (2 x mr + tb2) =";
            names = new string[] { "mAA", "mr", "tb2" };
            values = new float[] { secA, r, tb2 };
            flags = new int[] { 0, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 3);
            commons.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@b2@) = ", formulaStr, commons.Format0(flatA, 1), " mm");
            flatB = secB - (2f * r + tb2);
            formula = "  mBB - (2 x mr + tb2) =";
            names = new string[] { "mBB", "mr", "tb2" };
            values = new float[] { secB, r, tb2 };
            flags = new int[] { 0, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 3);
            commons.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@b2@) = ", formulaStr, commons.Format0(flatB, 1), " mm");
            cornerLen = 1.57f * r;
            formula = "  1.57 x mr =";
            names = new string[] { "mr" };
            values = new float[] { r };
            flags = new int[] { 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 1);
            commons.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", formulaStr, commons.Format0(cornerLen, 1), " mm");
            float area2 = tb2 * (2f * flatA + 2f * flatB + 4f * cornerLen);
            formula = "  tb2 x (2 x a + 2 x b + 4 x u) =";
            names = new string[] { "a", "u", "tb2", "b" };
            values = new float[] { flatA, cornerLen, tb2, flatB };
            flags = new int[] { 1, 1, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 4);
            commons.FormStr0(ref n3, str3, "  Area of cross section:  A@b2@ = ", " t@b2@ . (2a + 2b + 4u) = ", formulaStr, commons.Format0(area2, 0), " mm^2^");
            commons.FormStr0(ref n3, str3, "-");
            commons.FormStr0(ref n3, str3, " * Section Properties for bracing -3 *");
            // Bracing-3 is the last block to overwrite the shared variables. Its area3 is the
            // final value passed below.
            secA = d3;
            commons.FormStr0(ref n3, str3, " A' = d@3@ =", commons.Format0(secA, 0));
            secB = b3;
            commons.FormStr0(ref n3, str3, " B' = b@3@ =", commons.Format0(secB, 0));
            r = cornerRatio * tb3 - tb3 / 2f;
            commons.FormStr0(ref n3, str3, " r = !f!@r@. t@b3@ - t@b3@/2 = ", commons.Format0(r, 1), " mm");
            flatA = secA - (2f * r + tb3);
            formula = "  mAA - (2 x mr + tb3) =";
            names = new string[] { "mAA", "mr", "tb3" };
            values = new float[] { secA, r, tb3 };
            flags = new int[] { 0, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 3);
            commons.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@b3@) = ", formulaStr, commons.Format0(flatA, 1), " mm");
            flatB = secB - (2f * r + tb3);
            formula = "  mBB - (2 x mr + tb3) =";
            names = new string[] { "mBB", "mr", "tb3" };
            values = new float[] { secB, r, tb3 };
            flags = new int[] { 0, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 3);
            commons.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@b3@) = ", formulaStr, commons.Format0(flatB, 1), " mm");
            cornerLen = 1.57f * r;
            formula = "  1.57 x mr =";
            names = new string[] { "mr" };
            values = new float[] { r };
            flags = new int[] { 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 1);
            commons.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", formulaStr, commons.Format0(cornerLen, 1), " mm");
            float area3 = tb3 * (2f * flatA + 2f * flatB + 4f * cornerLen);
            formula = "  tb3 x (2 x a + 2 x b + 4 x u) =";
            names = new string[] { "a", "u", "tb3", "b" };
            values = new float[] { flatA, cornerLen, tb3, flatB };
            flags = new int[] { 1, 1, 1, 1 };
            formulaStr = commons.StrFormu(formula, names, values, flags, 4);
            commons.FormStr0(ref n3, str3, "  Area of cross section:  A@b3@ = ", " t@b3@ . (2a + 2b + 4u) = ", formulaStr, commons.Format0(area3, 0), " mm^2^");
            // BracingChord receives the forces, joint types, β and γc, the gaps and overlaps, and
            // the dimensions, areas, yields and angles of the chord and all three bracings. Each
            // overlap is 0 on a gapped side, q/p on a lapped side and 1 on a fully overlapped
            // side.
            BracingChord(chordAxial, chordMoment, axial1, axial2, axial3, joint1, joint3, beta1, beta2, beta3, gammaC, gap1, overlap1, gap3, overlap3, d0, b0, tc, areaC, sc, fyChord, d1, b1, tb1, area1, fyBrace1, angle1, d2, b2, tb2, area2, fyBrace2, angle2, d3, b3, tb3, area3, fyBrace3, angle3);
            // Each bracing has its own weld routine, paired with its own joint type and overlap.
            // Bracing-2 needs both neighbours' joint states.
            WeldBracing1(joint1, overlap1, angle1, axial1, weld1, fyWeld, d1, b1, tb1, tc);
            // Bracing-2's weld depends on the joint types and overlaps of both sides, so it takes
            // joint1 and joint3 together.
            WeldBracing2(joint1, joint3, overlap1, overlap3, angle2, axial2, weld2, fyWeld, d2, b2, tb2, tc);
            WeldBracing3(joint3, overlap3, angle3, axial3, weld3, fyWeld, d3, b3, tb3, tc);
        }
    }
}
