/*
 * Manages shear tab records held in parallel lists. It builds one tab's bolt holes and bolts,
 * computes a clearance offset from a supporting member, loads a selected tab's stored values into
 * the input controls, and deletes or duplicates a tab. Model tables and tools come from components
 * on the Main Camera object, found again in each method. The entry at one index in every STab list
 * describes one tab, so all of those lists must change together at the same index, and STabID maps
 * an ID to that index.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public partial class ShearTab : MonoBehaviour
{
    /// <summary>
    /// Places n rows of bolts, moving y0 down by p after each row; when g exceeds View.zero0, each
    /// row also gets a second bolt g further out. The plate x position is a - Xe/2 for end0 == 1
    /// and mirrors to -a + Xe/2 otherwise: a = 50 and Xe = 20 give 40 or -40, and g = 75 puts the
    /// second column at 115 or -115. Plate IDs are passed to AddHole0 negated.
    /// </summary>
    public void AddSTabHoleBolt(int mid1, int end0, int matBolt1, float db, float g, float p, int n, float a, float Xe, float Ze,
        float y0, int idMiscP1, int idMiscP2, string str1, bool blDraw)
    {
        var s0 = GameObject.Find("Main Camera").GetComponent<View>();
        var s1 = GameObject.Find("Main Camera").GetComponent<Commons>();
        var s2 = GameObject.Find("Main Camera").GetComponent<AddTools>();
        var s3 = GameObject.Find("Main Camera").GetComponent<BoltMC>();
        Vector3 P00, P01, P10, P11, P20, P21, P30, P31;
        // The hole size is the bolt diameter plus 2, and one hole type made here is shared by
        // every hole added in the call.
        float w = db + 2;
        int C0 = s2.AddHoleType(w, 0);
        float Ang, x;
        int ih;
        for (int i = 0; i < n; i++)
        {
            if (end0 == 1)
            {
                s2.AddHole0(C0, -idMiscP1, 0, a - Xe / 2, y0, 0, str1, blDraw);
            }
            else
            {
                s2.AddHole0(C0, -idMiscP1, 0, -a + Xe / 2, y0, 0, str1, blDraw);
            }
            // The hole just added is found as the one with the highest ID, so this lookup must
            // come straight after its AddHole0 call.
            ih = s0.HoleID.IndexOf(s0.maxHoleID);
            P10 = s0.HoleP1[ih];
            P11 = s0.HoleP2[ih];
            // When there is a second plate it gets a matching hole at the same spot; otherwise its
            // endpoints are zeroed and not used.
            if (idMiscP2 > 0)
            {
                if (end0 == 1)
                {
                    s2.AddHole0(C0, -idMiscP2, 0, a - Xe / 2, y0, 0, str1, blDraw);
                }
                else
                {
                    s2.AddHole0(C0, -idMiscP2, 0, -a + Xe / 2, y0, 0, str1, blDraw);
                }
                ih = s0.HoleID.IndexOf(s0.maxHoleID);
                P20 = s0.HoleP1[ih];
                P21 = s0.HoleP2[ih];
            }
            else
            {
                P20 = Vector3.zero;
                P21 = Vector3.zero;
            }
            // The member hole goes where the midpoint of the first plate hole projects onto member
            // mid1, which gives its angle and position along the member.
            s1.HoleProjectOnMember((P10 + P11) / 2, mid1, 1, out Ang, out x);
            s2.AddHole0(C0, mid1, 1, Ang, x, 0, str1, blDraw);
            ih = s0.HoleID.IndexOf(s0.maxHoleID);
            P00 = s0.HoleP1[ih];
            P01 = s0.HoleP2[ih];
            // With a second plate the bolt spans the two plate holes; otherwise it spans the
            // member hole and the first plate hole.
            if (idMiscP2 > 0)
            {
                s3.GetBoltfrom2Holes(P10, P11, P20, P21, out P30, out P31);
            }
            else
            {
                s3.GetBoltfrom2Holes(P00, P01, P10, P11, out P30, out P31);
            }
            s2.AddStructBolt0(matBolt1, P30.x, P30.y, P30.z, P31.x, P31.y, P31.z, db, 34, str1, blDraw);

            // The second column repeats the same steps at the x shifted by g, away from the first
            // column.
            if (g > View.zero0)
            {
                if (end0 == 1)
                {
                    s2.AddHole0(C0, -idMiscP1, 0, a - Xe / 2 + g, y0, 0, str1, blDraw);
                }
                else
                {
                    s2.AddHole0(C0, -idMiscP1, 0, -a + Xe / 2 - g, y0, 0, str1, blDraw);
                }
                ih = s0.HoleID.IndexOf(s0.maxHoleID);
                P10 = s0.HoleP1[ih];
                P11 = s0.HoleP2[ih];
                if (idMiscP2 > 0)
                {
                    if (end0 == 1)
                    {
                        s2.AddHole0(C0, -idMiscP2, 0, a - Xe / 2 + g, y0, 0, str1, blDraw);
                    }
                    else
                    {
                        s2.AddHole0(C0, -idMiscP2, 0, -a + Xe / 2 - g, y0, 0, str1, blDraw);
                    }
                    ih = s0.HoleID.IndexOf(s0.maxHoleID);
                    P20 = s0.HoleP1[ih];
                    P21 = s0.HoleP2[ih];
                }
                else
                {
                    P20 = Vector3.zero;
                    P21 = Vector3.zero;
                }
                s1.HoleProjectOnMember((P10 + P11) / 2, mid1, 1, out Ang, out x);

                s2.AddHole0(C0, mid1, 1, Ang, x, 0, str1, blDraw);
                ih = s0.HoleID.IndexOf(s0.maxHoleID);
                P00 = s0.HoleP1[ih];
                P01 = s0.HoleP2[ih];
                if (idMiscP2 > 0)
                {
                    s3.GetBoltfrom2Holes(P10, P11, P20, P21, out P30, out P31);
                }
                else
                {
                    s3.GetBoltfrom2Holes(P00, P01, P10, P11, out P30, out P31);
                }
                s2.AddStructBolt0(matBolt1, P30.x, P30.y, P30.z, P31.x, P31.y, P31.z, db, 34, str1, blDraw);
            }
            // Each following row sits p lower than the one before.
            y0 -= p;
        }
        s3 = null;
        s2 = null;
        s1 = null;
        s0 = null;
    }

    /// <summary>
    /// Returns a signed offset from member mid2, made of mid2's eccentricity plus a clearance off
    /// built from its section size and a fixed 10. Section values are read at MSection - 1 because
    /// section numbers start at 1. Type 1 uses depth with Eccy; any other type uses Eccx with a
    /// width-based clearance.
    /// </summary>
    public float GetOffset(int mid1, int mid2, int end0, int type)
    {
        var s0 = GameObject.Find("Main Camera").GetComponent<View>();
        var s1 = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        float D0 = 0;
        int im1 = s0.MemID.IndexOf(mid1);
        int im2 = s0.MemID.IndexOf(mid2);
        float ecyg = s0.Eccy[im2];
        float ecxg = s0.Eccx[im2];
        float dg = s0.ds[s0.MSection[im2] - 1].Value;
        float bg = s0.bs[s0.MSection[im2] - 1].Value;
        float wg = 0;
        // wg stays 0 for "HSS" sections, whose ws entry is not read.
        if (s0.SType[s0.MSection[im2] - 1] != "HSS") wg = s0.ws[s0.MSection[im2] - 1].Value;
        float xang = s0.MAngx[im2], yang = s0.MAngy[im2], zang = s0.MAngz[im2];
        Vector3 H = new Vector3();
        Vector3 Hi = new Vector3(s0.MX0[im2], s0.MY0[im2], s0.MZ0[im2]);

        // Rotating points 1000 along local y and local x about mid2's start point by its angles
        // gives unit vectors for its local y and x axes.
        s1.RotatePoint2(Hi.x, Hi.y, Hi.z, 0, 1000, 0, xang, yang, zang, out H.x, out H.y, out H.z);
        Vector3 U1Loc = (H - Hi).normalized;
        s1.RotatePoint2(Hi.x, Hi.y, Hi.z, 1000, 0, 0, xang, yang, zang, out H.x, out H.y, out H.z);
        Vector3 U2Loc = (H - Hi).normalized;
        Vector3 S0, S1;
        int ij, ij1;
        // U3 points from mid1's joint at end0 toward its other joint; end0 == 1 starts at LJoint.
        if (end0 == 1)
        {
            ij = s0.JtID.IndexOf(s0.LJoint[im1]);
            ij1 = s0.JtID.IndexOf(s0.RJoint[im1]);
        }
        else
        {
            ij = s0.JtID.IndexOf(s0.RJoint[im1]);
            ij1 = s0.JtID.IndexOf(s0.LJoint[im1]);
        }
        S0 = new Vector3(s0.JX[ij], s0.JY[ij], s0.JZ[ij]);
        S1 = new Vector3(s0.JX[ij1], s0.JY[ij1], s0.JZ[ij1]);
        Vector3 U3 = (S1 - S0).normalized;
        float off;
        // Example for type 1: dg = 300 and ecyg = 20 give off = 160, so D0 is -180 when U3 leans
        // along local y and -140 otherwise. A dot of exactly 0 takes the else branch.
        if (type == 1)
        {
            off = dg / 2 + 10;
            if (Vector3.Dot(U1Loc, U3) > 0)
            {
                D0 = -ecyg - off;
            }
            else
            {
                D0 = ecyg - off;
            }
        }
        else if (type == 2)
        {
            // For "C" sections the clearance depends on the side U3 faces: 10 on the positive
            // local x side, wg + 10 on the other.
            float dot = Vector3.Dot(U2Loc, U3);
            if (s0.SType[s0.MSection[im2] - 1] == "W")
            {
                off = wg / 2 + 10;
            }
            else if (s0.SType[s0.MSection[im2] - 1] == "C")
            {
                if (dot > 0)
                {
                    off = 10;
                }
                else
                {
                    off = wg + 10;
                }
            }
            else
            {
                off = bg / 2 + 10;
            }
            if (dot > 0)
            {
                D0 = -ecxg - off;
            }
            else
            {
                D0 = ecxg - off;
            }
        }
        else
        {
            // Any other type uses half of bg plus 10, except "C" sections, which use 10 or the
            // full bg plus 10 by the same direction test.
            off = bg / 2 + 10;
            float dot = Vector3.Dot(U2Loc, U3);
            if (s0.SType[s0.MSection[im2] - 1] == "C")
            {
                if (dot > 0)
                {
                    off = 10;
                }
                else
                {
                    off = bg + 10;
                }
            }
            if (dot > 0)
            {
                D0 = -ecxg - off;
            }
            else
            {
                D0 = ecxg - off;
            }
        }

        s0 = null;
        return D0;
    }

    /// <summary>
    /// Loads the selected tab into the controls and discards the returned ID.
    /// </summary>
    public void ReadInforSTab0()
    {
        ReadInfoSelSTab();
    }
    /// <summary>
    /// Finds the shear tab behind the current selection and copies its stored values into the input
    /// controls, returning its ID or 0 if none is found. Selected misc plates are searched first
    /// and structural bolts only when no plate matched; the first match wins.
    /// </summary>
    public int ReadInfoSelSTab()
    {
        var s0 = GameObject.Find("Main Camera").GetComponent<View>();
        string txt = "";
        int idTab = 0;
        int i;
        if (s0.SelMP.Count > 0)
        {
            for (int k = 0; k < s0.SelMP.Count; k++)
            {
                i = s0.MPID.IndexOf(s0.SelMP[k]);
                // Only shown items in a "GSTAB" group that lie past the first NLockMiscPlates
                // entries count. The ID is the text after the first '-', so "GSTAB-7" gives 7.
                if (s0.MiscPLOn[i] && s0.GMP[i].Contains("GSTAB") && i + 1 > s0.NLockMiscPlates)
                {
                    txt = s0.GMP[i];
                    idTab = int.Parse(txt.Split('-')[1].Trim());
                    break;
                }
            }
        }
        if (s0.SelSB.Count > 0 && idTab == 0)
        {
            for (int k = 0; k < s0.SelSB.Count; k++)
            {
                i = s0.SBID.IndexOf(s0.SelSB[k]);
                if (s0.SBOn[i] && s0.GSBolt[i].Contains("GSTAB") && i + 1 > s0.NLockSBolts)
                {
                    txt = s0.GSBolt[i];
                    idTab = int.Parse(txt.Split('-')[1].Trim());
                    break;
                }
            }
        }
        if (idTab > 0)
        {
            int ix = STabID.IndexOf(idTab);
            // Dropdown indexes start at 0 while the stored values start at 1.
            listMatBolt.value = STabMatBolt[ix] - 1;
            listMatPL.value = STabMatPL[ix] - 1;
            listMatWeld.value = STabMatWeld[ix] - 1;
            listSide.value = STabSide[ix] - 1;
            if (STabBolted[ix] == 0)
            {
                ckBolted.isOn = false;
            }
            else
            {
                ckBolted.isOn = true;
            }
            // SetBolted and SetCPlate are each called after their toggle has been set from the
            // record.
            SetBolted();
            if (STabCPlate[ix] == 0)
            {
                ckCPlate.isOn = false;
            }
            else
            {
                ckCPlate.isOn = true;
            }
            SetCPlate();
            // With isUnit true a length is shown as stored; otherwise it is shown in inches
            // rounded to three decimals: 22 / 25.4 = 0.86614, times 1000 rounds to 866, giving
            // 0.866.
            if (s0.isUnit)
            {
                txt = STabdb[ix].ToString();
            }
            else
            {
                txt = (Mathf.Round(STabdb[ix] / 25.4f * 1000) / 1000).ToString();
            }
            indb.text = txt;
            if (s0.isUnit)
            {
                txt = STabg[ix].ToString();
            }
            else
            {
                txt = (Mathf.Round(STabg[ix] / 25.4f * 1000) / 1000).ToString();
            }
            ing.text = txt;
            if (s0.isUnit)
            {
                txt = STabp[ix].ToString();
            }
            else
            {
                txt = (Mathf.Round(STabp[ix] / 25.4f * 1000) / 1000).ToString();
            }
            inp.text = txt;
            if (s0.isUnit)
            {
                txt = STaba[ix].ToString();
            }
            else
            {
                txt = (Mathf.Round(STaba[ix] / 25.4f * 1000) / 1000).ToString();
            }
            ina.text = txt;
            // The bolt count n is not a length and is never converted.
            txt = STabn[ix].ToString();
            inn.text = txt;
            if (s0.isUnit)
            {
                txt = STabXe[ix].ToString();
            }
            else
            {
                txt = (Mathf.Round(STabXe[ix] / 25.4f * 1000) / 1000).ToString();
            }
            inXe.text = txt;
            if (s0.isUnit)
            {
                txt = STabZe[ix].ToString();
            }
            else
            {
                txt = (Mathf.Round(STabZe[ix] / 25.4f * 1000) / 1000).ToString();
            }
            inZe.text = txt;
            if (s0.isUnit)
            {
                txt = STabte[ix].ToString();
            }
            else
            {
                txt = (Mathf.Round(STabte[ix] / 25.4f * 1000) / 1000).ToString();
            }
            inte.text = txt;
            if (s0.isUnit)
            {
                txt = STabw0[ix].ToString();
            }
            else
            {
                txt = (Mathf.Round(STabw0[ix] / 25.4f * 1000) / 1000).ToString();
            }
            inw0.text = txt;
            if (s0.isUnit)
            {
                txt = STabev[ix].ToString();
            }
            else
            {
                txt = (Mathf.Round(STabev[ix] / 25.4f * 1000) / 1000).ToString();
            }
            inEv.text = txt;
            if (s0.isUnit)
            {
                txt = STabLeh[ix].ToString();
            }
            else
            {
                txt = (Mathf.Round(STabLeh[ix] / 25.4f * 1000) / 1000).ToString();
            }
            inLeh.text = txt;
            if (s0.isUnit)
            {
                txt = STabts[ix].ToString();
            }
            else
            {
                txt = (Mathf.Round(STabts[ix] / 25.4f * 1000) / 1000).ToString();
            }
            ints.text = txt;
        }
        s0 = null;
        return idTab;
    }

    /// <summary>
    /// Removes the entry at the ID's index from all 22 parallel lists so they stay aligned; leaving
    /// one out would shift every later record in that list. maxSTabID is not lowered, so IDs later
    /// issued by CopyOneSTab stay above every ID issued before.
    /// </summary>
    public void DeleteOneSTab(int id)
    {
        int ix = STabID.IndexOf(id);
        STabID.RemoveAt(ix);
        STabMatBolt.RemoveAt(ix);
        STabMatPL.RemoveAt(ix);
        STabMatWeld.RemoveAt(ix);
        STabSide.RemoveAt(ix);
        STabdb.RemoveAt(ix);
        STabg.RemoveAt(ix);
        STabp.RemoveAt(ix);
        STaba.RemoveAt(ix);
        STabn.RemoveAt(ix);
        STabXe.RemoveAt(ix);
        STabZe.RemoveAt(ix);
        STabte.RemoveAt(ix);
        STabw0.RemoveAt(ix);
        STabev.RemoveAt(ix);
        STabBeam.RemoveAt(ix);
        STabColumn.RemoveAt(ix);
        STabEnd.RemoveAt(ix);
        STabBolted.RemoveAt(ix);
        STabCPlate.RemoveAt(ix);
        STabLeh.RemoveAt(ix);
        STabts.RemoveAt(ix);
        NSTabs -= 1;
    }
    /// <summary>
    /// Appends a duplicate of the record at the ID's index to the end of each list. Appending does
    /// not move existing entries, so ix stays valid through all the adds. The copy keeps the same
    /// beam, column and end and gets ID maxSTabID + 1; NSTabs and NStabsL each grow by one.
    /// </summary>
    public void CopyOneSTab(int id)
    {
        int ix = STabID.IndexOf(id);
        STabMatBolt.Add(STabMatBolt[ix]);
        STabMatPL.Add(STabMatPL[ix]);
        STabMatWeld.Add(STabMatWeld[ix]);
        STabSide.Add(STabSide[ix]);
        STabdb.Add(STabdb[ix]);
        STabg.Add(STabg[ix]);
        STabp.Add(STabp[ix]);
        STaba.Add(STaba[ix]);
        STabn.Add(STabn[ix]);
        STabXe.Add(STabXe[ix]);
        STabZe.Add(STabZe[ix]);
        STabte.Add(STabte[ix]);
        STabw0.Add(STabw0[ix]);
        STabev.Add(STabev[ix]);
        STabBeam.Add(STabBeam[ix]);
        STabColumn.Add(STabColumn[ix]);
        STabEnd.Add(STabEnd[ix]);
        STabBolted.Add(STabBolted[ix]);
        STabCPlate.Add(STabCPlate[ix]);
        STabLeh.Add(STabLeh[ix]);
        STabts.Add(STabts[ix]);
        maxSTabID += 1;
        // STabID gets its new entry after the other lists, at the same new last index as the
        // copied record.
        STabID.Add(maxSTabID);
        NSTabs += 1;
        NStabsL += 1;
    }
};
