using UnityEngine;

public partial class ZoomSelect : MonoBehaviour
{
    /// <summary>
    /// Dimension picks in the plane views (View opMode 3): snaps the clicked world point p to the
    /// nearest visible joint, measured in the view plane (the depth axis of listView 1..6 does not
    /// count), and stores the joint as View.Pmt1 (n = 0) or View.Pmt2 (n = 1). Returns n + 1, the
    /// way View counts the picked points (1, then 2), or 0 when no joint is shown.
    /// </summary>
    public int FindJointPoint(Vector3 p, int n)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int view0 = v.listView.value;
        int k = -1;
        float dist0 = 0;
        for (int i = 0; i < v.NJoints; i++)
        {
            if (!v.JOn[i]) continue;
            Vector3 d = new Vector3(v.JX[i], v.JY[i], v.JZ[i]) - p;
            if (view0 == 1 || view0 == 4) d.z = 0;
            if (view0 == 2 || view0 == 5) d.x = 0;
            if (view0 == 3 || view0 == 6) d.y = 0;
            if (k < 0 || Vector3.Dot(d, d) < dist0)
            {
                k = i;
                dist0 = Vector3.Dot(d, d);
            }
        }
        if (k < 0) return 0;
        if (n == 0) v.Pmt1 = new Vector3(v.JX[k], v.JY[k], v.JZ[k]);
        else v.Pmt2 = new Vector3(v.JX[k], v.JY[k], v.JZ[k]);
        return n + 1;
    }
}
