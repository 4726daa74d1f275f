/*
 * Reads the selected VB1 bracing connection back into the panel controls, deletes or duplicates
 * one stored connection, and writes an AISC design report with its checks for the selected one.
 * Each connection is one row across many parallel VB1 lists, and every list is read at the same
 * index that the connection's id has in VB1ID. ReadInfoSelVB1 turns the scene selection held by
 * the View on "Main Camera" into such an id. VB1AISC starts from that id and reads the row. It
 * converts the values to inches, gets the plate geometry from CkBBInter and adds report lines
 * through Commons.FormStr0 into n3/str3. It then runs the US* checks and at the end shows Res0 and
 * builds strReport0 from those lines.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// class for VBrace1
/// </summary>
public partial class VBracing1 : MonoBehaviour
{
    //读取选中的VB1:
    public int ReadInfoSelVB1()
    {
        // The View component holds the selection lists, the tag strings, the visibility flags and
        // the unit switch read below.
        View X0 = GameObject.Find("Main Camera").GetComponent<View>();
        string strtmp;

        int id = 0, ii;
        if (X0.SelMP.Count > 0)
        {
            for (int i = 0; i < X0.SelMP.Count; i++)
            {
                // SelMP holds ids, so each one is mapped back to its position in the MPID list
                // before the parallel GMP and MiscPLOn lists can be read.
                ii = X0.MPID.IndexOf(X0.SelMP[i]);
                // An entry qualifies only if it is shown, its tag contains "GVB1" and its position
                // lies past the first NLockMiscPlates entries. The loop stops at the first match,
                // so if several are selected the earliest one in SelMP wins.
                if (X0.MiscPLOn[ii] && X0.GMP[ii].Contains("GVB1") && ii + 1 > X0.NLockMiscPlates)
                {
                    strtmp = X0.GMP[ii];
                    // The id is the text between the first and second '-' of the tag, trimmed; for
                    // a tag like "GVB1-7", Split gives ["GVB1","7"] and id becomes 7.
                    id = int.Parse(strtmp.Split('-')[1].Trim());
                    break;
                }
            }
        }

        // Selected bolts are searched the same way, but only when no plate gave an id.
        if (X0.SelSB.Count > 0 && id == 0)
        {
            for (int i = 0; i < X0.SelSB.Count; i++)
            {
                ii = X0.SBID.IndexOf(X0.SelSB[i]);
                if (X0.SBOn[ii] && X0.GSBolt[ii].Contains("GVB1") && ii + 1 > X0.NLockSBolts)
                {
                    strtmp = X0.GSBolt[ii];
                    id = int.Parse(strtmp.Split('-')[1].Trim());
                    break;
                }
            }
        }

        if (id > 0)
        {
            // Kk is the row index shared by every VB1 list.
            int Kk = this.VB1ID.IndexOf(id);
            // Stored material numbers are one-based and dropdown values are zero-based, so a
            // stored 3 selects item 2.
            this.listMatBolt.value = VB1MatBolt[Kk] - 1;
            this.listMatPL.value = VB1MatPL[Kk] - 1;
            this.listMatWeld.value = VB1MatWeld[Kk] - 1;
            // Each stored flag is 0 for off, and any other value turns its toggle on.
            if (VB1EndPL[Kk] == 0)
            {
                this.ckEndPL.isOn = false;
            }
            else
            {
                this.ckEndPL.isOn = true;
            }
            if (VB1ConPL[Kk] == 0)
            {
                this.ckCPlate.isOn = false;
            }
            else
            {
                this.ckCPlate.isOn = true;
            }
            if (VB1Bolted[Kk] == 0)
            {
                this.ckBolted.isOn = false;
            }
            else
            {
                this.ckBolted.isOn = true;
            }

            // SetBolted is called only after ckBolted has been restored, and SetClawAngle only
            // after ckClaw, so each runs against the toggle state of this connection.
            SetBolted();
            if (VB1Claw[Kk] == 0)
            {
                this.ckClaw.isOn = false;
            }
            else
            {
                this.ckClaw.isOn = true;
            }

            SetClawAngle();
            // Lengths are stored in millimetres. With isUnit set they are shown as stored;
            // otherwise they are divided by 25.4 and rounded to three decimals. For example, 10
            // gives 393.70 after scaling, rounds to 394 and shows as 0.394.
            if (X0.isUnit)
            {
                strtmp = VB1tp[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1tp[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.intp.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1db[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1db[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.indb.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1g0[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1g0[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.ing0.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1p0[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1p0[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.inp0.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1e0[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1e0[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.ine0.text = strtmp;
            // Bolt row counts are plain numbers and are shown without unit conversion; the same
            // holds for n1 and n2 below.
            strtmp = VB1n0[Kk].ToString();
            this.inn0.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1w0[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1w0[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.inw0.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1te[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1te[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.inte.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1we[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1we[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.inwe.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1g1[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1g1[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.ing1.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1p1[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1p1[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.inp1.text = strtmp;
            strtmp = VB1n1[Kk].ToString();
            this.inn1.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1tc[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1tc[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.intc.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1wc[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1wc[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.inwc.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1g2[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1g2[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.ing2.text = strtmp;
            if (X0.isUnit)
            {
                strtmp = VB1p2[Kk].ToString();

            }
            else
            {
                strtmp = (Mathf.Round(VB1p2[Kk] / 25.4f * 1000) / 1000).ToString();

            }
            this.inp2.text = strtmp;
            strtmp = VB1n2[Kk].ToString();
            this.inn2.text = strtmp;
            // The claw section number is one-based like the materials, while the stored HV value
            // is used as the dropdown index directly.
            this.listClawAngle.value = VB1ClawSection[Kk] - 1;
            this.listHV.value = VB1HV[Kk];
        }
        // Clears only the local reference; the View component itself is untouched.
        X0 = null;

        return id;
    }
    //删除选中的VB1: 删除状态栏的ID：
    public void DeleteOneVB1(int id)
    {
        // Removes row i from every parallel list so the remaining rows stay aligned by index. An
        // id that is not stored gives -1, and RemoveAt then throws ArgumentOutOfRangeException
        // before any list has changed.
        int i = VB1ID.IndexOf(id);
        VB1ID.RemoveAt(i);
        VB1MatBolt.RemoveAt(i);
        VB1MatWeld.RemoveAt(i);
        VB1MatPL.RemoveAt(i);
        VB1tp.RemoveAt(i);
        VB1db.RemoveAt(i);
        VB1g0.RemoveAt(i);
        VB1p0.RemoveAt(i);
        VB1e0.RemoveAt(i);
        VB1n0.RemoveAt(i);
        VB1EndPL.RemoveAt(i);
        VB1w0.RemoveAt(i);
        VB1te.RemoveAt(i);
        VB1we.RemoveAt(i);
        VB1g1.RemoveAt(i);
        VB1p1.RemoveAt(i);
        VB1n1.RemoveAt(i);
        VB1ConPL.RemoveAt(i);
        VB1tc.RemoveAt(i);
        VB1wc.RemoveAt(i);
        VB1Claw.RemoveAt(i);
        VB1ClawSection.RemoveAt(i);
        VB1g2.RemoveAt(i);
        VB1p2.RemoveAt(i);
        VB1n2.RemoveAt(i);
        VB1Bracing.RemoveAt(i);
        VB1End0.RemoveAt(i);
        VB1Beam1.RemoveAt(i);
        VB1HV.RemoveAt(i);
        VB1Bolted.RemoveAt(i);
        this.NVB1s--;
    }
    /// <summary>
    /// Appends a copy of the row for id to the end of every parallel list, then gives it a fresh
    /// id.
    /// </summary>
    public void CopyOneVB1(int id)
    {
        // All the values are read from row i before anything is appended, and appending only adds
        // at the end, so index i stays valid throughout.
        int i = VB1ID.IndexOf(id);
        this.VB1MatBolt.Add(this.VB1MatBolt[i]);
        this.VB1MatPL.Add(this.VB1MatPL[i]);
        this.VB1MatWeld.Add(this.VB1MatWeld[i]);
        this.VB1tp.Add(this.VB1tp[i]);
        this.VB1db.Add(this.VB1db[i]);
        this.VB1g0.Add(this.VB1g0[i]);
        this.VB1p0.Add(this.VB1p0[i]);
        this.VB1e0.Add(this.VB1e0[i]);
        this.VB1n0.Add(this.VB1n0[i]);
        this.VB1EndPL.Add(this.VB1EndPL[i]);
        this.VB1w0.Add(this.VB1w0[i]);
        this.VB1te.Add(this.VB1te[i]);
        this.VB1we.Add(this.VB1we[i]);
        this.VB1g1.Add(this.VB1g1[i]);
        this.VB1p1.Add(this.VB1p1[i]);
        this.VB1n1.Add(this.VB1n1[i]);
        this.VB1ConPL.Add(this.VB1ConPL[i]);
        this.VB1tc.Add(this.VB1tc[i]);
        this.VB1wc.Add(this.VB1wc[i]);
        this.VB1Claw.Add(this.VB1Claw[i]);
        this.VB1ClawSection.Add(this.VB1ClawSection[i]);
        this.VB1g2.Add(this.VB1g2[i]);
        this.VB1p2.Add(this.VB1p2[i]);
        this.VB1n2.Add(this.VB1n2[i]);
        this.VB1Bracing.Add(this.VB1Bracing[i]);
        this.VB1End0.Add(this.VB1End0[i]);
        this.VB1Beam1.Add(this.VB1Beam1[i]);
        this.VB1HV.Add(this.VB1HV[i]);
        this.VB1Bolted.Add(this.VB1Bolted[i]);

        // The new id is one above the highest used so far; with maxVB1ID at 5 the copy gets 6.
        // VB1ID is appended last, at the same new index as the copied values.
        maxVB1ID++;
        this.VB1ID.Add(maxVB1ID);
        this.NVB1s++;
        NVB1sL++;
    }

    /// <summary>
    /// VB1
    /// </summary>
    /// <param name="optLRFD"></param>
    public void VB1AISC(bool optLRFD)
    {
        // Builds the AISC report for the selected connection. It reads the stored row, rejects
        // support and brace types it does not cover, converts to inches, gets the geometry from
        // CkBBInter, prints the given data, then runs the checks chosen by the brace type and the
        // connection flags.
        View X0 = GameObject.Find("Main Camera").GetComponent<View>();
        //1.  　Given:  读取在VB1Selection中选择的数据：
        int id = ReadInfoSelVB1();
        // ReadInfoSelVB1 returns 0 when nothing qualifying is selected, so the report stops with a
        // message.
        if (id <= 0)
        {
            this.txtMessage.text = "please select bracing connection first..";
            return;
        }
        int Kk = this.VB1ID.IndexOf(id);
        //读取给定的数据：
        int itmpBrace = VB1Bracing[Kk];
        int itmpSBraceEnd0 = VB1End0[Kk];
        int itmpSbeam = VB1Beam1[Kk];
        int itmpEndPlate = VB1EndPL[Kk];
        int itmpConPlate = VB1ConPL[Kk];
        int itmpBolted = VB1Bolted[Kk];
        int itmpClawAngle = VB1Claw[Kk];
        int itmpClawAngleSection = VB1ClawSection[Kk];
        float dclaw = 1, tclaw = 1;
        // Claw leg size and thickness are read from the section table only when claw angles are
        // on; otherwise they keep the placeholder value 1.
        if (itmpClawAngle > 0)
        {
            dclaw = X0.ds[itmpClawAngleSection - 1].Value / 25.4f;
            tclaw = X0.ts[itmpClawAngleSection - 1].Value / 25.4f;
        }

        int iSBrace = X0.MemID.IndexOf(itmpBrace);
        int iSbeam1 = X0.MemID.IndexOf(itmpSbeam);
        // Only W or C supporting members are handled; any other type ends the report before any
        // line is written.
        if (X0.SType[X0.MSection[iSbeam1] - 1] != "W" && X0.SType[X0.MSection[iSbeam1] - 1] != "C")
        {
            this.txtMessage.text = "Supporting Member must be W or C section..";
            return;
        }

        // A bolted HSS brace is refused, since that combination is not reported here.
        if (X0.SType[X0.MSection[iSBrace] - 1] == "HSS" && itmpBolted > 0)
        {
            this.txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
            return;
        }
        Commons CON0 = GameObject.Find("Main Camera").GetComponent<Commons>();
        //根据Brace的材料和断面：
        float SBracedy = 0.0f, SBracedx = 0.0f, SBraceex = 0.0f;
        // The tensile strengths of the brace and the plate are fixed at 65 ksi here, while the
        // yield strengths come from the material table.
        float SBraceFy, SBraceFu = 65;
        float FyPl, FuPl = 65;
        float Fbolt, Fweld;
        float SBracedd = X0.ds[X0.MSection[iSBrace] - 1].Value / 25.4f;
        float SBracebb = X0.bs[X0.MSection[iSBrace] - 1].Value / 25.4f;
        float SBraceTk = X0.ts[X0.MSection[iSBrace] - 1].Value / 25.4f;
        float SBraceTw = X0.ws[X0.MSection[iSBrace] - 1].Value / 25.4f;
        string SBraceType, SBraceShape;
        SBraceType = X0.SType[X0.MSection[iSBrace] - 1];
        // A double angle is looked up as a single L. Its shape name has its first character
        // dropped for the table lookup, and the area is doubled further down.
        if (X0.SType[X0.MSection[iSBrace] - 1] == "2L")
        {
            SBraceType = "L";
        }
        SBraceShape = X0.SShape[X0.MSection[iSBrace] - 1];
        if (X0.SType[X0.MSection[iSBrace] - 1] == "2L")
        {
            SBraceShape = SBraceShape.Substring(1, SBraceShape.Length - 1);
        }


        // Material numbers are one-based indexes into X0.Fy, and the factor 0.145 scales the
        // stored strength to the ksi printed in the report.
        FyPl = X0.Fy[VB1MatPL[Kk] - 1] * 0.145f;
        FuPl = 65;
        Fbolt = X0.Fy[VB1MatBolt[Kk] - 1] * 0.145f;
        Fweld = X0.Fy[VB1MatWeld[Kk] - 1] * 0.145f;
        SBraceFy = X0.Fy[X0.MatType[X0.MSection[iSBrace] - 1] - 1] * 0.145f;


        //brace constants:
        float SBraceA = 20f;
        // Sections of nation "S" get their area from the section dimensions, already in inches;
        // all other nations look it up by shape name.
        if (X0.SNation[X0.MSection[iSBrace] - 1] != "S")
        {
            CON0.GetArea(SBraceType, X0.SNation[X0.MSection[iSBrace] - 1], SBraceShape, out SBraceA);
        }
        else
        {
            CON0.GetArea(SBraceType, SBracedd, SBracebb, SBraceTk, SBraceTw, out SBraceA);
        }
        if (X0.SType[X0.MSection[iSBrace] - 1] == "2L")
        {
            SBraceA = 2 * SBraceA;
        }
        // Nations "A" and "C" fetch centroid offsets from the tables only for 2L, L and WT braces,
        // so other types keep 0. All other nations compute the offsets from the dimensions.
        if (X0.SNation[X0.MSection[iSBrace] - 1] == "A" || X0.SNation[X0.MSection[iSBrace] - 1] == "C")
        {
            if (X0.SType[X0.MSection[iSBrace] - 1] == "2L"
                || X0.SType[X0.MSection[iSBrace] - 1] == "L"
                || X0.SType[X0.MSection[iSBrace] - 1] == "WT")
            {
                CON0.GetX(SBraceType, X0.SNation[X0.MSection[iSBrace] - 1], SBraceShape, out SBracedx);
                CON0.GetY(SBraceType, X0.SNation[X0.MSection[iSBrace] - 1], SBraceShape, out SBracedy);
            }
        }
        else
        {
            CON0.GetX(SBraceType, SBracedd, SBracebb, SBraceTk, SBraceTw, out SBracedx);
            CON0.GetY(SBraceType, SBracedd, SBracebb, SBraceTk, SBraceTw, out SBracedy);
        }

        // Only nation "A" table data is already in inches. The "C" and "H" tables give mm, so their
        // area is divided by 25.4² (645.16 mm² gives 1 in.²) and the "C" table offsets by 25.4. The
        // "S" area and the "H"/"S" offsets come from the dimensions, already in inches.
        if (X0.SNation[X0.MSection[iSBrace] - 1] != "A" && X0.SNation[X0.MSection[iSBrace] - 1] != "S")
        {
            SBraceA = SBraceA / 25.4f / 25.4f;
        }
        if (X0.SNation[X0.MSection[iSBrace] - 1] == "C")
        {
            SBracedx = SBracedx / 25.4f;
            SBracedy = SBracedy / 25.4f;
        }

        //Beam column：

        float dbeam = X0.ds[X0.MSection[iSbeam1] - 1].Value / 25.4f;
        float bbeam = X0.bs[X0.MSection[iSbeam1] - 1].Value / 25.4f;
        float tfbeam = X0.ts[X0.MSection[iSbeam1] - 1].Value / 25.4f;
        float twbeam = X0.ws[X0.MSection[iSbeam1] - 1].Value / 25.4f;
        // Kbeam is used below for the clear web height d - 2k.
        float Kbeam = X0.Ks[X0.MSection[iSbeam1] - 1] / 25.4f;
        float Fbeam = X0.Fy[X0.MatType[X0.MSection[iSbeam1] - 1] - 1] * 0.145f;
        float SBraceAxial;
        // The brace end recorded for the connection chooses which member-end axial force is used,
        // and 0.225 scales it to the kips shown in the report. A force below View.zero0 in size is
        // replaced by 10 kips.
        if (itmpSBraceEnd0 == 1)
        {
            SBraceAxial = X0.MAxial1[iSBrace] * 0.225f;
        }
        else
        {
            SBraceAxial = X0.MAxial2[iSBrace] * 0.225f;
        }
        if (Mathf.Abs(SBraceAxial) < View.zero0)
        {
            SBraceAxial = 10;
        }//默认荷载是10kips

        Vector3 deltaPlate;
        Vector3 intersect;
        Vector3 lPlate;
        Vector3 tempVer3;
        float theta3;
        float tmpi = 0;
        float wWhitmore;
        float tmpF1, tmpF2;
        string strLeg, strSide;
        Vector3[] PlatePoints = new Vector3[11];
        //板的数据：
        float tPlate = VB1tp[Kk];
        float w0 = VB1w0[Kk] / 25.4f;//焊脚尺寸：
        float g0 = VB1db[Kk] / 25.4f;//螺栓直径：
        float gGusset = VB1g0[Kk];//螺栓的间距：
        float pGusset = VB1p0[Kk];//螺栓的横向间距：
        float e0 = VB1e0[Kk];//螺栓的边距：
        int n0 = VB1n0[Kk];//螺栓排数：
        float te = VB1te[Kk];
        float be = VB1we[Kk] / 25.4f;
        float gEnd = VB1g1[Kk] / 25.4f;//螺栓的间距：
        float pEnd = VB1p1[Kk] / 25.4f;//螺栓的横向间距：
        int ne = VB1n1[Kk];//螺栓排数：
        float tc = VB1tc[Kk] / 25.4f;
        float bc = VB1wc[Kk] / 25.4f;
        int HV = VB1HV[Kk];
        float gclaw = VB1g2[Kk];
        float pclaw = VB1p2[Kk];
        int nclaw = VB1n2[Kk];
        float Ae, R1, R2, R3, R4, RM;
        int iR1, iR2, iR3, iR4, iRM;

        // CkBBInter works out the plate geometry and returns the plate points, the weld angle
        // theta3, the leg and side flags strLeg and strSide, and it also overwrites
        // itmpSBraceEnd0. When it returns false the report is abandoned without any output.
        if (!CkBBInter(itmpBrace, itmpSbeam, itmpEndPlate, HV, itmpConPlate, itmpBolted,
            tPlate, gGusset, pGusset, e0, n0, te, itmpClawAngle, itmpClawAngleSection, gclaw, pclaw, nclaw,
            out intersect, out itmpSBraceEnd0, out theta3, out strLeg, out tmpF1, out tmpF2, out PlatePoints,
            out iR1, out iR2, out strSide, out iR3, out iR4,
            out Ae, out R1, out R2, out R3, out R4, out RM, out iRM, out deltaPlate, out lPlate, out tempVer3))
        {
            return;
        }
        // From here on every length is in inches, so the report lines and checks all use one unit.
        tPlate = tPlate / 25.4f;
        gGusset = gGusset / 25.4f;
        pGusset = pGusset / 25.4f;
        e0 = e0 / 25.4f;
        te = te / 25.4f;
        gclaw = gclaw / 25.4f;
        pclaw = pclaw / 25.4f;

        //计算报告：
        if (optLRFD)
        {
            // Each FormStr0 call appends a line to str3 and advances n3 by reference.
            // ReportString0 joins these lines at the end.
            CON0.FormStr0(ref n3, str3, "#Simple Bracing Connection Design (LRFD)#  *Reference: AISC 14th Edition* ");
        }
        else
        {
            CON0.FormStr0(ref n3, str3, "#Bracing Connection Design (ASD)#  *Reference: AISC 14th Edition* ");
        }

        //const　Given：　（最后给出支撑要求的强度）
        CON0.FormStr0(ref n3, str3, "-");
        CON0.FormStr0(ref n3, str3, "#Given:#");
        CON0.FormStr0(ref n3, str3, "-");
        //支撑引用的断面：
        CON0.FormStr0(ref n3, str3, "  *Bracing Member:*  M-" + itmpBrace.ToString() + "  ", X0.SShape[X0.MSection[iSBrace] - 1]);
        // opTmp marks a double angle set with its long legs back to back, which decides the offset
        // handling below.
        int opTmp = 0;
        if (X0.SType[X0.MSection[iSBrace] - 1] == "2L")
        {
            if (SBracedd > SBracebb)
            {
                opTmp = 1;
                CON0.FormStr0(ref n3, str3, "     long leg B2B:   d@1@ = ", CON0.Format0(SBracedd, 2), " in.");
                CON0.FormStr0(ref n3, str3, "     another leg:   b@1@ = ", CON0.Format0(SBracebb, 2), " in.");
            }
            else
            {
                CON0.FormStr0(ref n3, str3, "     short leg B2B:   d@1@ = ", CON0.Format0(SBracedd, 2), " in.");
                CON0.FormStr0(ref n3, str3, "     another leg:   b@1@ = ", CON0.Format0(SBracebb, 2), " in.");
            }
        }
        else if (X0.SType[X0.MSection[iSBrace] - 1] == "L")
        {
            CON0.FormStr0(ref n3, str3, "     long leg:   d@1@ = ", CON0.Format0(SBracedd, 2), " in.");
            CON0.FormStr0(ref n3, str3, "     short leg:   b@1@ = ", CON0.Format0(SBracebb, 2), " in.");
        }
        else
        {
            CON0.FormStr0(ref n3, str3, "     Height:   d@1@ = ", CON0.Format0(SBracedd, 2), " in.");
            CON0.FormStr0(ref n3, str3, "     Width of flange:   b@1@ = ", CON0.Format0(SBracebb, 2), " in.");
        }
        if (X0.SType[X0.MSection[iSBrace] - 1] == "W" || X0.SType[X0.MSection[iSBrace] - 1] == "WT")
        {
            CON0.FormStr0(ref n3, str3, "     Thick. of web:   w@1@ = ", SBraceTw.ToString(), " in.");
            CON0.FormStr0(ref n3, str3, "     Thick. of flange:   t@1@ = ", SBraceTk.ToString(), " in.");
        }
        else
        {
            CON0.FormStr0(ref n3, str3, "     thick.:   t@1@ = ", SBraceTk.ToString(), " in.");
        }
        // For a double angle, SBraceex ends up equal to the final y offset. With long legs back to
        // back it is dy as looked up. Otherwise x and y are swapped: with dx 1.2 and dy 0.9, ex
        // becomes 1.2, dx becomes 0.9 and dy becomes 1.2.
        if (X0.SType[X0.MSection[iSBrace] - 1] == "2L")
        {
            if (opTmp > 0)
            {
                SBraceex = SBracedy;
            }
            else
            {
                SBraceex = SBracedx;
                SBracedx = SBracedy;
                SBracedy = SBraceex;
            }
        }
        // For a single angle, the shear lag offset follows the leg that CkBBInter reported as
        // parallel to the gusset. Other brace types leave it at 0.
        if (X0.SType[X0.MSection[iSBrace] - 1] == "L")
        {
            if (strLeg == "Y")
            {
                SBraceex = SBracedy;
            }
            else
            {
                SBraceex = SBracedx;
            }
        }
        CON0.FormStr0(ref n3, str3, "     Eccentricity:   x@1@ = ", CON0.Format0(SBracedx, 2), " in.");
        CON0.FormStr0(ref n3, str3, "     Eccentricity:   y@1@ = ", CON0.Format0(SBracedy, 2), " in.");
        CON0.FormStr0(ref n3, str3, "     Eccentricity for bracing shear lag:   x@0@ = ", CON0.Format0(SBraceex, 2), " in.");
        CON0.FormStr0(ref n3, str3, "     Cross section area:   A@0@ = ", CON0.Format0(SBraceA, 2), " in.^2^");
        //材料：
        CON0.FormStr0(ref n3, str3, "     Minimum specified yield strength:   F@y@ = ", CON0.Format0(SBraceFy, 1), " ksi");
        CON0.FormStr0(ref n3, str3, "     Minimum tensile strength:   F@u@ = ", CON0.Format0(SBraceFu, 1), " ksi");
        CON0.FormStr0(ref n3, str3, "     Welds and bracing angle:   !a! = ", CON0.Format0(theta3, 1), "^o^ ");

        if (X0.SType[X0.MSection[iSBrace] - 1] == "L")
        {
            if (strLeg == "X")
            {
                CON0.FormStr0(ref n3, str3, " *Angle long leg Parallel Gusset Plate* ");
            }
            else
            {
                CON0.FormStr0(ref n3, str3, " *Angle short leg Parallel Gusset Plate* ");
            }
        }
        if (X0.SType[X0.MSection[iSBrace] - 1] == "2L")
        {
            CON0.FormStr0(ref n3, str3, " *Double Angles* ");
        }

        //板的数据：
        CON0.FormStr0(ref n3, str3, "-");
        CON0.FormStr0(ref n3, str3, "  *Gusset Plate:*  ");
        CON0.FormStr0(ref n3, str3, "  Thickness:   t@p@ = ", CON0.Format0(tPlate, 3), " in.");
        CON0.FormStr0(ref n3, str3, "  Minimum specified yield strength:   F@yp@ = ", CON0.Format0(FyPl, 1), " ksi");
        CON0.FormStr0(ref n3, str3, " Minimum tensile strength:   F@up@ = ", CON0.Format0(FuPl, 1), " ksi");
        //螺栓：
        if (itmpBolted > 0)
        {
            CON0.FormStr0(ref n3, str3, "-");
            CON0.FormStr0(ref n3, str3, "  *Bolts:*  ");
            CON0.FormStr0(ref n3, str3, " Diameter:   d@0@ = ", CON0.Format0(g0, 2), " in.");
            // The hole is the bolt diameter plus 1/16 in.; a 0.75 in. bolt gives 0.8125 in. tmpi
            // carries this to the later net-area checks and stays 0 when unbolted.
            tmpi = g0 + 0.0625f;
            CON0.FormStr0(ref n3, str3, "  Hole diameter of bolt:   d@h@ = ", " d@0@ + 1/16 =", CON0.Format0(tmpi, 2), " in.");
            CON0.FormStr0(ref n3, str3, "  Rows of bolts:   n@0@ = ", n0.ToString());
            CON0.FormStr0(ref n3, str3, "  Gauge:   g@0@ = ", CON0.Format0(gGusset, 2), " in");
            CON0.FormStr0(ref n3, str3, "  Pitch:   p@0@ = ", CON0.Format0(pGusset, 2), " in.");
            CON0.FormStr0(ref n3, str3, "  Bolt edge distance:   e = ", CON0.Format0(e0, 2), " in.");
            CON0.FormStr0(ref n3, str3, "  Minimum tensile strength:   F@ub@ = ", CON0.Format0(Fbolt, 1), " ksi");
        }

        //焊接数据：
        CON0.FormStr0(ref n3, str3, "-");
        CON0.FormStr0(ref n3, str3, "  *Welds between Gusset Plate and Member or End Plate:*  ");
        CON0.FormStr0(ref n3, str3, "  Leg size:   w@0@ = ", CON0.Format0(w0, 2), " in.");
        //支撑引用的断面：
        CON0.FormStr0(ref n3, str3, "-");
        CON0.FormStr0(ref n3, str3, "  *Supporting Member:* M-" + itmpSbeam.ToString() + "  ", X0.SShape[X0.MSection[iSbeam1] - 1]);
        CON0.FormStr0(ref n3, str3, " height:   d@2@ = ", CON0.Format0(dbeam, 2), " in.");
        CON0.FormStr0(ref n3, str3, " Thickness of flange: t@2@ = ", CON0.Format0(tfbeam, 3), " in.");
        CON0.FormStr0(ref n3, str3, " width of flange:   b@2@ = ", CON0.Format0(bbeam, 2), " in.");
        CON0.FormStr0(ref n3, str3, " Web thickness:   w@2@ = ", CON0.Format0(twbeam, 3), " in.");
        CON0.FormStr0(ref n3, str3, "  k@2@ = ", CON0.Format0(Kbeam, 2), " in.");
        // Clear web height between the fillets: a 12 in. deep beam with k = 1 in. gives 10 in.
        float hWeb = dbeam - 2 * Kbeam;
        CON0.FormStr0(ref n3, str3, "  Web length between flanges (d - 2k) :   h@2@ = ", CON0.Format0(hWeb, 2), " in.");
        CON0.FormStr0(ref n3, str3, "  Minimum specified yield strength:   F@y2@ = ", CON0.Format0(Fbeam, 1), " ksi");


        if (itmpConPlate > 0 && X0.SType[X0.MSection[iSBrace] - 1] == "W")
        {
            //双板连接数据：
            CON0.FormStr0(ref n3, str3, "-");
            CON0.FormStr0(ref n3, str3, "  *Double Connection Plates:*  ");
            CON0.FormStr0(ref n3, str3, "  Width of plate:   w@c@ = ", CON0.Format0(bc, 2), " in.");
            CON0.FormStr0(ref n3, str3, "  Thickness of plate:   t@c@ = ", CON0.Format0(tc, 3), " in.");
        }
        //   Edge plate:
        if (itmpEndPlate > 0)
        {
            CON0.FormStr0(ref n3, str3, "-");
            CON0.FormStr0(ref n3, str3, "  *End Plate:*  ");
            CON0.FormStr0(ref n3, str3, "  Width of plate:   w@e@ = ", CON0.Format0(be, 2), " in.");
            CON0.FormStr0(ref n3, str3, "  Thickness of plate:   t@e@ = ", CON0.Format0(te, 3), " in.");
            CON0.FormStr0(ref n3, str3, "  Rows of bolts:   n@1@ = ", ne.ToString());
            CON0.FormStr0(ref n3, str3, "  Gauge:   g@1@ = ", CON0.Format0(gEnd, 2), " in.");
            CON0.FormStr0(ref n3, str3, "  Pitch:   p@1@ = ", CON0.Format0(pEnd, 2), " in.");
        }
        //2016:增加如果不用螺栓时的焊接强度计算：
        if (itmpBolted < 1)
        {
            CON0.FormStr0(ref n3, str3, "-");
            CON0.FormStr0(ref n3, str3, "  *Welding between Gusset Plate and Bracing:*  ");
            CON0.FormStr0(ref n3, str3, " weld size:   D@w@ = ", CON0.Format0(gGusset, 2), " in.");
            CON0.FormStr0(ref n3, str3, " Weld length:   L@Dw@ = ", CON0.Format0(pGusset, 2), " in.");
        }

        //angle at set back：
        if (itmpClawAngle > 0 && X0.SType[X0.MSection[iSBrace] - 1] == "W")
        {
            CON0.FormStr0(ref n3, str3, "-");
            CON0.FormStr0(ref n3, str3, "  *Claw Angles:*  ");
            CON0.FormStr0(ref n3, str3, "     leg size:   d@ca@ = ", dclaw.ToString(), " in.");
            CON0.FormStr0(ref n3, str3, "     leg thickness:   t@ca@ = ", tclaw.ToString(), " in.");
            if (itmpBolted > 0)
            {
                CON0.FormStr0(ref n3, str3, "  Rows of bolts:   n@ca@ = ", nclaw.ToString());
                CON0.FormStr0(ref n3, str3, "  Gauge:   g@ca@ = ", gclaw.ToString(), " in.");
                CON0.FormStr0(ref n3, str3, "  Pitch:   p@ca@ = ", pclaw.ToString(), " in.");
            }
            else
            {
                CON0.FormStr0(ref n3, str3, "  weld size:   D@ca@ = ", gclaw.ToString(), " in.");
                CON0.FormStr0(ref n3, str3, "  weld length:   L@ca@ = ", pclaw.ToString(), " in.");
            }
        }

        //*Forces:
        CON0.FormStr0(ref n3, str3, "- ");
        CON0.FormStr0(ref n3, str3, "  *Forces:*  ");

        //License: 内容：
        if (!X0.blLicense)
        {
            SBraceAxial = 10;
            X0.txtAlert.text = "for demo version, loading is default, Please purchase the license...";
            X0.AlertPanel.SetActive(true);
        }
        if (optLRFD)
        {
            CON0.FormStr0(ref n3, str3, "     Bracing Required axial force (+ tension, - compression):   P@u@ = ", CON0.Format0(SBraceAxial, 1), " kips");
        }
        else
        {
            CON0.FormStr0(ref n3, str3, "     Bracing Required axial force (+ tension, - compression):   P@a@ = ", CON0.Format0(SBraceAxial, 1), " kips");
        }
        CON0.FormStr0(ref n3, str3, "-");
        CON0.FormStr0(ref n3, str3, "#Results:#");
        CON0.FormStr0(ref n3, str3, "-");
        // Res0 is cleared before the checks run and is shown in inVB1UR at the end, so a value
        // from an earlier report does not carry over.
        Res0 = 0;
        float tempV1 = 0;
        if (itmpClawAngle > 0)
        {
            // This is the free length between the two claw angles along plate edge 9–10, in
            // inches: the edge in mm is converted before the legs, already in inches, are taken off.
            tempV1 = Vector3.Distance(PlatePoints[9], PlatePoints[10]) / 25.4f - 2 * dclaw;
        }
        // Lwidth is the brace width that meets the gusset. It is the plate width for a W with
        // connection plates, the flange width for a WT, and for angles it depends on strLeg. For a
        // double angle with legs b = 3 in. and strLeg "Y" it is 2 × 3 = 6 in.
        float Lwidth = SBracedd;
        if (X0.SType[X0.MSection[iSBrace] - 1] == "W" && itmpConPlate > 0)
        {
            Lwidth = bc;
        }
        else if (X0.SType[X0.MSection[iSBrace] - 1] == "WT")
        {
            Lwidth = SBracebb;
        }
        else if (X0.SType[X0.MSection[iSBrace] - 1] == "2L")
        {
            if (strLeg == "X")
            {
                Lwidth = SBracedd;
            }
            else
            {
                Lwidth = 2 * SBracebb;
            }
        }
        else
        {
            if (strLeg == "X")
            {
                Lwidth = SBracedd;
            }
            else
            {
                Lwidth = SBracebb;
            }
        }
        // A W brace with claw angles gets its Whitmore width from the claw layout; every other
        // case uses the gusset bolt or weld pattern and Lwidth.
        if (itmpClawAngle > 0 && X0.SType[X0.MSection[iSBrace] - 1] == "W")
        {
            wWhitmore = USCAWhitMore(itmpBolted, strLeg, SBraceTw, pclaw, gclaw, nclaw, dclaw, tempV1, PlatePoints);
        }
        else
        {
            wWhitmore = USWhitMore(itmpBrace, itmpBolted, strLeg, pGusset, gGusset, n0, PlatePoints, Lwidth);
        }
        //Whiteout section宽度

        float etmp = e0 + Vector3.Distance(PlatePoints[0], PlatePoints[7]) / 25.4f;
        if (itmpBolted < 1)
        {
            etmp = Vector3.Distance(PlatePoints[0], PlatePoints[7]) / 25.4f;
        }

        // Both distances along the plate are passed in inches to the weld and web checks, and
        // their sum plus 2 in. is passed to the end plate check.
        float d_Section_Plate = Vector3.Distance(PlatePoints[5], PlatePoints[7]) / 25.4f;//d_Section_Plate
        float d_Section_Plate3 = Vector3.Distance(PlatePoints[4], PlatePoints[7]) / 25.4f;

        //板总截面积：
        float areaG, areaGW;
        // The gross plate areas areaG and areaGW come from the plate thickness and the Whitmore
        // width.
        USGrossSec(tPlate, wWhitmore, out areaG, out areaGW);
        ////支撑受拉：
        if (SBraceAxial > 0)
        {
            //断裂
            if (X0.SType[X0.MSection[iSBrace] - 1] != "HSS")
            {
                USTenFracture(itmpBolted, optLRFD, itmpBrace, SBraceex, SBraceA, n0, pGusset, SBracedd, SBracebb,
                    SBraceTk, SBraceTw, tmpi, itmpConPlate, SBraceFy, SBraceFu, SBraceAxial);
            }

            //拖拽屈服和断裂
            USGPlateTen(itmpBolted, optLRFD, itmpBrace, strLeg, tPlate, areaG, FyPl, FuPl, SBraceAxial, n0, pGusset,
                e0, gGusset, tmpi);
        }
        else
        {
            //板受压
            USGPlateCom(optLRFD, etmp, areaGW, FyPl, areaG, SBraceAxial);
        }
        //块体剪切：
        if (itmpBolted > 0)
        {
            USBlockShear(optLRFD, itmpBrace, strLeg, n0, gGusset, pGusset, e0, SBracedd, SBracebb, SBraceTk,
                SBraceTw, SBraceFy, SBraceFu, tmpi, SBraceAxial, SBraceA, itmpClawAngle);
        }

        //螺栓抗剪：
        if (itmpBolted > 0)
        {
            USBoltShear(optLRFD, itmpBrace, itmpConPlate, n0, SBraceAxial, g0, e0, Fbolt, tPlate, FyPl, FuPl,
                SBraceFy, SBraceFu, SBraceTk, SBraceTw, tc, SBracedd, SBraceA, itmpClawAngle);
        }
        //板抗剪：
        if (itmpConPlate > 0 && X0.SType[X0.MSection[iSBrace] - 1] == "W")
        {
            USConPlate(itmpBolted, itmpClawAngle, optLRFD, SBraceAxial, tc, bc, tmpi, FyPl, FuPl, n0, gGusset, pGusset,
                e0, SBraceTw, SBraceTk, SBracedd, SBraceA);
        }
        //角焊缝承压：
        USWeldShear(optLRFD, theta3, w0, Fweld, d_Section_Plate, d_Section_Plate3, SBraceAxial, tPlate, FyPl, FuPl);

        //独立连接板：
        if (strSide == "Y" && itmpEndPlate < 1)
        {
            //腹板验算：
            USWebCheck(optLRFD, Fbeam, tPlate, twbeam, hWeb, d_Section_Plate, d_Section_Plate3, SBraceAxial);
        }
        //端板连接：
        if (itmpEndPlate > 0)
        {
            USPlateBolt(optLRFD, ne, gEnd, pEnd, g0, Fbolt, FyPl, FuPl, te, be, d_Section_Plate + d_Section_Plate3 + 2f,
                tfbeam, twbeam, SBraceFu, tPlate, theta3, strSide, SBraceAxial);
        }

        //Bracing to bracing weld in tension：
        if (itmpBolted < 1)
        {
            if (X0.SType[X0.MSection[iSBrace] - 1] != "HSS")
            {
                USWeldTension(optLRFD, itmpBrace, SBracedd, SBracebb, SBraceTw, itmpConPlate, bc, strLeg, SBracedx, SBracedy, gGusset,
                    Fweld, pGusset, SBraceAxial, tPlate, FyPl, FuPl);
            }
            else
            {
                USWeldTensionHSS(optLRFD, itmpBrace, SBraceTk, gGusset, Fweld, pGusset, SBraceAxial, tPlate, FuPl);
            }
        }


        //折角计算：
        if (X0.SType[X0.MSection[iSBrace] - 1] == "W" && itmpClawAngle > 0)
        {
            USClawAngle(optLRFD, dclaw, tclaw, gclaw, pclaw, e0, nclaw, tmpi, FyPl, FuPl, SBracebb, SBraceTk,
                SBraceTw, SBraceA, strLeg, SBraceAxial, itmpBolted);
            if (itmpBolted > 0)
            {
                if (strLeg == "X")
                {
                    USCAGussetBlockShear1(optLRFD, tmpi, gclaw, pclaw, nclaw, dclaw, tPlate, e0, SBracebb,
                        SBraceTk, SBraceA, FyPl, FuPl, SBraceAxial);
                    USCAFlangeBlockShear(optLRFD, nclaw, gclaw, pclaw, tPlate, e0, SBracebb, SBraceTk, tmpi, SBraceA,
                        SBraceFy, SBraceFu, SBraceAxial);
                    USCAFlangeBolt(optLRFD, tclaw, e0, SBraceTk, nclaw, g0, SBracebb, SBraceA,
                        SBraceFy, SBraceFu, FyPl, FuPl, tPlate, FuPl, Fbolt, SBraceAxial);
                }
                else
                {
                    USCAGussetBlockShear2(optLRFD, tmpi, gclaw, pclaw, nclaw, tPlate, e0, SBraceTw,
                        FyPl, FuPl, SBraceAxial);
                    USCAWebBlockShear(optLRFD, nclaw, gclaw, pclaw, tPlate, e0, SBracebb, SBraceTw, tmpi, SBraceFy,
                        SBraceFu, SBraceAxial);
                    USCAWebBolt(optLRFD, tclaw, e0, SBraceTw, nclaw, g0, SBraceFy,
                        SBraceFu, FyPl, FuPl, Fbolt, tPlate, FuPl, SBraceAxial);
                }
            }
            else
            {
                USCAWeldTension(optLRFD, dclaw, tclaw, gclaw, Fweld, pclaw, SBraceAxial, FyPl, FuPl);
            }
        }
        // Shows Res0 to two decimals and turns the lines collected in str3 into the report text.
        this.inVB1UR.text = CON0.Format0(Res0, 2).ToString();
        strReport0 = CON0.ReportString0(n3, str3);
        X0 = null;
        CON0 = null;
    }

}
