using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Steel tools: align holes (opMode 34: the selected holes are repeated in the picked member or
/// misc plate where their axes pass through it) and add spacers (opMode 35: filler plates in the
/// gap of a picked double angle member, no farther apart than inSpacerSpace, each inSpacerLeng
/// long).
/// </summary>
public class SteelTools : MonoBehaviour
{
    public InputField inSpacerSpace, inSpacerLeng;
    public Text txtmSpacerSpace, txtmSpacerLeng;

    void Start()
    {
        inSpacerSpace.text = "1000";
        inSpacerLeng.text = "100";
    }

    public void SetUnit16()
    {
        string s = GameObject.Find("Main Camera").GetComponent<View>().isUnit ? "mm" : "in.";
        txtmSpacerSpace.text = s;
        txtmSpacerLeng.text = s;
    }

    public void ClickAlignHoles()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        v.inMode.text = "Mode = Align Holes";
        v.message0.text = "[Add Hole] select the Member / Misc. Plate";
        v.opMode = 34;
    }

    public void ClickAddSpacer()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        GameObject.Find("CanvasManager").GetComponent<CanvasMenager>().SetMode0();
        v.inMode.text = "Mode = Add Spacer";
        v.message0.text = "[Add Spacer] select the double angle member";
        v.opMode = 35;
    }

    /// <summary>
    /// For each selected hole not already in the host, adds a hole of the same type and angle in
    /// member id (host 1; in the flange facing the hole when its axis runs along the member's local
    /// y, else in the web) or in misc plate id (host 2), at the projection of the hole centre.
    /// </summary>
    public void AlignHoles(int id, int host)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        if (v.IsOutOfLimits())
        {
            v.txtAlert.text = "Not Applicable, Please purchase the license...";
            v.AlertPanel.SetActive(true);
            return;
        }
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        int mp = (host == 1) ? id : -id;
        List<int> sel = new List<int>(v.SelHole);
        foreach (int hid in sel)
        {
            int k = v.HoleID.IndexOf(hid);
            if (!v.HoleOn[k] || v.HoleMP[k] == mp) continue;
            Vector3 pc = (v.HoleP1[k] + v.HoleP2[k]) / 2;
            float hx, hz;
            int face = 0;
            if (host == 1)
            {
                int im = v.MemID.IndexOf(id);
                Vector3 vx, vy, vz;
                GameObject.Find("Main Camera").GetComponent<GetPoints>().VxyzMember(id, out vx, out vy, out vz);
                if (Mathf.Abs(Vector3.Dot((v.HoleP2[k] - v.HoleP1[k]).normalized, vy)) < 0.7f) face = 1;
                else if (Vector3.Dot(pc - new Vector3(v.MX0[im], v.MY0[im], v.MZ0[im]), vy) < 0
                    && (v.SType[v.MSection[im] - 1] == "W" || v.SType[v.MSection[im] - 1] == "C" || v.SType[v.MSection[im] - 1] == "Z")) face = 2;
                cm.HoleProjectOnMember(pc, id, face, out hx, out hz);
            }
            else
            {
                cm.HoleProjectOnMiscPL(pc, id, out hx, out hz);
            }
            // an axis that misses the host gives no hole (the rules of AddTools.AddHole)
            int t = (host == 1) ? 0 : v.MiscPLType[v.MPID.IndexOf(id)] - 1;
            bool exist = (host == 1) ? cm.CheckHoleOutOfMember(face, hx, hz, id)
                : Mathf.Abs(hx) >= v.MiscPx[t] / 2 || Mathf.Abs(hz) >= v.MiscPy[t] / 2;
            for (int i = 0; i < v.NHoles; i++)
            {
                if (v.HoleMP[i] == mp && v.HoleFW[i] == face && Mathf.Abs(v.HoleX[i] - hx) < View.zero0 && Mathf.Abs(v.HoleZ[i] - hz) < View.zero0)
                    exist = true;
            }
            if (!exist) at.AddHole0(v.HoleType[k], mp, face, hx, hz, v.HoleAngle[k], "_", true);
        }
        v.SaveView();
    }

    /// <summary>
    /// Fills the gap w between the vertical legs of a 2L member with spacer plates (leg height
    /// d - t, thickness w, material of the section), evenly spaced between its joints.
    /// </summary>
    public void AddSpacer(int memberId)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        if (v.IsOutOfLimits())
        {
            v.txtAlert.text = "Not Applicable, Please purchase the license...";
            v.AlertPanel.SetActive(true);
            return;
        }
        int i = v.MemID.IndexOf(memberId);
        int s0 = v.MSection[i] - 1;
        if (v.SType[s0] != "2L")
        {
            v.txtAlert.text = "spacer is only for double angle (2L) members";
            v.AlertPanel.SetActive(true);
            return;
        }
        float space, leng;
        float.TryParse(inSpacerSpace.text, out space);
        float.TryParse(inSpacerLeng.text, out leng);
        if (!v.isUnit)
        {
            space *= 25.4f;
            leng *= 25.4f;
        }
        float d = v.ds[s0].Value, t = v.ts[s0].Value, w = v.ws[s0].Value;
        float L = v.MLen0[i];
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        int tp = at.AddMiscPLType(v.MatType[s0], leng, d - t, w);
        // n spacers at L/(n+1) apart, the fewest that keep the spacing within space
        int n = (space > 0) ? Mathf.Max(1, Mathf.CeilToInt(L / space) - 1) : 1;
        for (int k = 1; k <= n; k++)
        {
            at.AddMiscPlate0(tp, memberId, 2, L * k / (n + 1), 0f, (d + t) / 2, v.MAngle[i], 70, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f,
                0, 0f, 0f, 0, 0f, 0f, 0f, 0f, "_", true);
        }
        v.SaveView();
    }
}
