/*
 * Checks a joint where member mid0 meets two W or C beams, mid1 and mid2, using the model lists on
 * the camera's View component. It works out which end of each beam lies at mid0's chosen end and
 * how far off that end it sits. It then measures each beam's angle to mid0 and may reorder the two
 * beams. Any rejection writes a reason to txtMessage and returns false. ModifyObject.FindEnd0
 * supplies mid0's end and the vector v0, and the final order is shown in txtBolt1 and txtBolt2.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class WrapPL : MonoBehaviour
{
    /// <summary>
    /// End codes are 1 for the LJoint side and 2 for the RJoint side. If the method returns early,
    /// a0 stays at 45, the ends and offsets stay at 0, and m12 stays at 0.
    /// </summary>
    public bool ExChangeMember(int mid0, ref int mid1, ref int mid2, int link1, out int end0, out int end1, out int end2, out Vector3 v0, out float a0, out float q1, out float q2, out int m12)
    {
        View Vs = GameObject.Find("Main Camera").GetComponent<View>();
        v0 = Vector3.zero;
        a0 = 45f;
        m12 = 0;

        int i0 = Vs.MemID.IndexOf(mid0);
        int i1 = Vs.MemID.IndexOf(mid1), i2 = Vs.MemID.IndexOf(mid2);

        bool isdone = false;

        end0 = end1 = end2 = 0;
        q1 = q2 = 0f;

        // Locked members take the first NLockMembers slots of MemID, so a 1-based position within
        // that count marks a member as locked.
        if (i0 + 1 <= Vs.NLockMembers || i1 + 1 <= Vs.NLockMembers || i2 + 1 <= Vs.NLockMembers)
        {
            txtMessage.text = " locked members are not applicable";
            Vs = null;
            return isdone;
        }
        // MSection holds 1-based section numbers, so 1 is subtracted before indexing SType.
        if ((Vs.SType[Vs.MSection[i1] - 1] != "W" && Vs.SType[Vs.MSection[i1] - 1] != "C") ||
              (Vs.SType[Vs.MSection[i2] - 1] != "W" && Vs.SType[Vs.MSection[i2] - 1] != "C"))
        {
            txtMessage.text = "Beams must be W or C section..";
            Vs = null;
            return isdone;
        }


        //***** memeber coordinates
        Vector3 mb0L, mb0R, mb1L, mb1R, mb2L, mb2R;
        int jidx = Vs.JtID.IndexOf(Vs.LJoint[i0]);
        mb0L = new Vector3(Vs.JX[jidx], Vs.JY[jidx], Vs.JZ[jidx]);
        jidx = Vs.JtID.IndexOf(Vs.RJoint[i0]);
        mb0R = new Vector3(Vs.JX[jidx], Vs.JY[jidx], Vs.JZ[jidx]);
        jidx = Vs.JtID.IndexOf(Vs.LJoint[i1]);
        mb1L = new Vector3(Vs.JX[jidx], Vs.JY[jidx], Vs.JZ[jidx]);
        jidx = Vs.JtID.IndexOf(Vs.RJoint[i1]);
        mb1R = new Vector3(Vs.JX[jidx], Vs.JY[jidx], Vs.JZ[jidx]);
        jidx = Vs.JtID.IndexOf(Vs.LJoint[i2]);
        mb2L = new Vector3(Vs.JX[jidx], Vs.JY[jidx], Vs.JZ[jidx]);
        jidx = Vs.JtID.IndexOf(Vs.RJoint[i2]);
        mb2R = new Vector3(Vs.JX[jidx], Vs.JY[jidx], Vs.JZ[jidx]);


        // A false result means no meeting point was found. Otherwise end0 names the end of mid0
        // used below, and v0 is used in the plane test.
        isdone = GameObject.Find("Main Camera").GetComponent<ModifyObject>().FindEnd0(mid0, mid1, out end0, out v0);

        if (!isdone)
        {
            txtMessage.text = "no intersection of members";
            Vs = null;
            return isdone;
        }
        // Picks the end of mid2 that meets mid0's end. An end within 0.1 counts as the shared
        // joint, and q2 stays 0. Otherwise the end at the larger angle from mid0's axis wins, and
        // q2 is its gap. Example: mid0 runs from (0,0,0) to (0,0,10) with end0=1, and mid2 runs
        // from L(1,0,0) to R(5,0,5). The angles are 90° for L and 45° for R, so end2=1 and q2=1.
        if (end0 == 1)
        {
            if (Vector3.Distance(mb0L, mb2L) < 0.1f)
            {
                end2 = 1;
            }
            else if (Vector3.Distance(mb0L, mb2R) < 0.1f)
            {
                end2 = 2;
            }
            else if (Vector3.Angle((mb0R - mb0L), (mb2L - mb0L)) > Vector3.Angle((mb0R - mb0L), (mb2R - mb0L)))
            {
                end2 = 1;
                q2 = Vector3.Distance(mb2L, mb0L);
            }
            else
            {
                end2 = 2;
                q2 = Vector3.Distance(mb2R, mb0L);
            }
        }
        else
        {
            if (Vector3.Distance(mb0R, mb2L) < 0.1f)
            {
                end2 = 1;
            }
            else if (Vector3.Distance(mb0R, mb2R) < 0.1f)
            {
                end2 = 2;
            }
            else if (Vector3.Angle((mb0L - mb0R), (mb2L - mb0R)) > Vector3.Angle((mb0L - mb0R), (mb2R - mb0R)))
            {
                end2 = 1;
                q2 = Vector3.Distance(mb2L, mb0R);
            }
            else
            {
                end2 = 2;
                q2 = Vector3.Distance(mb2R, mb0R);
            }
        }

        // Uses the same end-matching rule for mid1, filling end1 and q1.
        if (end0 == 1)
        {
            if (Vector3.Distance(mb0L, mb1L) < 0.1f)
            {
                end1 = 1;
            }
            else if (Vector3.Distance(mb0L, mb1R) < 0.1f)
            {
                end1 = 2;
            }
            else if (Vector3.Angle((mb0R - mb0L), (mb1L - mb0L)) > Vector3.Angle((mb0R - mb0L), (mb1R - mb0L)))
            {
                end1 = 1;
                q1 = Vector3.Distance(mb1L, mb0L);
            }
            else
            {
                end1 = 2;
                q1 = Vector3.Distance(mb1R, mb0L);
            }
        }
        else
        {
            if (Vector3.Distance(mb0R, mb1L) < 0.1f)
            {
                end1 = 1;
            }
            else if (Vector3.Distance(mb0R, mb1R) < 0.1f)
            {
                end1 = 2;
            }
            else if (Vector3.Angle((mb0L - mb0R), (mb1L - mb0R)) > Vector3.Angle((mb0L - mb0R), (mb1R - mb0R)))
            {
                end1 = 1;
                q1 = Vector3.Distance(mb1L, mb0R);
            }
            else
            {
                end1 = 2;
                q1 = Vector3.Distance(mb1R, mb0R);
            }
        }


        if (end0 == 0 || end1 == 0 || end2 == 0)
        {
            txtMessage.text = "no intersection, not acceptable.";
            Vs = null;
            return false;
        }

        // Rejects unless mid2's axis is nearly perpendicular to v0. A cosine above 0.1 means the
        // angle falls outside about 84.3° to 95.7°.
        if (Mathf.Abs(Vector3.Dot((mb2L - mb2R).normalized, v0.normalized)) > 0.1f)
        {
            txtMessage.text = "not in one plane, not acceptable.";
            Vs = null;
            return false;
        }

        // Each direction points away from that member's meeting end, so every angle is measured
        // outward from the joint.
        Vector3 v1 = mb0R - mb0L;
        if (end0 == 2)
        {
            v1 = mb0L - mb0R;
        }
        Vector3 v2 = mb1R - mb1L;
        if (end1 == 2)
        {
            v2 = mb1L - mb1R;
        }

        // The angle is folded into 0 to 90 degrees, so 120° becomes 60°.
        float ang1 = Vector3.Angle(v1, v2);
        if (ang1 > 90f)
        {
            ang1 = (180f - ang1);
        }


        Vector3 v3 = mb2R - mb2L;
        if (end2 == 2)
        {
            v3 = mb2L - mb2R;
        }

        float ang2 = Vector3.Angle(v1, v3);
        if (ang2 > 90f)
        {
            ang2 = (180f - ang2);
        }

        a0 = ang1;
        // When link1 is 0, the beam at the smaller angle to mid0 becomes mid1. Its id, end and
        // offset are swapped together, a0 takes that smaller angle, and m12=1 tells the caller a
        // swap took place.
        if (link1 == 0 && ang2 < ang1)
        {
            a0 = ang2;
            int tmpmid1 = mid1, tmpend1 = end1;
            mid1 = mid2;
            end1 = end2;
            mid2 = tmpmid1;
            end2 = tmpend1;
            float tmpq1 = q1;
            q1 = q2;
            q2 = tmpq1;
            m12 = 1;
        }

        // The labels show the beam order after any swap.
        txtBolt1.text = "(M-" + mid1.ToString() + ")";
        txtBolt2.text = "(M-" + mid2.ToString() + ")";
        return isdone;
    }
}
