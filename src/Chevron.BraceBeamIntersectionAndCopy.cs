/*
 * Computes where a chevron connection plate sits when a bracing member (mid0) meets another member
 * (mid1), and copies or selects stored chevron records. CkBBInter reads joint, work point, section
 * and eccentricity data from the View component on the Main Camera. It uses ModifyObject.FindEnd0
 * to find which bracing end touches the member, derives the local axes of both members, then
 * builds eleven outline points and the offsets, lengths and location returned through its out
 * parameters. AddSelList keeps a list of chevron IDs free of repeats. CopyOneCVN appends a
 * duplicate of one chevron's entry to every parallel CVN list so the lists stay index-aligned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class Chevron : MonoBehaviour
{
    /// <summary>
    /// Returns true once the geometry is computed. It returns false and writes a reason to
    /// txtMessage when either member is locked, mid1 is not a W or C section, FindEnd0 reports no
    /// intersection, or neither bracing axis is within the dot-product tolerance of v0. On a false
    /// return the out values keep the defaults set at the top.
    /// </summary>
    public bool CkBBInter(int mid0, int mid1, int endPL1, int hv1, int cplate1, int bolt1,
          float tp, float g0, float p0, float e0, int n0, float te, int claw, int clawSection, float gc, float pc, int nc,
          out Vector3 v0, out int end0, out float a, out string strNormal0, out float eb, out float off0, out Vector3[] pti, out int sx0, out int sy0,
          out string strNormal1, out int sx1, out int sy1, out float e11, out float Lx, out float Lz, out float x0, out float z0, out float Loc,
          out int sz0, out Vector3 vxb, out Vector3 vyb, out Vector3 vzb)
    {
        Vector3 P1 = new Vector3();
        // Each call looks up the Main Camera components afresh: View supplies the model arrays
        // read here, Commons the line intersection and projection helpers, and DrawObject the
        // rotations.
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        DrawObject dO3d = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        bool rt = false;
        // mid0Index holds the position of mid1 in MemID and mid1Index holds that of mid0. Every
        // per-member array below (MSection, LJoint, MAngx, Eccx and so on) is read with these
        // positions, so the mid1Index entries describe the bracing mid0.
        int mid0Index = view.MemID.IndexOf(mid1);
        int mid1Index = view.MemID.IndexOf(mid0);
        // Every out parameter gets a default here because C# requires them to be assigned before
        // any of the early returns below.
        strNormal0 = "Z";
        strNormal1 = "Z";
        sx1 = 1; sy1 = 1; sx0 = 1; sy0 = 1; sz0 = 1;
        off0 = 0;
        eb = 0;
        Lx = 0; Lz = 0; x0 = 0; z0 = 0; Loc = 0;
        // Eleven slots, pti[0] to pti[10]; all are filled on the success path.
        pti = new Vector3[11];
        end0 = 1;
        a = 45;
        v0 = Vector3.zero;
        e11 = 0;
        vxb = Vector3.zero;
        vyb = Vector3.zero;
        vzb = Vector3.zero;
        // The first NLockMembers entries of MemID count as locked. An ID absent from MemID gives
        // index -1, so it also takes this exit whenever NLockMembers is zero or more.
        if ((mid1Index + 1) <= view.NLockMembers || (mid0Index + 1) <= view.NLockMembers)
        {
            txtMessage.text = " locked members are not applicable";
            cm = null;
            dO3d = null;
            view = null;
            return rt;
        }
        //...check members sections
        if (view.SType[view.MSection[mid0Index] - 1] != "W" &&
             view.SType[view.MSection[mid0Index] - 1] != "C")
        {
            txtMessage.text = "Member must be W or C section..";
            cm = null;
            dO3d = null;
            view = null;
            return rt;
        }

        //' bracing joint coordinate
        Vector3 P11, P12, P21, P22;
        // JtID maps a joint ID to its slot in JX/JY/JZ. P11-P12 span the bracing from its left to
        // its right joint, and P21-P22 span the member.
        int mid0JtIndex = view.JtID.IndexOf(view.LJoint[mid1Index]);
        P11 = new Vector3(view.JX[mid0JtIndex], view.JY[mid0JtIndex], view.JZ[mid0JtIndex]);
        mid0JtIndex = view.JtID.IndexOf(view.RJoint[mid1Index]);
        P12 = new Vector3(view.JX[mid0JtIndex], view.JY[mid0JtIndex], view.JZ[mid0JtIndex]);

        //' Member joint coordinate
        mid0JtIndex = view.JtID.IndexOf(view.LJoint[mid0Index]);
        P21 = new Vector3(view.JX[mid0JtIndex], view.JY[mid0JtIndex], view.JZ[mid0JtIndex]);
        mid0JtIndex = view.JtID.IndexOf(view.RJoint[mid0Index]);
        P22 = new Vector3(view.JX[mid0JtIndex], view.JY[mid0JtIndex], view.JZ[mid0JtIndex]);
        //.
        rt = GameObject.Find("Main Camera").GetComponent<ModifyObject>().FindEnd0(mid0, mid1, out end0, out v0); // check brace-incline member intersection, inscribed angle
        // FindEnd0 sets end0, tested below as 1 or 2 for the bracing end that meets the member,
        // and v0, the direction used in every orientation test that follows.
        if (!rt) //no intersection
        {
            txtMessage.text = "no intersection between member and bracing";
            cm = null;
            dO3d = null;
            view = null;
            return rt;
        }
        int LWP, RWP, LJType, RJType;
        float d1x = 0, d1y = 0, d1z = 0, d2x = 0, d2y = 0, d2z = 0;
        //'** check connection is on a web plate.
        Vector3 wp1 = P11;
        Vector3 wp2 = P12;
        Vector3 origP1 = P11;
        Vector3 origP2 = P12;
        // LWP and RWP are 1-based positions in WPX/WPY/WPZ. A positive joint type at an end means
        // that end uses its stored work point instead of the joint coordinate.
        GameObject.Find("Main Camera").GetComponent<GetPoints>().FindWPXYZ(mid0, out LWP, out RWP, out LJType, out RJType);
        if (LJType > 0)
        {
            d1x = view.WPX[LWP - 1];
            d1y = view.WPY[LWP - 1];
            d1z = view.WPZ[LWP - 1];

            wp1.x = d1x;
            wp1.y = d1y;
            wp1.z = d1z;
        }
        if (RJType > 0)
        {
            d2x = view.WPX[RWP - 1];
            d2y = view.WPY[RWP - 1];
            d2z = view.WPZ[RWP - 1];

            wp2.x = d2x;
            wp2.y = d2y;
            wp2.z = d2z;
        }
        // With a work point at either end, the bracing line through wp1 and wp2 is cut with the
        // member line to give the connected end, and the far end moves to its work point. origP1
        // keeps the connected-side work point and origP2 the far one; both are used later for the
        // offset ah.
        if ((LJType > 0) || (RJType > 0))
        {
            if (end0 == 1)
            {
                origP1 = wp1;
                origP2 = wp2;
                cm.Line2Intersection(out P11, wp1, (wp2 - wp1).normalized, P21, (P22 - P21).normalized);
                P12 = wp2;
            }
            else
            {
                origP1 = wp2;
                origP2 = wp1;
                cm.Line2Intersection(out P12, wp1, (wp2 - wp1).normalized, P21, (P22 - P21).normalized);
                P11 = wp1;
            }
        }
        // The angle between the bracing and member lines is folded into 0 to 90 degrees, e.g. 130
        // becomes 50. Loc later divides by the tangent of this angle.
        a = Vector3.Angle(P12 - P11, P22 - P21);
        if (a > 90)
        {
            a = 180 - a;
        }
        //**check Strong or weak axis of member
        Vector3 mid0Joint = new Vector3(view.MX0[mid1Index], view.MY0[mid1Index], view.MZ0[mid1Index]);
        float ang1 = view.MAngx[mid1Index];
        float ang2 = view.MAngy[mid1Index];
        float ang3 = view.MAngz[mid1Index];
        // Each RotatePoint2 call turns an offset of 1000 along one local axis by the bracing's
        // three angles about its origin MX0/MY0/MZ0. Subtracting the origin and normalizing gives
        // the bracing's local y, x and z axes vyb, vxb and vzb.
        dO3d.RotatePoint2(mid0Joint.x, mid0Joint.y, mid0Joint.z, 0, 1000, 0, ang1, ang2, ang3, out wp1.x, out wp1.y, out wp1.z);

        vyb = (wp1 - mid0Joint).normalized;
        dO3d.RotatePoint2(mid0Joint.x, mid0Joint.y, mid0Joint.z, 1000, 0, 0, ang1, ang2, ang3, out wp2.x, out wp2.y, out wp2.z);
        vxb = (wp2 - mid0Joint).normalized;
        dO3d.RotatePoint2(mid0Joint.x, mid0Joint.y, mid0Joint.z, 0, 0, 1000, ang1, ang2, ang3, out P1.x, out P1.y, out P1.z);
        vzb = (P1 - mid0Joint).normalized;

        sz0 = 1;
        // sz0 is -1 when the connected end is end 2, so sz0*vzb, used for the plate length and the
        // side checks, reverses with the connected end.
        if (end0 == 2)
        {
            sz0 = -1;
        }
        mid0Joint = new Vector3(view.MX0[mid0Index], view.MY0[mid0Index], view.MZ0[mid0Index]);
        ang1 = view.MAngx[mid0Index];
        ang2 = view.MAngy[mid0Index];
        ang3 = view.MAngz[mid0Index];
        // The same three rotations with the member's own angles give its local axes yMem, xMem and
        // CVNBeamz.
        dO3d.RotatePoint2(mid0Joint.x, mid0Joint.y, mid0Joint.z, 0, 1000, 0, ang1, ang2, ang3, out wp1.x, out wp1.y, out wp1.z);
        Vector3 yMem = (wp1 - mid0Joint).normalized;
        dO3d.RotatePoint2(mid0Joint.x, mid0Joint.y, mid0Joint.z, 1000, 0, 0, ang1, ang2, ang3, out wp2.x, out wp2.y, out wp2.z);
        Vector3 xMem = (wp2 - mid0Joint).normalized;
        dO3d.RotatePoint2(mid0Joint.x, mid0Joint.y, mid0Joint.z, 0, 0, 1000, ang1, ang2, ang3, out P1.x, out P1.y, out P1.z);
        Vector3 CVNBeamz = (P1 - mid0Joint).normalized;



        // A member y-axis within about 84 to 96 degrees of v0 (|dot| < 0.1) puts the connection on
        // the member's X normal, otherwise on Y. sy1 or sx1 becomes -1 when sz0*vzb makes more
        // than 90 degrees with the positive member axis, marking which face the bracing comes
        // from.
        if (Mathf.Abs(Vector3.Dot(yMem.normalized, v0.normalized)) < 0.1f)
        {
            strNormal1 = "X";
            if (Vector3.Angle(sz0 * vzb, yMem) > 90)
            {
                sy1 = -1;
            }
        }
        else
        {
            strNormal1 = "Y";
            if (Vector3.Angle(sz0 * vzb, xMem) > 90)
            {
                sx1 = -1;
            }
        }
        // The bracing's section picks strNormal0. WT accepts only vxb perpendicular to v0, giving
        // Y, while every other section tries vyb (X) before vxb (Y). No match ends the method.
        if (view.SType[view.MSection[mid1Index] - 1] == "WT")
        {
            if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1)
            {
                strNormal0 = "Y";
            }
            else
            {
                txtMessage.text = "bracing orientation is not applicable...";
                cm = null;
                dO3d = null;
                view = null;
                return false;
            }
        }
        else if (view.SType[view.MSection[mid1Index] - 1] == "2L")
        {
            if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1)
            {
                strNormal0 = "X";
            }
            else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1)
            {
                strNormal0 = "Y";
            }
            else
            {
                txtMessage.text = "bracing orientaion is not applicable...";
                cm = null;
                dO3d = null;
                view = null;
                return false;
            }
        }
        else if (view.SType[view.MSection[mid1Index] - 1] == "W")
        {
            if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1)
            {
                strNormal0 = "X";
            }
            else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1)
            {
                strNormal0 = "Y";
            }
            else
            {
                txtMessage.text = "bracing orientation is not applicable ...";
                cm = null;
                dO3d = null;
                view = null;
                return false;
            }
        }
        else if (view.SType[view.MSection[mid1Index] - 1] == "HSS")
        {
            if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1)
            {
                strNormal0 = "X";
            }
            else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1)
            {
                strNormal0 = "Y";
            }
            else
            {
                txtMessage.text = "bracing orientation is not applicable ...";
                cm = null;
                dO3d = null;
                view = null;
                return false;
            }
        }
        else
        {
            if (Mathf.Abs(Vector3.Dot(vyb.normalized, v0.normalized)) < 0.1)
            {
                strNormal0 = "X";
            }
            else if (Mathf.Abs(Vector3.Dot(vxb.normalized, v0.normalized)) < 0.1)
            {
                strNormal0 = "Y";
            }
            else
            {
                txtMessage.text = "bracing orientation is not applicable...";
                cm = null;
                dO3d = null;
                view = null;
                return false;
            }
        }

        //''''* check direction of chevron axis
        //'********<<<<<<<<<< chevron axis >>>>>>>>>******
        sy0 = 1; sx0 = 1;
        // axis1 is the bracing centerline at the connected end and axis2 a point 1000 along
        // sz0*vzb from it. Stepping 100 along the positive in-plane local axis flips sy0 or sx0
        // when that step moves farther from the member line.
        Vector3 axis1;
        if (end0 == 1)
        {
            axis1 = P11;
        }
        else
        {
            axis1 = P12;
        }
        Vector3 axis2 = axis1 + sz0 * vzb.normalized * 1000;
        Vector3 ay = cm.ProjectPointOnLine(P21, (P22 - P21).normalized, axis2);
        Vector3 ax;
        Vector3 ay1;
        if (strNormal0 == "X")
        { //'* check axis direction (chevron bracing direction to brace-incline member)
            ax = axis2 + vyb.normalized * 100;
            ay1 = cm.ProjectPointOnLine(P21, (P22 - P21).normalized, ax);
            if (Vector3.Distance(axis2, ay) < Vector3.Distance(ax, ay1))
            {
                sy0 = -1;
            }
        }
        else
        {
            ax = axis2 + vxb.normalized * 100;
            ay1 = cm.ProjectPointOnLine(P21, (P22 - P21).normalized, ax);
            if (Vector3.Distance(axis2, ay) < Vector3.Distance(ax, ay1))
            {
                sx0 = -1;
            }
        }
        //'**<<<<<<< eccentricity of chevron along member >>>>>>>>
        Vector3 vecEcc = Vector3.zero;
        // eb is returned as the bracing offset. Only the elbow branch turns it into vecEcc, so
        // with a butt plate vecEcc stays zero and eb is only reported. For example, a WT with tp =
        // 10 gives eb = 5.
        if (hv1 < 1)
        {// '* butt web pl
            if (view.SType[view.MSection[mid1Index] - 1] == "WT")
            {
                eb = tp / 2;
            }
            else if (view.SType[view.MSection[mid1Index] - 1] == "2L")
            {
                if (strNormal0 == "X")
                {
                    eb = 0;
                }
                else
                {
                    eb = -tp / 2;
                }
            }
            else if (view.SType[view.MSection[mid1Index] - 1] == "W")
            {
                if (strNormal0 == "X")
                {
                    if (cplate1 > 0)   //'claw welded unless w12x50
                    {
                        eb = 0;
                    }
                    else
                    {
                        eb = tp / 2 + view.ws[view.MSection[mid1Index] - 1].Value / 2;
                    }
                }
                else
                {
                    eb = 0;
                }
            }
            else if (view.SType[view.MSection[mid1Index] - 1] == "HSS")
            {
                if (strNormal0 == "X")
                {
                    eb = 0;
                }
                else
                {
                    eb = 0;
                }
            }
            else
            {
                eb = tp / 2;
                if (strNormal0 == "Y")
                {
                    eb = -tp / 2;
                }
            }
        }
        else    //'* elbow web pl
        {
            if (view.SType[view.MSection[mid1Index] - 1] == "WT")
            {
                // In the elbow case the section eccentricity is added, and vecEcc shifts every
                // bracing point built below by eb along vyb or vxb. For example, a WT with tp = 10
                // and Eccy = 15 gives eb = 20 along vyb.
                eb = tp / 2 + view.Eccy[mid1Index];
                vecEcc = vyb.normalized * eb;
            }
            else if (view.SType[view.MSection[mid1Index] - 1] == "2L")
            {
                if (strNormal0 == "Y")
                {
                    eb = -tp / 2 + view.Eccy[mid1Index];
                    vecEcc = vyb.normalized * eb;
                }
                else
                {
                    eb = view.Eccx[mid1Index];
                    vecEcc = vxb.normalized * eb;
                }
            }
            else if (view.SType[view.MSection[mid1Index] - 1] == "W")
            {
                if (strNormal0 == "X")
                {
                    if (cplate1 > 0)
                    {
                        eb = view.Eccx[mid1Index];
                    }
                    else
                    {
                        eb = tp / 2 + view.ws[view.MSection[mid1Index] - 1].Value / 2 + view.Eccx[mid1Index];
                    }
                    vecEcc = vxb.normalized * eb;
                }
                else
                {
                    eb = view.Eccy[mid1Index];
                    vecEcc = vyb.normalized * eb;
                }
            }
            else if (view.SType[view.MSection[mid1Index] - 1] == "HSS")
            {
                if (strNormal0 == "X")
                {
                    eb = view.Eccx[mid1Index];
                    vecEcc = vxb.normalized * eb;
                }
                else
                {
                    eb = view.Eccy[mid1Index];
                    vecEcc = vyb.normalized * eb;
                }
            }
            else
            {
                eb = tp / 2 + view.Eccx[mid1Index];
                vecEcc = vxb.normalized * eb;
                if (strNormal0 == "Y")
                {
                    eb = -tp / 2 + view.Eccy[mid1Index];
                    vecEcc = vyb.normalized * eb;
                }
            }
        }
        //'** check b-b joint configuration
        float do0 = view.ds[view.MSection[mid1Index] - 1].Value;
        float b0 = view.bs[view.MSection[mid1Index] - 1].Value;
        float d0 = view.ds[view.MSection[mid0Index] - 1].Value;
        float bb0 = view.bs[view.MSection[mid0Index] - 1].Value;
        float wm = view.ws[view.MSection[mid0Index] - 1].Value;

        // Without an end plate, te is dropped from e1, e10 and e11.
        if (endPL1 < 1)
        {
            te = 0;
        }
        float e1 = 0;
        // e1 is the signed offset from the member axis to the face the bracing meets, on the side
        // given by sx1 or sy1. For example, strNormal1 Y, sx1 = -1, bb0 = 200, te = 10 and Eccx =
        // 0 give e1 = -110. For C sections on the Y normal, the positive side adds only te and the
        // negative side the full bb0 rather than half.
        if (strNormal1 == "Y")
        {
            e1 = sx1 * (bb0 / 2 + te) + view.Eccx[mid0Index];
        }
        else
        {
            e1 = sy1 * (d0 / 2 + te) + view.Eccy[mid0Index];
        }
        if (view.SType[view.MSection[mid0Index] - 1] == "C")
        {
            if (strNormal1 == "Y")
            {
                if (sx1 > 0)
                {
                    e1 = sx1 * (0 + te) + view.Eccx[mid0Index];
                }
                else
                {
                    e1 = sx1 * (bb0 + te) + view.Eccx[mid0Index];
                }
            }
            else
            {
                e1 = sy1 * (d0 / 2 + te) + view.Eccy[mid0Index];
            }
        }
        // e11c starts as e1 but uses wm instead of bb0 for W on the Y normal and for C on its
        // negative side. It sets the member-side line ak-am and the Loc correction.
        float e11c = e1;

        if (view.SType[view.MSection[mid0Index] - 1] == "W")
        {
            if (strNormal1 == "Y")
            {
                e11c = sx1 * (wm / 2 + te) + view.Eccx[mid0Index];
            }
        }
        if (view.SType[view.MSection[mid0Index] - 1] == "C")
        {
            if (strNormal1 == "Y")
            {
                if (sx1 < 0)
                {
                    e11c = sx1 * (wm + te) + view.Eccx[mid0Index];
                }
            }
        }

        // e10 repeats e1 without the member eccentricity and feeds z0.
        float e10 = 0;
        if (strNormal1 == "Y")
        {
            e10 = sx1 * (wm / 2 + te);
        }
        else
        {
            e10 = sy1 * (d0 / 2 + te);
        }
        if (view.SType[view.MSection[mid0Index] - 1] == "C")
        {
            if (strNormal1 == "Y")
            {
                if (sx1 > 0)
                {
                    e10 = sx1 * (0 + te);
                }
                else
                {
                    e10 = sx1 * (wm + te);
                }
            }
            else
            {
                e10 = sy1 * (d0 / 2 + te);
            }
        }
        // e11 goes out with half of te, e.g. wm = 10, te = 12 and sx1 = 1 give 5 + 6 = 11.
        e11 = 0;
        if (strNormal1 == "Y")
        {
            e11 = sx1 * (wm / 2 + te / 2);
        }
        else
        {
            e11 = sy1 * (d0 / 2 + te / 2);
        }
        if (view.SType[view.MSection[mid0Index] - 1] == "C")
        {
            if (strNormal1 == "Y")
            {
                if (sx1 > 0)
                {
                    e11 = sx1 * (0 + te / 2);
                }
                else
                {
                    e11 = sx1 * (wm + te / 2);
                }
            }
            else
            {
                e11 = sy1 * (d0 / 2 + te / 2);
            }
        }
        //'** check chevron type WT2x2.125 or L4
        float mj = 0, hc = 0, gd = 0;

        // mj and hc are the bracing extents on the plus and minus sides of its axis, e.g. a WT
        // with Eccx = 5 and b0 = 100 gives mj = 55 and hc = 45. For W sections, gd from ds at
        // clawSection is added when cplate1 and claw are set on the X normal, and always on the Y
        // normal.
        if (view.SType[view.MSection[mid1Index] - 1] == "WT")
        {// '* outstanding width
            mj = view.Eccx[mid1Index] + b0 / 2;
            hc = -view.Eccx[mid1Index] + b0 / 2;
        }
        else if (view.SType[view.MSection[mid1Index] - 1] == "2L")
        {
            if (strNormal0 == "X")
            {
                if (sy0 > 0)
                {
                    mj = do0 - Mathf.Abs(view.Eccy[mid1Index]);
                    hc = Mathf.Abs(view.Eccy[mid1Index]);
                }
                else
                {
                    mj = Mathf.Abs(view.Eccy[mid1Index]);
                    hc = Mathf.Abs(do0 - view.Eccy[mid1Index]);
                }
            }
            else
            {
                mj = view.Eccx[mid1Index] + view.bs[view.MSection[mid1Index] - 1].Value + view.ws[view.MSection[mid1Index] - 1].Value / 2;
                hc = -view.Eccx[mid1Index] + view.bs[view.MSection[mid1Index] - 1].Value + view.ws[view.MSection[mid1Index] - 1].Value / 2;
            }
        }
        else if (view.SType[view.MSection[mid1Index] - 1] == "W")
        {
            if (strNormal0 == "X")
            {
                mj = view.Eccy[mid1Index] + do0 / 2;
                hc = -view.Eccy[mid1Index] + do0 / 2;
                if ((cplate1 > 0) && (claw > 0))
                {
                    gd = view.ds[clawSection - 1].Value;
                    mj = view.Eccy[mid1Index] + do0 / 2 + gd;
                    hc = -view.Eccy[mid1Index] + do0 / 2 + gd;
                }
            }
            else
            {
                gd = view.ds[clawSection - 1].Value;
                mj = view.Eccx[mid1Index] + view.ws[view.MSection[mid1Index] - 1].Value / 2 + gd;
                hc = -view.Eccx[mid1Index] + view.ws[view.MSection[mid1Index] - 1].Value / 2 + gd;
            }
        }
        else if (view.SType[view.MSection[mid1Index] - 1] == "HSS")
        {
            if (strNormal0 == "X")
            {
                mj = view.Eccy[mid1Index] + do0 / 2;
                hc = -view.Eccy[mid1Index] + do0 / 2;
            }
            else
            {
                mj = view.Eccx[mid1Index] + b0 / 2;
                hc = -view.Eccx[mid1Index] + b0 / 2;
            }
        }
        else
        {
            if (strNormal0 == "X")
            {
                mj = -Mathf.Abs(view.Eccy[mid1Index]) + do0;
                hc = Mathf.Abs(view.Eccy[mid1Index]);
            }
            else
            {
                mj = Mathf.Abs(view.Eccx[mid1Index]);
                hc = -Mathf.Abs(view.Eccx[mid1Index]) + b0;
            }
        }
        //.
        axis1 = P11 + vecEcc;
        if (end0 == 2)
        {
            axis1 = P12 + vecEcc;
        }
        Vector3 EE1, EE2;
        // EE1-EE2 is the member line moved to e1 plus 20 more on the bracing's side, and DD1-DD2
        // is the bracing line moved by mj. Their crossing wp1, and below the crossing wp2 with the
        // -hc edge, give where each bracing edge reaches that line.
        if (strNormal1 == "Y")
        {
            EE1 = P21 + xMem * (e1 + sx1 * 20) + vecEcc;
            EE2 = P22 + xMem * (e1 + sx1 * 20) + vecEcc;
        }
        else
        {
            EE1 = P21 + yMem * (e1 + sy1 * 20) + vecEcc;
            EE2 = P22 + yMem * (e1 + sy1 * 20) + vecEcc;
        }
        Vector3 DD1 = Vector3.zero;
        Vector3 DD2 = Vector3.zero;
        if (strNormal0 == "Y")
        {
            DD1 = P11 + vxb.normalized * mj + vecEcc;
            DD2 = P12 + vxb.normalized * mj + vecEcc;
        }
        else
        {
            DD1 = P11 + vyb.normalized * mj + vecEcc;
            DD2 = P12 + vyb.normalized * mj + vecEcc;
        }
        cm.Line2Intersection(out wp1, DD1, (DD2 - DD1).normalized, EE1, (EE2 - EE1).normalized);
        if (strNormal0 == "Y")
        {
            DD1 = P11 - vxb.normalized * hc + vecEcc;
            DD2 = P12 - vxb.normalized * hc + vecEcc;
        }
        else
        {
            DD1 = P11 - vyb.normalized * hc + vecEcc;
            DD2 = P12 - vyb.normalized * hc + vecEcc;
        }
        cm.Line2Intersection(out wp2, DD1, (DD2 - DD1).normalized, EE1, (EE2 - EE1).normalized);
        // Each crossing is projected onto the bracing axis and measured from the far end. The
        // smaller distance marks the edge that reaches farther from the member; that projection
        // becomes pti[0], and its crossing is kept in pti[9].
        Vector3 ag1 = cm.ProjectPointOnLine(P11 + vecEcc, (P12 - P11).normalized, wp1);
        float aa1 = Vector3.Distance(P12 + vecEcc, ag1);
        if (end0 == 2)
        {
            aa1 = Vector3.Distance(P11 + vecEcc, ag1);
        } //'* get distance to member top or bottom.

        Vector3 ag2 = cm.ProjectPointOnLine(P11 + vecEcc, (P12 - P11).normalized, wp2);
        float aa2 = Vector3.Distance(P12 + vecEcc, ag2);
        if (end0 == 2)
        {
            aa2 = Vector3.Distance(P11 + vecEcc, ag2);
        }   //'* get distance to member top or bottom.
        if (aa1 < aa2)
        {
            pti[0] = ag1;
            pti[9] = wp1;
        }
        else
        {
            pti[0] = ag2;
            pti[9] = wp2;
        }
        // pti[10] continues from pti[0] away from pti[9] by gd plus half of do0 or of the
        // bracing's ws value.
        if (strNormal0 == "X")
        {
            pti[10] = pti[0] + (gd + do0 / 2) * (pti[0] - pti[9]).normalized;//' misleading point(last pt)
        }
        else
        {
            pti[10] = pti[0] + (gd + view.ws[view.MSection[mid1Index] - 1].Value / 2) * (pti[0] - pti[9]).normalized;
        }
        float ah = 0;
        float ai = 1;
        // ai is -1 when axis1 lies beyond origP1 as seen from origP2. With a work point, ah adds
        // this signed gap to off0, the distance from axis1 to pti[0].
        if (Vector3.Distance(origP1 + vecEcc, origP2 + vecEcc) < Vector3.Distance(axis1, origP2 + vecEcc))
        {
            ai = -1;
        }
        if ((LJType > 0) || (RJType > 0))
        {
            ah = ai * Vector3.Distance(axis1, origP1 + vecEcc);
        }
        off0 = Vector3.Distance(axis1, pti[0]) + ah;
        // pti[1] is pti[0] moved along sz0*vzb by the bolt group length 2*e0 + (n - 1)*pitch,
        // using nc and pc for a W bracing with a claw on the qualifying normal. For example, e0 =
        // 40, n0 = 3 and p0 = 75 give 230. When welded, the step is a single pitch.
        if (bolt1 > 0)
        {
            if (((cplate1 > 0) && (strNormal0 == "X")) || (strNormal0 == "Y"))
            {
                if ((claw > 0) && (view.SType[view.MSection[mid1Index] - 1] == "W"))
                {
                    pti[1] = pti[0] + sz0 * vzb.normalized * (2 * e0 + (nc - 1) * pc);
                }
                else
                {
                    pti[1] = pti[0] + sz0 * vzb.normalized * (2 * e0 + (n0 - 1) * p0);
                }
            }
            else
            {
                pti[1] = pti[0] + sz0 * vzb.normalized * (2 * e0 + (n0 - 1) * p0);
            }
        }
        else
        {
            if (((cplate1 > 0) && (strNormal0 == "X")) || (strNormal0 == "Y"))
            {
                if ((claw > 0) && (view.SType[view.MSection[mid1Index] - 1] == "W"))
                {
                    pti[1] = pti[0] + sz0 * vzb.normalized * pc;
                }
                else
                {
                    pti[1] = pti[0] + sz0 * vzb.normalized * p0;
                }
            }
            else
            {
                pti[1] = pti[0] + sz0 * vzb.normalized * p0;
            }
        }
        // pti[2] and pti[3] sit 20 beyond each bracing edge, mj on the plus side and hc on the
        // minus side, along the axis chosen by strNormal0 (always vxb for WT).
        if (view.SType[view.MSection[mid1Index] - 1] == "WT")
        {
            pti[2] = pti[1] + (20 + mj) * vxb.normalized;
            pti[3] = pti[1] - (20 + hc) * vxb.normalized;
        }
        else if (view.SType[view.MSection[mid1Index] - 1] == "2L")
        {
            if (strNormal0 == "X")
            {
                pti[2] = pti[1] + (20 + mj) * vyb.normalized;
                pti[3] = pti[1] - (20 + hc) * vyb.normalized;
            }
            else
            {
                pti[2] = pti[1] + (20 + mj) * vxb.normalized;
                pti[3] = pti[1] - (20 + hc) * vxb.normalized;
            }
        }
        else if ((view.SType[view.MSection[mid1Index] - 1] == "W") || (view.SType[view.MSection[mid1Index] - 1] == "HSS"))
        {
            if (strNormal0 == "X")
            {
                pti[2] = pti[1] + (20f + mj) * vyb.normalized;
                pti[3] = pti[1] - (20f + hc) * vyb.normalized;
            }
            else
            {
                pti[2] = pti[1] + (20f + mj) * vxb.normalized;
                pti[3] = pti[1] - (20f + hc) * vxb.normalized;
            }
        }
        else
        {
            if (strNormal0 == "X")
            {
                pti[2] = pti[1] + (20f + mj) * vyb.normalized;
                pti[3] = pti[1] - (20f + hc) * vyb.normalized;
            }
            else
            {
                pti[2] = pti[1] + (20f + mj) * vxb.normalized;
                pti[3] = pti[1] - (20f + hc) * vxb.normalized;
            }
        }
        Vector3 ak, am;
        // ak-am is the member line offset by e11c, and pti[2] must be the corner nearer to it.
        // When the bracing-axis crossing wp1 is not farther from ay1 than pti[2] is, pti[2]/pti[3]
        // and pti[9]/pti[10] are swapped, with axis2 reused as the temporary.
        if (strNormal1 == "Y")
        {
            ak = P21 + vecEcc + xMem.normalized * e11c;
            am = P22 + vecEcc + xMem.normalized * e11c;
        }
        else
        {
            ak = P21 + vecEcc + yMem.normalized * e11c;
            am = P22 + vecEcc + yMem.normalized * e11c;
        }
        ay1 = cm.ProjectPointOnLine(ak, (am - ak).normalized, pti[2]);
        cm.Line2Intersection(out wp1, pti[2], (ay1 - pti[2]).normalized, P11 + vecEcc, (P12 - P11).normalized);
        if (Vector3.Distance(wp1, ay1) > Vector3.Distance(pti[2], ay1))
        {
            pti[4] = ay1;
        }
        else
        {
            axis2 = pti[2];
            pti[2] = pti[3];
            pti[3] = axis2;
            axis2 = pti[9];
            pti[9] = pti[10];
            pti[10] = axis2;
            pti[4] = cm.ProjectPointOnLine(ak, (am - ak).normalized, pti[2]);
        }
        // pti[5] drops pti[3] along vzb onto ak-am, and pti[6] is pti[3] projected onto line
        // pti[4]-pti[2]. pti[7] and pti[8] are where lines from pti[5] along CVNBeamz and from
        // pti[3] toward pti[6] cross the bracing axis.
        cm.Line2Intersection(out pti[5], pti[3], vzb.normalized, ak, (am - ak).normalized);
        pti[6] = cm.ProjectPointOnLine(pti[4], (pti[2] - pti[4]).normalized, pti[3]);
        cm.Line2Intersection(out pti[7], pti[5], CVNBeamz.normalized, axis1, vzb.normalized);
        cm.Line2Intersection(out pti[8], pti[3], (pti[6] - pti[3]).normalized, axis1, vzb.normalized);
        //**** <<<<<<<<<< length of chevron along load direction >>>>>>>>>>>>
        Lx = Vector3.Distance(pti[5], pti[4]);
        // Lx runs along the member line from pti[4] to pti[5], and Lz runs from pti[4] to pti[6].
        Lz = Vector3.Distance(pti[6], pti[4]);
        //**<<<<<<<< chevron elevation>>>>>>>>>>>
        if (strNormal1 == "X")
        {
            // HoleProjectOnMember gives axis1's position on mid1, with flag 0 for the X normal and
            // 1 for Y; the Loc it returns is replaced below.
            cm.HoleProjectOnMember(axis1, mid1, 0, out x0, out Loc);
        }
        else
        {
            cm.HoleProjectOnMember(axis1, mid1, 1, out x0, out Loc);
        }

        // z0 adds half of Lz to e10 on the same side, e.g. e10 = 110, sx1 = 1 and Lz = 300 give
        // 260.
        if (strNormal1 == "Y")
        {
            z0 = e10 + sx1 * Lz / 2;
        }
        else
        {
            z0 = e10 + sy1 * Lz / 2;
        }
        // Loc starts from the distance along the member to axis1 and shifts by |e11c|/tan(a) plus
        // loc0, with a converted from degrees to radians. The sign depends on whether pti[4] or
        // pti[7] is nearer ak. With a = 45 the tangent is 1, so e11c = 11 moves Loc by 11 plus
        // loc0.
        float loc0 = Vector3.Distance(pti[4], pti[7]);
        if (Vector3.Distance(pti[4], ak) < Vector3.Distance(pti[7], ak))
        {
            float loc1 = Vector3.Distance(P21 + vecEcc, axis1);
            Loc = loc1 - Mathf.Abs(e11c) / Mathf.Tan(a * 3.1415927f / 180) - loc0;
        }
        else
        {
            float loc1 = Vector3.Distance(P21 + vecEcc, axis1);
            Loc = loc1 + Mathf.Abs(e11c) / Mathf.Tan(a * 3.1415927f / 180) + loc0;
        }
        cm = null;
        view = null;
        dO3d = null;

        return rt;
    }
    /// <summary>
    /// Appends id only when a linear scan finds no equal entry, so the list keeps each ID once, in
    /// first-added order; an empty list always receives it.
    /// </summary>
    public void AddSelList(List<int> listSelCVN, int id)
    {
        bool tmpBoo = false;
        if (listSelCVN.Count > 0)
        {
            for (int i = 0; i < listSelCVN.Count; i++)
            {
                if (listSelCVN[i] == id)
                {
                    tmpBoo = true;
                    break;
                }
            }
        }
        if (tmpBoo == false)
        {
            listSelCVN.Add(id);
        }
    }
    /// <summary>
    /// Appends a copy of the entry at id's position to every parallel CVN list, then gives the copy
    /// a new ID, so all lists stay the same length and the copy sits at their last index. If id is
    /// not in CVNID, IndexOf gives -1 and the first indexer throws ArgumentOutOfRangeException.
    /// </summary>
    public void CopyOneCVN(int id)
    {
        // Indx is taken before any Add; appending at the end leaves it valid for every list.
        int Indx = CVNID.IndexOf(id);
        CVNMatBolt.Add(CVNMatBolt[Indx]);
        CVNMatPL.Add(CVNMatPL[Indx]);
        CVNMatWeld.Add(CVNMatWeld[Indx]);
        CVNtp.Add(CVNtp[Indx]);
        CVNw0.Add(CVNw0[Indx]);
        CVNdb.Add(CVNdb[Indx]);
        CVNg1.Add(CVNg1[Indx]);
        CVNp1.Add(CVNp1[Indx]);
        CVNe1.Add(CVNe1[Indx]);
        CVNn1.Add(CVNn1[Indx]);
        CVNConPL1.Add(CVNConPL1[Indx]);
        CVNtc1.Add(CVNtc1[Indx]);
        CVNwc1.Add(CVNwc1[Indx]);
        CVNg2.Add(CVNg2[Indx]);
        CVNp2.Add(CVNp2[Indx]);
        CVNe2.Add(CVNe2[Indx]);
        CVNn2.Add(CVNn2[Indx]);
        CVNConPL2.Add(CVNConPL2[Indx]);
        CVNtc2.Add(CVNtc2[Indx]);
        CVNwc2.Add(CVNwc2[Indx]);

        CVNClaw1.Add(CVNClaw1[Indx]);
        CVNClawSection1.Add(CVNClawSection1[Indx]);
        CVNg1c.Add(CVNg1c[Indx]);
        CVNp1c.Add(CVNp1c[Indx]);
        CVNn1c.Add(CVNn1c[Indx]);

        CVNClaw2.Add(CVNClaw2[Indx]);
        CVNClawSection2.Add(CVNClawSection2[Indx]);
        CVNg2c.Add(CVNg2c[Indx]);
        CVNp2c.Add(CVNp2c[Indx]);
        CVNn2c.Add(CVNn2c[Indx]);

        CVNEndPL.Add(CVNEndPL[Indx]);
        CVNte.Add(CVNte[Indx]);
        CVNwe.Add(CVNwe[Indx]);
        CVNg3.Add(CVNg3[Indx]);
        CVNp3.Add(CVNp3[Indx]);
        CVNn3.Add(CVNn3[Indx]);
        CVNBracing1.Add(CVNBracing1[Indx]);
        CVNEnd1.Add(CVNEnd1[Indx]);
        CVNBracing2.Add(CVNBracing2[Indx]);
        CVNEnd2.Add(CVNEnd2[Indx]);
        CVNBeam3.Add(CVNBeam3[Indx]);
        CVNHV.Add(CVNHV[Indx]);
        CVNBolted1.Add(CVNBolted1[Indx]);
        CVNBolted2.Add(CVNBolted2[Indx]);

        // The new ID is one above the previous maxCVNID, and it is added to CVNID last so CVNID
        // grows in step with the copied lists; NCVNs and NCVNsL both rise by one.
        maxCVNID++;
        CVNID.Add(maxCVNID);
        NCVNs++;
        NCVNsL++;
    }

    /// <summary>
    /// Forwards to ReadInfoSelCVN and does nothing else.
    /// </summary>
    public void ReadInfoCVN0()
    {
        ReadInfoSelCVN();
    }
}
