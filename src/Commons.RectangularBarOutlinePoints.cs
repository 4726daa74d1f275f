/*
 * Builds the eight corners of a box centred on the origin, b1 wide in x, d1 deep in y and L1 long
 * in z, then slides each end's corners along z so the end faces are cut at angles. Top1 and Top2
 * receive the two y faces as four-point loops; the other lists get one zero vector each.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class Commons : MonoBehaviour
{
    /// <summary>
    /// Angles go through Mathf.Tan, so they are radians; lists are appended to, not cleared.
    /// </summary>
    public void GetListRPts(float r1, float d1, float b1, float L1, float angxL, float angxR, float angyL, float angyR, List<Vector3> Top1, List<Vector3> Top2, List<Vector3> Btm1, List<Vector3> Btm2, List<Vector3> WebL1, List<Vector3> WebL2, List<Vector3> WebR1, List<Vector3> WebR2)
    {
        // Suffix 1 is the z = -L1/2 end, 2 the +L1/2 end; P corners sit at y = +d1/2, S at -d1/2.
        Vector3 TopFP1 = new Vector3((b1 / 2), (d1 / 2), -(L1 / 2));
        Vector3 TopBP1 = new Vector3(-(b1 / 2), (d1 / 2), -(L1 / 2));
        Vector3 TopBP2 = new Vector3(-(b1 / 2), (d1 / 2), (L1 / 2));
        Vector3 TopFP2 = new Vector3((b1 / 2), (d1 / 2), (L1 / 2));
        Vector3 TopFS1 = new Vector3((b1 / 2), -(d1 / 2), -(L1 / 2));
        Vector3 TopBS1 = new Vector3(-(b1 / 2), -(d1 / 2), -(L1 / 2));
        Vector3 TopBS2 = new Vector3(-(b1 / 2), -(d1 / 2), (L1 / 2));
        Vector3 TopFS2 = new Vector3((b1 / 2), -(d1 / 2), (L1 / 2));

        // For example, b1 = 2 and angyL = π/4 move TopFP1.z to -L1/2 - 1 and TopBP1.z to -L1/2 +
        // 1.
        if (Mathf.Abs(angyL) > 0) { TopFP1.z = TopFP1.z - (b1 / 2 * Mathf.Tan(angyL)); }
        if (Mathf.Abs(angyL) > 0) { TopFS1.z = TopFS1.z - (b1 / 2 * Mathf.Tan(angyL)); }
        if (Mathf.Abs(angyL) > 0) { TopBS1.z = TopBS1.z + (b1 / 2 * Mathf.Tan(angyL)); }
        if (Mathf.Abs(angyL) > 0) { TopBP1.z = TopBP1.z + (b1 / 2 * Mathf.Tan(angyL)); }

        if (Mathf.Abs(angyR) > 0) { TopFS2.z = TopFS2.z - (b1 / 2 * Mathf.Tan(angyR)); }
        if (Mathf.Abs(angyR) > 0) { TopFP2.z = TopFP2.z - (b1 / 2 * Mathf.Tan(angyR)); }
        if (Mathf.Abs(angyR) > 0) { TopBP2.z = TopBP2.z + (b1 / 2 * Mathf.Tan(angyR)); }
        if (Mathf.Abs(angyR) > 0) { TopBS2.z = TopBS2.z + (b1 / 2 * Mathf.Tan(angyR)); }

        // Corners at y = +d1/2 move +z by (d1/2)tan, those at -d1/2 move -z; both ends use the
        // same signs.
        if (Mathf.Abs(angxL) > 0) { TopFP1.z = TopFP1.z + (d1 / 2 * Mathf.Tan(angxL)); }
        if (Mathf.Abs(angxL) > 0) { TopFS1.z = TopFS1.z - (d1 / 2 * Mathf.Tan(angxL)); }
        if (Mathf.Abs(angxL) > 0) { TopBS1.z = TopBS1.z - (d1 / 2 * Mathf.Tan(angxL)); }
        if (Mathf.Abs(angxL) > 0) { TopBP1.z = TopBP1.z + (d1 / 2 * Mathf.Tan(angxL)); }

        if (Mathf.Abs(angxR) > 0) { TopFS2.z = TopFS2.z - (d1 / 2 * Mathf.Tan(angxR)); }
        if (Mathf.Abs(angxR) > 0) { TopFP2.z = TopFP2.z + (d1 / 2 * Mathf.Tan(angxR)); }
        if (Mathf.Abs(angxR) > 0) { TopBP2.z = TopBP2.z + (d1 / 2 * Mathf.Tan(angxR)); }
        if (Mathf.Abs(angxR) > 0) { TopBS2.z = TopBS2.z - (d1 / 2 * Mathf.Tan(angxR)); }

        // Each loop runs F1, B1, B2, F2 around its face.
        Top1.Add(TopFP1); Top1.Add(TopBP1); Top1.Add(TopBP2); Top1.Add(TopFP2);
        Top2.Add(TopFS1); Top2.Add(TopBS1); Top2.Add(TopBS2); Top2.Add(TopFS2);
        Btm1.Add(Vector3.zero); Btm2.Add(Vector3.zero); WebL1.Add(Vector3.zero); WebL2.Add(Vector3.zero); WebR1.Add(Vector3.zero); WebR2.Add(Vector3.zero);
    }

}
