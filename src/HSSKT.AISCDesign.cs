/*
 * Produces the LRFD design report for a rectangular HSS KT joint, where three braces meet one
 * chord, as one method of the partial HSSKT class. Member ids, weld sizes, weld material and the
 * corner ratio come from the class's HKT lists at the selected position. Section sizes, yield
 * strengths and end forces come from the View component, and gaps, eccentricity and brace angles
 * come from ModifyObject. Values are converted to inches, ksi, kips and in·kips, written line by
 * line through Commons, checked against the validity limits, and then passed to the chord and weld
 * strength methods. A failed hard limit jumps past those methods to the shared ending, which shows
 * Res1 and joins the collected lines into strReport0.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class HSSKT : MonoBehaviour
{
    /// <summary>
    /// Builds the step-by-step report for a KT joint of three rectangular HSS braces on one chord.
    /// It reads geometry, materials and member forces, checks each validity limit, computes section
    /// properties, then passes everything to the chord and weld strength checks.
    /// </summary>
    public void HKTAISC()
    {
        // Both components come from the object named "Main Camera". View supplies the member and
        // section arrays read below, and ModifyObject supplies the gap, eccentricity and angle
        // queries.
        View vi = GameObject.Find("Main Camera").GetComponent<View>();
        ModifyObject mf = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        // A selection of zero or less means no KT connection is picked, and the method writes a
        // message and returns before any member data is read.
        int SelInd = ReadInfoSelHKT();
        // Ind is the position of the selected connection in HKTID. Every HKT list read below
        // (braces, chord, end flags, weld sizes, weld material, corner ratio) is indexed by this
        // same position.
        int Ind = HKTID.IndexOf(SelInd);
        if (SelInd <= 0)
        {
            // No report lines have been written yet, so this exit adds nothing to str3 and leaves
            // n3 unchanged.
            txtMessage.text = "please select HSS KT connection first..";
            // Local references are dropped at every exit, as they are at the normal end of the
            // method.
            mf = null;
            vi = null;
            return;
        }

        // Commons provides the report writer. Every FormStr0 call appends one line to str3 and
        // advances n3, so the report lines follow the order of the calls.
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();

        // These are model member ids, not array positions. MemID turns them into positions below.
        int mb1 = HKTBracing1[Ind];
        int mb2 = HKTBracing2[Ind];
        int mb3 = HKTBracing3[Ind];
        int md = HKTChord[Ind];

        // These stored end flags are only starting values, because the CkBCInter calls overwrite
        // all three.
        int et1 = HKTEnd1[Ind];
        int et2 = HKTEnd2[Ind];
        int et3 = HKTEnd3[Ind];

        // Each result is the member's position in View's per-member arrays. MSection, MAxial1,
        // MAxial2, MMx1, MMx2, MMy1 and MMy2 are all read at these positions.
        int ind1 = vi.MemID.IndexOf(mb1);
        int ind2 = vi.MemID.IndexOf(mb2);
        int ind3 = vi.MemID.IndexOf(mb3);
        int indd = vi.MemID.IndexOf(md);

        // Weld leg sizes for braces 1, 2 and 3, held in inches once converted.
        float wd1, wd2, wd3;

        // Sizes are stored in millimetres, and dividing by 25.4 gives inches. For example, 203.2
        // mm becomes 8.00 in. Every length below is in inches, and all the limits and formulas
        // expect that.
        wd1 = HKTw1[Ind] / 25.4f;
        wd2 = HKTw2[Ind] / 25.4f;
        wd3 = HKTw3[Ind] / 25.4f;
        
        // rRatio is a plain ratio, so it is not converted. Later it sets the corner radius of the
        // chord and of each brace from that member's own wall thickness.
        float rRatio;

        rRatio = HKTRRatio[Ind];

        // Each of the three calls writes typ1, so the value kept is the one from the brace 3 call.
        // That value then steers every strong-axis or weak-axis choice below.
        int typ1;
        string in1, in2, in3;

        // CkBCInter writes the end flags et1..et3 as out parameters, so the HKTEnd values read
        // above are replaced here. It also returns the chord axis type in typ1 and each brace
        // orientation in in1..in3. All three braces must pass, or the method returns with no
        // report.
        bool blRT1 = CkBCInter(mb1, md, out et1, out typ1, out in1);
        // Braces 2 and 3 are tested against the same chord md as brace 1.
        bool blRT2 = CkBCInter(mb2, md, out et2, out typ1, out in2);
        bool blRT3 = CkBCInter(mb3, md, out et3, out typ1, out in3);
        // This exit writes no message of its own.
        if (!blRT1 || !blRT2 || !blRT3)
        {
            mf = null;
            cm = null;
            vi = null;
            return;
        }

        string Cond1;
        // Every GetHSSGap call fills these twelve points, and each later call overwrites them.
        Vector3 Poi1, Poi2, Poi3, Poi4, Poi5, Poi6;
        Vector3 Poi7, Poi8, Poi9, Poi10, Poi11, Poi12;
        Cond1 = "";
        // The outer braces 1 and 3 must form a gap. Any other layout is refused before any report
        // line is written.
        mf.GetHSSGap(mb1, mb3, md, et1, et3, in1, in3, typ1, out Cond1, out Poi1, out Poi2, out Poi3,
        out Poi4, out Poi5, out Poi6, out Poi7, out Poi8, out Poi9, out Poi10,
        out Poi11, out Poi12);
        // Only the status string of this first call is tested, and its returned length is not
        // kept.
        if (Cond1 != "GAP")
        {
            txtMessage.text = "left and right members are overlapping, not acceptble, must be with gap.";
            mf = null;
            cm = null;
            vi = null;
            return;
        }

        // All strengths are in ksi after conversion. Fywd is the weld strength passed to the three
        // weld checks.
        float Fyc, Fybr1, Fybr2, Fybr3, Fywd;
        int indc, indb1, indb2, indb3;
        float dc, bc, tc, db1, bb1, tb1, db2, bb2, tb2, db3, bb3, tb3;

        // Yield strength is stored in MPa, and 0.145 turns it into ksi. For example, 345 MPa
        // becomes 50.0 ksi. The section and material indices are 1-based and are shifted down by
        // one for the arrays.
        Fyc = vi.Fy[vi.MatType[vi.MSection[indd] - 1] - 1] * 0.145f;
        Fybr1 = vi.Fy[vi.MatType[vi.MSection[ind1] - 1] - 1] * 0.145f;
        Fybr2 = vi.Fy[vi.MatType[vi.MSection[ind2] - 1] - 1] * 0.145f;
        Fybr3 = vi.Fy[vi.MatType[vi.MSection[ind3] - 1] - 1] * 0.145f;
        // The weld material index from HKTMatWeld goes straight into Fy, without the MatType step
        // the members use. It is also 1-based.
        Fywd = vi.Fy[HKTMatWeld[Ind] - 1] * 0.145f;

        // Steel modulus in ksi. It matches the ksi yield values used in the slenderness limits
        // further down.
        float Es = 29000f;

        // indc is the chord's 0-based section row. The same row of ds, bs and ts gives the Height,
        // Width and Thickness printed in the report.
        indc = vi.MSection[indd] - 1;
        dc = vi.ds[indc].Value / 25.4f;
        bc = vi.bs[indc].Value / 25.4f;
        tc = vi.ts[indc].Value / 25.4f;

        // Each brace reads its own section row, so a brace may use a different section from the
        // chord and from the other braces.
        indb1 = vi.MSection[ind1] - 1;
        db1 = vi.ds[indb1].Value / 25.4f;
        bb1 = vi.bs[indb1].Value / 25.4f;
        tb1 = vi.ts[indb1].Value / 25.4f;

        indb2 = vi.MSection[ind2] - 1;
        db2 = vi.ds[indb2].Value / 25.4f;
        bb2 = vi.bs[indb2].Value / 25.4f;
        tb2 = vi.ts[indb2].Value / 25.4f;

        indb3 = vi.MSection[ind3] - 1;
        db3 = vi.ds[indb3].Value / 25.4f;
        bb3 = vi.bs[indb3].Value / 25.4f;
        tb3 = vi.ts[indb3].Value / 25.4f;

        // Nuc and Muc are the chord's design force and moment. Nu1 to Nu3 are each brace's force
        // at the end that meets the chord.
        float Nuc, Muc;
        float Nu1, Nu2, Nu3;

        // Axial forces are stored in kN, and 0.225 gives kips. For example, 100 kN becomes 22.5
        // kips. The chord takes the smaller signed value of its two ends, so a negative value is
        // chosen over any positive one.
        Nuc = vi.MAxial1[indd] * 0.225f;
        // Example: MAxial1 = 50 kN and MAxial2 = −40 kN give 11.25 and −9.0 kips, so Nuc becomes
        // −9.0.
        if (vi.MAxial2[indd] * 0.225f < Nuc)
        {
            Nuc = vi.MAxial2[indd] * 0.225f;
        }
        // A typ1 below 2 means the braces land on the chord's strong-axis face, so Mx is used.
        // Otherwise My is used. Either way, the larger magnitude of the two ends is kept.
        if (typ1<2)
        {
            // 0.738 turns kN·m into kip·ft, and 12 turns that into in·kips. For example, 10 kN·m
            // becomes 88.6 in·kips.
            Muc = Mathf.Abs(vi.MMx1[indd]) * 0.738f * 12f;
            // Example: end moments of −12 and 8 kN·m become 106.3 and 70.8 in·kips, so Muc is
            // 106.3 and the sign is dropped.
            if(Mathf.Abs(vi.MMx2[indd])*0.738f*12f > Muc)
            {
                Muc = Mathf.Abs(vi.MMx2[indd]) * 0.738f * 12f;
            }
        }
        else
        {
            // On the weak-axis face, the same largest-magnitude rule is applied to the My end
            // moments.
            Muc = Mathf.Abs(vi.MMy1[indd]) * 0.738f * 12f;
            if (Mathf.Abs(vi.MMy2[indd]) * 0.738f * 12f > Muc)
            {
                Muc = Mathf.Abs(vi.MMy2[indd]) * 0.738f * 12f;
            }
        }

        // The end flag picks which end of each brace meets the chord. End 1 uses MAxial1, and any
        // other value uses MAxial2.
        if (et1 == 1)
        {
            Nu1 = vi.MAxial1[ind1] * 0.225f;
        }
        else
        {
            Nu1 = vi.MAxial2[ind1] * 0.225f;
        }
        // Brace 2 and brace 3 follow the same end rule, each with its own flag from CkBCInter.
        if (et2 == 1)
        {
            Nu2 = vi.MAxial1[ind2] * 0.225f;
        }
        else
        {
            Nu2 = vi.MAxial2[ind2] * 0.225f;
        }
        if (et3 == 1)
        {
            Nu3 = vi.MAxial1[ind3] * 0.225f;
        }
        else
        {
            Nu3 = vi.MAxial2[ind3] * 0.225f;
        }

        // The header is written only after all three early exits have passed, so a refused
        // selection adds no lines to the report.
        cm.FormStr0(ref n3, str3, "# Design for KT HSS Connection (LRFD)#");
        cm.FormStr0(ref n3, str3, "  * Reference: Hollow Structural Section Connections and Trusses, by J.A. Packer, J.E. Henderson* ");
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "#Given:#");
        cm.FormStr0(ref n3, str3, "-");
        // The chord is labelled with its member id and the shape name held in SShape for its
        // section row.
        cm.FormStr0(ref n3, str3, "  *Chord:* M-" + md + " " + vi.SShape[vi.MSection[indd] - 1]);
        cm.FormStr0(ref n3, str3, "  Height:   d@c@ = ", cm.Format0(dc, 2), " in.");
        cm.FormStr0(ref n3, str3, "  Width:   b@c@ = ", cm.Format0(bc, 2), " in.");
        cm.FormStr0(ref n3, str3, "  Thickness:  t@c@ = ", cm.Format0(tc, 3), " in.");
        cm.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yc@ = ", cm.Format0(Fyc, 0), " ksi");

        float d0v, b0v;
        // When the chord is loaded on its weak-axis face, depth and width swap. That way d0 and b0
        // always describe the face the braces land on.
        if (typ1 < 2)
        {
            // On the strong-axis face, d0 and b0 are simply the chord's own height and width.
            d0v = dc;
            cm.FormStr0(ref n3, str3, "  height for design:   d@0@ = d@c@ = ", cm.Format0(d0v, 2), " in.");
            b0v = bc;
            cm.FormStr0(ref n3, str3, "  width for design:   b@0@ = b@c@ = ", cm.Format0(b0v, 2), " in.");
        }
        else
        {
            d0v = bc;
            cm.FormStr0(ref n3, str3, " height for design:   d@0@ = b@c@ = ", cm.Format0(d0v, 2), " in.");
            b0v = dc;
            cm.FormStr0(ref n3, str3, " width for design:   b@0@ = d@c@ = ", cm.Format0(b0v, 2), " in.");
        }

        cm.FormStr0(ref n3, str3, "-");

        // Brace 1 is printed as the left brace. Its listed sizes are the raw section values,
        // before any orientation swap.
        cm.FormStr0(ref n3, str3, "  *left member, Bracing - 1:* M-" + mb1 + " " + vi.SShape[vi.MSection[ind1] - 1]);
        cm.FormStr0(ref n3, str3, "  Height:   d@b1@ = ", cm.Format0(db1, 2), " in.");
        cm.FormStr0(ref n3, str3, "  Width:   b@b1@ = ", cm.Format0(bb1, 2), " in.");
        cm.FormStr0(ref n3, str3, "  Thickness:  t@b1@ = ", cm.Format0(tb1, 3), " in.");
        cm.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yb1@ = ", cm.Format0(Fybr1, 0), " ksi");

        float d1v, b1v;
        // Orientation "X" keeps the brace's own width as the design width. Any other orientation
        // swaps width and depth, so b1 is always the width measured across the chord face.
        if (in1 == "X")
        {
            // Example: for a brace with db1 = 8 in. and bb1 = 4 in., "X" gives b1 = 4 and d1 = 8,
            // and any other orientation gives b1 = 8 and d1 = 4.
            b1v = bb1;
            cm.FormStr0(ref n3, str3, " width for design:   b@1@ = b@b1@ = ", cm.Format0(b1v, 2), " in.");
            d1v = db1;
            cm.FormStr0(ref n3, str3, " height for design:   d@1@ = d@b1@ = ", cm.Format0(d1v, 2), " in.");
        }
        else
        {
            b1v = db1;
            cm.FormStr0(ref n3, str3, " width for design:   b@1@ = d@b1@ = ", cm.Format0(b1v, 2), " in.");
            d1v = bb1;
            cm.FormStr0(ref n3, str3, " height for design:   d@1@ = b@b1@ = ", cm.Format0(d1v, 2), " in.");
        }

        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "  *middle member, Bracing - 2:* M-" + mb2 + " " + vi.SShape[vi.MSection[ind2] - 1]);
        cm.FormStr0(ref n3, str3, "  Height:   d@b2@ = ", cm.Format0(db2, 2), " in.");
        cm.FormStr0(ref n3, str3, "  Width:   b@b2@ = ", cm.Format0(bb2, 2), " in.");
        cm.FormStr0(ref n3, str3, "  Thickness:  t@b2@ = ", cm.Format0(tb2, 3), " in.");
        cm.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yb2@ = ", cm.Format0(Fybr2, 0), " ksi");

        float d2v, b2v;
        // Brace 2 uses the same orientation rule, with in2 from its own CkBCInter call.
        if (in2 == "X")
        {
            b2v = bb2;
            cm.FormStr0(ref n3, str3, " width for design:   b@2@ = b@b2@ = ", cm.Format0(b2v, 2), " in.");
            d2v = db2;
            cm.FormStr0(ref n3, str3, " height for design:   d@2@ = d@b2@ = ", cm.Format0(d2v, 2), " in.");
        }
        else
        {
            b2v = db2;
            cm.FormStr0(ref n3, str3, " width for design:   b@2@ = d@b2@ = ", cm.Format0(b2v, 2), " in.");
            d2v = bb2;
            cm.FormStr0(ref n3, str3, " height for design:   d@2@ = b@b2@ = ", cm.Format0(d2v, 2), " in.");
        }

        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "  *right member, Bracing - 3:* M-" + mb3 + " " + vi.SShape[vi.MSection[ind3] - 1]);
        cm.FormStr0(ref n3, str3, "  Height:   d@b3@ = ", cm.Format0(db3, 2), " in.");
        cm.FormStr0(ref n3, str3, "  Width:   b@b3@ = ", cm.Format0(bb3, 2), " in.");
        cm.FormStr0(ref n3, str3, "  Thickness:  t@b3@ = ", cm.Format0(tb3, 3), " in.");
        cm.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yb3@ = ", cm.Format0(Fybr3, 0), " ksi");

        float d3v, b3v;
        // Brace 3 uses the same orientation rule, with in3.
        if (in3 == "X")
        {
            b3v = bb3;
            cm.FormStr0(ref n3, str3, " width for design:   b@3@ = b@b3@ = ", cm.Format0(b3v, 2), " in.");
            d3v = db3;
            cm.FormStr0(ref n3, str3, " height for design:   d@3@ = d@b3@ = ", cm.Format0(d3v, 2), " in.");
        }
        else
        {
            b3v = db3;
            cm.FormStr0(ref n3, str3, " width for design:   b@3@ = d@b3@ = ", cm.Format0(b3v, 2), " in.");
            d3v = bb3;
            cm.FormStr0(ref n3, str3, " height for design:   d@3@ = b@b3@ = ", cm.Format0(d3v, 2), " in.");
        }

        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "-");

        // The weld sizes were already converted at the top, so a 6.35 mm leg prints as 0.250 in.
        cm.FormStr0(ref n3, str3, "  leg size of weld for bracing - 1:   w@1@ = ", cm.Format0(wd1, 3), " in.");
        cm.FormStr0(ref n3, str3, "  leg size of weld for bracing - 2:   w@2@ = ", cm.Format0(wd2, 3), " in.");
        cm.FormStr0(ref n3, str3, "  leg size of weld for bracing - 3:   w@3@ = ", cm.Format0(wd3, 3), " in.");

        cm.FormStr0(ref n3, str3, "  ratio of outside corner to thickness for HSS:   !f!@r@ = ", cm.Format0(rRatio, 2));

        float bet1,bet2,bet3;

        // WebtoChordAngle returns degrees. The lap formulas below convert the angle to radians
        // before taking the sine.
        bet1 = mf.WebtoChordAngle(mb1, md);
        cm.FormStr0(ref n3, str3, "  angle between bracing-1 and chord:   !j!@1@ = ", cm.Format0(bet1,1));
        bet2 = mf.WebtoChordAngle(mb2, md);
        cm.FormStr0(ref n3, str3, "  angle between bracing-2 and chord:   !j!@2@ = ", cm.Format0(bet2,1));
        bet3 = mf.WebtoChordAngle(mb3, md);
        cm.FormStr0(ref n3, str3, "  angle between bracing-3 and chord:   !j!@3@ = ", cm.Format0(bet3,1));

        float oo0;
        // The eccentricity is measured from braces 1 and 2 on the chord face that typ1 selects.
        // Like the gaps, it comes back in millimetres.
        oo0 = mf.GetHSSEccen(mb1, mb2, md, typ1);

        string Cond3, Cond4;
        float OverV1, OverV3;
        float g1, g3;
        // Both overlaps stay 0 on a gapped side. They become 1 for a full overlap, or q/p for a
        // partial lap, further down.
        OverV1 = 0;
        OverV3 = 0;

        // The first gap call gives the 1–2 gap and its status. A second call gives the 2–3 gap.
        // Brace 2 goes first in both calls, so brace 2 is the overlapping member in any lap.
        g1 = mf.GetHSSGap(mb2,mb1,md,et2,et1,in2,in1,typ1,out Cond3,out Poi1,out Poi2,out Poi3,
        out Poi4,out Poi5,out Poi6,out Poi7,out Poi8,out Poi9,out Poi10,
        out Poi11,out Poi12);

        // This call overwrites the twelve points again. Only g3 and Cond4 are used from it.
        g3 = mf.GetHSSGap(mb2, mb3, md, et2, et3, in2, in3, typ1, out Cond4, out Poi1, out Poi2, out Poi3,
        out Poi4, out Poi5, out Poi6, out Poi7, out Poi8, out Poi9, out Poi10,
        out Poi11, out Poi12);

        // Gaps and eccentricity come back in millimetres and are turned into inches here, before
        // they are printed or compared.
        g1 = g1 / 25.4f;
        g3 = g3 / 25.4f;
        oo0 = oo0 / 25.4f;

        cm.FormStr0(ref n3, str3, "-");

        // "GAP" gives a clear distance. "LAP" gives a negative g. Any other status is a full
        // overlap, which sets the overlap to 1.0 and skips the partial-lap limits below.
        if (Cond3 == "GAP")
        {
            // Example: a 50.8 mm gap prints here as 2.00 in.
            cm.FormStr0(ref n3, str3, " from member layout, bracing-2 and bracing -1 with the gap: g@1@ = ", cm.Format0(g1, 2), " in.");
        }
        else if (Cond3 == "LAP")
        {
            // For a lap the printed g1 is negative. For example, an overlap length of 1.5 in.
            // prints as −1.50 in.
            cm.FormStr0(ref n3, str3, " from member layout, bracing -2 overlapping, bracing -1 overlapped:  g@1@ = ", cm.Format0(g1, 2), " in.");
        }
        else
        {
            // Under full overlap, g1 is not printed. Later the width and height checks treat this
            // side like a lap, but the q/p, thickness and brace-width checks are skipped.
            OverV1 = 1;
            cm.FormStr0(ref n3, str3, " from member layout, bracing -2 overlapping, bracing -1 overlapped, Full overlap:  O@v1@ = 1.0" );
        }

        cm.FormStr0(ref n3, str3, "-");

        if (Cond4 == "GAP")
        {
            cm.FormStr0(ref n3, str3, " from member layout, bracing-2 and bracing -3 with the gap: g@3@ = ", cm.Format0(g3, 2), " in.");
        }
        else if (Cond4 == "LAP")
        {
            cm.FormStr0(ref n3, str3, " from member layout, bracing -2 overlapping, bracing -3 overlapped:  g@3@ = ", cm.Format0(g3, 2), " in.");
        }
        else
        {
            // The 2–3 side follows the same full-overlap rule.
            OverV3 = 1;
            cm.FormStr0(ref n3, str3, " from member layout, bracing -2 overlapping, bracing -3 overlapped, Full overlap:  O@v3@ = 1.0");
        }

        cm.FormStr0(ref n3, str3, "-");
        // e0 is printed in inches with its sign kept, since the sign matters for the −0.55 to 0.25
        // range check.
        cm.FormStr0(ref n3, str3, "from member layout, eccentricity from center line of chord:  e@0@ =", cm.Format0(oo0, 2), " in.");

        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, " *Loading:*");
        // Without a license, all five forces are replaced by fixed values, so the report and
        // strength checks no longer use the model forces.
        if (vi.blLicense == false)
        {
            // The fixed values are −20 kips chord force, 10 in·kips chord moment, and 20, 10 and
            // 20 kips for braces 1 to 3.
            Nuc = -20f;
            Muc = 10f;
            Nu1 = 20f;
            Nu2 = 10f;
            Nu3 = 20f;
            txtMessage.text = "for demo version, some loadings are default, Please purchase the license...";
        }
        // These lines print the forces after any replacement, so the report shows the values the
        // strength checks receive.
        cm.FormStr0(ref n3, str3, " axial force in chord (min. of two ends):   N@uc@ = ", cm.Format0(Nuc, 1), " kips");
        cm.FormStr0(ref n3, str3, " design moment in chord (max. of two ends):   M@uc@ = ", cm.Format0(Muc, 1), " in.kips");
        cm.FormStr0(ref n3, str3, " axial force at the end of bracing - 1:   N@ub1@ = ", cm.Format0(Nu1, 1), " kips");
        cm.FormStr0(ref n3, str3, " axial force at the end of bracing - 2:   N@ub2@ = ", cm.Format0(Nu2, 1), " kips");
        cm.FormStr0(ref n3, str3, " axial force at the end of bracing - 3:   N@ub3@ = ", cm.Format0(Nu3, 1), " kips");

        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "#Results:#");
        cm.FormStr0(ref n3, str3, "-");

        //1. Check the validity about eccentricity, and gap between bracings

        cm.FormStr0(ref n3, str3, "   * Check Range of Validity * ");

        // Checks run in this order: eccentricity, gap or overlap, height ratios, width ratios,
        // slenderness, then aspect ratios. Only the first four groups jump to L10 on a No, and the
        // rest report No and carry on.
        cm.FormStr0(ref n3, str3, " *Check Eccentricity * ");
        string Formu;
        string[] StrV;
        float[] VV;
        int[] dd;
        string ee;

        // StrFormu receives the symbolic formula text, the symbol names, their values, a digit
        // count per value and the number of symbols. Its result ee is printed between the label
        // and the final value.
        Formu = " (e0) / d0 =";
        StrV = new string[] { "d0", "e0" };
        VV = new float[] { d0v, oo0 };
        dd = new int[] { 2, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " e@0@ / d@0@ = ", ee, cm.Format0(oo0 / d0v, 2));

        // The allowed range for e0/d0 is −0.55 to 0.25. For example, e0 = 1.0 in. and d0 = 8.0 in.
        // give 0.125, which passes. A negative e0 also passes down to −0.55.
        if (oo0 / d0v < -0.55f || oo0 / d0v > 0.25f)
        {
            cm.FormStr0(ref n3, str3, " e@0@/d@0@ < -0.55 or  e@0@/d@0@ > 0.25 ,  No");
            // The jump lands at the shared ending, so the report still closes with the lines
            // written so far, ending on this No line.
            goto L10;
        }
        cm.FormStr0(ref n3, str3, "  -0.55 <= e@0@/d@0@ <= 0.25,  OK");

        // For side 1–2, OverVV holds q and OverVW holds p. They are only given working values in
        // the lap branch.
        float OverVV, OverVW;
        OverVV = 0;
        OverVW = 1f;

        //2. Check the gap case
        if (Cond3 == "GAP")
        {
            // Minimum gap ratio: g/b0 ≥ ½[1 − (b1 + b2 + d1 + d2)/(4 b0)]. With all brace sides at
            // 4 in. and b0 = 8 in., the bound is 0.25, so the gap needs at least 2 in.
            if (g1 / b0v < 0.5f * (1 - (b1v + b2v + d1v + d2v) / 4f / b0v))
            {
                // Example: 4 × 4 in. braces on b0 = 10 in. give a bound of 0.5 × (1 − 16/40) =
                // 0.30, so g1 must be at least 3.0 in.
                cm.FormStr0(ref n3, str3, " g@1@ / b@0@ < [1 - (b@1@ + b@2@ + d@1@ + d@2@)/(4 b@0@)]/2.0 ,  No ");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, " g@1@ / b@0@ >= [1 - (b@1@ + b@2@ + d@1@ + d@2@)/(4 b@0@)]/2.0 ,  OK ");
        }
        else if (Cond3 == "LAP")
        {

            // In a lap, g is negative, so −g is the overlap length q along the chord face.
            OverVV = -g1;
            // The formula trace shows how q is reached. For g1 = −1.50 in., q1 = 1.50 in.
            Formu = " - (g1) =";
            StrV = new string[] { "g1" };
            VV = new float[] { g1 };
            dd = new int[] { 2 };
            ee = cm.StrFormu(Formu, StrV, VV, dd, 1);
            cm.FormStr0(ref n3, str3, " q@1@ = ", " - g@1@ = ", ee, cm.Format0(OverVV, 2));

            // p is the length that the overlapping brace 2 covers on the chord face, d2/sin θ2.
            // For example, d2 = 4 in. at 45° gives p = 5.66 in.
            OverVW = d2v / Mathf.Sin(bet2 * 3.1415927f / 180f);
            Formu = " d2 / sin(Ang2) =";
            StrV = new string[] { "d2", "Ang2" };
            VV = new float[] { d2v, bet2 };
            dd = new int[] { 2,1 };
            ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
            cm.FormStr0(ref n3, str3, " p@1@ = ", " d@2@ / sin(!j!@2@) = ", ee, cm.Format0(OverVW, 2));

            // Overlap ratio Ov = q/p. With q = 1.5 in. and p = 5.66 in., Ov = 0.265, which passes
            // the 25% minimum.
            OverV1 = OverVV/OverVW;
            Formu = " q1 /p1  =";
            StrV = new string[] { "q1", "p1" };
            VV = new float[] { OverVV, OverVW };
            dd = new int[] { 2, 2 };
            ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
            cm.FormStr0(ref n3, str3, " O@v1@ = ", " q@1@ /p@1@ = ", ee, cm.Format0(OverV1, 2));

            // An overlap of exactly 0.25 passes, because the comparison is strict.
            if (OverV1 < 0.25)
            {
                cm.FormStr0(ref n3, str3, " O@v1@ < 25% ,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, " O@v1@ >= 25%,  OK");

            // The overlapping brace 2 must be no thicker than the overlapped brace, and at least
            // 0.75 times its width.
            if (tb2 > tb1)
            {
                cm.FormStr0(ref n3, str3, " t@b2@ > t@b1@ ,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, " t@b2@ <= t@b1@ ,  OK");

            // Example: b1 = 6 in. needs b2 of at least 4.5 in., so a 4 in. brace 2 stops the
            // checks here.
            if (b2v < 0.75f * b1v)
            {
                cm.FormStr0(ref n3, str3, " b@2@ < 0.75 b@1@ ,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, " b@2@ >= 0.75 b@1@ ,  OK");
        }

        // OverVU and OverVZ are q and p for the 2–3 side. They are kept apart so the side 1–2
        // values stay intact.
        float OverVU, OverVZ;
        OverVU = 0;
        OverVZ = 1f;

        //2. check Gap case
        if (Cond4 == "GAP")
        {
            // This is the same minimum-gap rule as side 1–2, applied to braces 2 and 3.
            if (g3 / b0v < 0.5f * (1 - (b2v + b3v + d2v + d3v) / 4f / b0v))
            {
                cm.FormStr0(ref n3, str3, " g@3@ / b@0@ < [1 - (b@2@ + b@3@ + d@2@ + d@3@)/(4 b@0@)]/2.0 ,  No ");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, " g@3@ / b@0@ >= [1 - (b@2@ + b@3@ + d@2@ + d@3@)/(4 b@0@)]/2.0 ,  OK ");
        }
        else if (Cond4 == "LAP")
        {
            // q3 is the positive overlap length on the 2–3 side.
            OverVU = -g3;
            Formu = " - (g3) =";
            StrV = new string[] { "g3" };
            VV = new float[] { g3 };
            dd = new int[] { 2 };
            ee = cm.StrFormu(Formu, StrV, VV, dd, 1);
            cm.FormStr0(ref n3, str3, " q@3@ = ", " - g@3@ = ", ee, cm.Format0(OverVU, 2));

            // p3 is again based on brace 2, the overlapping member on both sides, so p3 equals p1
            // whenever both sides lap.
            OverVZ = d2v / Mathf.Sin(bet2 * 3.1415927f / 180f);
            Formu = " d2 / sin(Ang2) =";
            StrV = new string[] { "d2", "Ang2" };
            VV = new float[] { d2v, bet2 };
            dd = new int[] { 2,1 };
            ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
            cm.FormStr0(ref n3, str3, " p@3@ = ", " d@2@ / sin(!j!@2@) = ", ee, cm.Format0(OverVZ, 2));

            // Example: q3 = 2.0 in. over p3 = 5.66 in. gives Ov3 = 0.35, which passes.
            OverV3 = OverVU/OverVZ;
            Formu = " q3 /p3  =";
            StrV = new string[] { "q3", "p3" };
            VV = new float[] { OverVU, OverVZ };
            dd = new int[] { 2, 2 };
            ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
            cm.FormStr0(ref n3, str3, " O@v3@ = ", " q@3@ /p@3@ = ", ee, cm.Format0(OverV3, 2));

            if (OverV3 < 0.25)
            {
                cm.FormStr0(ref n3, str3, " O@v3@ < 25% ,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, " O@v3@ >= 25%,  OK");

            // When this side laps, brace 2 must also be no thicker than brace 3.
            if (tb2 > tb3)
            {
                cm.FormStr0(ref n3, str3, " t@b2@ > t@b3@ ,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, " t@b2@ <= t@b3@ ,  OK");

            // Example: b3 = 5 in. needs b2 of at least 3.75 in.
            if (b2v < 0.75f * b3v)
            {
                cm.FormStr0(ref n3, str3, " b@2@ < 0.75 b@3@ ,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, " b@2@ >= 0.75 b@3@ ,  OK");
        }
        //3. Check width ratio

        if (Cond3 == "GAP")
        {
            // A gapped brace needs a width ratio of 0.35 to 1.0, plus a floor that rises with
            // chord slenderness, 0.1 + 0.01 b0/tc. For example, b0/tc = 20 gives a floor of 0.30.
            // An overlapped brace only needs 0.25 to 1.0.
            if (d1v / b0v < 0.35f || d1v / b0v > 1.0f)
            {
                // Example: d1 = 3 in. on b0 = 10 in. gives 0.30, which fails the 0.35 minimum for
                // a gapped brace.
                cm.FormStr0(ref n3, str3, " d@1@/b@0@ < 0.35 or d@1@/b@0@ > 1.0,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  0.35 <= d@1@/b@0@ <= 1.0,  OK");
            // Example: b0 = 10 in. and tc = 0.25 in. give b0/tc = 40, so the floor is 0.50,
            // stricter than 0.35.
            if (d1v / b0v < 0.1f + 0.01f * b0v / tc)
            {
                cm.FormStr0(ref n3, str3, " d@1@/b@0@ < 0.1 + 0.01 b@0@/t@c@,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, " d@1@/b@0@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
        }
        else
        {
            // This branch covers both a partial lap and a full overlap on side 1–2.
            if (d1v / b0v < 0.25f || d1v / b0v > 1.0f)
            {
                cm.FormStr0(ref n3, str3, " d@1@/b@0@ < 0.25 or d@1@/b@0@> 1.0,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  0.25 <= d@1@/b@0@ <= 1.0,  OK");
        }

        // Brace 3's height ratio follows the same rule, chosen by the status of the 2–3 side.
        if (Cond4 == "GAP")
        {
            if (d3v / b0v < 0.35f || d3v / b0v > 1.0f)
            {
                cm.FormStr0(ref n3, str3, " d@3@/b@0@ < 0.35 or d@3@/b@0@ > 1.0,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  0.35 <= d@3@/b@0@ <= 1.0,  OK");
            if (d3v / b0v < 0.1f + 0.01f * b0v / tc)
            {
                cm.FormStr0(ref n3, str3, " d@3@/b@0@ < 0.1 + 0.01 b@0@/t@c@,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, " d@3@/b@0@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
        }
        else
        {
            if (d3v / b0v < 0.25f || d3v / b0v > 1.0f)
            {
                cm.FormStr0(ref n3, str3, " d@3@/b@0@ < 0.25 or d@3@/b@0@> 1.0,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  0.25 <= d@3@/b@0@ <= 1.0,  OK");
        }

        // Brace 2 uses the stricter gap limits only when both of its sides are gaps. A lap on
        // either side puts it under the overlap limits.
        if (Cond3 == "GAP" && Cond4 == "GAP")
        {
            // Brace 2's height ratio d2/b0 uses the same bounds and floor as the outer braces.
            if (d2v / b0v < 0.35f || d2v / b0v > 1.0f)
            {
                cm.FormStr0(ref n3, str3, " d@2@/b@0@ < 0.35 or d@2@/b@0@ > 1.0,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  0.35 <= d@2@/b@0@ <= 1.0,  OK");
            if (d2v / b0v < 0.1f + 0.01f * b0v / tc)
            {
                cm.FormStr0(ref n3, str3, " d@2@/b@0@ < 0.1 + 0.01 b@0@/t@c@,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, " d@2@/b@0@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
        }
        else
        {
            if (d2v / b0v < 0.25f || d2v / b0v > 1.0f)
            {
                cm.FormStr0(ref n3, str3, " d@2@/b@0@ < 0.25 or d@2@/b@0@> 1.0,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  0.25 <= d@2@/b@0@ <= 1.0,  OK");
        }

        // effSide and the three width ratios start at 0. All of them are set before USBracingChord
        // reads them.
        float effSide;
        effSide = 0;

        float Im1, Im2, Im3;
        Im1 = 0; Im2 = 0; Im3 = 0;

        float beta;
        // The effective width ratio averages the six brace side lengths over b0. For example, all
        // sides at 4 in. with b0 = 8 in. give 0.50.
        beta = (d1v + b1v + d2v + b2v + d3v + b3v) / (6f * b0v);
        Formu = " (d1 + b1 + d2 + b2 + d3 + b3) / (4 x b0) =";
        StrV = new string[] { "b0", "b1", "d1", "b2", "d2", "d3", "b3" };
        VV = new float[] { b0v, b1v, d1v, b2v, d2v, d3v, b3v };
        dd = new int[] { 2, 2, 2, 2, 2, 2, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 7);
        cm.FormStr0(ref n3, str3, " !b!@eff@ = ", " (d@1@ + b@1@ + d@2@ + b@2@ + d@3@ + b@3@) / (6 b@0@) = ", ee, cm.Format0(beta, 2));

        // Im1 is brace 1's width ratio, for example 4 in. on b0 = 8 in. gives 0.50. It goes to the
        // chord check along with Im2 and Im3.
        Im1 = b1v / b0v;
        Formu = " b1 / b0 =";
        StrV = new string[] { "b1", "b0" };
        VV = new float[] { b1v, b0v };
        dd = new int[] { 2, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " !b!@1@ = ", " b@1@ / b@0@ = ", ee, cm.Format0(Im1, 2));

        // The width ratio uses the same limits as the height ratio, including the slenderness
        // floor on a gapped side.
        if (Cond3 == "GAP")
        {
            if (Im1 < 0.35f || Im1 > 1.0f)
            {
                cm.FormStr0(ref n3, str3, " !b!@1@ < 0.35 or !b!@1@ > 1.0,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  0.35 <= !b!@1@ <= 1.0,  OK");
            if (Im1 < 0.1f + 0.01f * b0v / tc)
            {
                cm.FormStr0(ref n3, str3, " !b!@1@ < 0.1 + 0.01 b@0@/t@c@,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  !b!@1@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
        }
        else
        {
            if (Im1 < 0.25f || Im1 > 1.0f)
            {
                cm.FormStr0(ref n3, str3, " !b!@1@ < 0.25 or !b!@1@ > 1.0,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  0.25 <= !b!@1@ <= 1.0,  OK");
        }

        // Im3 is brace 3's width ratio, checked against the 2–3 side status.
        Im3 = b3v / b0v;
        Formu = " b3 / b0 =";
        StrV = new string[] { "b3", "b0" };
        VV = new float[] { b3v, b0v };
        dd = new int[] { 2, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " !b!@3@ = ", " b@3@ / b@0@ = ", ee, cm.Format0(Im3, 2));

        if (Cond4 == "GAP")
        {
            if (Im3 < 0.35f || Im3 > 1.0f)
            {
                cm.FormStr0(ref n3, str3, " !b!@3@ < 0.35 or !b!@3@ > 1.0,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  0.35 <= !b!@3@ <= 1.0,  OK");
            if (Im3 < 0.1f + 0.01f * b0v / tc)
            {
                cm.FormStr0(ref n3, str3, " !b!@3@ < 0.1 + 0.01 b@0@/t@c@,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  !b!@3@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
        }
        else
        {
            if (Im3 < 0.25f || Im3 > 1.0f)
            {
                cm.FormStr0(ref n3, str3, " !b!@3@ < 0.25 or !b!@3@ > 1.0,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  0.25 <= !b!@3@ <= 1.0,  OK");
        }

        // Im2 is brace 2's width ratio, checked with the gap limits only when both sides gap.
        Im2 = b2v / b0v;
        Formu = " b2 / b0 =";
        StrV = new string[] { "b2", "b0" };
        VV = new float[] { b2v, b0v };
        dd = new int[] { 2, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " !b!@2@ = ", " b@2@ / b@0@ = ", ee, cm.Format0(Im2, 2));

        if (Cond3 == "GAP" && Cond4 == "GAP")
        {
            if (Im2 < 0.35f || Im2 > 1.0f)
            {
                cm.FormStr0(ref n3, str3, " !b!@2@ < 0.35 or !b!@2@ > 1.0,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  0.35 <= !b!@2@ <= 1.0,  OK");
            if (Im2 < 0.1f + 0.01f * b0v / tc)
            {
                cm.FormStr0(ref n3, str3, " !b!@2@ < 0.1 + 0.01 b@0@/t@c@,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  !b!@2@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
        }
        else
        {
            if (Im2 < 0.25f || Im2 > 1.0f)
            {
                cm.FormStr0(ref n3, str3, " !b!@2@ < 0.25 or !b!@2@ > 1.0,  No");
                goto L10;
            }
            cm.FormStr0(ref n3, str3, "  0.25 <= !b!@2@ <= 1.0,  OK");
        }


        //4. Tube wall thickness ratio
        effSide = b0v / (2f * tc);

        // γc is half the chord width over its wall thickness. For example, 8 in. over 2 × 0.25 in.
        // gives 16.0.
        Formu = " b0 / ( 2 x tc) =";
        StrV = new string[] { "b0", "tc" };
        VV = new float[] { b0v, tc };
        dd = new int[] { 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, "  !g!@c@ = b@0@ / (2 t@c@) = ", ee, cm.Format0(effSide, 2));
        // The 17.5 limit applies only when both sides gap, and 20 applies otherwise. A value over
        // the limit writes No but does not jump, so the run continues.
        if (Cond3 == "GAP" && Cond4 == "GAP")
        {
            if (effSide > 17.5f)
            {
                cm.FormStr0(ref n3, str3, " !g!@c@ > 17.5 , No");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " !g!@c@ <= 17.5,  OK");
            }
        }
        else
        {
            if (effSide > 20f)
            {
                cm.FormStr0(ref n3, str3, " !g!@c@ > 20 , No");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " !g!@c@ <= 20,  OK");
            }
        }

        Formu = " d0 / tc =";
        StrV = new string[] { "d0", "tc" };
        VV = new float[] { d0v, tc };
        dd = new int[] { 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " d@0@ / t@c@ = ", ee, cm.Format0(d0v / tc, 2));
        // d0/tc is capped at 35 when both sides gap and 40 otherwise. For example, 8 in. over 0.25
        // in. is 32, under both limits.
        if (Cond3 == "GAP" && Cond4 == "GAP")
        {
            if (d0v / tc > 35)
            {
                cm.FormStr0(ref n3, str3, " d@0@/t@c@ > 35 , No");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " d@0@/t@c@ <= 35,  OK");
            }
        }
        else
        {
            if (d0v / tc > 40)
            {
                cm.FormStr0(ref n3, str3, " d@0@/t@c@ > 40 , No");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " d@0@/t@c@ <= 40,  OK");
            }
        }

        // limit is shared by every brace slenderness bound below and is recomputed before each
        // comparison.
        float limit;
        Formu = " db1 / tb1 =";
        StrV = new string[] { "db1", "tb1" };
        VV = new float[] { db1, tb1 };
        dd = new int[] { 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " d@b1@ / t@b1@ = ", ee, cm.Format0(db1 / tb1, 2));
        // The 35 cap on brace height over thickness applies whatever the joint layout.
        if (db1 / tb1 > 35)
        {
            cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ > 35 , No");
        }
        else
        {
            cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ <= 35,  OK");
        }

        if (Cond3 == "GAP")
        {
            // The limit is 1.25 for a gapped brace and 1.1 otherwise, times √(Es/Fy). For
            // example, Fy = 50 ksi gives √580 = 24.1, and the limit is 30.1.
            limit = 1.25f * Pow0(Es / Fybr1, 0.5f);
            // The printed formula writes 29000 for Es as a fixed number, matching the Es set
            // above.
            Formu = " 1.25 x (29000 / Fyb1)^0.5^ =";
            StrV = new string[] { "Fyb1" };
            VV = new float[] { Fybr1 };
            dd = new int[] { 0 };
            ee = cm.StrFormu(Formu, StrV, VV, dd, 1);
            cm.FormStr0(ref n3, str3, " 1.25 (E@s@ / F@yb1@)^0.5^ = ", ee, cm.Format0(limit, 2));
            if (db1 / tb1 <= limit)
            {
                cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ <= 1.25 (E@s@ / F@yb1@)^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ > 1.25 (E@s@ / F@yb1@)^0.5^ ,  No");
            }
        }
        else
        {
            // On an overlapped side the factor is 1.1, so Fy = 50 ksi gives 1.1 × 24.08 = 26.5.
            limit = 1.1f * Pow0(Es / Fybr1, 0.5f);
            Formu = " 1.1 x (29000 / Fyb1)^0.5^ =";
            StrV = new string[] { "Fyb1" };
            VV = new float[] { Fybr1 };
            dd = new int[] { 0 };
            ee = cm.StrFormu(Formu, StrV, VV, dd, 1);
            cm.FormStr0(ref n3, str3, " 1.1 (E@s@ / F@yb1@)^0.5^ = ", ee, cm.Format0(limit, 2));
            if (db1 / tb1 <= limit)
            {
                cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ <= 1.1 (E@s@ / F@yb1@)^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ > 1.1 (E@s@ / F@yb1@)^0.5^ ,  No");
            }
        }

        Formu = " db3 / tb3 =";
        StrV = new string[] { "db3", "tb3" };
        VV = new float[] { db3, tb3 };
        dd = new int[] { 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " d@b3@ / t@b3@ = ", ee, cm.Format0(db3 / tb3, 2));
        // Brace 3 gets the same 35 cap and a 1.25 or 1.1 factor from the 2–3 side status.
        if (db3 / tb3 > 35)
        {
            cm.FormStr0(ref n3, str3, " d@b3@/t@b3@ > 35 , No");
        }
        else
        {
            cm.FormStr0(ref n3, str3, " d@b3@/t@b3@ <= 35,  OK");
        }


        if (Cond4 == "GAP")
        {
            limit = 1.25f * Pow0(Es / Fybr3, 0.5f);
            Formu = " 1.25 x (29000 / Fyb3)^0.5^ =";
            StrV = new string[] { "Fyb3" };
            VV = new float[] { Fybr3 };
            dd = new int[] { 0 };
            ee = cm.StrFormu(Formu, StrV, VV, dd, 1);
            cm.FormStr0(ref n3, str3, " 1.25 (E@s@ / F@yb3@)^0.5^ = ", ee, cm.Format0(limit, 2));
            if (db3 / tb3 <= limit)
            {
                cm.FormStr0(ref n3, str3, " d@b3@/t@b3@ <= 1.25 (E@s@ / F@yb3@)^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " d@b3@/t@b3@ > 1.25 (E@s@ / F@yb3@)^0.5^ ,  No");
            }
        }
        else
        {
            limit = 1.1f * Pow0(Es / Fybr3, 0.5f);
            Formu = " 1.1 x (29000 / Fyb3)^0.5^ =";
            StrV = new string[] { "Fyb3" };
            VV = new float[] { Fybr3 };
            dd = new int[] { 0 };
            ee = cm.StrFormu(Formu, StrV, VV, dd, 1);
            cm.FormStr0(ref n3, str3, " 1.1 (E@s@ / F@yb3@)^0.5^ = ", ee, cm.Format0(limit, 2));
            if (db3 / tb3 <= limit)
            {
                cm.FormStr0(ref n3, str3, " d@b3@/t@b3@ <= 1.1 (E@s@ / F@yb3@)^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " d@b3@/t@b3@ > 1.1 (E@s@ / F@yb3@)^0.5^ ,  No");
            }
        }

        Formu = " db2 / tb2 =";
        StrV = new string[] { "db2", "tb2" };
        VV = new float[] { db2, tb2 };
        dd = new int[] { 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " d@b2@ / t@b2@ = ", ee, cm.Format0(db2 / tb2, 2));
        // Brace 2 gets the 1.25 factor only when both of its sides gap.
        if (db2 / tb2 > 35)
        {
            cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ > 35 , No");
        }
        else
        {
            cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ <= 35,  OK");
        }

        if (Cond3 == "GAP" && Cond4 == "GAP")
        {
            limit = 1.25f * Pow0(Es / Fybr2, 0.5f);
            Formu = " 1.25 x (29000 / Fyb2)^0.5^ =";
            StrV = new string[] { "Fyb2" };
            VV = new float[] { Fybr2 };
            dd = new int[] { 0 };
            ee = cm.StrFormu(Formu, StrV, VV, dd, 1);
            cm.FormStr0(ref n3, str3, " 1.25 (E@s@ / F@yb2@)^0.5^ = ", ee, cm.Format0(limit, 2));
            if (db2 / tb2 <= limit)
            {
                cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ <=  1.25 (E@s@ / F@yb2@)^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ >  1.25 (E@s@ / F@yb2@)^0.5^ ,  No");
            }
        }
        else
        {
            limit = 1.1f * Pow0(Es / Fybr2, 0.5f);
            Formu = " 1.1 x (29000 / Fyb2)^0.5^ =";
            StrV = new string[] { "Fyb2" };
            VV = new float[] { Fybr2 };
            dd = new int[] { 0 };
            ee = cm.StrFormu(Formu, StrV, VV, dd, 1);
            cm.FormStr0(ref n3, str3, " 1.1 (E@s@ / F@yb2@)^0.5^ = ", ee, cm.Format0(limit, 2));
            if (db2 / tb2 <= limit)
            {
                cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ <=  1.1 (E@s@ / F@yb2@)^0.5^,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ >  1.1 (E@s@ / F@yb2@)^0.5^ ,  No");
            }
        }



        // The width-over-thickness checks use the section's own bb over tb, not the
        // orientation-swapped b values.
        Formu = " bb1 / tb1 =";
        StrV = new string[] { "bb1", "tb1" };
        VV = new float[] { bb1, tb1 };
        dd = new int[] { 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " b@b1@ / t@b1@ = ", ee, cm.Format0(bb1 / tb1, 2));
        if (bb1 / tb1 > 35)
        {
            cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ > 35 , No");
        }
        else
        {
            cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ <= 35,  OK");
        }

        if (Cond3 == "GAP")
        {
            // These width checks reuse the same limit formula but write only the result line, with
            // no formula trace.
            limit = 1.25f * Pow0(Es / Fybr1, 0.5f);
            if (bb1 / tb1 <= limit)
            {
                cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ <=  1.25 (E@s@ / F@yb1@)^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ >  1.25 (E@s@ / F@yb1@)^0.5^ ,  No");
            }
        }
        else
        {
            limit = 1.1f * Pow0(Es / Fybr1, 0.5f);
            if (bb1 / tb1 <= limit)
            {
                cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ <=  1.1 (E@s@ / F@yb1@)^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ >  1.1 (E@s@ / F@yb1@)^0.5^ ,  No");
            }
        }

        Formu = " bb3 / tb3 =";
        StrV = new string[] { "bb3", "tb3" };
        VV = new float[] { bb3, tb3 };
        dd = new int[] { 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " b@b3@ / t@b3@ = ", ee, cm.Format0(bb3 / tb3, 2));
        if (bb3 / tb3 > 35)
        {
            cm.FormStr0(ref n3, str3, " b@b3@/t@b3@ > 35 , No");
        }
        else
        {
            cm.FormStr0(ref n3, str3, " b@b3@/t@b3@ <= 35,  OK");
        }

        if (Cond4 == "GAP")
        {
            limit = 1.25f * Pow0(Es / Fybr3, 0.5f);
            if (bb3 / tb3 <= limit)
            {
                cm.FormStr0(ref n3, str3, " b@b3@/t@b3@ <=  1.25 (E@s@ / F@yb3@)^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " b@b3@/t@b3@ >  1.25 (E@s@ / F@yb3@)^0.5^ ,  No");
            }
        }
        else
        {
            limit = 1.1f * Pow0(Es / Fybr3, 0.5f);
            if (bb3 / tb3 <= limit)
            {
                cm.FormStr0(ref n3, str3, " b@b3@/t@b3@ <=  1.1 (E@s@ / F@yb3@)^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " b@b3@/t@b3@ >  1.1 (E@s@ / F@yb3@)^0.5^ ,  No");
            }
        }

        Formu = " bb2 / tb2 =";
        StrV = new string[] { "bb2", "tb2" };
        VV = new float[] { bb2, tb2 };
        dd = new int[] { 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " b@b2@ / t@b2@ = ", ee, cm.Format0(bb2 / tb2, 2));
        if (bb2 / tb2 > 35)
        {
            cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ > 35 , No");
        }
        else
        {
            cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ <= 35,  OK");
        }

        if (Cond3 == "GAP" && Cond4 == "GAP")
        {
            limit = 1.25f * Pow0(Es / Fybr2, 0.5f);
            if (bb2 / tb2 <= limit)
            {
                cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ <= 1.25 (E@s@ / F@yb2@)^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ > 1.25 (E@s@ / F@yb2@)^0.5^ ,  No");
            }
        }
        else
        {
            limit = 1.1f * Pow0(Es / Fybr2, 0.5f);
            if (bb2 / tb2 <= limit)
            {
                cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ <= 1.1 (E@s@ / F@yb2@)^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ > 1.1 (E@s@ / F@yb2@)^0.5^ ,  No");
            }
        }

        // Brace aspect ratios of 0.5 to 2 are reported only, and never stop the run.
        cm.FormStr0(ref n3, str3, "-");

        // The aspect ratio comes from the section's own sizes, so orientation does not change it.
        Formu = " db1 / bb1 =";
        StrV = new string[] { "db1", "bb1" };
        VV = new float[] { db1, bb1 };
        dd = new int[] { 2, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        // Example: 8/4 = 2.0 passes, while 10/4 = 2.5 prints No.
        cm.FormStr0(ref n3, str3, " d@b1@ / b@b1@ = ", cm.Format0(db1 / bb1, 2));
        if (db1 / bb1 < 0.5f || db1 / bb1 > 2.0f)
        {
            cm.FormStr0(ref n3, str3, "  d@b1@/b@b1@ < 0.5 or d@b1@/b@b1@ > 2,  No");
        }
        else
        {
            cm.FormStr0(ref n3, str3, "  0.5 <= d@b1@/b@b1@ <= 2 ,  OK");
        }

        Formu = " db2 / bb2 =";
        StrV = new string[] { "db2", "bb2" };
        VV = new float[] { db2, bb2 };
        dd = new int[] { 2, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " d@b2@ / b@b2@ = ", cm.Format0(db2 / bb2, 2));
        if (db2 / bb2 < 0.5f || db2 / bb2 > 2.0f)
        {
            cm.FormStr0(ref n3, str3, "  d@b2@/b@b2@ < 0.5 or d@b2@/b@b2@ > 2,  No");
        }
        else
        {
            cm.FormStr0(ref n3, str3, "  0.5 <= d@b2@/b@b2@ <= 2 ,  OK");
        }

        cm.FormStr0(ref n3, str3, "-");

        Formu = " db3 / bb3 =";
        StrV = new string[] { "db3", "bb3" };
        VV = new float[] { db3, bb3 };
        dd = new int[] { 2, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " d@b3@ / b@b3@ = ", cm.Format0(db3 / bb3, 2));
        if (db3 / bb3 < 0.5f || db3 / bb3 > 2.0f)
        {
            cm.FormStr0(ref n3, str3, "  d@b3@/b@b3@ < 0.5 or d@b3@/b@b3@ > 2,  No");
        }
        else
        {
            cm.FormStr0(ref n3, str3, "  0.5 <= d@b3@/b@b3@ <= 2 ,  OK");
        }

        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, " * Section Properties for Column *");

        // AA0 and BB0 hold the outside height and width of the section being worked on. r is the
        // mid-wall corner radius, m and n are the two flat lengths, and u is one corner's arc
        // length.
        float AA0, BB0, m, n, r, u, Area0, II0, Sc;
        // The chord properties use its own dc and bc, not d0 and b0, so Icx and Icy keep the
        // section's own axes whatever face the braces land on.
        AA0 = dc;
        cm.FormStr0(ref n3, str3, " A' = d@c@ =", cm.Format0(AA0, 2));

        BB0 = bc;
        cm.FormStr0(ref n3, str3, " B' = b@c@ =", cm.Format0(BB0, 2));

        // The centreline corner radius is the outside corner ratio times t, minus half of t. For
        // example, a ratio of 2.0 with t = 0.5 in. gives r = 0.75 in.
        r = rRatio * tc - tc / 2f;
        // The corner ratio times t gives the outside radius, and subtracting t/2 moves it to
        // mid-wall.
        cm.FormStr0(ref n3, str3, " r = !f!@r@. t@c@ - t@c@/2 = ", cm.Format0(r, 2), " in.");

        // a and b are the flat lengths of the walls between the corners. For example, 8 − (1.5 +
        // 0.5) = 6.0 in.
        m = AA0 - (2f * r + tc);
        // Example: A' = 8 in., r = 0.75 in. and tc = 0.5 in. give a = 6.0 in.
        Formu = "  mAA - (2 x mr + tc) =";
        StrV = new string[] { "mAA", "mr", "tc" };
        VV = new float[] { AA0, r, tc };
        dd = new int[] { 2, 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 3);
        cm.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@c@) = ", ee, cm.Format0(m, 2), " in.");

        // b is the flat of the other pair of walls, B' less the same corner allowance. A square 8
        // in. tube gives b = 6.0 in. as well.
        n = BB0 - (2f * r + tc);
        Formu = "  mBB - (2 x mr + tc) =";
        StrV = new string[] { "mBB", "mr", "tc" };
        VV = new float[] { BB0, r, tc };
        dd = new int[] { 2, 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 3);
        cm.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@c@) = ", ee, cm.Format0(n, 2), " in.");

        // u is the centreline arc length of one rounded corner, 1.57 r, which is a quarter circle.
        u = 1.570f * r;
        // Example: r = 0.75 in. gives u = 1.18 in.
        Formu = "  1.57 x mr =";
        StrV = new string[] { "mr" };
        VV = new float[] { r };
        dd = new int[] { 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 1);
        cm.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", ee, cm.Format0(u, 2), " in.");

        // Area = wall thickness × centreline perimeter: four flats and four corner arcs.
        Area0 = tc * (2f * m + 2f * n + 4f * u);
        // Example: a = b = 6.0 in., u = 1.18 in. and tc = 0.5 in. give 0.5 × (12 + 12 + 4.71) =
        // 14.36 in.².
        Formu = "  tc x (2 x a + 2 x b + 4 x u) =";
        StrV = new string[] { "a", "u", "tc", "b" };
        VV = new float[] { m, u, tc, n };
        dd = new int[] { 2, 2, 3, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 4);
        cm.FormStr0(ref n3, str3, "  Area of cross section:  A@c@ = ", " t@c@ . (2a + 2b + 4u) = ", ee, cm.Format0(Area0, 2), " in.^2^");

        // The strong-axis inertia sums four corner arcs, the two flats parallel to the axis at
        // offset r + a/2, and the two webs, each a³t/12.
        II0 = 4f * tc * (0.149f * Pow0(r, 3f) + 1.570f * r * Pow0(0.637f * r + m / 2f, 2f)) + 2f * n * tc * Pow0(r + m / 2f, 2f)
            + Pow0(m, 3f) * tc / 6f;
        // In the corner terms, 0.637 r is the distance from the corner centre to the quarter arc's
        // centroid, and 0.149 r³ t is the arc's own inertia about that centroid.
        Formu = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + a / 2)^2^] + 2 x b x tc x (mr + a / 2)^2^ + a^3^ x tc / 6.0 =";
        StrV = new string[] { "mr", "tc", "a", "b" };
        VV = new float[] { r, tc, m, n };
        dd = new int[] { 2, 3, 2, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 4);
        cm.FormStr0(ref n3, str3, " Moment of inertia about strong axis: I@cx@ = ", 
            " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + a/2)^2^]"
            + " + 2 b .t@c@ .(r + a/2)^2^ + a^3^ .t@c@ / 6.0 = ", ee, cm.Format0(II0, 2), " in.^4^");

        float SSx;
        // The strong-axis modulus is Icx divided by half the height A'.
        SSx = 2f * II0 / AA0;
        Formu = " 2 x Icx / mAA  =";
        StrV = new string[] { "Icx", "mAA" };
        VV = new float[] { II0, AA0 };
        dd = new int[] { 2, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " Elastic Section Modulus about strong axis: S@cx@ = ", " 2 I@cx@ / A' = ", ee, cm.Format0(SSx, 2), " in.^3^");

        float II1, SSy;
        // The weak-axis inertia swaps the roles of a and b. The corners sit at offset b/2, the
        // a-long flats at r + b/2, and the two b-walls add b³t/12 each.
        II1 = 4f * tc * (0.149f * Pow0(r, 3f) + 1.570f * r * Pow0(0.637f * r + n / 2f, 2f)) + 2f * m * tc * Pow0(r + n / 2f, 2f)
            + Pow0(n, 3f) * tc / 6f;
        Formu = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + b / 2)^2^] + 2 x a x tc x (mr + b / 2)^2^ + b^3^ x tc / 6.0 =";
        StrV = new string[] { "mr", "tc", "a", "b" };
        VV = new float[] { r, tc, m, n };
        dd = new int[] { 2, 3, 2, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 4);
        cm.FormStr0(ref n3, str3, " Moment of inertia about weak axis: I@cy@ = ", 
            " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + b/2)^2^] + 2 a .t@c@ .(r + b/2)^2^ + b^3^ .t@c@ / 6.0 = ", ee, cm.Format0(II1, 2), " in.^4^");

        // The weak-axis modulus divides by half the width B'.
        SSy = 2f * II1 / BB0;
        Formu = " 2 x Icy / mBB  =";
        StrV = new string[] { "Icy", "mBB" };
        VV = new float[] { II1, BB0 };
        dd = new int[] { 2, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 2);
        cm.FormStr0(ref n3, str3, " Elastic Section Modulus about weak axis: S@cy@ = ", " 2 I@cy@ / B' = ", ee, cm.Format0(SSy, 2), " in.^3^");

        // Sc follows the same face choice as d0 and b0, so the chord stress uses the axis that
        // matches Muc.
        if (typ1 < 2)
        {
            // Sc and Area0 are the only computed chord properties passed on to USBracingChord.
            Sc = SSx;
            cm.FormStr0(ref n3, str3, "chord strong axis connect to bracing");
            cm.FormStr0(ref n3, str3, "S@c@ = S@cx@");
        }
        else
        {
            Sc = SSy;
            cm.FormStr0(ref n3, str3, "chord weak axis connect to bracing");
            cm.FormStr0(ref n3, str3, "S@c@ = S@cy@");
        }

        cm.FormStr0(ref n3, str3, "-");

        // Area11 keeps brace 1's area, because the shared work variables are overwritten for the
        // next brace.
        float Area11;

        cm.FormStr0(ref n3, str3, " * Section Properties for Bracing-1 *");

        // The brace properties reuse AA0, BB0, r, m, n and u. The chord values are already held in
        // Area0 and Sc, so they are not lost.
        AA0 = d1v;
        // A' and B' take the orientation-adjusted d1 and b1, unlike the chord, which uses its raw
        // sizes.
        cm.FormStr0(ref n3, str3, " A' = d@1@ =", cm.Format0(AA0, 2));

        BB0 = b1v;
        cm.FormStr0(ref n3, str3, " B' = b@1@ =", cm.Format0(BB0, 2));

        // The same outside corner ratio applies to every brace, scaled by that brace's own
        // thickness.
        r = rRatio * tb1 - tb1 / 2f;
        cm.FormStr0(ref n3, str3, " r = !f!@r@. t@b1@ - t@b1@/2 = ", cm.Format0(r, 2), " in.");

        m = AA0 - (2f * r + tb1);
        Formu = "  mAA - (2 x mr + tb1) =";
        StrV = new string[] { "mAA", "mr", "tb1" };
        VV = new float[] { AA0, r, tb1 };
        dd = new int[] { 2, 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 3);
        cm.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@b1@) = ", ee, cm.Format0(m, 2), " in.");

        n = BB0 - (2f * r + tb1);
        Formu = "  mBB - (2 x mr + tb1) =";
        StrV = new string[] { "mBB", "mr", "tb1" };
        VV = new float[] { BB0, r, tb1 };
        dd = new int[] { 2, 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 3);
        cm.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@b1@) = ", ee, cm.Format0(n, 2), " in.");

        u = 1.570f * r;
        Formu = "  1.57 x mr =";
        StrV = new string[] { "mr" };
        VV = new float[] { r };
        dd = new int[] { 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 1);
        cm.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", ee, cm.Format0(u, 2), " in.");

        // Only the area is worked out for a brace, with no brace inertia or modulus.
        Area11 = tb1 * (2f * m + 2f * n + 4f * u);
        Formu = "  tb1 x (2 x a + 2 x b + 4 x u) =";
        StrV = new string[] { "a", "u", "tb1", "b" };
        VV = new float[] { m, u, tb1, n };
        dd = new int[] { 2, 2, 3, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 4);
        cm.FormStr0(ref n3, str3, "  Area of cross section:  A@b1@ = ", " t@b1@ . (2a + 2b + 4u) = ", ee, cm.Format0(Area11, 2), " in.^2^");
        
        cm.FormStr0(ref n3, str3, "-");

        float Area22;

        cm.FormStr0(ref n3, str3, " * Section Properties for Bracing-2 *");

        // Brace 2 repeats the same steps with d2, b2 and tb2.
        AA0 = d2v;
        cm.FormStr0(ref n3, str3, " A' = d@2@ =", cm.Format0(AA0, 2));

        BB0 = b2v;
        cm.FormStr0(ref n3, str3, " B' = b@2@ =", cm.Format0(BB0, 2));

        r = rRatio * tb2 - tb2 / 2f;
        cm.FormStr0(ref n3, str3, " r = !f!@r@. t@b2@ - t@b2@/2 = ", cm.Format0(r, 2), " in.");

        m = AA0 - (2f * r + tb2);
        Formu = "  mAA - (2 x mr + tb2) =";
        StrV = new string[] { "mAA", "mr", "tb2" };
        VV = new float[] { AA0, r, tb2 };
        dd = new int[] { 2, 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 3);
        cm.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@b2@) = ", ee, cm.Format0(m, 2), " in.");

        n = BB0 - (2f * r + tb2);
        Formu = "  mBB - (2 x mr + tb2) =";
        StrV = new string[] { "mBB", "mr", "tb2" };
        VV = new float[] { BB0, r, tb2 };
        dd = new int[] { 2, 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 3);
        cm.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@b2@) = ", ee, cm.Format0(n, 2), " in.");

        u = 1.570f * r;
        Formu = "  1.57 x mr =";
        StrV = new string[] { "mr" };
        VV = new float[] { r };
        dd = new int[] { 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 1);
        cm.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", ee, cm.Format0(u, 2), " in.");

        Area22 = tb2 * (2f * m + 2f * n + 4f * u);
        Formu = "  tb2 x (2 x a + 2 x b + 4 x u) =";
        StrV = new string[] { "a", "u", "tb2", "b" };
        VV = new float[] { m, u, tb2, n };
        dd = new int[] { 2, 2, 3, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 4);
        cm.FormStr0(ref n3, str3, "  Area of cross section:  A@b2@ = ", " t@b2@ . (2a + 2b + 4u) = ", ee, cm.Format0(Area22, 2), " in.^2^");
        
        cm.FormStr0(ref n3, str3, "-");

        float Area33;

        cm.FormStr0(ref n3, str3, " * Section Properties for Bracing-3 *");

        // Brace 3 repeats the same steps with d3, b3 and tb3.
        AA0 = d3v;
        cm.FormStr0(ref n3, str3, " A' = d@3@ =", cm.Format0(AA0, 2));

        BB0 = b3v;
        cm.FormStr0(ref n3, str3, " B' = b@3@ =", cm.Format0(BB0, 2));

        r = rRatio * tb3 - tb3 / 2f;
        cm.FormStr0(ref n3, str3, " r = !f!@r@. t@b3@ - t@b3@/2 = ", cm.Format0(r, 2), " in.");

        m = AA0 - (2f * r + tb3);
        Formu = "  mAA - (2 x mr + tb3) =";
        StrV = new string[] { "mAA", "mr", "tb3" };
        VV = new float[] { AA0, r, tb3 };
        dd = new int[] { 2, 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 3);
        cm.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@b3@) = ", ee, cm.Format0(m, 2), " in.");

        n = BB0 - (2f * r + tb3);
        Formu = "  mBB - (2 x mr + tb3) =";
        StrV = new string[] { "mBB", "mr", "tb3" };
        VV = new float[] { BB0, r, tb3 };
        dd = new int[] { 2, 2, 3 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 3);
        cm.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@b3@) = ", ee, cm.Format0(n, 2), " in.");

        u = 1.570f * r;
        Formu = "  1.57 x mr =";
        StrV = new string[] { "mr" };
        VV = new float[] { r };
        dd = new int[] { 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 1);
        cm.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", ee, cm.Format0(u, 2), " in.");

        // Area33 is the last property computed before the strength calls.
        Area33 = tb3 * (2f * m + 2f * n + 4f * u);
        Formu = "  tb3 x (2 x a + 2 x b + 4 x u) =";
        StrV = new string[] { "a", "u", "tb3", "b" };
        VV = new float[] { m, u, tb3, n };
        dd = new int[] { 2, 2, 3, 2 };
        ee = cm.StrFormu(Formu, StrV, VV, dd, 4);
        cm.FormStr0(ref n3, str3, "  Area of cross section:  A@b3@ = ", " t@b3@ . (2a + 2b + 4u) = ", ee, cm.Format0(Area33, 2), " in.^2^");

        // The chord strength check gets the overlap values and gaps in inches, the forces in kips
        // and in·kips, and the stresses in ksi.
        USBracingChord(Nuc, Muc, Nu1, Nu2,Nu3, 
            Cond3, Cond4, beta, Im1, Im2, Im3, 
            effSide, g1, OverV1, g3, OverV3,
                d0v, b0v, tc, Area0, Sc,
            Fyc, d1v, b1v, tb1, Area11, Fybr1, 
            bet1, d2v, b2v, tb2, Area22,
                   Fybr2, bet2 , d3v, b3v , tb3, Area33, Fybr3, bet3);

        // Each weld check takes the status of its own side. Brace 2 sits between both sides, so it
        // gets both statuses and both overlaps.
        USWeldBracing1(Cond3,  OverV1, bet1, Nu1, wd1, Fywd,  d1v, b1v, tb1, tc);
        USWeldBracing2(Cond3, Cond4,  
            OverV1, OverV3 , bet2, Nu2, wd2, Fywd, d2v, b2v, tb2, tc);
            // Brace 3's weld check takes only the 2–3 side status and its overlap.
            USWeldBracing3(Cond4, OverV3, bet3, Nu3, wd3, Fywd, d3v, b3v, tb3, tc);

    // Res1 is filled by the calls above. When a jump skips them, it holds whatever value it
    // already had.
    L10:
        
        inHSSKTUR.text = cm.Format0(Res1, 2).ToString();

        // The accumulated lines are joined into the report text only here, after all the checks
        // have run or a jump has landed.
        strReport0 = cm.ReportString0(n3, str3); //to report
        // The local formula arrays are dropped once the report string has been built.
        Formu = null;
        StrV = null;
        VV = null;

        // The component references are cleared here too, as on the early exits.
        mf = null;
        vi = null;
        cm = null;
        return;
    }
}
