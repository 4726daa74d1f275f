/*
 * Computes the Whitmore-section gross area and weak-axis radius of gyration of the second brace's
 * gusset plate. It returns both as out values and appends each formula, with its numbers, to the
 * report through Commons.FormStr0 and the shared n3 and str3 fields.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Chevron : MonoBehaviour
{
    public void USGrossSec2(float tp, float bw2, out float Apc2, out float ry2)
    {
        Commons commons;
        commons = GameObject.Find("Main Camera").GetComponent<Commons>();
        commons.FormStr0(ref n3, str3, "-");
        commons.FormStr0(ref n3, str3, "  #Calculate Gusset Plate for Bracing-2 Gross Area Properties:#");
        commons.FormStr0(ref n3, str3, "-");
        Apc2 = tp * bw2;
        // 3.464 approximates the square root of 12, giving the rectangle ratio t/√12; for tp = 0.5
        // in., ry2 ≈ 0.144 in.
        ry2 = tp / 3.464f;
        var strFormu = " tp x Bw2 = ";
        var v0 = new string[] { "tp", "Bw2" };
        var v1 = new float[] { tp, bw2 };
        var v2 = new int[] { 3, 2 };
        var B = commons.StrFormu(strFormu, v0, v1, v2, 2);
        commons.FormStr0(ref n3, str3, "   Gross area of the Whitmore section: A@pc2@ = ", " t@p@ . B@w2@ = ", B, commons.Format0(Apc2, 2), " in.^2^");
        strFormu = " tp / 3.464 = ";
        v0 = new string[] { "tp" };
        v1 = new float[] { tp };
        v2 = new int[] { 3 };
        B = commons.StrFormu(strFormu, v0, v1, v2, 1);
        commons.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@y2@ = ", " t@p@ / (12)^0.5^ = ", B, commons.Format0(ry2, 3), " in.");
        commons = null;
    }

}
