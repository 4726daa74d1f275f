/*
 * Checks a welded K or N connection between two rectangular hollow-section bracings and a
 * hollow-section chord, and writes a step-by-step design report. HKNS16 reads the selected
 * connection and looks it up in the parallel HKN lists. It gathers section sizes, yield strengths,
 * angles, gap or overlap and member-end forces from components on the "Main Camera" object. It
 * then runs range-of-validity checks, computes section properties, and passes the results to
 * BracingChord and to WeldBracing1 and WeldBracing2. Every report line is appended to the shared
 * str3 buffer with counter n3 through Commons.FormStr0. ReportString0 turns the buffer into
 * strReport0 at the end, and a failing range check jumps straight there.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class HSSKN : MonoBehaviour
{
    /// <summary>
    /// Builds the whole report for one connection. It returns early, and writes no report, when
    /// nothing is selected or when either bracing does not meet the chord. Otherwise it always
    /// reaches OutM, whether every check ran or a range check jumped there.
    /// </summary>
    public void HKNS16()
    {
        // View holds the model tables read below: member ids, section and material indices,
        // dimensions, yield strengths and member-end forces.
        View aa = GameObject.Find("Main Camera").GetComponent<View>();
        int SelHKN = ReadInfoSelHKN();

        // c2 is the position of the selected id in HKNID, and it indexes every parallel HKN list
        // below. It is computed before the guard, which tests SelHKN itself and not c2.
        int c2 = HKNID.IndexOf(SelHKN);
        // Zero or a negative id means no connection is selected, so the method posts a message and
        // stops before touching any other list.
        if (SelHKN <= 0)
        {
            txtMessage.text = "please select HSS K & N connection first..";

            return;
        }
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        string[] VarC;
        float[] valC;
        int[] condC;
        string strformula;
        string strf;
        float Fyj3;
        float Fym1;
        float Fym2;
        float jwidth;
        float jheight;
        float jtj;
        float m1width;
        float m1height;
        float m1tj;
        float m2width;
        float m2height;
        float m2tj;
        float w1;
        float w2;
        float Rratio;
        float Pr;
        float Mx;
        float POut;
        float QOut;
        float tRatioLimit;
        // The HKN lists hold member numbers and settings per connection. Each is converted to a
        // position in aa.MemID below, so the force and section tables can be read with the same
        // index.
        int j1 = HKNBracing1[c2];
        int j2 = HKNBracing2[c2];
        int j3m1 = HKNChord[c2];
        int m1end = HKNEnd1[c2];
        int m2end = HKNEnd2[c2];
        int lenm1 = aa.MemID.IndexOf(j1);
        int lenm2 = aa.MemID.IndexOf(j2);
        int lenj3 = aa.MemID.IndexOf(j3m1);
        w1 = HKNw1[c2];
        w2 = HKNw2[c2];
        Rratio = HKNRRatio[c2];
        int iRot;
        string strJ;
        // CkBCInter reports whether the bracing meets the chord. Through out parameters it also
        // supplies the connected end of the bracing, a rotation code and an orientation string.
        // Because both calls write iRot, the value from the bracing-2 call is the one every later
        // iRot branch reads.
        bool Inter = CkBCInter(j1, j3m1, out m1end, out iRot, out strJ);
        string strM;
        bool Inter2 = CkBCInter(j2, j3m1, out m2end, out iRot, out strM);
        // If either bracing does not meet the chord, nothing is appended to the report and Res1 is
        // not displayed.
        if (!Inter || !Inter2) return;

        // Yield strength is found in two steps. The member's section number is 1-based, and so is
        // that section's material type, so each is reduced by one to index the next table.
        Fyj3 = aa.Fy[aa.MatType[aa.MSection[lenj3] - 1] - 1];
        Fym1 = aa.Fy[aa.MatType[aa.MSection[lenm1] - 1] - 1];
        Fym2 = aa.Fy[aa.MatType[aa.MSection[lenm2] - 1] - 1];
        // The weld material is stored directly as a 1-based material number, so only one lookup
        // into Fy is needed.
        float fymemMat = aa.Fy[HKNMatWeld[c2] - 1];
        // A value below 2 makes bracing-1 the overlapping member; any other value makes bracing-2
        // the overlapping member.
        int OverLapped = HKNOverLap[c2];

        // These are the chord's raw section height, width and wall thickness. The design values d0
        // and b0 are chosen later from iRot.
        jheight = aa.ds[aa.MSection[lenj3] - 1].Value;
        jwidth = aa.bs[aa.MSection[lenj3] - 1].Value;
        jtj = aa.ts[aa.MSection[lenj3] - 1].Value;

        m1height = aa.ds[aa.MSection[lenm1] - 1].Value;
        m1width = aa.bs[aa.MSection[lenm1] - 1].Value;
        m1tj = aa.ts[aa.MSection[lenm1] - 1].Value;

        m2height = aa.ds[aa.MSection[lenm2] - 1].Value;
        m2width = aa.bs[aa.MSection[lenm2] - 1].Value;
        m2tj = aa.ts[aa.MSection[lenm2] - 1].Value;
        // The chord force is the algebraically smaller of the two end forces. For example, end
        // forces of -120 and -80 give Pr = -120.
        Pr = aa.MAxial1[lenj3];
        if (aa.MAxial2[lenj3] < Pr) Pr = aa.MAxial2[lenj3];
        if (iRot < 2)
        {
            Mx = Mathf.Abs(aa.MMx1[lenj3]);
            if (Mathf.Abs(aa.MMx2[lenj3]) > Mx) Mx = Mathf.Abs(aa.MMx2[lenj3]);
        }
        else
        {
            Mx = Mathf.Abs(aa.MMy1[lenj3]);
            if (Mathf.Abs(aa.MMy2[lenj3]) > Mx) Mx = Mathf.Abs(aa.MMy2[lenj3]);
        }

        // Only the axial force at the bracing end that CkBCInter reported as connected is used.
        // End 1 reads MAxial1, and any other end reads MAxial2.
        if (m1end == 1)
            POut = aa.MAxial1[lenm1];
        else POut = aa.MAxial2[lenm1];

        if (m2end == 1)
            QOut = aa.MAxial1[lenm2];
        else QOut = aa.MAxial2[lenm2];

        // Every report line goes through FormStr0, which receives n3 by reference so the line
        // count advances as str3 fills.
        cm.FormStr0(ref n3, str3, "#Design for K & N HSS Connection# ");
        cm.FormStr0(ref n3, str3, "  * Reference: Hollow Structural Section Connections and Trusses by J.A. Packer, J.E. Henderson* ");

        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "#Given:#");
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, " *Chord:* M-" + j3m1.ToString() + " " + aa.SShape[aa.MSection[lenj3] - 1]);
        cm.FormStr0(ref n3, str3, "  Height:   d@c@ = ", jheight.ToString(), " mm");
        cm.FormStr0(ref n3, str3, "  Width:   b@c@ = ", jwidth.ToString(), " mm");
        cm.FormStr0(ref n3, str3, "  Thickness:  t@c@ = ", jtj.ToString(), " mm");

        cm.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yc@ = ", Fyj3.ToString(), " MPa");

        // d0 and b0 are the chord dimensions in the plane of the truss. When iRot is 2 or more
        // they are swapped, so a 200 x 150 chord gives d0 = 150 and b0 = 200.
        float jheightBR = (float)0;
        float jwidthBR = (float)0;
        if (iRot < 2)
        {
            jheightBR = jheight;
            cm.FormStr0(ref n3, str3, " height for design:   d@0@ = d@c@ = ", jheightBR.ToString(), " mm");
            jwidthBR = jwidth;
            cm.FormStr0(ref n3, str3, " width for design:   b@0@ = b@c@ = ", jwidthBR.ToString(), " mm");

        }
        else
        {
            jheightBR = jwidth;
            cm.FormStr0(ref n3, str3, "  height for design:   d@0@ = b@c@ = ", jheightBR.ToString(), " mm");

            jwidthBR = jheight;
            cm.FormStr0(ref n3, str3, "  width for design:   b@0@ = d@c@ = ", jwidthBR.ToString(), " mm");

        }

        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, " *Bracing - 1:* M-" + j1.ToString() + " " + aa.SShape[aa.MSection[lenm1] - 1]);
        cm.FormStr0(ref n3, str3, "  Height:   d@b1@ = ", m1height.ToString(), " mm");
        cm.FormStr0(ref n3, str3, "  Width:   b@b1@ = ", m1width.ToString(), " mm");
        cm.FormStr0(ref n3, str3, "  Thickness:  t@b1@ = ", m1tj.ToString(), " mm");
        cm.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yb1@ = ", Fym1.ToString(), " MPa");

        float m1widthBR = (float)0;
        float m1heightBR = (float)0;

        // The orientation string "X" keeps the bracing's width and height as they are. Any other
        // string swaps them, so a 150-high, 100-wide bracing becomes b1 = 150 and d1 = 100.
        if (strJ == "X")
        {
            m1widthBR = m1width;
            cm.FormStr0(ref n3, str3, "  width for design:   b@1@ = b@b1@ = ", m1widthBR.ToString(), " mm");

            m1heightBR = m1height;
            cm.FormStr0(ref n3, str3, "  height for design:   d@1@ = d@b1@ = ", m1heightBR.ToString(), " mm");

        }
        else
        {
            m1widthBR = m1height;
            cm.FormStr0(ref n3, str3, "  width for design:   b@1@ = d@b1@ = ", m1widthBR.ToString(), " mm");

            m1heightBR = m1width;
            cm.FormStr0(ref n3, str3, "  height for design:   d@1@ = b@b1@ = ", m1heightBR.ToString(), " mm");
        }
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, " *Bracing - 2:* M-" + j2.ToString() + " " + aa.SShape[aa.MSection[lenm2] - 1]);
        cm.FormStr0(ref n3, str3, "  Height:   d@b2@ = ", m2height.ToString(), " mm");
        cm.FormStr0(ref n3, str3, "  Width:   b@b2@ = ", m2width.ToString(), " mm");
        cm.FormStr0(ref n3, str3, "  Thickness:  t@b2@ = ", m2tj.ToString(), " mm");
        cm.FormStr0(ref n3, str3, "  Specified minimum yielding strength: F@yb2@ = ", Fym2.ToString(), " MPa");

        float m2widthBR = (float)0;
        float m2heightBR = (float)0;
        // Bracing-2 follows the same rule using the orientation string from its own CkBCInter
        // call.
        if (strM == "X")
        {
            m2widthBR = m2width;
            cm.FormStr0(ref n3, str3, "  width for design:   b@2@ = b@b2@ = ", m2widthBR.ToString(), " mm");

            m2heightBR = m2height;
            cm.FormStr0(ref n3, str3, "  height for design:   d@2@ = d@b2@ = ", m2heightBR.ToString(), " mm");

        }
        else
        {
            m2widthBR = m2height;
            cm.FormStr0(ref n3, str3, "  width for design:   b@2@ = d@b2@ = ", m2widthBR.ToString(), " mm");

            m2heightBR = m2width;
            cm.FormStr0(ref n3, str3, "  height for design:   d@2@ = b@b2@ = ", m2heightBR.ToString(), " mm");

        }
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "  leg size of weld for bracing -1:   w@1@ = ", w1.ToString(), " mm");

        cm.FormStr0(ref n3, str3, "  leg size of weld for bracing -2:   w@2@ = ", w2.ToString(), " mm");

        // Rratio is the outside corner radius as a multiple of wall thickness. It feeds the corner
        // radius r in all three section-property blocks.
        cm.FormStr0(ref n3, str3, "  ratio of outside corner to thickness for HSS:   !f!@r@ = ", Rratio.ToString());

        ModifyObject cc = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
        float angM1j3;
        // Angles come back in degrees and are converted with PI/180 wherever a sine is taken. They
        // are printed with one decimal.
        angM1j3 = cc.WebtoChordAngle(j1, j3m1);
        cm.FormStr0(ref n3, str3, "  angle between bracing-1 and chord:   !j!@1@ = ", cm.Format0(angM1j3, 1));

        float angM2j3;
        angM2j3 = cc.WebtoChordAngle(j2, j3m1);
        cm.FormStr0(ref n3, str3, "  angle between bracing-2 and chord:   !j!@2@ = ", cm.Format0(angM2j3, 1));

        Vector3 CoorM1S;
        Vector3 CoorM1E;
        Vector3 CoorM2S;
        Vector3 CoorM2E;
        Vector3 CoorJ3S;
        Vector3 CoorJ3E;
        Vector3 CoorM1T;
        Vector3 CoorM1B;
        Vector3 CoorM2T;
        Vector3 CoorM2B;
        Vector3 CoorJ3T;
        Vector3 CoorJ3B;
        float gg = 0;
        string GapOverLap = "";
        float overlap = 0;
        // GetHSSGap returns the gap or overlap distance and sets GapOverLap. "GAP" and "LAP" have
        // their own branches, and any other value is handled as full overlap.
        gg = cc.GetHSSGap(j1, j2, j3m1, m1end, m2end, strJ, strM, iRot, out GapOverLap, out CoorM1S, out CoorM2S, out CoorM1E, out CoorM2E, out CoorM1T,
            out CoorM1B, out CoorM2T, out CoorM2B, out CoorJ3S, out CoorJ3E, out CoorJ3T, out CoorJ3B);

        float ecc1 = cc.GetHSSEccen(j1, j2, j3m1, iRot);
        cm.FormStr0(ref n3, str3, "-");
        // This line is printed even for a gap joint. OverLapped is only acted on inside the "LAP"
        // branch.
        if (OverLapped < 2)
        {
            cm.FormStr0(ref n3, str3, "* bracing-1 is overlapping member, bracing-2 is overlapped member *");
        }
        else
        {
            cm.FormStr0(ref n3, str3, "* bracing-2 is overlapping member, bracing-1 is overlapped member *");
        }
        if (GapOverLap == "GAP")
        {
            cm.FormStr0(ref n3, str3, " from member layout, the gap :  g = ", cm.Format0(gg, 0), " mm");
        }
        else if (GapOverLap == "LAP")
        {
            cm.FormStr0(ref n3, str3, " from member layout, the overlap: g = ", cm.Format0(gg, 0), " mm");
        }
        else
        {
            // For full overlap, Ov is fixed at 1.0. The "LAP"-only checks on q and p are skipped,
            // and the later non-"GAP" limits apply.
            overlap = (float)1.0;
            cm.FormStr0(ref n3, str3, " from member layout, Full overlap,  O@v@ = 1.0");
        }
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "from layout, eccentricity from center line of chord:  e@0@ =", cm.Format0(ecc1, 0), " mm");

        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "  *Loading:*");
        // Without a license, the four forces are replaced with fixed values before they are
        // printed. Everything downstream, including BracingChord and the weld checks, runs on
        // those values.
        if (!aa.blLicense)
        {
            Pr = (float)(-100.0);
            Mx = (float)25;
            POut = (float)100;
            QOut = (float)100;
            this.txtMessage.text = "for demo version, loadings are default, Please purchase the license...";
        }

        cm.FormStr0(ref n3, str3, " axial force in chord (min. of two ends):   N@fc@ = ", Pr.ToString(), " kN");

        cm.FormStr0(ref n3, str3, " design moment in chord (max. of two ends):   M@fc@ = ", Mx.ToString(), " kN.m");

        cm.FormStr0(ref n3, str3, " axial force at the end of bracing - 1:   N@fb1@ = ", POut.ToString(), " kN");

        cm.FormStr0(ref n3, str3, " axial force at the end of bracing - 2:   N@fb2@ = ", QOut.ToString(), " kN");

        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "#Results:#");
        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, "   * Check Range of Validity * ");

        cm.FormStr0(ref n3, str3, " *Check Eccentricity * ");

        // Each formula display follows the same pattern. strf holds the symbolic form with
        // variable names, VarC and valC pair the names with values, and StrFormu's result is
        // printed between the symbol and the numeric result. In every call here, the count
        // argument equals the length of the arrays.
        strf = " (e0) / d0 =";
        VarC = new string[]{"d0", "e0"};
        valC = new float[]{jheightBR, ecc1};
        condC = new int[]{0, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);

        cm.FormStr0(ref n3, str3, " e@0@ / d@0@ = ", strformula, cm.Format0((ecc1 / jheightBR), 2));
        // The ratio must lie between -0.55 and 0.25. With d0 = 200, e0 = 30 gives 0.15 and passes,
        // while e0 = -120 gives -0.6, and the method jumps to OutM.
        if ((ecc1 / jheightBR < -0.55 || ecc1 / jheightBR > 0.25))
        {
            cm.FormStr0(ref n3, str3, " e@0@/d@0@ < -0.55 or  e@0@/d@0@ > 0.25 ,  No");
            goto OutM;
        }

        cm.FormStr0(ref n3, str3, "  -0.55 <= e@0@/d@0@ <= 0.25,  OK");
        // hgap (shown as q) is only set for "LAP". It stays 0 for gap and full-overlap joints.
        float hgap = (float)0;
        if (GapOverLap == "GAP")
        {
            // The minimum gap scales with the mean bracing size. With b0 = 200 and b1 = b2 = d1 =
            // d2 = 100, the bound is 0.5 x (1 - 400/800) = 0.25, so g must be at least 50 mm.
            if ((gg / jwidthBR < 0.5 * (1 - (m1widthBR + m2widthBR + m1heightBR + m2heightBR) / (4 * jwidthBR))))
            {
                cm.FormStr0(ref n3, str3, " g / b@0@ < [1 - (b@1@ + b@2@ + d@1@ + d@2@)/(4 b@0@)]/2.0 ,  No ");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, " g / b@0@ >= [1 - (b@1@ + b@2@ + d@1@ + d@2@)/(4 b@0@)]/2.0 ,  OK ");
        }
        else if (GapOverLap == "LAP")
        {
            // q is the negation of gg, so Ov can only reach the 25% limit when GetHSSGap reports a
            // negative distance for a lap.
            hgap = -gg;
            strf = " - (g0) =";
            VarC = new string[]{"g0"};
            valC = new float[]{gg};
            condC = new int[]{1};
            strformula = cm.StrFormu(strf, VarC, valC, condC, 1);
            cm.FormStr0(ref n3, str3, " q = ", " - g = ", strformula, cm.Format0(hgap, 1));

            float p;
            // p is the length the overlapping bracing's design height covers along the chord, d /
            // sin(angle). For example, d = 150 at 45 degrees gives p = 212.1.
            if (OverLapped < 2)
            {
                p = m1heightBR / Mathf.Sin(angM1j3 * (float)Mathf.PI / 180);

                strf = " d1 / sin(Ang1) =";
                VarC = new string[]{"d1", "Ang1"};
                valC = new float[]{m1heightBR, angM1j3};
                condC = new int[]{0, 1};
                strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
                cm.FormStr0(ref n3, str3, " p = ", " d@1@ / sin(!j!@1@) = ", strformula, cm.Format0(p, 1));
            }
            else
            {
                p = m2heightBR / Mathf.Sin(angM2j3 * (float)Mathf.PI / 180);

                strf = " d2 / sin(Ang2) =";
                VarC = new string[]{"d2", "Ang2"};
                valC = new float[]{m2heightBR, angM2j3};
                condC = new int[]{0, 1};
                strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
                cm.FormStr0(ref n3, str3, " p = ", " d@2@ / sin(!j!@2@) = ", strformula, cm.Format0(p, 1));

            }
            // With q = 60 and p = 212.1, Ov = 0.28, which passes the 0.25 minimum. This overlap
            // value is what BracingChord and both weld checks receive.
            overlap = hgap / p;
            strf = " q /p  =";
            VarC = new string[]{"q", "p"};
            valC = new float[]{hgap, p};
            condC = new int[]{1, 1};
            strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
            cm.FormStr0(ref n3, str3, " O@v@ = ", " q /p = ", strformula, cm.Format0(overlap, 2));
            if (overlap < 0.25)
            {
                cm.FormStr0(ref n3, str3, " O@v@ < 25% ,  No");
                goto OutM;
            }

            cm.FormStr0(ref n3, str3, " O@v@ >= 25%,  OK");
            // The overlapping member must be no thicker than the overlapped one, and its width
            // must be at least 0.75 times the overlapped width. Failing either test stops the
            // checks.
            if (OverLapped < 2)
            {
                if (m1tj > m2tj)
                {
                    cm.FormStr0(ref n3, str3, " t@b1@ > t@b2@ ,  No");
                    goto OutM;
                }

                cm.FormStr0(ref n3, str3, " t@b1@ <= t@b2@ ,  OK");
                if (m1widthBR < 0.75 * m2widthBR)
                {
                    cm.FormStr0(ref n3, str3, " b@1@ < 0.75 b@2@ ,  No");
                    goto OutM;
                }
                cm.FormStr0(ref n3, str3, " b@1@ >= 0.75 b@2@ ,  OK");
            }
            else
            {
                if (m2tj > m1tj)
                {
                    cm.FormStr0(ref n3, str3, " t@b2@ > t@b1@ ,  No");
                    goto OutM;
                }

                cm.FormStr0(ref n3, str3, " t@b2@ <= t@b1@ ,  OK");
                if (m2widthBR < 0.75 * m1widthBR)
                {
                    cm.FormStr0(ref n3, str3, " b@2@ < 0.75 b@1@ ,  No");
                    goto OutM;
                }
                cm.FormStr0(ref n3, str3, " b@2@ >= 0.75 b@1@ ,  OK");
            }
        }
        // Gap joints need d/b0 between 0.35 and 1.0. Lap and full-overlap joints need it between
        // 0.25 and 1.0.
        if (GapOverLap == "GAP")
        {
            if (m1heightBR / jwidthBR < 0.35 || m1heightBR / jwidthBR > 1.0)
            {
                cm.FormStr0(ref n3, str3, " d@1@/b@0@ < 0.35 or d@1@/b@0@ > 1.0,  No");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, "  0.35 <= d@1@/b@0@ <= 1.0,  OK");
            // The second gap limit grows with chord slenderness. With b0 = 200, tc = 8 it is 0.1 +
            // 0.25 = 0.35, matching the fixed bound. With tc = 5 it is 0.5 and governs.
            if (m1heightBR / jwidthBR < 0.1f + 0.01f * jwidthBR / jtj)
            {
                cm.FormStr0(ref n3, str3, " d@1@/b@0@ < 0.1 + 0.01 b@0@/t@c@,  No");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, " d@1@/b@0@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
        }
        else
        {
            if (m1heightBR / jwidthBR < 0.25 || m1heightBR / jwidthBR > 1.0)
            {
                cm.FormStr0(ref n3, str3, " d@1@/b@0@ < 0.25 or d@1@/b@0@> 1.0,  No");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, "  0.25 <= d@1@/b@0@ <= 1.0,  OK");
        }

        if (GapOverLap == "GAP")
        {
            if (m2heightBR / jwidthBR < 0.35 || m2heightBR / jwidthBR > 1.0)
            {
                cm.FormStr0(ref n3, str3, " d@2@/b@0@ < 0.35 or d@2@/b@0@ > 1.0,  No");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, "  0.35 <= d@2@/b@0@ <= 1.0,  OK");
            if (m2heightBR / jwidthBR < 0.1f + 0.01f * jwidthBR / jtj)
            {
                cm.FormStr0(ref n3, str3, " d@2@/b@0@ < 0.1 + 0.01 b@0@/t@c@,  No");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, " d@2@/b@0@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
        }
        else
        {
            if (m2heightBR / jwidthBR < 0.25 || m2heightBR / jwidthBR > 1.0)
            {
                cm.FormStr0(ref n3, str3, " d@2@/b@0@ < 0.25 or d@2@/b@0@> 1.0,  No");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, "  0.25 <= d@2@/b@0@ <= 1.0,  OK");
        }

        // m1w, m2w and tj (beta1, beta2 and gamma) are kept in outer variables because
        // BracingChord receives them after all checks.
        float m1w = 0;
        float m2w = 0;
        float tj = 0;
        m1w = m1widthBR / jwidthBR;
        strf = " b1 / b0 =";
        VarC = new string[]{"b1", "b0"};
        valC = new float[]{m1widthBR, jwidthBR};
        condC = new int[]{0, 0};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
        cm.FormStr0(ref n3, str3, " !b!@1@ = ", " b@1@ / b@0@ = ", strformula, cm.Format0(m1w, 2));
        if (GapOverLap == "GAP")
        {
            if (m1w < 0.35 || m1w > 1.0)
            {
                cm.FormStr0(ref n3, str3, " !b!@1@ < 0.35 or !b!@1@ > 1.0,  No");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, "  0.35 <= !b!@1@ <= 1.0,  OK");
            if (m1w < 0.1f + 0.01f * jwidthBR / jtj)
            {
                cm.FormStr0(ref n3, str3, " !b!@1@ < 0.1 + 0.01 b@0@/t@c@,  No");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, "  !b!@1@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
        }
        else
        {
            if (m1w < 0.25 || m1w > 1.0)
            {
                cm.FormStr0(ref n3, str3, " !b!@1@ < 0.25 or !b!@1@ > 1.0,  No");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, "  0.25 <= !b!@1@ <= 1.0,  OK");
        }

        m2w = m2widthBR / jwidthBR;
        strf = " b2 / b0 =";
        VarC = new string[]{"b2", "b0"};
        valC = new float[]{m2widthBR, jwidthBR};
        condC = new int[]{0, 0};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
        cm.FormStr0(ref n3, str3, " !b!@2@ = ", " b@2@ / b@0@ = ", strformula, cm.Format0(m2w, 2));
        if (GapOverLap == "GAP")
        {
            if (m2w < 0.35 || m2w > 1.0)
            {
                cm.FormStr0(ref n3, str3, " !b!@2@ < 0.35 or !b!@2@ > 1.0,  No");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, "  0.35 <= !b!@2@ <= 1.0,  OK");
            if (m2w < 0.1f + 0.01f * jwidthBR / jtj)
            {
                cm.FormStr0(ref n3, str3, " !b!@2@ < 0.1 + 0.01 b@0@/t@c@,  No");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, "  !b!@2@ >= 0.1 + 0.01 b@0@/t@c@,  OK");
        }
        else
        {
            if (m2w < 0.25 || m2w > 1.0)
            {
                cm.FormStr0(ref n3, str3, " !b!@2@ < 0.25 or !b!@2@ > 1.0,  No");
                goto OutM;
            }
            cm.FormStr0(ref n3, str3, "  0.25 <= !b!@2@ <= 1.0,  OK");
        }

        // The chord slenderness takes the design width b0, the chord face the bracings land on.
        tj = jwidthBR / (2.0f * jtj);
        strf = " b0 / ( 2 x tc) =";
        VarC = new string[]{"b0", "tc"};
        valC = new float[]{jwidthBR, jtj};
        condC = new int[]{0, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
        cm.FormStr0(ref n3, str3, "  !g!@c@ = b@0@ / (2 t@c@) = ", strformula, cm.Format0(tj, 2));

        // From the gamma check onward, a failed limit only prints "No" and the method continues.
        // Earlier failures jump to OutM. With b0 = 200, tc = 8, gamma is 12.5 and passes both the
        // 17.5 gap limit and the 20 limit.
        if (GapOverLap == "GAP")
        {
            if (tj > 17.5)
            {
                cm.FormStr0(ref n3, str3, " !g!@c@ > 17.5 , No");
            }
            else cm.FormStr0(ref n3, str3, " !g!@c@ <= 17.5,  OK");
        }
        else
        {
            if (tj > 20)
            {
                cm.FormStr0(ref n3, str3, " !g!@c@ > 20 , No");
            }
            else cm.FormStr0(ref n3, str3, " !g!@c@ <= 20,  OK");
        }



        // The chord depth ratio uses the design height d0. The limit is 35 for gap joints and 40
        // otherwise, and a failure is only reported.
        strf = " d0 / tc =";
        VarC = new string[]{"d0", "tc"};
        valC = new float[]{jheightBR, jtj};
        condC = new int[]{0, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
        cm.FormStr0(ref n3, str3, " d@0@ / t@c@ = ", strformula, cm.Format0(jheightBR / jtj, 2));

        if (GapOverLap == "GAP")
        {
            if (jheightBR / jtj > 35)
            {
                cm.FormStr0(ref n3, str3, " d@0@/t@c@ > 35 , No");
            }
            else cm.FormStr0(ref n3, str3, " d@0@/t@c@ <= 35,  OK");
        }
        else
        {
            if (jheightBR / jtj > 40)
            {
                cm.FormStr0(ref n3, str3, " d@0@/t@c@ > 40 , No");
            }
            else cm.FormStr0(ref n3, str3, " d@0@/t@c@ <= 40,  OK");
        }



        // The bracing slenderness checks use the raw section height, width and thickness, not the
        // swapped design values, so they do not depend on orientation.
        strf = " db1 / tb1 =";
        VarC = new string[]{"db1", "tb1"};
        valC = new float[]{m1height, m1tj};
        condC = new int[]{0, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
        cm.FormStr0(ref n3, str3, " d@b1@ / t@b1@ = ", strformula, cm.Format0((m1height / m1tj), 2));
        if (m1height / m1tj > 35)
        {
            cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ > 35 , No");
        }
        else cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ <= 35,  OK");

        // The limit depends on the bracing's yield strength and is looser for gap joints (525)
        // than otherwise (420). The result only reports OK or No.
        if (GapOverLap == "GAP")
        {
            tRatioLimit = 525.0f / Pow0(Fym1, 0.5f);

            strf = " 525 / Fyb1^0.5^ =";
            VarC = new string[]{"Fyb1"};
            valC = new float[]{Fym1};
            condC = new int[]{0};
            strformula = cm.StrFormu(strf, VarC, valC, condC, 1);
            cm.FormStr0(ref n3, str3, " 525/ F@yb1@^0.5^ = ", strformula, cm.Format0(tRatioLimit, 2));

            if (m1height / m1tj <= tRatioLimit)
            {
                cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ <= 525 / F@yb1@^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ > 525 / F@yb1@^0.5^ ,  No");
            }
        }
        else
        {
            tRatioLimit = 420.0f / Pow0(Fym1, 0.5f);

            strf = " 420 / Fyb1^0.5^ =";
            VarC = new string[]{"Fyb1"};
            valC = new float[]{Fym1};
            condC = new int[]{0};
            strformula = cm.StrFormu(strf, VarC, valC, condC, 1);
            cm.FormStr0(ref n3, str3, " 420/ F@yb1@^0.5^ = ", strformula, cm.Format0(tRatioLimit, 2));

            if (m1height / m1tj <= tRatioLimit)
            {
                cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ <= 420 / F@yb1@^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " d@b1@/t@b1@ > 420 / F@yb1@^0.5^ ,  No");
            }
        }

        strf = " db2 / tb2 =";
        VarC = new string[]{"db2", "tb2"};
        valC = new float[]{m2height, m2tj};
        condC = new int[]{0, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
        cm.FormStr0(ref n3, str3, " d@b2@ / t@b2@ = ", strformula, cm.Format0((m2height / m2tj), 2));
        if (m2height / m2tj > 35)
        {
            cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ > 35 , No");
        }
        else cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ <= 35,  OK");

        if (GapOverLap == "GAP")
        {
            tRatioLimit = 525.0f / Pow0(Fym2, 0.5f);

            strf = " 525 / Fyb2^0.5^ =";
            VarC = new string[]{"Fyb2"};
            valC = new float[]{Fym2};
            condC = new int[]{0};
            strformula = cm.StrFormu(strf, VarC, valC, condC, 1);
            cm.FormStr0(ref n3, str3, " 525 / F@yb2@^0.5^ = ", strformula, cm.Format0(tRatioLimit, 2));

            if ((m2height / m2tj) <= tRatioLimit)
            {
                cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ <= 525 / F@yb2@^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ > 525 / F@yb2@^0.5^ ,  No");
            }
        }
        else
        {
            tRatioLimit = 420.0f / Pow0(Fym2, 0.5f);

            strf = " 420 / Fyb2^0.5^ =";
            VarC = new string[]{"Fyb2"};
            valC = new float[]{Fym2};
            condC = new int[]{0};
            strformula = cm.StrFormu(strf, VarC, valC, condC, 1);
            cm.FormStr0(ref n3, str3, " 420 / F@yb2@^0.5^ = ", strformula, cm.Format0(tRatioLimit, 2));

            if ((m2height / m2tj) <= tRatioLimit)
            {
                cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ <= 420 / F@yb2@^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " d@b2@/t@b2@ > 420 / F@yb2@^0.5^ ,  No");
            }
        }

        // tRatioLimit was last set for bracing-2, so it is recomputed here for bracing-1's yield
        // strength before the width check.
        strf = " bb1 / tb1 =";
        VarC = new string[]{"bb1", "tb1"};
        valC = new float[]{m1width, m1tj};
        condC = new int[]{0, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
        cm.FormStr0(ref n3, str3, " b@b1@ / t@b1@ = ", strformula, cm.Format0((m1width / m1tj), 2));
        if (m1width / m1tj > 35)
        {
            cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ > 35 , No");
        }
        else cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ <= 35,  OK");

        if (GapOverLap == "GAP")
        {
            tRatioLimit = 525.0f / Pow0(Fym1, 0.5f);
            if (m1width / m1tj <= tRatioLimit)
            {
                cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ <= 525 / F@yb1@^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ > 525 / F@yb1@^0.5^ ,  No");
            }
        }
        else
        {
            tRatioLimit = 420.0f / Pow0(Fym1, 0.5f);
            if (m1width / m1tj <= tRatioLimit)
            {
                cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ <= 420 / F@yb1@^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " b@b1@/t@b1@ > 420 / F@yb1@^0.5^ ,  No");
            }
        }
        strf = " bb2 / tb2 =";
        VarC = new string[]{"bb2", "tb2"};
        valC = new float[]{m2width, m2tj};
        condC = new int[]{0, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
        cm.FormStr0(ref n3, str3, " b@b2@ / t@b2@ = ", strformula, cm.Format0((m2width / m2tj), 2));
        if (m2width / m2tj > 35)
        {
            cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ > 35 , No");
        }
        else cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ <= 35,  OK");

        if (GapOverLap == "GAP")
        {
            tRatioLimit = 525.0f / Pow0(Fym2, 0.5f);
            if (m2width / m2tj <= tRatioLimit)
            {
                cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ <= 525 / F@yb2@^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ > 525 / F@yb2@^0.5^ ,  No");
            }
        }
        else
        {
            tRatioLimit = 420.0f / Pow0(Fym2, 0.5f);
            if (m2width / m2tj <= tRatioLimit)
            {
                cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ <= 420 / F@yb2@^0.5^ ,  OK");
            }
            else
            {
                cm.FormStr0(ref n3, str3, " b@b2@/t@b2@ > 420 / F@yb2@^0.5^ ,  No");
            }
        }

        // The aspect-ratio check requires height/width between 0.5 and 2. A 150 x 100 bracing
        // gives 1.5 and passes, and a failure is only reported.
        cm.FormStr0(ref n3, str3, "-");
        strf = " db1 / bb1 =";
        VarC = new string[]{"db1", "bb1"};
        valC = new float[]{m1height, m1width};
        condC = new int[]{0, 0};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
        cm.FormStr0(ref n3, str3, " d@b1@ / b@b1@ = ", cm.Format0((m1height / m1width), 2));
        if (m1height / m1width < 0.5 || m1height / m1width > 2)
        {
            cm.FormStr0(ref n3, str3, "  d@b1@/b@b1@ < 0.5 or d@b1@/b@b1@ > 2,  No");
        }
        else cm.FormStr0(ref n3, str3, "  0.5 <= d@b1@/b@b1@ <= 2 ,  OK");

        strf = " db2 / bb2 =";
        VarC = new string[]{"db2", "bb2"};
        valC = new float[]{m2height, m2width};
        condC = new int[]{0, 0};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
        cm.FormStr0(ref n3, str3, " d@b2@ / b@b2@ = ", cm.Format0(m2height / m2width, 2));
        if (m2height / m2width < 0.5 || m2height / m2width > 2)
        {
            cm.FormStr0(ref n3, str3, "  d@b2@/b@b2@ < 0.5 or d@b2@/b@b2@ > 2,  No");
        }
        else cm.FormStr0(ref n3, str3, "  0.5 <= d@b2@/b@b2@ <= 2 ,  OK");

        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, " * Section Properties for Chord *");

        // These locals are reused for the chord and then for each bracing. Values the later calls
        // need are copied out first: mArea and cSection for the chord, mArea1 for bracing-1 and
        // mArea2 for bracing-2.
        float mAA, mBB, mr, ma, mb, mu;

        mAA = jheightBR;
        cm.FormStr0(ref n3, str3, " A' = d@c@ =", cm.Format0(mAA, 0));
        mBB = jwidthBR;
        cm.FormStr0(ref n3, str3, " B' = b@c@ =", cm.Format0(mBB, 0));
        // r is the corner radius at mid-thickness, the outer radius Rratio x t minus t/2. With
        // Rratio = 2 and t = 8, r = 12 mm.
        mr = Rratio * jtj - jtj / 2;
        cm.FormStr0(ref n3, str3, " r = !f!@r@. t@c@ - t@c@/2 = ", cm.Format0(mr, 1), " mm");
        // a and b are the straight flat lengths between corners. For a 200 x 150 section with r =
        // 12 and t = 8, a = 168 and b = 118.
        ma = mAA - (2 * mr + jtj);
        strf = "  mAA - (2 x mr + tc) =";
        VarC = new string[]{"mAA", "mr", "tc"};
        valC = new float[]{mAA, mr, jtj};
        condC = new int[]{0, 1, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 3);
        cm.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@c@) = ", strformula, cm.Format0(ma, 1), " mm");
        mb = mBB - (2 * mr + jtj);
        strf = "  mBB - (2 x mr + tc) =";
        VarC = new string[]{"mBB", "mr", "tc"};
        valC = new float[]{mBB, mr, jtj};
        condC = new int[]{0, 1, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 3);
        cm.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@c@) = ", strformula, cm.Format0(mb, 1), " mm");
        // u = 1.57 r is the length of one quarter-circle corner arc at mid-thickness (pi/2 x r).
        // With r = 12, u = 18.84 mm.
        mu = (float)1.57 * mr;
        strf = "  1.57 x mr =";
        VarC = new string[]{"mr"};
        valC = new float[]{mr};
        condC = new int[]{1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 1);
        cm.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", strformula, cm.Format0(mu, 1), " mm");

        float mArea = (float)0;
        // The area is the thickness times the mid-line perimeter: four flats plus four corner
        // arcs. With the numbers above, 8 x (336 + 236 + 75.36) = 5179 mm^2.
        mArea = jtj * (2 * ma + 2 * mb + 4 * mu);

        strf = "  tc x (2 x a + 2 x b + 4 x u) =";
        VarC = new string[]{"a", "u", "tc", "b"};
        valC = new float[]{ma, mu, jtj, mb};
        condC = new int[]{1, 1, 1, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 4);
        cm.FormStr0(ref n3, str3, "  Area of cross section:  A@c@ = ", " t@c@ . (2a + 2b + 4u) = ", strformula, cm.Format0(mArea, 0), " mm^2^");
        float cInertia_x = 0;
        // The corner term uses each arc's own inertia (0.149 r^3 t) plus its area 1.57 r t at
        // centroid distance 0.637 r + a/2. The flats of length b sit at r + a/2, and the two sides
        // of length a contribute a^3 t / 6, twice a^3 t / 12.
        cInertia_x = 4 * jtj * (0.149f * Pow0(mr, 3.0f) + 1.57f * mr * Pow0(0.637f * mr + ma / 2, 2.0f)) + 2 * mb * jtj * Pow0(mr + ma / 2, 2.0f) + Pow0(ma, 3.0f) * jtj / 6.0f;
        strf = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + a / 2)^2^] + 2 x b x tc x (mr + a / 2)^2^ + a^3^ x tc / 6.0 =";
        VarC = new string[]{"mr", "tc", "a", "b"};
        valC = new float[]{mr, jtj, ma, mb};
        condC = new int[]{1, 1, 1, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 4);
        cm.FormStr0(ref n3, str3, " Moment of inertia about strong: I@cx@ = ", " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + a/2)^2^] + 2 b .t@c@ .(r + a/2)^2^ + a^3^ .t@c@ / 6.0 = ", strformula, cm.Format0(cInertia_x, 1), " mm^4^");

        float cSection_x = 0;
        // Dividing by half the design height A' gives the extreme-fibre modulus about the strong
        // axis.
        cSection_x = 2.0f * cInertia_x / mAA;

        strf = " 2 x Icx / mAA  =";
        VarC = new string[]{"Icx", "mAA"};
        valC = new float[]{cInertia_x, mAA};
        condC = new int[]{1, 0};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
        cm.FormStr0(ref n3, str3, " Elastic Section Modulus about strong axis: S@cx@ = ", " 2 I@cx@ / A' = ", strformula, cm.Format0(cSection_x, 1), " mm^3^");

        float cInertia_y = 0;
        // This uses the same thin-wall formula with a and b exchanged, giving the inertia about
        // the other axis.
        cInertia_y = 4 * jtj * (0.149f * Pow0(mr, 3.0f) + 1.57f * mr * Pow0(0.637f * mr + mb / 2, 2.0f)) + 2 * ma * jtj * Pow0(mr + mb / 2, 2.0f) + Pow0(mb, 3.0f) * jtj / 6.0f;
        strf = "  4 x tc x [0.149 x mr^3^ + 1.57 x mr x (0.637 x mr + b / 2)^2^] + 2 x a x tc x (mr + b / 2)^2^ + b^3^ x tc / 6.0 =";
        VarC = new string[]{"mr", "tc", "a", "b"};
        valC = new float[]{mr, jtj, ma, mb};
        condC = new int[]{1, 1, 1, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 4);
        cm.FormStr0(ref n3, str3, " Moment of inertia about weak axis: I@cy@ = ", " 4 t@c@ .[0.149 r^3^ + 1.57 r .(0.637 r + b/2)^2^] + 2 a .t@c@ .(r + b/2)^2^ + b^3^ .t@c@ / 6.0 = ", strformula, cm.Format0(cInertia_y, 1), " mm^4^");

        float cSection_y = 0;
        // The weak-axis modulus is divided by half the width B'.
        cSection_y = (float)(2.0 * cInertia_y / mBB);
        strf = " 2 x Icy / mBB  =";
        VarC = new string[]{"Icy", "mBB"};
        valC = new float[]{cInertia_y, mBB};
        condC = new int[]{1, 0};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 2);
        cm.FormStr0(ref n3, str3, " Elastic Section Modulus about weak axis: S@cy@ = ", " 2 I@cy@ / B' = ", strformula, cm.Format0(cSection_y, 1), " mm^3^");

        float cSection = 0;
        // cSection is the chord modulus passed to BracingChord.
        if (iRot < 2)
        {
            cSection = cSection_x;
            cm.FormStr0(ref n3, str3, "chord strong axis connect to bracing");
            cm.FormStr0(ref n3, str3, "S@c@ = S@cx@");
        }
        else
        {
            cSection = cSection_x;

            cm.FormStr0(ref n3, str3, "chord weak axis connect to bracing");
            cm.FormStr0(ref n3, str3, "S@c@ = S@cx@");
        }

        cm.FormStr0(ref n3, str3, "-");

        cm.FormStr0(ref n3, str3, " * Section Properties for bracing- 1 *");

        mAA = m1heightBR;
        cm.FormStr0(ref n3, str3, " A' = d@1@ =", cm.Format0(mAA, 0));
        mBB = m1widthBR;
        cm.FormStr0(ref n3, str3, " B' = b@1@ =", cm.Format0(mBB, 0));


        // Each bracing gets its own corner radius from its own thickness. Only the area is carried
        // forward, in mArea1 and mArea2.
        mr = Rratio * m1tj - m1tj / 2;
        cm.FormStr0(ref n3, str3, " r = !f!@r@. t@b1@ - t@b1@/2 = ", cm.Format0(mr, 1), " mm");
        ma = mAA - (2 * mr + m1tj);
        strf = "  mAA - (2 x mr + tb1) =";
        VarC = new string[]{"mAA", "mr", "tb1"};
        valC = new float[]{mAA, mr, m1tj};
        condC = new int[]{0, 1, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 3);
        cm.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@b1@) = ", strformula, cm.Format0(ma, 1), " mm");
        mb = mBB - (2 * mr + m1tj);
        strf = "  mBB - (2 x mr + tb1) =";
        VarC = new string[]{"mBB", "mr", "tb1"};
        valC = new float[]{mBB, mr, m1tj};
        condC = new int[]{0, 1, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 3);
        cm.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@b1@) = ", strformula, cm.Format0(mb, 1), " mm");
        mu = (float)1.57 * mr;
        strf = "  1.57 x mr =";
        VarC = new string[]{"mr"};
        valC = new float[]{mr};
        condC = new int[]{1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 1);
        cm.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", strformula, cm.Format0(mu, 1), " mm");
        float mArea1 = (float)0;
        mArea1 = m1tj * (2 * ma + 2 * mb + 4 * mu);
        strf = "  tb1 x (2 x a + 2 x b + 4 x u) =";
        VarC = new string[]{"a", "u", "tb1", "b"};
        valC = new float[]{ma, mu, m1tj, mb};
        condC = new int[]{1, 1, 1, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 4);
        cm.FormStr0(ref n3, str3, "  Area of cross section:  A@b1@ = ", " t@b1@ . (2a + 2b + 4u) = ", strformula, cm.Format0(mArea1, 0), " mm^2^");

        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, " * Section Properties for bracing - 2 *");

        mAA = m2heightBR;
        cm.FormStr0(ref n3, str3, " A' = d@2@ =", cm.Format0(mAA, 0));
        mBB = m2widthBR;
        cm.FormStr0(ref n3, str3, " B' = b@2@ =", cm.Format0(mBB, 0));

        mr = Rratio * m2tj - m2tj / 2;
        cm.FormStr0(ref n3, str3, " r = !f!@r@. t@b2@ - t@b2@/2 = ", cm.Format0(mr, 1), " mm");
        ma = mAA - (2 * mr + m2tj);
        strf = "  mAA - (2 x mr + tb2) =";
        VarC = new string[]{"mAA", "mr", "tb2"};
        valC = new float[]{mAA, mr, m2tj};
        condC = new int[]{0, 1, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 3);
        cm.FormStr0(ref n3, str3, " a = ", " A' - (2r + t@b2@) = ", strformula, cm.Format0(ma, 1), " mm");
        mb = mBB - (2 * mr + m2tj);
        strf = "  mBB - (2 x mr + tb2) =";
        VarC = new string[]{"mBB", "mr", "tb2"};
        valC = new float[]{mBB, mr, m2tj};
        condC = new int[]{0, 1, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 3);
        cm.FormStr0(ref n3, str3, " b = ", " B' - (2r + t@b2@) = ", strformula, cm.Format0(mb, 1), " mm");
        mu = (float)1.57 * mr;
        strf = "  1.57 x mr =";
        VarC = new string[]{"mr"};
        valC = new float[]{mr};
        condC = new int[]{1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 1);
        cm.FormStr0(ref n3, str3, " u = ", " 1.57 r = ", strformula, cm.Format0(mu, 1), " mm");
        float mArea2 = (float)0;
        mArea2 = m2tj * (2 * ma + 2 * mb + 4 * mu);
        strf = "  tb2 x (2 x a + 2 x b + 4 x u) =";
        VarC = new string[]{"a", "u", "tb2", "b"};
        valC = new float[]{ma, mu, m2tj, mb};
        condC = new int[]{1, 1, 1, 1};
        strformula = cm.StrFormu(strf, VarC, valC, condC, 4);
        cm.FormStr0(ref n3, str3, "  Area of cross section:  A@b2@ = ", " t@b2@ . (2a + 2b + 4u) = ", strformula, cm.Format0(mArea2, 0), " mm^2^");
        // Chord forces, bracing forces, joint type, overlap side, beta and gamma, the gap or
        // overlap, and every design dimension, area, yield strength and angle gathered above are
        // handed to BracingChord for the connection capacity part of the report.
        BracingChord(
          Pr,
          Mx,
          POut,
          QOut,
          GapOverLap,
           OverLapped,
           m1w,
            m2w,
            tj,
            gg,
            overlap,
            jheightBR,
            jwidthBR,
             jtj,
             mArea,
             cSection,
             Fyj3,
             m1heightBR,
             m1widthBR,
             m1tj,
             mArea1,
             Fym1,
             angM1j3,
             m2heightBR,
             m2widthBR,
             m2tj,
             mArea2,
             Fym2,
             angM2j3);

        // The weld check for bracing-1 uses its connected-end force POut, weld leg w1, the weld
        // material's yield strength, the bracing's design size and thickness, and the chord
        // thickness.
        WeldBracing1(
      GapOverLap,
     overlap,
     angM1j3,
     POut,
     w1,
     fymemMat,
     m1heightBR,
     m1widthBR,
     m1tj,
     jtj);


        // Bracing-2 gets the same weld check with its own angle, force QOut, weld leg w2 and
        // design size.
        WeldBracing2(
      GapOverLap,
     overlap,
     angM2j3,
     QOut,
     w2,
     fymemMat,
     m2heightBR,
     m2widthBR,
     m2tj,
     jtj);

    // Both the normal path and every failed range check reach this label, so the display and the
    // report are always refreshed, holding whatever lines were appended before the stop.
    OutM:
        inHSSKNUR.text = cm.Format0(Res1, 2).ToString();
        // Converts the n3 lines accumulated in str3 into the report text kept in strReport0.
        strReport0 = cm.ReportString0(n3, str3);
    }
}
