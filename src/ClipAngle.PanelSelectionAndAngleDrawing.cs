using UnityEngine;
using System.Collections.Generic;

public partial class ClipAngle : MonoBehaviour
{
    /// <summary>
    /// Shows the inputs the connection type in listBWType needs: 1 bolted (gauge g1 on the support
    /// leg, no weld), 2 welded to the column/girder (weld w0, no support-leg gauge), 3 bolted to the
    /// column/girder and welded to the beam (g1 and w0).
    /// </summary>
    public void BoltorWeld()
    {
        int bwtype = listBWType.value + 1;
        bool bolt1 = bwtype != 2;
        bool weld1 = bwtype > 1;
        ing1.gameObject.SetActive(bolt1);
        txtg1.gameObject.SetActive(bolt1);
        txtmg1.gameObject.SetActive(bolt1);
        inw0.gameObject.SetActive(weld1);
        txtw0.gameObject.SetActive(weld1);
        txtmw0.gameObject.SetActive(weld1);
    }

    /// <summary>
    /// True only when the clip section chosen in listCAngle has type "L" (as WrapPL.CheckAngle).
    /// </summary>
    public bool CheckAngle()
    {
        bool YC = GameObject.Find("Main Camera").GetComponent<View>().SType[listCAngle.value] == "L";
        if (!YC)
        {
            txtMessage.text = "N0, clip must be angle !";
        }
        return YC;
    }

    /// <summary>
    /// Returns the id of the first selected unlocked clip-angle plate (or else bolt) tagged "GCA" and
    /// loads that connection into the panel; 0 when none is selected.
    /// </summary>
    public int ReadInfoSelClipAngle()
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        int id = 0;
        int k;
        for (int i = 0; i < v.SelMP.Count && id == 0; i++)
        {
            k = v.MPID.IndexOf(v.SelMP[i]);
            if (v.MiscPLOn[k] && v.GMP[k].Contains("GCA") && k + 1 > v.NLockMiscPlates)
                id = int.Parse(v.GMP[k].Split('-')[1].Trim());
        }
        for (int i = 0; i < v.SelSB.Count && id == 0; i++)
        {
            k = v.SBID.IndexOf(v.SelSB[i]);
            if (v.SBOn[k] && v.GSBolt[k].Contains("GCA") && k + 1 > v.NLockSBolts)
                id = int.Parse(v.GSBolt[k].Split('-')[1].Trim());
        }
        if (id > 0)
        {
            int i = CAID.IndexOf(id);
            listCAngle.value = CASection[i] - 1;
            listMatBolt.value = CAMatBolt[i] - 1;
            listMatWeld.value = CAMatWeld[i] - 1;
            listSide.value = CASide[i] - 1;
            listBWType.value = CABWType[i] - 1;
            BoltorWeld();
            ckLong.isOn = CALong[i] > 0;
            // lengths are stored in mm and shown in inches (3 decimals) when isUnit is false
            float f = v.isUnit ? 1f : 1f / 25.4f;
            indb.text = (Mathf.Round(CAdb[i] * f * 1000) / 1000).ToString();
            ing1.text = (Mathf.Round(CAg1[i] * f * 1000) / 1000).ToString();
            inp.text = (Mathf.Round(CAp[i] * f * 1000) / 1000).ToString();
            ing2.text = (Mathf.Round(CAg2[i] * f * 1000) / 1000).ToString();
            inn.text = CAn[i].ToString();
            inZe.text = (Mathf.Round(CAZe[i] * f * 1000) / 1000).ToString();
            inEv.text = (Mathf.Round(CAev[i] * f * 1000) / 1000).ToString();
            inw0.text = (Mathf.Round(CAw0[i] * f * 1000) / 1000).ToString();
        }
        v = null;
        return id;
    }

    /// <summary>
    /// Removes connection id from every parallel CA list.
    /// </summary>
    public void DeleteOneCAngle(int id)
    {
        int i = CAID.IndexOf(id);
        CAID.RemoveAt(i);
        CASection.RemoveAt(i);
        CAMatBolt.RemoveAt(i);
        CAMatWeld.RemoveAt(i);
        CASide.RemoveAt(i);
        CABWType.RemoveAt(i);
        CALong.RemoveAt(i);
        CAdb.RemoveAt(i);
        CAg1.RemoveAt(i);
        CAp.RemoveAt(i);
        CAg2.RemoveAt(i);
        CAn.RemoveAt(i);
        CAZe.RemoveAt(i);
        CAev.RemoveAt(i);
        CAw0.RemoveAt(i);
        CABeam.RemoveAt(i);
        CAColumn.RemoveAt(i);
        CAEnd.RemoveAt(i);
        NCAngles--;
    }

    /// <summary>
    /// Draws the clip angle(s) of one connection at end End0 of beam mid1 as two plates each: the
    /// beam leg along the beam web and the support leg against the support, at the trimmed beam end
    /// (MiscDirect 1, set outside the end). listSide 1/2 puts one angle on either side of the web, 3
    /// one on each. toolong 1 puts the long leg ds on the beam. The angle top is ev below the beam
    /// top. n bolt rows at pitch p are centred on Ze: through the beam leg(s) and web at g2 from the
    /// heel when the beam leg is bolted (bwtype 1, 2), and through each support leg into the support
    /// (flange flange0 for type 1, web otherwise) at g1 from the heel when that leg is bolted
    /// (bwtype 1, 3; never on HSS). Skew1 and Skew2 tilt the support legs with the beam end.
    /// </summary>
    public void AddClipAngle0(int mid1, int mid2, int End0, int type, int flange0, int bwtype, string str0, int toolong,
        float ds, float bs, float ts, float Ze, float ev, float db, float g1, float p, float g2, int n, float Skew1, float Skew2,
        int boltmat, int matType, float Li1, int yb_yc, bool blDraw)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        GetPoints gp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        int bm = v.MemID.IndexOf(mid1);
        int lc = v.MemID.IndexOf(mid2);
        float wc = v.ws[v.MSection[bm] - 1].Value;
        float dc = v.ds[v.MSection[bm] - 1].Value;
        float hb = bs, hg = ds;
        if (toolong > 0) { hb = ds; hg = bs; }
        // web faces of the beam; a C has its web on the negative side
        float webP = wc / 2, webN = -wc / 2;
        if (v.SType[v.MSection[bm] - 1] == "C") { webP = 0; webN = -wc; }
        float dir = 1f, locEnd = -v.LOff[bm] - 10f;
        if (End0 != 1) { dir = -1f; locEnd = Li1 + v.ROff[bm] + 10f; }
        // the support leg sits outside the trimmed end, so the heel is ts beyond the end
        float locHeel = (End0 == 1) ? -v.LOff[bm] - ts : Li1 + v.ROff[bm] + ts;
        float ey = yb_yc * (dc / 2 - ev - Ze / 2);
        int ji = v.JtID.IndexOf(v.LJoint[bm]);
        Vector3 gP1 = new Vector3(v.JX[ji], v.JY[ji], v.JZ[ji]);
        ji = v.JtID.IndexOf(v.RJoint[bm]);
        Vector3 gP2 = new Vector3(v.JX[ji], v.JY[ji], v.JZ[ji]);
        Vector3 xV1, yV1, zV1;
        gp.VxyzMember(mid1, out xV1, out yV1, out zV1);
        float ang = GameObject.Find("Main Camera").GetComponent<Commons>().GetMPAngle(gP1, gP2, xV1);
        int mptB = at.AddMiscPLType(matType, hb, Ze, ts);
        int mptG = at.AddMiscPLType(matType, hg - ts, Ze, ts);
        int ht = at.AddHoleType(db + 2f, 0);
        bool boltBeam = bwtype <= 2;
        bool boltSup = bwtype != 2 && v.SType[v.MSection[lc] - 1] != "HSS";
        int fw = (type == 1) ? flange0 : 1;
        int[] idB = new int[2];
        int[] idG = new int[2];
        float[] sg = new float[2];
        int na = 0;
        for (int k = 0; k < 2; k++)
        {
            if (k == 0 && listSide.value == 1) continue;
            if (k == 1 && listSide.value == 0) continue;
            float s = (k == 0) ? -1f : 1f;
            float face = (k == 0) ? webN : webP;
            at.AddMiscPlate0(mptB, mid1, 2, locHeel + dir * hb / 2, face + s * ts / 2, ey, ang, 70, 0, Skew1, Skew2,
                0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
            idB[na] = v.maxMPID;
            at.AddMiscPlate0(mptG, mid1, 1, locEnd, face + s * (ts + (hg - ts) / 2), ey, v.MAngle[bm], 70, 0, Skew1, Skew2,
                0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0, 0f, 0f, 0f, 0f, str0, blDraw);
            idG[na] = v.maxMPID;
            sg[na] = s;
            na++;
        }
        float z0 = (n - 1) * p / 2;
        for (int i = 0; i < n; i++)
        {
            if (boltBeam)
                CAHoleBolt(ht, boltmat, db, idB[0], idB[1], dir * (g2 - hb / 2), z0, mid1, 1, str0, blDraw);
            if (boltSup)
                for (int k = 0; k < na; k++)
                    CAHoleBolt(ht, boltmat, db, idG[k], 0, sg[k] * (g1 - ts - (hg - ts) / 2), z0, mid2, fw, str0, blDraw);
            z0 -= p;
        }
        gp = null; at = null; v = null;
    }

    /// <summary>
    /// Drills (x, z) in plate idA and the matching hole in member mid (face fw) and bolts them; with
    /// a second plate idB the hole is repeated there and the bolt spans the two plates.
    /// </summary>
    void CAHoleBolt(int ht, int boltmat, float db, int idA, int idB, float x, float z, int mid, int fw, string str0, bool blDraw)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        AddTools at = GameObject.Find("Main Camera").GetComponent<AddTools>();
        at.AddHole0(ht, -idA, 0, x, z, 0, str0, blDraw);
        int ih = v.HoleID.IndexOf(v.maxHoleID);
        Vector3 a1 = v.HoleP1[ih], a2 = v.HoleP2[ih], P1, P2;
        float hx, hz;
        GameObject.Find("Main Camera").GetComponent<Commons>().HoleProjectOnMember((a1 + a2) / 2, mid, fw, out hx, out hz);
        at.AddHole0(ht, mid, fw, hx, hz, 0, str0, blDraw);
        if (idB > 0) at.AddHole0(ht, -idB, 0, x, z, 0, str0, blDraw);
        ih = v.HoleID.IndexOf(v.maxHoleID);
        GameObject.Find("Main Camera").GetComponent<BoltMC>().GetBoltfrom2Holes(v.HoleP1[ih], v.HoleP2[ih], a1, a2, out P1, out P2);
        at.AddStructBolt0(boltmat, P1.x, P1.y, P1.z, P2.x, P2.y, P2.z, db, 34, str0, blDraw);
        at = null; v = null;
    }
}
