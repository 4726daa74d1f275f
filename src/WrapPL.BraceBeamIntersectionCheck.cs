/*
 * Checks whether a brace member can meet two beams on one connection plate whose plane normal is
 * v0, and if so lays out that plate for the caller. Joint coordinates, member origins, rotation
 * angles, eccentricities and section sizes come from the View component, and DrawObject rotates
 * fixed offsets into each member's local axes. Orientations whose axes are not close enough to
 * perpendicular to v0 are rejected. An accepted case yields sign flags, bolt-group positions, a
 * 14-point outline in pti and the lengths Lx, Lz and z0, and every outcome leaves a message in
 * txtMessage.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class WrapPL : MonoBehaviour
{
    /// <summary>
    /// mid0 is the brace and mid1, mid2 are the two beams that the messages call beam-1 and beam-2.
    /// An end value of 2 measures from the member's other joint, and a bolt value below 1 sizes
    /// that member by a weld length instead of a bolt group. Returns true only when every
    /// orientation and fit check passes.
    /// </summary>
    public bool CkBBInter(int mid0,int mid1,int mid2,int m12,
        int ca1, int cplate1, 
        Vector3 v0,
        int end0,int end1,int end2,int bolt0,int bolt1,int bolt2,
        float q1, float q2, float tp,
        float L1,float L2,float eg,float e1,float e2,float p1,float p2,int n1,int n2,
        float e0, float p0,int n0, int claw3, int clawSection3, float g3, float p3, int n33,
        out string strNormal,out float off0,
        out Vector3[] pti,
        out float y1,out float z1,out float y2,out float z2,out float z0,
        out float Lx,out float Lz,
        out int sx1,out int sx2,out int sz0, out int sz1, out int sz2,out int sy1, out int sy2,
        out Vector3 vxb, out Vector3 vyb,out Vector3 vzb)
    {
        // A GameObject named "Main Camera" must carry View and Commons here, and DrawObject
        // further down; all member, joint and section tables are read from View.
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        Commons comm = GameObject.Find("Main Camera").GetComponent<Commons>();
        // mid0, mid1 and mid2 must all be in view.MemID, because a missing id gives -1 and the
        // table lookups below would index out of range.
        int i = view.MemID.IndexOf(mid0);
        int j = view.MemID.IndexOf(mid1);
        int m = view.MemID.IndexOf(mid2);
        bool bCk = true;
        // Every out parameter gets a default here because C# requires each one to be assigned
        // before any of the early returns below. pti holds 14 points, and any slot the chosen
        // branches never set stays at Vector3.zero.
        strNormal = "Z";
        off0 = 0f;
        y1 = 0.0f; z1 = 0.0f; y2 = 0.0f; z2 = 0.0f; z0 = 0.0f; Lx = 0.0f; Lz = 0.0f;
        sx1 = 1; sx2 = 1; sz0 = 1; sz1 = 1; sz2 = 1; sy1 = 1; sy2 = 1;
        pti = new Vector3[14];       ;

        vxb = new Vector3(); vyb = new Vector3(); vzb = new Vector3();
        Vector3 v, a1, b1, c1, d1, f1, tran0, xbr, ybr, pt1, pt2;
        int p;
        // v and a1 are the brace's left and right joints, b1 and c1 those of beam-1, and d1 and f1
        // those of beam-2, each looked up through view.JtID.
        p = view.JtID.IndexOf(view.LJoint[i]);
        v = new Vector3(view.JX[p], view.JY[p], view.JZ[p]);
        p = view.JtID.IndexOf(view.RJoint[i]);
        a1 = new Vector3(view.JX[p], view.JY[p], view.JZ[p]);

        p = view.JtID.IndexOf(view.LJoint[j]);
        b1 = new Vector3(view.JX[p], view.JY[p], view.JZ[p]);
        p = view.JtID.IndexOf(view.RJoint[j]);
        c1 = new Vector3(view.JX[p], view.JY[p], view.JZ[p]);

        p = view.JtID.IndexOf(view.LJoint[m]);
        d1 = new Vector3(view.JX[p], view.JY[p], view.JZ[p]);
        p = view.JtID.IndexOf(view.RJoint[m]);
        f1 = new Vector3(view.JX[p], view.JY[p], view.JZ[p]);


        DrawObject draw = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        Vector3 O, dbc, dcc, dec;
        // Beam-1's local axes are built by rotating a 1000-unit offset along local Y, X and Z
        // about its origin O. Subtracting O and normalizing turns each result into a unit
        // direction: dbc from Y, dcc from X and dec from Z.
        O = new Vector3(view.MX0[j], view.MY0[j], view.MZ0[j]);
        float x, y, z;
        x = view.MAngx[j];
        y = view.MAngy[j];
        z = view.MAngz[j];

        draw.RotatePoint2(O.x, O.y, O.z, 0.0f, 1000.0f, 0.0f, x, y, z, out tran0.x, out tran0.y, out tran0.z);
        dbc = (tran0 - O).normalized;
        draw.RotatePoint2(O.x, O.y, O.z, 1000.0f, 0.0f, 0.0f, x, y, z, out xbr.x, out xbr.y, out xbr.z);
        dcc = (xbr - O).normalized;
        draw.RotatePoint2(O.x, O.y, O.z, 0.0f, 0.0f, 1000.0f, x, y, z, out ybr.x, out ybr.y, out ybr.z);
        dec = (ybr - O).normalized;


        // A cosine tolerance of 0.1 means beam-1's local X must sit within about 5.7 degrees of
        // perpendicular to v0 (acos 0.1 is about 84.3 degrees).
        if (Mathf.Abs(Vector3.Dot(dcc.normalized, v0.normalized)) > 0.1f)
        {
            txtMessage.text = "beam-1 orientation is not applicable...";
            comm = null;
            draw = null;
            view = null;
            return false;
        }

        // Beam-2 goes through the same axis construction into dbc1, dcc1 and dec1 and must pass
        // the same 0.1 test.
        O = new Vector3(view.MX0[m], view.MY0[m], view.MZ0[m]);
        x = view.MAngx[m];
        y = view.MAngy[m];
        z = view.MAngz[m];

        draw.RotatePoint2(O.x, O.y, O.z, 0.0f, 1000.0f, 0.0f, x, y, z, out tran0.x, out tran0.y, out tran0.z);
        Vector3 dbc1 = (tran0 - O).normalized;
        draw.RotatePoint2(O.x, O.y, O.z, 1000.0f, 0.0f, 0.0f, x, y, z, out xbr.x, out xbr.y, out xbr.z);
        Vector3 dcc1 = (xbr - O).normalized;
        draw.RotatePoint2(O.x, O.y, O.z, 0.0f, 0.0f, 1000.0f, x, y, z, out ybr.x, out ybr.y, out ybr.z);
        Vector3 dec1 = (ybr - O).normalized;
        if (Mathf.Abs(Vector3.Dot(dcc1.normalized, v0.normalized)) > 0.1f)
        {
            txtMessage.text = "beam-2 orientation is not applicable...";
            comm = null;
            draw = null;
            view = null;
            return false;
        }

        // The brace's axes are written straight into the out vectors vyb, vxb and vzb. O keeps the
        // brace origin from here on, and the sx1 and sx2 projections below use it.
        O = new Vector3(view.MX0[i], view.MY0[i], view.MZ0[i]);
        x = view.MAngx[i];
        y = view.MAngy[i];
        z = view.MAngz[i];

        draw.RotatePoint2(O.x, O.y, O.z, 0.0f, 1000.0f, 0.0f, x, y, z, out tran0.x, out tran0.y, out tran0.z);
        vyb = (tran0 - O).normalized;
        draw.RotatePoint2(O.x, O.y, O.z, 1000.0f, 0.0f, 0.0f, x, y, z, out xbr.x, out xbr.y, out xbr.z);
        vxb = (xbr - O).normalized;
        draw.RotatePoint2(O.x, O.y, O.z, 0.0f, 0.0f, 1000.0f, x, y, z, out ybr.x, out ybr.y, out ybr.z);
        vzb = (ybr - O).normalized;
        // strNormal records which local axis of the brace passed the perpendicularity test. WT and
        // 2L accept only the Y case, where local X is perpendicular to v0.
        if (view.SType[view.MSection[i] - 1] == "WT" || view.SType[view.MSection[i] - 1] == "2L")
        {
            if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
            {
                strNormal = "Y";
            }
            else
            {
                txtMessage.text = "bracing orientation is not applicable...";
                comm = null;
                draw = null;
                view = null;
                return false;
            }
        }
        else
        {
            // For W the "X" case, where local Y is perpendicular to v0, is tested first, so it
            // wins if both axes qualify. The "Y" case is accepted only when claw3 is at least 1.
            if (view.SType[view.MSection[i] - 1] == "W")
            {
                if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1f)
                    strNormal = "X";
                else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
                {
                    strNormal = "Y";
                    if (claw3 < 1)
                    {
                        txtMessage.text = "claw angles must be used for W bracing in this orientation ...";
                        comm = null;
                        draw = null;
                        view = null;
                        return false;
                    }
                }
                else
                {
                    txtMessage.text = "bracing orientation is not applicable ...";
                    comm = null;
                    draw = null;
                    view = null;
                    return false;
                }
            }
            else if (view.SType[view.MSection[i] - 1] == "HSS")
            {
                if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1f)
                    strNormal = "X";
                else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
                    strNormal = "Y";
                else
                {
                    txtMessage.text = "bracing orientation is not applicable ...";
                    comm = null;
                    draw = null;
                    view = null;
                    return false;
                }
            }
            else
            {
                if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1f)
                    strNormal = "X";
                else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1f)
                    strNormal = "Y";
                else
                {
                    txtMessage.text = "bracing orientation is not applicable...";
                    comm = null;
                    draw = null;
                    view = null;
                    return false;
                }
            }
        }
        
        // vm shifts the brace reference into the plate plane along vxb or vyb. For example, a WT
        // with tp = 10 and Eccy = 0 gives cnt0 = 5 and vm = 5·vyb.
        float cnt0 = 0.0f;
        Vector3 vm;
        if (view.SType[view.MSection[i] - 1] == "WT")
        {
            cnt0 = tp / 2 + view.Eccy[i];
            vm = vyb.normalized * cnt0;

        }
        else if (view.SType[view.MSection[i] - 1] == "2L")
        {
            cnt0 = -tp / 2 + view.Eccy[i];
            vm = vyb.normalized * cnt0;
        }
        else if (view.SType[view.MSection[i] - 1] == "W")
        {
            if (strNormal == "X")
            {
                // With cplate1 above zero only the eccentricity is applied. Otherwise the shift
                // adds half the plate thickness and half the section width ws.
                if (cplate1 > 0)
                    cnt0 = view.Eccx[i];
                else
                    cnt0 = tp / 2 + view.ws[view.MSection[i] - 1].Value / 2 + view.Eccx[i];
                vm = vxb.normalized * cnt0;
            }
            else
            {
                cnt0 = view.Eccy[i];
                vm = vyb.normalized * cnt0;
            }
        }
        else if (view.SType[view.MSection[i] - 1] == "HSS")
        {
            if (strNormal == "X")
            {
                cnt0 = view.Eccx[i];
                vm = vxb.normalized * cnt0;
            }
            else
            {
                cnt0 = view.Eccy[i];
                vm = vyb.normalized * cnt0;
            }
        }
        else
        {
            cnt0 = -tp / 2 + view.Eccx[i];
            vm = vxb.normalized * cnt0;
            if (strNormal == "Y")
            {
                cnt0 = -tp / 2 + view.Eccy[i];
                vm = vyb.normalized * cnt0;
            }
        }

        // This tran0 is only read by the two HoleProjectOnMember calls; it is recomputed from the
        // brace end joint further down.
        tran0 = O + vm;


        // sx1 is +1 when the brace origin lies on the +dcc side of beam-1's centreline. If O lies
        // exactly on that line, the normalized difference is zero, the dot is 0 and sx1 becomes
        // -1. sx2 does the same for beam-2.
        pt1 = comm.ProjectPointOnLine(b1, (c1 - b1).normalized, O);
        if (Vector3.Dot((O - pt1).normalized, dcc.normalized) > 0)
            sx1 = 1;
        else
            sx1 = -1;

        pt1 = comm.ProjectPointOnLine(d1, (f1 - d1).normalized, O);
        if (Vector3.Dot((O - pt1).normalized, dcc1.normalized) > 0)
            sx2 = 1;
        else
            sx2 = -1;

        // sz1, sz2 and sz0 flip along-member directions to -1 for members connected at end 2.
        sz1 = 1;
        if (end1 == 2)
            sz1 = -1;

        sz2 = 1;
        if (end2 == 2)
            sz2 = -1;

        sz0 = 1;
        if (end0 == 2)
            sz0 = -1;

        // sy1 and sy2 compare each beam's local Y with the brace axis chosen by section type and
        // strNormal. The sign convention is reversed between WT and 2L, and between the X and Y
        // cases. A dot of exactly zero falls to the else value.
        if (view.SType[view.MSection[i] - 1] == "WT")
        {
            if (Vector3.Dot(dbc.normalized, vyb.normalized) > 0)
                sy1 = -1;
            else
                sy1 = 1;

            if (Vector3.Dot(dbc1.normalized, vyb.normalized) > 0)
                sy2 = -1;
            else
                sy2 = 1;
        }
        else if (view.SType[view.MSection[i] - 1] == "2L")
        {
            if (Vector3.Dot(dbc.normalized, vyb.normalized) > 0)
                sy1 = 1;
            else
                sy1 = -1;

            if (Vector3.Dot(dbc1.normalized, vyb.normalized) > 0)
                sy2 = 1;
            else
                sy2 = -1;
        }
        else if (view.SType[view.MSection[i] - 1] == "W" || view.SType[view.MSection[i] - 1] == "HSS")
        {
            if (strNormal == "X")
            {
                if (Vector3.Dot(dbc.normalized, vxb.normalized) > 0)
                    sy1 = -1;
                else
                    sy1 = 1;

                if (Vector3.Dot(dbc1.normalized, vxb.normalized) > 0)
                    sy2 = -1;
                else
                    sy2 = 1;
            }
            else
            {
                if (Vector3.Dot(dbc.normalized, vyb.normalized) > 0)
                    sy1 = 1;
                else
                    sy1 = -1;

                if (Vector3.Dot(dbc1.normalized, vyb.normalized) > 0)
                    sy2 = 1;
                else
                    sy2 = -1;
            }
        }
        else
        {
            if (strNormal == "Y")
            {
                if (Vector3.Dot(dbc.normalized, vyb.normalized) > 0)
                    sy1 = 1;
                else
                    sy1 = -1;

                if (Vector3.Dot(dbc1.normalized, vyb.normalized) > 0)
                    sy2 = 1;
                else
                    sy2 = -1;
            }
            else
            {
                if (Vector3.Dot(dbc.normalized, vxb.normalized) > 0)
                    sy1 = -1;
                else
                    sy1 = 1;

                if (Vector3.Dot(dbc1.normalized, vxb.normalized) > 0)
                    sy2 = -1;
                else
                    sy2 = 1;
            }
        }
        // Only y1 is kept from this call, because z1 is recomputed on the next line as a distance
        // along beam-1.
        comm.HoleProjectOnMember(tran0, mid1, 1, out y1, out z1);
        // z1 is the centre of beam-1's bolt group past q1, L1 and a 15 gap. For example, q1 = 0,
        // L1 = 100, e1 = 40, n1 = 3 and p1 = 75 give 100 + 15 + (80 + 150)/2 = 230. Measured from
        // end 2, it becomes the beam length minus 230.
        z1 = q1 + L1 + 15 + (2 * e1 + (n1 - 1) * p1) / 2;
        if (end1 == 2)
            z1 = Vector3.Distance(c1, b1) - z1;

        comm.HoleProjectOnMember(tran0, mid2, 1, out y2, out z2);
        z2 = q2 + L2 + 15 + (2 * e2 + (n2 - 1) * p2) / 2;
        if (end2 == 2)
            z2 = Vector3.Distance(f1, d1) - z2;


        // If Pow0 raises to the given power, off0 is the hypotenuse of L1 and L2 plus eg; for
        // example, 300 and 400 give 500 + eg.
        off0 = Pow0(L1 * L1 + L2 * L2, 0.5f) + eg;
        float fScotch = 0;
        // fScotch is the depth of the claw section (a 1-based index) and widens the W outline only
        // when claws are used.
        if (claw3 > 0)
            fScotch = view.ds[clawSection3 - 1].Value;

        // The outline is anchored at the brace joint on the connected end, shifted by vm.
        tran0 = v + vm;
        if (end0 == 2)
            tran0 = a1 + vm;

        // pti[0] is off0 along the brace axis, and pti[1] lies a bolt-group length further on (2e0
        // + (n0-1)p0, e.g. 80 + 150 = 230). Without brace bolts the step is only p0, and W braces
        // with claws use n33 and p3 instead.
        pti[0] = tran0 + (float)sz0 * vzb.normalized * off0;
        if (bolt0 > 0)
        {
            if (claw3 > 0 && view.SType[view.MSection[i] - 1] == "W")
                pti[1] = pti[0] + (float)sz0 * vzb.normalized * (2 * e0 + (n33 - 1) * p3);
            else
                pti[1] = pti[0] + (float)sz0 * vzb.normalized * (2 * e0 + (n0 - 1) * p0);
        }
        else
        {
            if (claw3 > 0 && view.SType[view.MSection[i] - 1] == "W")
                pti[1] = pti[0] + (float)sz0 * vzb.normalized * p3;
            else
                pti[1] = pti[0] + (float)sz0 * vzb.normalized * p0;

        }

        // HSS braces always step by p0, whatever bolt0 and the claw settings say.
        if(view.SType[view.MSection[i]-1]=="HSS")
            pti[1] = pti[0] + (float)sz0 * vzb.normalized * p0;

        // pti[2] and pti[3] flank pti[1] across the brace's width, with a 20-unit margin beyond
        // each edge of the section.
        if (view.SType[view.MSection[i] - 1] == "WT")
        {
            pti[2] = pti[1] + (-20 + view.Eccx[i] - view.bs[view.MSection[i] - 1].Value / 2) * vxb.normalized;
            pti[3] = pti[1] + (20 + view.Eccx[i] + view.bs[view.MSection[i] - 1].Value / 2) * vxb.normalized;
        }
        else if (view.SType[view.MSection[i] - 1] == "2L")
        {
            pti[2] = pti[1] + (-20 + view.Eccx[i] - view.bs[view.MSection[i] - 1].Value - view.ws[view.MSection[i] - 1].Value / 2) * vxb.normalized;
            pti[3] = pti[1] + (20 + view.Eccx[i] + view.bs[view.MSection[i] - 1].Value + view.ws[view.MSection[i] - 1].Value / 2) * vxb.normalized;
        }
        else if (view.SType[view.MSection[i] - 1] == "W")
        {
            if (strNormal == "X")
            {
                pti[2] = pti[1] + (-20 - fScotch + view.Eccy[i] - view.ds[view.MSection[i] - 1].Value / 2) * vyb.normalized;
                // pti[12] and pti[13] mark the section edges without the margin, stepped back from
                // pti[1] toward the brace end by the bolt-group length, or by p3 without bolts.
                if (bolt0 > 0)
                    pti[12] = pti[1] + (-fScotch + view.Eccy[i] - view.ds[view.MSection[i] - 1].Value / 2) * vyb.normalized - (float)sz0 * vzb.normalized * (2 * e0 + (n33 - 1) * p3);
                else
                    pti[12] = pti[1] + (-fScotch + view.Eccy[i] - view.ds[view.MSection[i] - 1].Value / 2) * vyb.normalized - (float)sz0 * vzb.normalized *p3;

                pti[3] = pti[1] + (20 + fScotch + view.Eccy[i] + view.ds[view.MSection[i] - 1].Value / 2) * vyb.normalized;
                if (bolt0 > 0)
                    pti[13] = pti[1] + (fScotch + view.Eccy[i] + view.ds[view.MSection[i] - 1].Value / 2) * vyb.normalized - (float)sz0 * vzb.normalized * (2 * e0 + (n33 - 1) * p3);
                else
                    pti[13] = pti[1] + (fScotch + view.Eccy[i] + view.ds[view.MSection[i] - 1].Value / 2) * vyb.normalized - (float)sz0 * vzb.normalized * p3;
            }
            else
            {
                pti[2] = pti[1] + (-20 - fScotch + view.Eccx[i] - view.ws[view.MSection[i] - 1].Value / 2) * vxb.normalized;
                if (bolt0 > 0)
                    pti[12] = pti[1] + (-fScotch + view.Eccx[i] - view.ws[view.MSection[i] - 1].Value / 2) * vxb.normalized - (float)sz0 * vzb.normalized * (2 * e0 + (n33 - 1) * p3);
                else
                    pti[12] = pti[1] + (-fScotch + view.Eccx[i] - view.ws[view.MSection[i] - 1].Value / 2) * vxb.normalized - (float)sz0 * vzb.normalized * p3;

                pti[3] = pti[1] + (20 + fScotch + view.Eccx[i] + view.ws[view.MSection[i] - 1].Value / 2) * vxb.normalized;
                if (bolt0 > 0)
                    pti[13] = pti[1] + (fScotch + view.Eccx[i] + view.ws[view.MSection[i] - 1].Value / 2) * vxb.normalized - (float)sz0 * vzb.normalized * (2 * e0 + (n33 - 1) * p3);
                else
                    pti[13] = pti[1] + (fScotch + view.Eccx[i] + view.ws[view.MSection[i] - 1].Value / 2) * vxb.normalized - (float)sz0 * vzb.normalized * p3;
            }
        }
        else if (view.SType[view.MSection[i] - 1] == "HSS")
        {
            if (strNormal == "X")
            {
                pti[2] = pti[1] + (-20 + view.Eccy[i] - view.ds[view.MSection[i] - 1].Value / 2) * vyb.normalized;
                pti[3] = pti[1] + (20 + view.Eccy[i] + view.ds[view.MSection[i] - 1].Value / 2) * vyb.normalized;
            }
            else
            {
                pti[2] = pti[1] + (-20 + view.Eccx[i] - view.bs[view.MSection[i] - 1].Value / 2) * vxb.normalized;
                pti[3] = pti[1] + (20 + view.Eccx[i] + view.bs[view.MSection[i] - 1].Value / 2) * vxb.normalized;
            }
        }
        else
        {
            // In this branch the sides are asymmetric: pti[2] sits 20 past the reference and
            // pti[3] sits a full section width plus 20 the other way. The X case uses ds along vyb
            // in place of bs along vxb.
            pti[2] = pti[1] + (20 + view.Eccx[i]) * vxb.normalized;
            if (strNormal == "X")
                pti[2] = pti[1] + (-20 + view.Eccy[i]) * vyb.normalized;
            pti[3] = pti[1] + (view.Eccx[i] - view.bs[view.MSection[i] - 1].Value - 20) * vxb.normalized;
            if (strNormal == "X")
                pti[3] = pti[1] + (view.Eccy[i] + view.ds[view.MSection[i] - 1].Value + 20) * vyb.normalized;
        }

        Vector3 vab, vcb, vdb, veb;

        // Each side point is projected onto both beam centrelines, with the lines shifted by vm
        // into the plate plane.
        vab = comm.ProjectPointOnLine(b1 + vm, (c1 - b1).normalized, pti[2]);
        vcb = comm.ProjectPointOnLine(d1 + vm, (f1 - d1).normalized, pti[2]);

        vdb = comm.ProjectPointOnLine(b1 + vm, (c1 - b1).normalized, pti[3]);
        veb = comm.ProjectPointOnLine(d1 + vm, (f1 - d1).normalized, pti[3]);

        // pt1 is where the perpendicular from pti[2] to beam-1 meets the one from pti[3] to
        // beam-2.
        comm.Line2Intersection(out pt1, pti[2], (vab - pti[2]).normalized, pti[3], (veb - pti[3]).normalized);

        // If that crossing lies nearer to veb than pti[3] does, the points keep their order.
        // Otherwise the sides, with pti[12] and pti[13], are swapped. Either way, pti[4] ends up
        // as the beam-2 foot of pti[2] and pti[5] as the beam-1 foot of pti[3].
        if (Vector3.Distance(pt1, veb) < Vector3.Distance(pti[3], veb))
        {
            pti[4] = vcb;
            pti[5] = vdb;
        }
        else
        {
            pti[4] = veb;
            pti[5] = vab;
            pt1 = pti[2]; pti[2] = pti[3]; pti[3] = pt1;
            pt2 = pti[12]; pti[12] = pti[13]; pti[13] = pt2;
        }

        // pti[6] is where the two plate edges, pti[4]→pti[2] and pti[5]→pti[3], meet when
        // extended.
        comm.Line2Intersection(out pti[6], pti[4], (pti[2] - pti[4]).normalized, pti[5], (pti[3] - pti[5]).normalized);
        // pti[7] is offset from the brace anchor by L1 along beam-1's axis and by L2 across it,
        // toward the brace side given by sx1.
        pti[7] = tran0 + (float)sz1 * dec.normalized * L1 + (float)sx1 * dcc.normalized * L2;
        // pti[8] and pti[9] mark how far each beam's connection reaches from the anchor. A bolted
        // beam needs L plus its bolt group plus 30, and a welded one needs L plus its weld length.
        if (bolt1 > 0)
            pti[8] = tran0 + (float)sz1 * dec.normalized * (L1 + 2 * e1 + (n1 - 1) * p1 + 30);
        else
            pti[8] = tran0 + (float)sz1 * dec.normalized * (L1 + p1);
        if (bolt2 > 0)
            pti[9] = tran0 + (float)sz2 * dec1.normalized * (L2 + 2 * e2 + (n2 - 1) * p2 + 30);
        else
            pti[9] = tran0 + (float)sz2 * dec1.normalized * (L2 + p2);


        // n1e is the spare length along beam-1. For example, distances of 500 to pti[5] and 430 to
        // pti[8] leave 70, which gives 35 + e1 when bolted (half for each end) or 70 + p1 when
        // welded.
        float n1e = Mathf.Round(Vector3.Distance(pti[5], tran0) - Vector3.Distance(pti[8], tran0));
        if (bolt1 > 0)
            n1e = n1e / 2 + e1;
        else
            n1e = n1e + p1;

        float n2e = Mathf.Round(Vector3.Distance(pti[4], tran0) - Vector3.Distance(pti[9], tran0));
        if (bolt2 > 0)
            n2e = n2e / 2 + e2;
        else
            n2e = n2e + p2;

        // When isUnit is false, the hints are divided by 25.4 (millimetres per inch) and kept to
        // two decimals; for example, 75 becomes 2.95.
        if (!view.isUnit)
        {
            n1e = Mathf.Round(n1e * 100 / 25.4f) / 100;
            n2e = Mathf.Round(n2e * 100 / 25.4f) / 100;
        }

        // This hint stays in txtMessage on success, because later code only overwrites it on
        // failure.
        if (bolt1 > 0)
            txtMessage.text = "for full rectangular length,  e1 = " + n1e.ToString();
        else
            txtMessage.text = "for full rectangular length,  LDw1 = " + n1e.ToString();

        if (bolt2 > 0)
            txtMessage.text = txtMessage.text + ";  e2 = " + n2e.ToString();
        else
            txtMessage.text = txtMessage.text + ";  LDw2 = " + n2e.ToString();

        float ds, dx, dy, dz;
        // A beam-1 connection that reaches more than 2 units past the plate edge foot pti[5] is
        // rejected, and the parameters to change are named. Beam-2 is checked the same way against
        // pti[4].
        if (Vector3.Distance(pti[8], tran0) > Vector3.Distance(pti[5], tran0) + 2)
        {
            string str0 = " [p0, e0, eg] ";
            string str1 = " [p1, e1] ";
            if (bolt0 < 1)
                str0 = "length of welding for bracing";
            if (bolt1 < 1)
                str1 = "length of welding ";


            txtMessage.text = "Increase " + str0 + "; or decrease " + str1 + " with (Beam-1) M-" + mid1.ToString();
            comm = null;
            draw = null;
            view = null;
            return false;
        }

        if (Vector3.Distance(pti[9], tran0) > Vector3.Distance(pti[4], tran0) + 2)
        {
            string str0 = " [p0, e0, eg] ";
            string str1 = " [p2, e2] ";
            if (bolt0 < 1)
                str0 = "length of welding for bracing";
            if (bolt2 < 1)
                str1 = "length of welding ";

            txtMessage.text = "Increase " + str0 + "; or decrease " + str1 + " with (Beam-2) M-" + mid2.ToString();
            comm = null;
            draw = null;
            view = null;
            return false;
        }

        // pti[10] is whichever of two crossings, from pti[3] toward pti[5] or toward pti[8], lies
        // nearer to pti[7] along beam-1's axis. A tie keeps the pti[5] one.
        comm.Line2Intersection(out pt1, pti[3], (pti[5] - pti[3]).normalized, pti[7], ((float)sz1 * dec).normalized);
        comm.Line2Intersection(out pt2, pti[3], (pti[8] - pti[3]).normalized, pti[7], ((float)sz1 * dec).normalized);

        if (Vector3.Distance(pt1, pti[7]) > Vector3.Distance(pt2, pti[7]))
        {
            pti[10] = pt2;
        }
        else
        {
            pti[10] = pt1;
        }


        // pti[11] mirrors this on the beam-2 side, using pti[2], pti[4], pti[9] and beam-2's axis.
        comm.Line2Intersection(out pt1, pti[2], (pti[4] - pti[2]).normalized, pti[7], ((float)sz2 * dec1).normalized);
        comm.Line2Intersection(out pt2, pti[2], (pti[9] - pti[2]).normalized, pti[7], ((float)sz2 * dec1).normalized);

        if (Vector3.Distance(pt1, pti[7]) > Vector3.Distance(pt2, pti[7]))
        {
            pti[11] = pt2;
        }
        else
        {
            pti[11] = pt1;
        }

        // ds and dx are the widths of beam-1 and beam-2. dy and dz are the thickness from table
        // index ca1 and count only for bolted beams.
        ds = view.ws[view.MSection[j] - 1].Value;
        dx = view.ws[view.MSection[m] - 1].Value;
        dy = view.ts[ca1 - 1].Value;
        if (bolt2 < 1)
            dy = 0;
        // Lx deducts half of dx, the plate thickness and beam-2's signed eccentricity from the
        // distance out to pti[5]. For C sections, the full width is deducted only when sx2 is
        // negative, and none when it is positive.
        Lx = Vector3.Distance(pti[5], tran0) - dx / 2 - dy - sx2 * view.Eccx[m];
        if (view.SType[view.MSection[m] - 1] == "C")
        {
            if (sx2 > 0)
                Lx = Vector3.Distance(pti[5], tran0) - dy - sx2 * view.Eccx[m];
            else
                Lx = Vector3.Distance(pti[5], tran0) - dx - dy - sx2 * view.Eccx[m];
        }

        dz = view.ts[ca1 - 1].Value;
        if (bolt1 < 1)
            dz = 0;
        // Lz does the same with pti[4], beam-1's width ds, thickness dz and sx1.
        Lz = Vector3.Distance(pti[4], tran0) - ds / 2 - dz - sx1 * view.Eccx[j];
        if (view.SType[view.MSection[j] - 1] == "C")
        {
            if (sx1 > 0)
                Lz = Vector3.Distance(pti[4], tran0) - dz - sx1 * view.Eccx[j];
            else
                Lz = Vector3.Distance(pti[4], tran0) - ds - dz - sx1 * view.Eccx[j];
        }

        // Both lengths are rounded to whole units before z0 uses Lx.
        Lx = Mathf.Round(Lx);
        Lz = Mathf.Round(Lz);

        // z0 is the midpoint of Lx measured past q1. For example, q1 = 0, dx = 200, dy = 10, Lx =
        // 300 and no eccentricity give 100 + 10 + 150 = 260.
        z0 = q1 + dx / 2 + dy + Lx / 2 + sx2 * view.Eccx[m];
        if (view.SType[view.MSection[m] - 1] == "C")
        {
            if (sx2 > 0)
                z0 = q1 + dy + Lx / 2 + sx2 * view.Eccx[m];
            else
                z0 = q1 + dx + dy + Lx / 2 + sx2 * view.Eccx[m];
        }
        // From end 2, z0 is mirrored over beam-1's length, like z1.
        if (end1 == 2)
            z0 = Vector3.Distance(c1, b1) - z0;

        comm = null;
        view = null;
        draw = null;
        return bCk;
    }
}
