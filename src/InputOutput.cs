/*
 * Writes the whole structural model held by components on the object named "Main Camera" to a
 * comma-separated text file. SaveInput switches the thread to the invariant culture, empties and
 * reopens the target file, and writes a header line. It then writes a fixed sequence of sections,
 * each a keyword line, a count line and that many records; some records span two to four lines.
 * The early sections come from the View component, each later "G-" section and label list from its
 * own component, and an optional DYNA block sits between the label lists and the HSS sections. The
 * section order and the field order inside each record are the file format, so a reader must
 * consume them in exactly this sequence.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public partial class InputOutput : MonoBehaviour
{
    /// <summary>
    /// Overwrites file8 with the current model. The count fields, not the array lengths, decide how
    /// many records each section gets, so every parallel array read in a section must hold at least
    /// as many elements as its count or the indexing throws. Booleans are written as the characters
    /// 1 or 0. Numbers go through ToString while the invariant culture is active.
    /// </summary>
    public void SaveInput(string file8)
    {
        // Every section up to WELD_SYMBOLS reads from this one View instance. Index i across
        // arrays such as MatTag, Fy and Es describes the same item, so the arrays of a section
        // must stay aligned in order for a record to hold one item's values.
        View m_site_data = GameObject.Find("Main Camera").GetComponent<View>();
        // Scratch strings for the 1/0 flags and the label fields. Each record assigns them before
        // it builds its line, so a value left from an earlier record or section never reaches a
        // later line.
        string st, sts, sti, stf, stl, stk;
        // Numbers are written with the invariant culture so the decimal separator is always a
        // period and never collides with the comma field separator.
        CultureInfo prevCulture = Thread.CurrentThread.CurrentCulture;
        // The switch affects every culture-sensitive formatting call on this thread, not only the
        // writer, until the finally block puts prevCulture back.
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

        // The try/finally exists so the thread culture is restored however the method leaves,
        // including when a file call or an array index throws partway through the sections.
        try
        {
            // File.OpenWrite opens an existing file without truncating it, so the file is emptied
            // first. Without this step, saving a shorter model over a longer one would leave the
            // old file's trailing bytes after the new content.
            File.WriteAllText(file8, string.Empty);
            // A StreamWriter built on a raw stream encodes UTF-8 without a byte order mark and
            // buffers its output. The text is only fully on disk after the Close call at the end
            // of the try block.
            StreamWriter objWrite = new StreamWriter(File.OpenWrite(file8));
            // The header holds a fixed format tag, the line width and the text height. With
            // fLineWidth 1.5 and fTextHgt 0.25 the line starts "STRUCTURE3D V8.2.1,1.5,0.25" and
            // then gets the unit field appended.
            string sLine = "STRUCTURE3D V8.2.1," + m_site_data.fLineWidth.ToString() + "," + m_site_data.fTextHgt.ToString();
            // The unit field is the inverse of the bool: isUnit true appends 0 and false appends
            // 1. A header therefore ends ",0" when isUnit is set.
            if (m_site_data.isUnit == true)
                sLine = sLine + ",0";
            else
                sLine = sLine + ",1";

            objWrite.WriteLine(sLine);
            
            // MATERIAL records are one line each: the tag string followed by Fy, Es, u, uw and
            // alfaT. The tag is inserted as is, so the six-field layout relies on the tag
            // containing no comma.
            objWrite.WriteLine("MATERIAL");
            // The count line is written even when it is zero. With NMats 0 the section is just
            // "MATERIAL" then "0", and the guard and loop add nothing; a negative count behaves
            // the same way because the loop condition fails at once.
            sLine = m_site_data.NMats.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NMats > 0)
                for (int i = 0; i < m_site_data.NMats; i++)
                {
                    // Field order is fixed by position: tag, Fy, Es, u, uw, alfaT. For a material
                    // tagged A36 with Fy 250 the line begins "A36,250,".
                    sLine = m_site_data.MatTag[i] + "," + m_site_data.Fy[i].ToString() + "," + m_site_data.Es[i].ToString() + "," +
                        m_site_data.u[i].ToString() + "," + m_site_data.uw[i].ToString() + "," + m_site_data.alfaT[i].ToString();
                    objWrite.WriteLine(sLine);
                }
            // JOINTS records are one line per joint with seven fields: X, Y, Z, then three 1/0
            // flags for selected, on and label on, then JtID.
            objWrite.WriteLine("JOINTS");
            sLine = m_site_data.NJoints.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NJoints > 0)
                for (int i = 0; i < m_site_data.NJoints; i++)
                {
                    // Each flag is a separate if/else rather than a conversion, so the output is
                    // always exactly "1" or "0" whatever bool.ToString would give.
                    if (m_site_data.JSelect[i] == true)
                        st = "1";
                    else
                        st = "0";
                    if (m_site_data.JOn[i] == true)
                        sts = "1";
                    else
                        sts = "0";
                    if (m_site_data.JLabelOn[i] == true)
                        sti = "1";
                    else
                        sti = "0";
                    // Worked example: a joint at (0, 3.5, 0) that is selected and visible but has
                    // no label, with JtID 7, produces "0,3.5,0,1,1,0,7".
                    sLine = m_site_data.JX[i].ToString() + "," + m_site_data.JY[i].ToString() + "," + m_site_data.JZ[i].ToString()+ "," + st + "," +
                        sts + "," + sti + "," + m_site_data.JtID[i].ToString();
                    objWrite.WriteLine(sLine);
                }

            // SECTIONS records are one line each with eleven fields. Three raw strings (SType,
            // SShape, SNation) come first, then the material index and seven numeric properties
            // ending with Ks and K1s.
            objWrite.WriteLine("SECTIONS");
            sLine = m_site_data.NSections.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NSections > 0)
                if (m_site_data.NSections > 0)
                for (int i = 0; i < m_site_data.NSections; i++)
                {
                    // The three leading strings are inserted without conversion, so a reader
                    // recovers the numeric fields by position only when none of those strings
                    // contains a comma.
                    sLine = m_site_data.SType[i] + "," + m_site_data.SShape[i] + "," + m_site_data.SNation[i] + "," +
                    m_site_data.MatType[i].ToString() + "," +
                    m_site_data.ds[i].ToString() + "," + m_site_data.bs[i].ToString() + "," + m_site_data.ts[i].ToString() + "," + m_site_data.ws[i].ToString() + "," +
                    m_site_data.mass[i].ToString() + "," + m_site_data.Ks[i].ToString() + "," + m_site_data.K1s[i].ToString();
                    objWrite.WriteLine(sLine);
                }

            // COPEBLOCK_TYPES records hold two numbers per line, CopeLen then CopeHt.
            objWrite.WriteLine("COPEBLOCK_TYPES");
            sLine = m_site_data.NCopeTypes.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NCopeTypes > 0)
                for (int i = 0; i < m_site_data.NCopeTypes; i++)
                {
                    sLine = m_site_data.CopeLen[i].ToString() + "," + m_site_data.CopeHt[i].ToString();
                    objWrite.WriteLine(sLine);
                }

            // MEMBERS records take four lines each. The lines carry references and geometry, end
            // skews, slopes, copes and blocks, end forces, and releases with display flags. A
            // reader must advance four lines per member, so three members fill twelve lines after
            // the count.
            objWrite.WriteLine("MEMBERS");
            sLine = m_site_data.NMembers.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NMembers > 0)
                for (int i = 0; i < m_site_data.NMembers; i++)
                {
                    // The first member line has ten fields: section index, left joint, right
                    // joint, angle, left and right offsets, x and y eccentricities, colour and
                    // MemID.
                    sLine = m_site_data.MSection[i].ToString() + "," + m_site_data.LJoint[i].ToString() + "," + m_site_data.RJoint[i].ToString() + "," +
                    m_site_data.MAngle[i].ToString() + "," + m_site_data.LOff[i].ToString() + "," + m_site_data.ROff[i].ToString() + "," + m_site_data.Eccx[i].ToString() + "," +
                    m_site_data.Eccy[i].ToString() + "," + m_site_data.MColor[i].ToString() + "," + m_site_data.MemID[i].ToString();
                    objWrite.WriteLine(sLine);
                    // The second line has twelve fields in left/right pairs: skews, slopes, top
                    // copes, bottom copes, then the N and P blocks for the left end followed by
                    // those for the right end.
                    sLine = m_site_data.LSkew[i].ToString() + "," + m_site_data.RSkew[i].ToString() + "," +
                        m_site_data.LSlope[i].ToString() + "," + m_site_data.RSlope[i].ToString() + "," + m_site_data.LCopeT[i].ToString() + "," + m_site_data.LCopeB[i].ToString() + "," +
                        m_site_data.RCopeT[i].ToString() + "," + m_site_data.RCopeB[i].ToString() + "," + m_site_data.LBlockN[i].ToString() + "," + m_site_data.LBlockP[i].ToString() + "," +
                        m_site_data.RBlockN[i].ToString() + "," + m_site_data.RBlockP[i].ToString();
                    objWrite.WriteLine(sLine);
                    // The third line holds the six end actions for end 1 (axial, Vx, Vy, Mx, My,
                    // Tz), then the same six in the same order for end 2, twelve fields in all.
                    sLine = m_site_data.MAxial1[i].ToString() + "," + m_site_data.MVx1[i].ToString() + "," +
                        m_site_data.MVy1[i].ToString() + "," + m_site_data.MMx1[i].ToString() + "," + m_site_data.MMy1[i].ToString() + "," + m_site_data.MTz1[i].ToString() + "," +
                        m_site_data.MAxial2[i].ToString() + "," + m_site_data.MVx2[i].ToString() + "," + m_site_data.MVy2[i].ToString() + "," + m_site_data.MMx2[i].ToString() + "," +
                        m_site_data.MMy2[i].ToString() + "," + m_site_data.MTz2[i].ToString();
                    objWrite.WriteLine(sLine);
                    // These four flags describe the member's selected, on, tag-on and section-on
                    // states. They are computed after the force line is written, so they only
                    // affect the fourth line.
                    if (m_site_data.MSelect[i] == true)
                        st = "1";
                    else
                        st = "0";
                    if (m_site_data.MOn[i] == true)
                        sts = "1";
                    else
                        sts = "0";
                    if (m_site_data.MTagOn[i] == true)
                        sti = "1";
                    else
                        sti = "0";
                    if (m_site_data.MSectOn[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    // MLabel is formatted with ToString instead of being turned into a 1/0 flag,
                    // so whatever its value formats to becomes the last field of the fourth line.
                    stl = m_site_data.MLabel[i].ToString();
                    // The fourth line has seven fields: left and right end releases, the four
                    // flags, then the label.
                    sLine = m_site_data.LEndR[i].ToString() + "," + m_site_data.REndR[i].ToString() + "," +
                    st + "," + sts + "," + sti + "," + stf + "," + stl;
                    objWrite.WriteLine(sLine);
                }

            // PLTYPE records hold two fields per line: the material index and the thickness thk.
            objWrite.WriteLine("PLTYPE");
            sLine = m_site_data.NPLTypes.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NPLTypes > 0)
                for (int i = 0; i < m_site_data.NPLTypes; i++)
                {
                    sLine = m_site_data.MatTypePL[i].ToString() + "," + m_site_data.thk[i].ToString();
                    objWrite.WriteLine(sLine);
                }

            // PLATES records take two lines each. The first has twelve fields: type, UpY, four
            // offsets, four joints, colour and PLID. The second holds five 1/0 flags.
            objWrite.WriteLine("PLATES");
            sLine = m_site_data.NPlates.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NPlates > 0)
                for (int i = 0; i < m_site_data.NPlates; i++)
                {
                    // Offsets and joints are each listed in corner order 1 to 4, with all four
                    // offsets written before any joint.
                    sLine = m_site_data.PLType[i].ToString() + "," + m_site_data.UpY[i].ToString() + "," + m_site_data.PLOff1[i].ToString() + "," + m_site_data.PLOff2[i].ToString() + "," +
                    m_site_data.PLOff3[i].ToString() + "," + m_site_data.PLOff4[i].ToString() + "," + m_site_data.PLJoint1[i].ToString() + "," + m_site_data.PLJoint2[i].ToString() + "," +
                    m_site_data.PLJoint3[i].ToString() + "," + m_site_data.PLJoint4[i].ToString() + "," + m_site_data.PLColor[i].ToString() + "," + m_site_data.PLID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.PLSelect[i] == true)
                        st = "1";
                    else
                        st = "0";
                    if (m_site_data.PLOn[i] == true)
                        sts = "1";
                    else
                        sts = "0";
                    if (m_site_data.PLTagOn[i] == true)
                        sti = "1";
                    else
                        sti = "0";
                    if (m_site_data.PLTypeOn[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    // PLDirect is a bool like the display flags and becomes the fifth flag, after
                    // the type-on flag.
                    if (m_site_data.PLDirect[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    sLine = st + "," + sts + "," + sti + "," + stf + "," + stl;
                    objWrite.WriteLine(sLine);
                }

            // MISCPL_TYPES records are one line each: material index, tag string, then the three
            // numbers Px, Py and Pt. The tag sits second, so the numbers are found by position
            // only when the tag has no comma.
            objWrite.WriteLine("MISCPL_TYPES");
            sLine = m_site_data.NMiscPLTypes.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NMiscPLTypes > 0)
                for (int i = 0; i < m_site_data.NMiscPLTypes; i++)
                {
                    sLine = m_site_data.MatTypeMiscP[i].ToString() + "," +
                        m_site_data.MiscTag[i] + "," + m_site_data.MiscPx[i].ToString()  + "," +
                    m_site_data.MiscPy[i].ToString() + "," + m_site_data.MiscPt[i].ToString();
                    objWrite.WriteLine(sLine);
                }

            // MISCPLATES records take three lines each: placement, cut geometry, then flags and
            // label.
            objWrite.WriteLine("MISCPLATES");
            sLine = m_site_data.NMiscPlates.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NMiscPlates > 0)
                for (int i = 0; i < m_site_data.NMiscPlates; i++)
                {
                    // The placement line has nine fields: type, member, direction, location, ex,
                    // ey, angle, colour and GMP.
                    sLine = m_site_data.MiscPLType[i].ToString() + "," + m_site_data.MiscMember[i].ToString() + "," + 
                        m_site_data.MiscDirect[i].ToString() + "," + m_site_data.MiscLoc[i].ToString() + "," +
                    m_site_data.MiscEx[i].ToString() + "," + m_site_data.MiscEy[i].ToString() + "," +
                    m_site_data.MiscAngle[i].ToString() + "," + m_site_data.MiscColor[i].ToString() + "," + m_site_data.GMP[i];

                    objWrite.WriteLine(sLine);

                    // The cut line has seventeen fields. Four cuts a to d each give their type, x
                    // and z, followed by the NC x and z values, the x and z angles, and MPID last.
                    sLine = m_site_data.MPCutTypea[i].ToString() + "," + m_site_data.MPCutax[i].ToString() + "," + m_site_data.MPCutaz[i].ToString() + "," +
                    m_site_data.MPCutTypeb[i].ToString() + "," + m_site_data.MPCutbx[i].ToString() + "," + m_site_data.MPCutbz[i].ToString() + "," +
                    m_site_data.MPCutTypec[i].ToString() + "," + m_site_data.MPCutcx[i].ToString() + "," + m_site_data.MPCutcz[i].ToString() + "," +
                    m_site_data.MPCutTyped[i].ToString() + "," + m_site_data.MPCutdx[i].ToString() + "," + m_site_data.MPCutdz[i].ToString() + "," +
                    m_site_data.MPCutNCx[i].ToString() + "," + m_site_data.MPCutNCz[i].ToString() + "," +
                    m_site_data.MiscAnglex[i].ToString() + "," + m_site_data.MiscAnglez[i].ToString() + "," + m_site_data.MPID[i].ToString();

                    objWrite.WriteLine(sLine);

                    if (m_site_data.MiscPLSelect[i] == true)
                        st = "1";
                    else
                        st = "0";
                    if (m_site_data.MiscPLOn[i] == true)
                        sts = "1";
                    else
                        sts = "0";
                    // MiscPLWTL is formatted with ToString in the third slot, so unlike its
                    // neighbours it is not limited to 1 or 0.
                    sti = m_site_data.MiscPLWTL[i].ToString();
                    if (m_site_data.MiscPLTypeOn[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    stl = m_site_data.MPLabel[i].ToString();
                    // The third line has five fields: selected, on, the WTL value, type-on, and
                    // MPLabel formatted with ToString.
                    sLine = st + "," + sts + "," + sti + "," + stf + "," + stl;
                    objWrite.WriteLine(sLine);
                }

            // TEXTS records take two lines each. The first line has plane, font size, angle, the
            // text string, X, Y, Z and TextID; the second holds the bold, italic, selected and on
            // flags.
            objWrite.WriteLine("TEXTS");
            sLine = m_site_data.NTexts.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NTexts > 0)
                for (int i = 0; i < m_site_data.NTexts; i++)
                {
                    // TxtString sits in the middle of the line, so any comma inside it would push
                    // X, Y, Z and the id one field to the right for a positional reader.
                    sLine = m_site_data.TxtPlane[i] + "," + m_site_data.TxtFSize[i].ToString() + "," +
                    m_site_data.TxtAngle[i].ToString() + "," +
                    m_site_data.TxtString[i] + "," + m_site_data.TxtX[i].ToString() + "," + m_site_data.TxtY[i].ToString() + "," + m_site_data.TxtZ[i].ToString() + "," +
                    m_site_data.TextID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.TxtBold[i] == true)
                        st = "1";
                    else
                        st = "0";
                    if (m_site_data.TxtItalic[i] == true)
                        sts = "1";
                    else
                        sts = "0";
                    if (m_site_data.TxtSelect[i] == true)
                        sti = "1";
                    else
                        sti = "0";
                    if (m_site_data.TxtOn[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    sLine = st + "," + sts + "," + sti + "," + stf;
                    objWrite.WriteLine(sLine);
                }

             // DIMENS records take two lines each. The first line has the plane string, the two
             // end points as X1,Y1,Z1 and X2,Y2,Z2, and DimID; the second holds the selected and
             // on flags.
             objWrite.WriteLine("DIMENS");
            sLine = m_site_data.NDimens.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NDimens > 0)
                for (int i = 0; i < m_site_data.NDimens; i++)
                {
                    sLine = m_site_data.DimPlane[i] + "," + m_site_data.DimX1[i].ToString() + "," +
                    m_site_data.DimY1[i].ToString() + "," + m_site_data.DimZ1[i].ToString() + "," + m_site_data.DimX2[i].ToString() + "," + m_site_data.DimY2[i].ToString() + "," + m_site_data.DimZ2[i].ToString() + "," +
                    m_site_data.DimID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.DimSelect[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.DimOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    sLine = stf + "," + stl ;
                    objWrite.WriteLine(sLine);
                }

             // LINES uses the same two-line layout as DIMENS: plane, two end points and LineID,
             // then selected and on.
             objWrite.WriteLine("LINES");
            sLine = m_site_data.NLines.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NLines > 0)
                for (int i = 0; i < m_site_data.NLines; i++)
                {
                    sLine = m_site_data.LinePlane[i] + "," + m_site_data.LineX1[i].ToString() + "," +
                    m_site_data.LineY1[i].ToString() + "," + m_site_data.LineZ1[i].ToString() + "," + m_site_data.LineX2[i].ToString() + "," + m_site_data.LineY2[i].ToString() + "," + m_site_data.LineZ2[i].ToString() + "," +
                    m_site_data.LineID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.LineSelect[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.LineOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    sLine = stf + "," + stl;
                    objWrite.WriteLine(sLine);
                }

            // REBARS records take two lines each. The first has fifteen fields: material, two end
            // points, bar angle, two hook angles, two hook lengths, diameter, colour and BarID.
            // The second holds four flags.
            objWrite.WriteLine("REBARS");
            sLine = m_site_data.NBars.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NBars > 0)
                for (int i = 0; i < m_site_data.NBars; i++)
                {
                    sLine = m_site_data.MatTypeBar[i].ToString() + "," + m_site_data.BarX1[i].ToString() + "," +
                    m_site_data.BarY1[i].ToString() + "," + m_site_data.BarZ1[i].ToString() + "," + m_site_data.BarX2[i].ToString() + "," + m_site_data.BarY2[i].ToString() + "," + m_site_data.BarZ2[i].ToString() + "," + m_site_data.BarAng[i].ToString() + "," +
                    m_site_data.BarHKA1[i].ToString() + "," + m_site_data.BarHKA2[i].ToString() + "," + m_site_data.BarHKL1[i].ToString() + "," + m_site_data.BarHKL2[i].ToString() + "," + m_site_data.Bardb[i].ToString() + "," +
                    m_site_data.BarColor[i].ToString() + "," + m_site_data.BarID[i].ToString();
                    objWrite.WriteLine(sLine);
                    // The bar flags are written in the order selected, on, tag-on, diameter-on.
                    if (m_site_data.BarSelect[i] == true)
                        sts = "1";
                    else
                        sts = "0";
                    if (m_site_data.BarOn[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.BarTagOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    if (m_site_data.BarDiaOn[i] == true)
                        stk = "1";
                    else
                        stk = "0";
                    sLine = sts + "," + stf + "," + stl + "," + stk;
                    objWrite.WriteLine(sLine);
                }


            // STIRRUPS records take two lines each. The first has fourteen fields: material, three
            // points each as X, Y, Z, the diameter, the maximum diameter, colour and TieID. The
            // second has the same four flags as rebars, in the same order.
            objWrite.WriteLine("STIRRUPS");
            sLine = m_site_data.NTies.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NTies > 0)
                for (int i = 0; i < m_site_data.NTies; i++)
                {
                    sLine = m_site_data.MatTypeTie[i].ToString() + "," + m_site_data.TieX1[i].ToString() + "," +
                    m_site_data.TieY1[i].ToString() + "," + m_site_data.TieZ1[i].ToString() + "," +
                    m_site_data.TieX2[i].ToString() + "," + m_site_data.TieY2[i].ToString() + "," + m_site_data.TieZ2[i].ToString() + "," +
                    m_site_data.TieX3[i].ToString() + "," + m_site_data.TieY3[i].ToString() + "," + m_site_data.TieZ3[i].ToString() + "," +
                    m_site_data.Tiedb[i].ToString() + "," + m_site_data.TieMaxdb[i].ToString() + "," + m_site_data.TieColor[i].ToString() + "," + m_site_data.TieID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.TieSelect[i] == true)
                        sts = "1";
                    else
                        sts = "0";
                    if (m_site_data.TieOn[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.TieTagOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    if (m_site_data.TieDiaOn[i] == true)
                        stk = "1";
                    else
                        stk = "0";
                    sLine = sts + "," + stf + "," + stl + "," + stk;

                    objWrite.WriteLine(sLine);
                    
                }

             // OCTAGONS records take two lines each. The first has nine fields: material, centre
             // X0, Y0, Z0, radius, thickness, angle, colour and OctID. The second holds the
             // selected and on flags.
             objWrite.WriteLine("OCTAGONS");
            sLine = m_site_data.NOcts.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NOcts > 0)
                for (int i = 0; i < m_site_data.NOcts; i++)
                {
                    sLine = m_site_data.MatTypeOct[i].ToString() + "," + m_site_data.OctX0[i].ToString() + "," +
                    m_site_data.OctY0[i].ToString() + "," + m_site_data.OctZ0[i].ToString() + "," +
                    m_site_data.OctRadius[i].ToString() + "," + m_site_data.OctThick[i].ToString() + "," + m_site_data.OctAngle[i].ToString() + "," +
                    m_site_data.OctColor[i].ToString() + "," + m_site_data.OctID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.OctSelect[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.OctOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";

                    sLine = stf + "," + stl;
                    objWrite.WriteLine(sLine);
                }

             // ANCHOR_BOLTS records take two lines each. The first has fourteen fields: material,
             // two end points, nuts, db, Lc, Lp, colour, GABolt and ABID. The second holds four
             // flags. The loop's pre-increment behaves exactly like the post-increment loops
             // elsewhere.
             objWrite.WriteLine("ANCHOR_BOLTS");
            sLine = m_site_data.NABolts.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NABolts > 0)
                for (int i = 0; i < m_site_data.NABolts; ++i)
                {
                    sLine = m_site_data.MatTypeAB[i].ToString() + "," + m_site_data.ABX1[i].ToString() + "," +
                    m_site_data.ABY1[i].ToString() + "," + m_site_data.ABZ1[i].ToString() + "," + m_site_data.ABX2[i].ToString() + "," + m_site_data.ABY2[i].ToString() + "," + m_site_data.ABZ2[i].ToString() + "," +
                    m_site_data.ABNuts[i].ToString() + "," + m_site_data.ABdb[i].ToString() + "," + m_site_data.ABLc[i].ToString() + "," + m_site_data.ABLp[i].ToString() + "," + m_site_data.ABColor[i].ToString() + "," +
                    m_site_data.GABolt[i].ToString() + "," + m_site_data.ABID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.ABSelect[i] == true)
                        sts = "1";
                    else
                        sts = "0";
                    if (m_site_data.ABOn[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.ABTagOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    if (m_site_data.ABDiaOn[i] == true)
                        stk = "1";
                    else
                        stk = "0";
                    sLine = sts + "," + stf + "," + stl + "," + stk;
                    objWrite.WriteLine(sLine);
                }

            // Each basic load case is one line holding only its tag string, with no flag line, so
            // the section is the count followed by that many tags.
            objWrite.WriteLine("BAISC_LOAD_CASES");
            sLine = m_site_data.NBLCs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NBLCs > 0)
                for (int i = 0; i < m_site_data.NBLCs; i++)
                {
                    sLine = m_site_data.BLCTag[i];
                    objWrite.WriteLine(sLine);
                }

            // JOINT_LOADS records take two lines each: joint, load case, direction, value and
            // JLID, then the selected and on flags.
            objWrite.WriteLine("JOINT_LOADS");
            sLine = m_site_data.NJLoads.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NJLoads > 0)
                for (int i = 0; i < m_site_data.NJLoads; i++)
                {
                    sLine = m_site_data.JLJoint[i].ToString()+ "," + m_site_data.JLBLC[i].ToString() + "," + m_site_data.JLDirect[i].ToString() + "," + m_site_data.JLValue[i].ToString() + "," + m_site_data.JLID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.JLSelect[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.JLOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    sLine = stf + "," + stl;
                    objWrite.WriteLine(sLine);
                }

            // CONCENTRATED_LOADS records take two lines each. The first adds a distance field
            // after the value: member, load case, direction, value, distance and CLID. The second
            // holds the selected and on flags.
            objWrite.WriteLine("CONCENTRATED_LOADS");
            sLine = m_site_data.NCLoads.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NCLoads > 0)
                for (int i = 0; i < m_site_data.NCLoads; i++)
                {
                    sLine = m_site_data.CLMember[i].ToString() + "," + m_site_data.CLBLC[i].ToString() + "," + m_site_data.CLDirect[i].ToString() + "," +
                        m_site_data.CLValue[i].ToString() + "," + m_site_data.CLDist[i].ToString() + ","+ m_site_data.CLID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.CLSelect[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.CLOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    sLine = stf + "," + stl;
                    objWrite.WriteLine(sLine);
                }

            // DISTRIBUTED_LOADS records take two lines each. The first has eight fields with two
            // value/distance pairs: member, load case, direction, value 1, distance 1, value 2,
            // distance 2 and DLID. The second holds the flags.
            objWrite.WriteLine("DISTRIBUTED_LOADS");
            sLine = m_site_data.NDLoads.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NDLoads > 0)
                for (int i = 0; i < m_site_data.NDLoads; i++)
                {
                    sLine = m_site_data.DLMember[i].ToString() + "," + m_site_data.DLBLC[i].ToString() + "," + m_site_data.DLDirect[i].ToString() + "," +
                        m_site_data.DLValue1[i].ToString() + "," + m_site_data.DLDist1[i].ToString() + "," +
                            m_site_data.DLValue2[i].ToString() + "," + m_site_data.DLDist2[i].ToString() + "," + m_site_data.DLID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.DLSelect[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.DLOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    sLine = stf + "," + stl;
                    objWrite.WriteLine(sLine);
                }

            // SURFACE_LOADS records take two lines each: plate, load case, direction, value and
            // SLID, then the selected and on flags.
            objWrite.WriteLine("SURFACE_LOADS");
            sLine = m_site_data.NSLoads.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NSLoads > 0)
                for (int i = 0; i < m_site_data.NSLoads; i++)
                {
                    sLine = m_site_data.SLPlate[i].ToString() + "," + m_site_data.SLBLC[i].ToString() + "," + m_site_data.SLDirect[i].ToString() + "," +
                           m_site_data.SLValue[i].ToString() + "," + m_site_data.SLID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.SLSelect[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.SLOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    sLine = stf + "," + stl;
                    objWrite.WriteLine(sLine);
                }

            // WORK_POINTS records are a single line each with no flag line: member, end, joint,
            // then the X, Y and Z coordinates.
            objWrite.WriteLine("WORK_POINTS");
            sLine = m_site_data.NWPs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NWPs > 0)
                for (int i = 0; i < m_site_data.NWPs; i++)
                {
                    sLine = m_site_data.WPMember[i].ToString() + "," + m_site_data.WPEnd[i].ToString() + "," + m_site_data.WPJoint[i].ToString() + "," +
                        m_site_data.WPX[i].ToString() + "," + m_site_data.WPY[i].ToString() + "," + m_site_data.WPZ[i].ToString();
                    objWrite.WriteLine(sLine);
                }

             // KICKPLATES_TREADS records take two lines each. The first has eighteen fields:
             // material, type, width, thickness, three points (1, 2 and 0) each as X, Y, Z, three
             // angles, Len0 and KTID. The second holds the selected and on flags.
             objWrite.WriteLine("KICKPLATES_TREADS");
            sLine = m_site_data.NKTs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NKTs > 0)
                for (int i = 0; i < m_site_data.NKTs; i++)
                {
                    sLine = m_site_data.KTMatType[i].ToString() + ", " + m_site_data.KTType[i].ToString() + "," + m_site_data.KTWidth[i].ToString() +
                       "," + m_site_data.KTThk[i].ToString() + "," +
                       m_site_data.KTX1[i].ToString() + "," + m_site_data.KTY1[i].ToString() + "," + m_site_data.KTZ1[i].ToString() + "," + m_site_data.KTX2[i].ToString() + "," +
                       m_site_data.KTY2[i].ToString() + "," + m_site_data.KTZ2[i].ToString() + "," + m_site_data.KTX0[i].ToString() + "," + m_site_data.KTY0[i].ToString() + "," +
                       m_site_data.KTZ0[i].ToString() + "," + m_site_data.KTAngx[i].ToString() + "," + m_site_data.KTAngy[i].ToString() + "," + m_site_data.KTAngz[i].ToString() + "," + m_site_data.KTLen0[i].ToString() + ","
                       + m_site_data.KTID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.KTSelect[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.KTOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    sLine = stf + "," + stl;

                    objWrite.WriteLine(sLine);
                }

            // HOLE_TYPES records hold two fields per line: HoleL, then the Value of HoleW.
            objWrite.WriteLine("HOLE_TYPES");
            sLine = m_site_data.NHoleTypes.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NHoleTypes > 0)
                for (int i = 0; i < m_site_data.NHoleTypes; i++)
                {
                    sLine = m_site_data.HoleL[i].ToString() + "," + m_site_data.HoleW[i].Value.ToString();
                    objWrite.WriteLine(sLine);
                }

            // HOLES records take two lines each. The first has eight fields: type, misc plate, FW,
            // angle, X, Z, GHole and HoleID. The second holds the selected, on and type-on flags.
            objWrite.WriteLine("HOLES");
            sLine = m_site_data.NHoles.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NHoles > 0)
                for (int i = 0; i < m_site_data.NHoles; i++)
                {
                    sLine = m_site_data.HoleType[i].ToString() + "," + m_site_data.HoleMP[i].ToString() + "," + m_site_data.HoleFW[i].ToString() + "," +
                        m_site_data.HoleAngle[i].ToString()+ "," + m_site_data.HoleX[i].ToString() + "," + m_site_data.HoleZ[i].ToString() + "," + m_site_data.GHole[i] + "," +
                        m_site_data.HoleID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.HoleSelect[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.HoleOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    if (m_site_data.HoleTypeOn[i] == true)
                        stk = "1";
                    else
                        stk = "0";
                    sLine = stf + "," + stl + "," + stk;
                    objWrite.WriteLine(sLine);
                }

            // STRUCT_BOLTS records take two lines each. The first has eleven fields: material, two
            // end points, db, colour, GSBolt and SBID. The second holds three flags: selected, on
            // and diameter-on, with no tag flag, unlike anchor bolts.
            objWrite.WriteLine("STRUCT_BOLTS");
            sLine = m_site_data.NSBolts.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NSBolts > 0)
                for (int i = 0; i < m_site_data.NSBolts; i++)
                {
                    sLine = m_site_data.MatTypeSB[i].ToString() + "," + m_site_data.SBX1[i].ToString() + "," +
                    m_site_data.SBY1[i].ToString() + "," + m_site_data.SBZ1[i].ToString() + "," + m_site_data.SBX2[i].ToString() + "," + m_site_data.SBY2[i].ToString() + "," + m_site_data.SBZ2[i].ToString() + "," +
                    m_site_data.SBdb[i].ToString() + "," + m_site_data.SBColor[i].ToString() + "," + m_site_data.GSBolt[i] + "," + m_site_data.SBID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.SBSelect[i] == true)
                        sts = "1";
                    else
                        sts = "0";
                    if (m_site_data.SBOn[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.SBDiaOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    sLine = sts + "," + stf + "," + stl;
                    objWrite.WriteLine(sLine);
                }

             // WELDS records take two lines each. The four weld-style flags are computed before
             // the first line because they sit inside it, between the face value and the colour.
             objWrite.WriteLine("WELDS");
            sLine = m_site_data.NWelds.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NWelds > 0)
                for (int i = 0; i < m_site_data.NWelds; i++)
                {
                    if (m_site_data.WeldDouble[i] == true)
                        st = "1";
                    else
                        st = "0";
                    if (m_site_data.WeldBack[i] == true)
                        sts = "1";
                    else
                        sts = "0";
                    if (m_site_data.WeldRound[i] == true)
                        sti = "1";
                    else
                        sti = "0";
                    if (m_site_data.WeldField[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    // The first weld line has eighteen fields: material, type, two end points,
                    // size, angle, face, the double, back, round and field flags, colour, GWeld
                    // and WeldID.
                    sLine = m_site_data.MatTypeWeld[i].ToString() + "," + m_site_data.WeldType[i].ToString() + "," + m_site_data.WeldX1[i].ToString() + "," +
                    m_site_data.WeldY1[i].ToString() + "," + m_site_data.WeldZ1[i].ToString() + "," + m_site_data.WeldX2[i].ToString() + "," + m_site_data.WeldY2[i].ToString() + "," + m_site_data.WeldZ2[i].ToString() + "," + m_site_data.WeldSize[i].ToString() + "," +
                    m_site_data.WeldAng[i].ToString() + "," + m_site_data.WeldFace[i].ToString() + "," + st + "," +
                    sts + "," + sti + "," + stf + "," + m_site_data.WeldColor[i].ToString() + "," + m_site_data.GWeld[i] + "," +  m_site_data.WeldID[i].ToString();
                    objWrite.WriteLine(sLine);
                    // sts and stf are reused for the second line only after the first line has
                    // been written, so reassigning them here leaves the flags already on disk
                    // unchanged.
                    if (m_site_data.WeldSelect[i] == true)
                        sts = "1";
                    else
                        sts = "0";
                    if (m_site_data.WeldOn[i] == true)
                        stf = "1";
                    else
                        stf = "0";
                    if (m_site_data.WeldSizeOn[i] == true)
                        stl = "1";
                    else
                        stl = "0";
                    // The second weld line holds three flags: selected, on and size-on.
                    sLine = sts + "," + stf + "," + stl;
                    objWrite.WriteLine(sLine);
                }

            // WELD_SYMBOLS records take two lines each. The first has nine fields: number, plane
            // string, two points and WSID. The second holds the selected and on flags.
            objWrite.WriteLine("WELD_SYMBOLS");
            sLine = m_site_data.NWSymbols.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data.NWSymbols > 0)
                for (int i = 0; i < m_site_data.NWSymbols; i++)
                {
                    sLine = m_site_data.WSNum[i].ToString() + "," + m_site_data.WSPlane[i] + "," + m_site_data.WSX1[i].ToString() + "," +
                    m_site_data.WSY1[i].ToString() + "," + m_site_data.WSZ1[i].ToString() + "," + m_site_data.WSX2[i].ToString() + "," + m_site_data.WSY2[i].ToString() + "," + m_site_data.WSZ2[i].ToString()
                    + "," + m_site_data.WSID[i].ToString();
                    objWrite.WriteLine(sLine);
                    if (m_site_data.WSSelect[i] == true)
                        st = "1";
                    else
                        st = "0";
                    if (m_site_data.WSOn[i] == true)
                        sts = "1";
                    else
                        sts = "0";
                    sLine = st + "," + sts;
                    objWrite.WriteLine(sLine);
                }

            // From here, each G- section reads its count and arrays from a separate component
            // found again on the same object. Every record in these sections is a single line with
            // no flag line.
            Stiffener m_site_data1 = GameObject.Find("Main Camera").GetComponent<Stiffener>();

            objWrite.WriteLine("G-STIFFENERS");
            sLine = m_site_data1.NStiffs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data1.NStiffs > 0)
                for (int i = 0; i < m_site_data1.NStiffs; i++)
                {
                    // Stiffener records have nine fields: sides, material, thickness, member,
                    // location, weld material, w1, w2 and StiffID.
                    sLine = m_site_data1.StiffSides[i].ToString() + "," + m_site_data1.StiffMat[i].ToString() + "," + m_site_data1.StiffThk[i].ToString() + "," +
                        m_site_data1.StiffMember[i].ToString() + "," + m_site_data1.StiffLoc[i].ToString() + "," + m_site_data1.StiffMatWeld[i].ToString() + "," +
                        m_site_data1.Stiffw1[i].ToString() + "," + m_site_data1.Stiffw2[i].ToString() + "," + m_site_data1.StiffID[i].ToString();
                    objWrite.WriteLine(sLine);
                }

            // Bolted moment connection records have twenty-five fields. The order is bolt, plate
            // and weld materials, then db, g, p, Si, ni, Su, SL, Xe, Ze, te, w1, w2, ts, w3, w4
            // and td, then beam, column, end, SPL, DPL and BMCID.
            BoltMC m_site_data2 = GameObject.Find("Main Camera").GetComponent<BoltMC>();

            objWrite.WriteLine("G-BOLTEDMC");
            sLine = m_site_data2.NBMCs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data2.NBMCs > 0)
                for (int i = 0; i < m_site_data2.NBMCs; i++)
                {
                    sLine = m_site_data2.BMCMatBolt[i].ToString() + "," + m_site_data2.BMCMatPL[i].ToString() + "," + m_site_data2.BMCMatWeld[i].ToString() + "," +
                            m_site_data2.BMCdb[i].ToString() + "," + m_site_data2.BMCg[i].ToString() + "," + m_site_data2.BMCp[i].ToString() + "," +
                            m_site_data2.BMCSi[i].ToString() + "," + m_site_data2.BMCni[i].ToString() + "," + m_site_data2.BMCSu[i].ToString()+ "," +
                    m_site_data2.BMCSL[i].ToString() + "," + m_site_data2.BMCXe[i].ToString()+ "," + m_site_data2.BMCZe[i].ToString()+ "," +
                    m_site_data2.BMCte[i].ToString()+ "," + m_site_data2.BMCw1[i].ToString() + "," + m_site_data2.BMCw2[i].ToString() + "," +
                    m_site_data2.BMCts[i].ToString()+ "," + m_site_data2.BMCw3[i].ToString()+ "," + m_site_data2.BMCw4[i].ToString()+ "," + m_site_data2.BMCtd[i].ToString() + "," +
                    m_site_data2.BMCBeam[i].ToString() + "," + m_site_data2.BMCColumn[i].ToString()+ "," + m_site_data2.BMCEnd[i].ToString()+ "," + m_site_data2.BMCSPL[i].ToString() + "," +
                    m_site_data2.BMCDPL[i].ToString() + "," + m_site_data2.BMCID[i].ToString();
                    
                    objWrite.WriteLine(sLine);
                }


            // Welded moment connection records have thirteen fields: plate and weld materials, w2,
            // ts, w3, w4, td, beam, column, end, SPL, DPL and WMCID. The trailing references match
            // the bolted section's, with no bolt fields.
            WeldMC m_site_data3 = GameObject.Find("Main Camera").GetComponent<WeldMC>();
            objWrite.WriteLine("G-WELDEDMC");
            sLine = m_site_data3.NWMCs.ToString();
            objWrite.WriteLine(sLine);

            if (m_site_data3.NWMCs > 0)
                for (int i = 0; i < m_site_data3.NWMCs; i++)
                {
                    sLine = m_site_data3.WMCMatPL[i].ToString() + "," + m_site_data3.WMCMatWeld[i].ToString() + "," +
                    m_site_data3.WMCw2[i].ToString() + "," + m_site_data3.WMCts[i].ToString() + "," +
                    m_site_data3.WMCw3[i].ToString() + "," + m_site_data3.WMCw4[i].ToString() + "," + m_site_data3.WMCtd[i].ToString() + "," +
                    m_site_data3.WMCBeam[i].ToString() + "," + m_site_data3.WMCColumn[i].ToString() + "," + m_site_data3.WMCEnd[i].ToString() + "," +
                    m_site_data3.WMCSPL[i].ToString() + "," + m_site_data3.WMCDPL[i].ToString() + "," + m_site_data3.WMCID[i].ToString();

                    objWrite.WriteLine(sLine);
                }

            // End plate records have eighteen fields ending in EndPLID followed by Ended. Unlike
            // most records, the id is not the last field here.
            EndPL m_site_data4 = GameObject.Find("Main Camera").GetComponent<EndPL>();

            objWrite.WriteLine("G-ENDPL");
            sLine = m_site_data4.NEndPLs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data4.NEndPLs > 0)
                for (int i = 0; i < m_site_data4.NEndPLs; i++)
                {
                    sLine = m_site_data4.EndPLMatBolt[i].ToString() + "," + m_site_data4.EndPLMatPL[i].ToString() + "," + m_site_data4.EndPLMatWeld[i].ToString() + "," +
                            m_site_data4.EndPLdb[i].ToString() + "," + m_site_data4.EndPLg[i].ToString() + "," + m_site_data4.EndPLp[i].ToString() + "," +
                            m_site_data4.EndPLn[i].ToString() + "," + m_site_data4.EndPLXe[i].ToString() + "," + m_site_data4.EndPLZe[i].ToString()+ "," +
                    m_site_data4.EndPLte[i].ToString() + "," + m_site_data4.EndPLw1[i].ToString()+ "," + m_site_data4.EndPLev[i].ToString()+ "," +
                    m_site_data4.EndPLBeam[i].ToString()+ "," + m_site_data4.EndPLColumn[i].ToString() + "," + m_site_data4.EndPLEnd[i].ToString()+ "," +
                    m_site_data4.EndPLBolted[i].ToString() + "," + m_site_data4.EndPLID[i].ToString() + "," + m_site_data4.Ended[i].ToString();

                    objWrite.WriteLine(sLine);
                }


            // Shear tab records have twenty-two fields. CPlate, Leh and ts come after STabID, so
            // the id is the nineteenth field, not the last.
            ShearTab m_site_data5 = GameObject.Find("Main Camera").GetComponent<ShearTab>();

            objWrite.WriteLine("G-SHEARTAB");
            sLine = m_site_data5.NSTabs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data5.NSTabs > 0)
                for (int i = 0; i < m_site_data5.NSTabs; i++)
                {
                    sLine = m_site_data5.STabMatBolt[i].ToString() + "," + m_site_data5.STabMatPL[i].ToString() + "," + m_site_data5.STabMatWeld[i].ToString() + "," +
                            m_site_data5.STabSide[i].ToString() + "," + m_site_data5.STabdb[i].ToString() + "," + m_site_data5.STabg[i].ToString() + "," + m_site_data5.STabp[i].ToString()
                        + "," + m_site_data5.STaba[i].ToString() + "," + m_site_data5.STabn[i].ToString() + "," +
                    m_site_data5.STabXe[i].ToString() + "," + m_site_data5.STabZe[i].ToString() + "," + m_site_data5.STabte[i].ToString() + "," +
                    m_site_data5.STabev[i].ToString() + "," + m_site_data5.STabw0[i].ToString() + "," + m_site_data5.STabBeam[i].ToString() + "," +
                    m_site_data5.STabColumn[i].ToString() + "," + m_site_data5.STabEnd[i].ToString() + "," + m_site_data5.STabBolted[i].ToString() + "," +
                            m_site_data5.STabID[i].ToString() + "," + m_site_data5.STabCPlate[i].ToString() + "," + m_site_data5.STabLeh[i].ToString() + "," + m_site_data5.STabts[i].ToString();


                    objWrite.WriteLine(sLine);
                }


            // SESTab records have twenty fields. The first fifteen follow the shear tab order up
            // to the beam, then MCType and MCNum stand where the column would be, and end, bolted
            // and SESTID close the line.
            SESTab m_site_data6 = GameObject.Find("Main Camera").GetComponent<SESTab>();

            objWrite.WriteLine("G-SESTAB");
            sLine = m_site_data6.NSESTabs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data6.NSESTabs > 0)
                for (int i = 0; i < m_site_data6.NSESTabs; i++)
                {
                    sLine = m_site_data6.SESTabMatBolt[i].ToString() + "," + m_site_data6.SESTabMatPL[i].ToString() + "," + m_site_data6.SESTabMatWeld[i].ToString() + "," +
                            m_site_data6.SESTabSide[i].ToString() + "," + m_site_data6.SESTabdb[i].ToString() + "," + m_site_data6.SESTabg[i].ToString() + "," + m_site_data6.SESTabp[i].ToString()
                        + "," + m_site_data6.SESTaba[i].ToString() + "," + m_site_data6.SESTabn[i].ToString() + "," +
                    m_site_data6.SESTabXe[i].ToString() + "," + m_site_data6.SESTabZe[i].ToString() + "," + m_site_data6.SESTabte[i].ToString() + "," +
                    m_site_data6.SESTabev[i].ToString() + "," + m_site_data6.SESTabw0[i].ToString() + "," + m_site_data6.SESTabBeam[i].ToString() + "," +
                    m_site_data6.SESTabMCType[i].ToString() + "," + m_site_data6.SESTabMCNum[i].ToString() + "," +
                    m_site_data6.SESTabEnd[i].ToString() + "," + m_site_data6.SESTabBolted[i].ToString() + "," + m_site_data6.SESTID[i].ToString();


                    objWrite.WriteLine(sLine);
                }
            // Clip angle records have eighteen fields. They start with a section index instead of
            // a plate material: section, bolt and weld materials, side, BWType, Long, db, g1, p,
            // g2, n, Ze, ev, w0, beam, column, end and CAID.
            ClipAngle m_site_data7 = GameObject.Find("Main Camera").GetComponent<ClipAngle>();

            objWrite.WriteLine("G-CLIPANGLE");
            sLine = m_site_data7.NCAngles.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data7.NCAngles > 0)
                for (int i = 0; i < m_site_data7.NCAngles; i++)
                {
                    sLine = m_site_data7.CASection[i].ToString() + "," + m_site_data7.CAMatBolt[i].ToString() + "," + m_site_data7.CAMatWeld[i].ToString() + "," +
                            m_site_data7.CASide[i].ToString()+ "," + m_site_data7.CABWType[i].ToString()+ "," + m_site_data7.CALong[i].ToString()+ "," +
                    m_site_data7.CAdb[i].ToString() + "," + m_site_data7.CAg1[i].ToString() + "," + m_site_data7.CAp[i].ToString() + "," + m_site_data7.CAg2[i].ToString() + "," +
                    m_site_data7.CAn[i].ToString() + "," + m_site_data7.CAZe[i].ToString() + "," + m_site_data7.CAev[i].ToString() + "," +
                    m_site_data7.CAw0[i].ToString() + "," + m_site_data7.CABeam[i].ToString() + "," + m_site_data7.CAColumn[i].ToString() + "," +
                            m_site_data7.CAEnd[i].ToString() + "," + m_site_data7.CAID[i].ToString();


                    objWrite.WriteLine(sLine);
                }

            // Column/plate splice records have twenty-three fields. The order is bolt and plate
            // materials, side, db, then flange spacing (gf, pf, rf) and web spacing (gb, pb, rb,
            // cb), then flange and web plate sizes. The line ends with e0, shim, the two beams,
            // end and CPSID.
            CPSplice m_site_data8 = GameObject.Find("Main Camera").GetComponent<CPSplice>();

            objWrite.WriteLine("G-CPSPLICE");
            sLine = m_site_data8.NCPSplices.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data8.NCPSplices > 0)
                for (int i = 0; i < m_site_data8.NCPSplices; i++)
                {
                    sLine = m_site_data8.CPSMatBolt[i].ToString() + "," + m_site_data8.CPSMatPL[i].ToString() + "," + m_site_data8.CPSSide[i] + "," +
                            m_site_data8.CPSdb[i].ToString() + "," + m_site_data8.CPSgf[i].ToString() + "," + m_site_data8.CPSpf[i].ToString() + "," + m_site_data8.CPSrf[i].ToString() + "," +
                            m_site_data8.CPSgb[i].ToString() + "," + m_site_data8.CPSpb[i].ToString() + "," + m_site_data8.CPSrb[i].ToString() + "," + m_site_data8.CPScb[i].ToString() +
                    "," + m_site_data8.CPSwf[i].ToString() + "," + m_site_data8.CPSLf[i].ToString() + "," + m_site_data8.CPStf[i].ToString()+
                    "," + m_site_data8.CPSwb[i].ToString() + "," + m_site_data8.CPSLb[i].ToString() + "," + m_site_data8.CPStb[i].ToString() +
                    "," + m_site_data8.CPSe0[i].ToString() + "," + m_site_data8.CPSShim[i].ToString() + "," + m_site_data8.CPSBeam1[i].ToString() +
                        "," + m_site_data8.CPSBeam2[i].ToString() +"," + m_site_data8.CPSEnd[i].ToString() + "," + m_site_data8.CPSID[i].ToString();


                    objWrite.WriteLine(sLine);
                }

            // End plate splice records have twenty-three fields. The order is bolt and plate
            // materials, plate width, length and thickness, bolt layout (db, g, p, Col, p0, Row),
            // cut and hole sizes, stiffener data (Stiff, hs, ts, s1), then two beams, two ends and
            // EPSID.
            EPSplice m_site_data9 = GameObject.Find("Main Camera").GetComponent<EPSplice>();

            objWrite.WriteLine("G-EPSPLICE");
            sLine = m_site_data9.NEPSplices.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data9.NEPSplices > 0)
                for (int i = 0; i < m_site_data9.NEPSplices; i++)
                {
                    sLine = m_site_data9.EPSMatBolt[i].ToString() + "," + m_site_data9.EPSMatPL[i].ToString() + "," +
                            m_site_data9.EPSwp[i].ToString() + "," + m_site_data9.EPSLp[i].ToString()+ "," +m_site_data9.EPStp[i].ToString() + "," +
                    m_site_data9.EPSdb[i].ToString() + "," + m_site_data9.EPSg[i].ToString() + "," + m_site_data9.EPSp[i].ToString() + "," +
                    m_site_data9.EPSCol[i].ToString() + "," + m_site_data9.EPSp0[i].ToString() + "," + m_site_data9.EPSRow[i].ToString()+ "," +
                            m_site_data9.EPSCut[i].ToString() + "," + m_site_data9.EPSLh[i].ToString()+ "," + m_site_data9.EPSwh[i].ToString()+ "," +
                    m_site_data9.EPSStiff[i].ToString() + "," + m_site_data9.EPShs[i].ToString()+ "," + m_site_data9.EPSts[i].ToString()+ "," +
                    m_site_data9.EPSs1[i].ToString() + "," + m_site_data9.EPSBeam1[i].ToString() + "," + m_site_data9.EPSBeam2[i].ToString() + "," + m_site_data9.EPSEnd1[i].ToString() + "," +
                    m_site_data9.EPSEnd2[i].ToString() + "," + m_site_data9.EPSID[i].ToString();


                    objWrite.WriteLine(sLine);
                }

            // Base plate records have twenty-six fields. The order is three materials, plate Lx,
            // Ly and tp, eccentricities ex and ey, wf and wb, then the anchor bolt group (AB, db,
            // dh, Sx, Sy, nx, ny), hj, hg and he, fc1, Cx and Cy, then beam, end and BPLID.
            BasePL m_site_data10 = GameObject.Find("Main Camera").GetComponent<BasePL>();

            objWrite.WriteLine("G-BASEPL");
            sLine = m_site_data10.NBasePLs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data10.NBasePLs > 0)
                for (int i = 0; i < m_site_data10.NBasePLs; i++)
                {
                    sLine = m_site_data10.BPLMatBolt[i].ToString() + "," + m_site_data10.BPLMatPL[i].ToString() + "," + m_site_data10.BPLMatWeld[i].ToString() + "," +
                            m_site_data10.BPLLx[i].ToString()+ "," +m_site_data10.BPLLy[i].ToString()+ "," +
                            m_site_data10.BPLtp[i].ToString() + "," + m_site_data10.BPLex[i].ToString() + "," + m_site_data10.BPLey[i].ToString() + "," +
                    m_site_data10.BPLwf[i].ToString() + "," + m_site_data10.BPLwb[i].ToString()+ "," + m_site_data10.BPLAB[i].ToString() + "," +
                    m_site_data10.BPLdb[i].ToString()+ "," + m_site_data10.BPLdh[i].ToString()+ "," + m_site_data10.BPLSx[i].ToString()+ "," +
                    m_site_data10.BPLSy[i].ToString()+ "," + m_site_data10.BPLnx[i].ToString()+ "," + m_site_data10.BPLny[i].ToString() + "," + m_site_data10.BPLhj[i].ToString()+ "," +
                    m_site_data10.BPLhg[i].ToString()+ "," + m_site_data10.BPLhe[i].ToString()+ "," + m_site_data10.BPLfc1[i].ToString() + "," +
                    m_site_data10.BPLCx[i].ToString() + "," + m_site_data10.BPLCy[i].ToString()+ "," + m_site_data10.BPLBeam[i].ToString()+ "," +
                    m_site_data10.BPLEnd[i].ToString() + "," + m_site_data10.BPLID[i].ToString();

                    objWrite.WriteLine(sLine);
                }

            // Wrap plate records are the longest here, at forty-five fields. WPe1 comes after
            // WPID, so the id is the forty-fourth field and a reader must not treat it as the
            // last.
            WrapPL m_site_data11 = GameObject.Find("Main Camera").GetComponent<WrapPL>();

            objWrite.WriteLine("G-WRAPPL");
            sLine = m_site_data11.NWraps.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data11.NWraps > 0)
                for (int i = 0; i < m_site_data11.NWraps; i++)
                {
                    sLine = m_site_data11.WPMatBolt[i].ToString() + "," + m_site_data11.WPMatPL[i].ToString() + "," + m_site_data11.WPMatWeld[i].ToString() + "," +
                            m_site_data11.WPSection[i].ToString()+ "," +m_site_data11.WPCorner[i].ToString()+ "," +
                            m_site_data11.WPFlip[i].ToString() + "," + m_site_data11.WPLong[i].ToString() + "," + m_site_data11.WPcw[i].ToString() + "," +
                    m_site_data11.WPtp[i].ToString() + "," + m_site_data11.WPeg[i].ToString()+ "," + m_site_data11.WPe2[i].ToString() + "," +
                    m_site_data11.WPw0[i].ToString()+ "," + m_site_data11.WPdb[i].ToString()+ "," + m_site_data11.WPg0[i].ToString()+ "," +
                    m_site_data11.WPp0[i].ToString()+ "," + m_site_data11.WPe0[i].ToString()+ "," + m_site_data11.WPn0[i].ToString() + "," + m_site_data11.WPL1[i].ToString()+ "," +
                    m_site_data11.WPg1[i].ToString()+ "," + m_site_data11.WPp1[i].ToString()+ "," + m_site_data11.WPn1[i].ToString() + "," +
                    m_site_data11.WPL2[i].ToString() + "," + m_site_data11.WPg2[i].ToString()+ "," + m_site_data11.WPp2[i].ToString()+ "," +
                    m_site_data11.WPn2[i].ToString() + "," + m_site_data11.WPConPL[i].ToString()+ "," + m_site_data11.WPtc[i].ToString()+ "," +
                    m_site_data11.WPwc[i].ToString() + "," + m_site_data11.WPBracing[i].ToString()+ "," + m_site_data11.WPEnd0[i].ToString()+ "," +
                    m_site_data11.WPBeam1[i].ToString() + "," + m_site_data11.WPEnd1[i].ToString()+ "," + m_site_data11.WPBeam2[i].ToString()+ "," +
                    m_site_data11.WPEnd2[i].ToString() + "," + m_site_data11.WPBolted0[i].ToString()+ "," + m_site_data11.WPBolted1[i].ToString()+ "," +
                    m_site_data11.WPBolted2[i].ToString() + "," + m_site_data11.WPLink[i].ToString()+ "," + m_site_data11.WPClaw[i].ToString()+ "," +
                    m_site_data11.WPClawSection[i].ToString() + "," + m_site_data11.WPg3[i].ToString()+ "," + m_site_data11.WPp3[i].ToString()+ "," +
                    m_site_data11.WPn3[i].ToString() + "," + m_site_data11.WPID[i].ToString() + "," + m_site_data11.WPe1[i].ToString();

                    objWrite.WriteLine(sLine);

                }

            // VBracing1 records have thirty fields. The order is three materials, tp, a bolt group
            // (db, g0, p0, e0, n0), end plate data, a second group (g1, p1, n1), connection plate
            // data, then bracing, end, beam, HV, bolted, the claw fields, and VB1ID last.
            VBracing1 m_site_data12 = GameObject.Find("Main Camera").GetComponent<VBracing1>();

            objWrite.WriteLine("G-BRACING");
            sLine = m_site_data12.NVB1s.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data12.NVB1s > 0)
                for (int i = 0; i < m_site_data12.NVB1s; i++)
                {
                    sLine = m_site_data12.VB1MatBolt[i].ToString() + "," + m_site_data12.VB1MatPL[i].ToString() + "," + m_site_data12.VB1MatWeld[i].ToString() + "," +
                            m_site_data12.VB1tp[i].ToString() + "," +
                            m_site_data12.VB1db[i].ToString() + "," + m_site_data12.VB1g0[i].ToString() + "," + m_site_data12.VB1p0[i].ToString() + "," +
                    m_site_data12.VB1e0[i].ToString() + "," + m_site_data12.VB1n0[i].ToString()+ "," + m_site_data12.VB1EndPL[i].ToString() + "," +
                    m_site_data12.VB1w0[i].ToString()+ "," + m_site_data12.VB1te[i].ToString()+ "," + m_site_data12.VB1we[i].ToString()+ "," +
                    m_site_data12.VB1g1[i].ToString()+ "," + m_site_data12.VB1p1[i].ToString()+ "," + m_site_data12.VB1n1[i].ToString() + "," + m_site_data12.VB1ConPL[i].ToString()+ "," +
                    m_site_data12.VB1tc[i].ToString()+ "," + m_site_data12.VB1wc[i].ToString()+ "," + m_site_data12.VB1Bracing[i].ToString() + "," +
                    m_site_data12.VB1End0[i].ToString() + "," + m_site_data12.VB1Beam1[i].ToString()+ "," + m_site_data12.VB1HV[i].ToString()+ "," +
                    m_site_data12.VB1Bolted[i].ToString() + "," + m_site_data12.VB1Claw[i].ToString()+ "," + m_site_data12.VB1ClawSection[i].ToString()+ "," +
                    m_site_data12.VB1g2[i].ToString() + "," + m_site_data12.VB1p2[i].ToString()+ "," + m_site_data12.VB1n2[i].ToString()+ "," + m_site_data12.VB1ID[i].ToString();

                    objWrite.WriteLine(sLine);

                }

            // Chevron records have forty-five fields. Two bracing sides each carry their own bolt
            // group and connection plate, followed by end plate data, a third group, the two
            // bracings and ends, beam, HV, two bolted values, two claw blocks and CVNID.
            Chevron m_site_data13 = GameObject.Find("Main Camera").GetComponent<Chevron>();

            objWrite.WriteLine("G-CHEVRON");
            sLine = m_site_data13.NCVNs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data13.NCVNs > 0)
                for (int i = 0; i < m_site_data13.NCVNs; i++)
                {
                    sLine = m_site_data13.CVNMatBolt[i].ToString() + "," + m_site_data13.CVNMatPL[i].ToString() + "," + m_site_data13.CVNMatWeld[i].ToString() + "," +
                            m_site_data13.CVNtp[i].ToString() + "," +
                            m_site_data13.CVNw0[i].ToString() + "," + m_site_data13.CVNdb[i].ToString() + "," + m_site_data13.CVNg1[i].ToString() + "," +
                    m_site_data13.CVNp1[i].ToString() + "," + m_site_data13.CVNe1[i].ToString()+ "," + m_site_data13.CVNn1[i].ToString() + "," +
                    m_site_data13.CVNConPL1[i].ToString()+ "," + m_site_data13.CVNtc1[i].ToString()+ "," + m_site_data13.CVNwc1[i].ToString()+ "," +
                    m_site_data13.CVNg2[i].ToString()+ "," + m_site_data13.CVNp2[i].ToString()+ "," + m_site_data13.CVNe2[i].ToString() + "," + m_site_data13.CVNn2[i].ToString()+ "," +
                    m_site_data13.CVNConPL2[i].ToString()+ "," + m_site_data13.CVNtc2[i].ToString()+ "," + m_site_data13.CVNwc2[i].ToString()+ "," +
                    m_site_data13.CVNEndPL[i].ToString() + "," + m_site_data13.CVNte[i].ToString()+ "," + m_site_data13.CVNwe[i].ToString()+ "," +
                    m_site_data13.CVNg3[i].ToString() + "," + m_site_data13.CVNp3[i].ToString()+ "," + m_site_data13.CVNn3[i].ToString()+ "," + m_site_data13.CVNBracing1[i].ToString()+ "," +
                    m_site_data13.CVNEnd1[i].ToString() + "," + m_site_data13.CVNBracing2[i].ToString()+ "," + m_site_data13.CVNEnd2[i].ToString()+ "," +
                    m_site_data13.CVNBeam3[i].ToString() + "," + m_site_data13.CVNHV[i].ToString()+ "," + m_site_data13.CVNBolted1[i].ToString()+ "," +
                    m_site_data13.CVNBolted2[i].ToString() + "," + m_site_data13.CVNClaw1[i].ToString()+ "," + m_site_data13.CVNClawSection1[i].ToString()+ "," +
                    m_site_data13.CVNg1c[i].ToString() + "," + m_site_data13.CVNp1c[i].ToString()+ "," + m_site_data13.CVNn1c[i].ToString()+ "," +
                    m_site_data13.CVNClaw2[i].ToString() + "," + m_site_data13.CVNClawSection2[i].ToString()+ "," + m_site_data13.CVNg2c[i].ToString()+ "," +
                    m_site_data13.CVNp2c[i].ToString() + "," + m_site_data13.CVNn2c[i].ToString()+ "," + m_site_data13.CVNID[i].ToString();

                    objWrite.WriteLine(sLine);

                }
            Girt m_site_data14 = GameObject.Find("Main Camera").GetComponent<Girt>();

            objWrite.WriteLine("G-GIRTS");
            sLine = m_site_data14.NGirts.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data14.NGirts > 0)
                for (int i = 0; i < m_site_data14.NGirts; i++)
                {
                    // Girt records have seven fields: WT, strong, left, up, location, length and
                    // GirtID.
                    sLine = m_site_data14.GirtWT[i].ToString() + "," + m_site_data14.GirtStrong[i].ToString() + "," + m_site_data14.GirtLeft[i].ToString() + "," +
                    m_site_data14.GirtUp[i].ToString() + "," + m_site_data14.GirtLoc[i].ToString() + "," + m_site_data14.GirtLeng[i].ToString() + "," +
                    m_site_data14.GirtID[i].ToString();

                    objWrite.WriteLine(sLine);
                }

            Purlin m_site_data15 = GameObject.Find("Main Camera").GetComponent<Purlin>();

            objWrite.WriteLine("G-PURLINS");
            sLine = m_site_data15.NPurlins.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data15.NPurlins > 0)
                for (int i = 0; i < m_site_data15.NPurlins; i++)
                {
                    // Purlin records have six fields: L, left, up, location, length and PurlinID.
                    sLine = m_site_data15.PurlinL[i].ToString() + "," + m_site_data15.PurlinLeft[i].ToString() + "," +
                    m_site_data15.PurlinUp[i].ToString() + "," + m_site_data15.PurlinLoc[i].ToString() + "," + m_site_data15.PurlinLeng[i].ToString() + "," +
                    m_site_data15.PurlinID[i].ToString();

                    objWrite.WriteLine(sLine);
                }

            // Diagonal records have forty fields. The order is three materials, tp, a bolt group,
            // column-side end plate data, beam-side end plate data, connection plate data, then
            // the bracing, end, column, beam and end2 references, the two full-length values,
            // bolted, claw fields, and DiagID last.
            Diagonal m_site_data16 = GameObject.Find("Main Camera").GetComponent<Diagonal>();

            objWrite.WriteLine("G-DIAGONAL");
            sLine = m_site_data16.NDiags.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data16.NDiags > 0)
                for (int i = 0; i < m_site_data16.NDiags; i++)
                {
                    sLine = m_site_data16.DiagMatBolt[i].ToString() + "," + m_site_data16.DiagMatPL[i].ToString() + "," + m_site_data16.DiagMatWeld[i].ToString() + "," +
                    m_site_data16.Diagtp[i].ToString() + "," +
                    m_site_data16.Diagdb[i].ToString() + "," + m_site_data16.Diagg0[i].ToString() + "," + m_site_data16.Diagp0[i].ToString() + "," + m_site_data16.Diage0[i].ToString() + "," + m_site_data16.Diagn0[i].ToString() + "," +
                    m_site_data16.DiagColEndPL[i].ToString() + "," + m_site_data16.Diagw0c[i].ToString() + "," + m_site_data16.Diagte1[i].ToString() + "," +
                    m_site_data16.Diagwe1[i].ToString() + "," + m_site_data16.Diagg1[i].ToString() + "," + m_site_data16.Diagp1[i].ToString() + "," + m_site_data16.Diagn1[i].ToString() + "," +
                    m_site_data16.DiagBmEndPL[i].ToString() + "," + m_site_data16.Diagw0b[i].ToString() + "," + m_site_data16.Diagte2[i].ToString() + "," +
                    m_site_data16.Diagwe2[i].ToString() + "," + m_site_data16.Diagg2[i].ToString() + "," + m_site_data16.Diagp2[i].ToString() + "," + m_site_data16.Diagn2[i].ToString() + "," +
                    m_site_data16.DiagConPL[i].ToString() + "," + m_site_data16.Diagtc[i].ToString() + "," + m_site_data16.Diagwc[i].ToString()+ "," +
                    m_site_data16.DiagBracing[i].ToString() + "," + m_site_data16.DiagEnd0[i].ToString()+ "," + m_site_data16.DiagColumn[i].ToString()+ "," +
                    m_site_data16.DiagBeam[i].ToString() + "," + m_site_data16.DiagEnd2[i].ToString() + "," + m_site_data16.DiagFullL1[i].ToString() + "," + m_site_data16.DiagFullL2[i].ToString() + "," +
                    m_site_data16.DiagBolted[i].ToString() + "," + m_site_data16.DiagClaw[i].ToString()+ "," + m_site_data16.DiagClawSection[i].ToString()+ "," +
                    m_site_data16.Diagg3[i].ToString() + "," + m_site_data16.Diagp3[i].ToString()+ "," + m_site_data16.Diagn3[i].ToString()+ "," + m_site_data16.DiagID[i].ToString();

                    objWrite.WriteLine(sLine);

                }

            // MEMBER_LABELS writes one raw label string per line after the count, with no
            // separators added.
            MemberLabel m_site_data17 = GameObject.Find("Main Camera").GetComponent<MemberLabel>();

            objWrite.WriteLine("MEMBER_LABELS");
            sLine = m_site_data17.NMemberLabels.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data17.NMemberLabels > 0)
                for (int i = 0; i < m_site_data17.NMemberLabels; i++)
                {
                    sLine = m_site_data17.MemberLabels[i];

                    objWrite.WriteLine(sLine);
                }

            // MPLATE_LABELS writes the same count-then-lines layout using the MPlateLabels
            // strings.
            MPlateLabel m_site_data18 = GameObject.Find("Main Camera").GetComponent<MPlateLabel>();

            objWrite.WriteLine("MPLATE_LABELS");
            sLine = m_site_data18.NMPlateLabels.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data18.NMPlateLabels > 0)
                for (int i = 0; i < m_site_data18.NMPlateLabels; i++)
                {
                    sLine = m_site_data18.MPlateLabels[i];

                    objWrite.WriteLine(sLine);
                }

            // The DYNA block is the only optional part of the file. Whether its many lines appear
            // depends on StrDYNA, so a reader must branch on the marker line that follows the
            // plate labels.
            DYNA m_site_data19 = GameObject.Find("Main Camera").GetComponent<DYNA>();
            // Only the exact, case-sensitive string "DYNA" selects the full block. Any other
            // value, including "dyna", writes the single line "NODY" instead and the file
            // continues with the HSS sections.
            if (m_site_data19.StrDYNA == "DYNA")
            {
                // All five Update calls run before any DYNA count or array is read below, so the
                // values written are whatever those calls leave in the component at this moment.
                m_site_data19.UpdateDYNAPile();
                m_site_data19.UpdateDYNAPoints();
                m_site_data19.UpdateDYNAMass();
                m_site_data19.UpdateDYNALoads();
                m_site_data19.UpdateDYNABlock();
                
                // GetDYNABasic is called after the updates and before the first fixed line, which
                // reads DSF, Lx and the other basic values.
                m_site_data19.GetDYNABasic();
                objWrite.WriteLine("DYNA");
                // The block opens with six fixed lines, all without keywords. Their field counts
                // are seven, four, three, six, three and six, in the order written here.
                sLine = m_site_data19.DSF.ToString() + "," + m_site_data19.Lx.ToString() + "," + m_site_data19.Lz.ToString() + "," + m_site_data19.Xc.ToString() + "," +
                    m_site_data19.Zc.ToString() + "," + m_site_data19.H0.ToString() + "," + m_site_data19.ht.ToString();
                objWrite.WriteLine(sLine);
                sLine = m_site_data19.Vsb.ToString() + "," + m_site_data19.UWb.ToString() + "," + m_site_data19.PRatiob.ToString() + "," + m_site_data19.Dampb.ToString();
                objWrite.WriteLine(sLine);
                // The frequency line is written in the order FRmax, FRmin, FRstep, with the
                // maximum first.
                sLine = m_site_data19.FRmax.ToString() + "," + m_site_data19.FRmin.ToString() + "," + m_site_data19.FRstep.ToString();
                objWrite.WriteLine(sLine);
                sLine = m_site_data19.ShiftFx.ToString() + "," + m_site_data19.ShiftFy.ToString() + "," + m_site_data19.ShiftFz.ToString() + "," +
                    m_site_data19.ShiftMx.ToString() + "," + m_site_data19.ShiftMy.ToString() + "," + m_site_data19.ShiftMz.ToString();
                objWrite.WriteLine(sLine);
                sLine = m_site_data19.pileStatic.ToString() + "," + m_site_data19.pileDamp.ToString() + "," + m_site_data19.pileRCoeff.ToString();
                objWrite.WriteLine(sLine);
                sLine = m_site_data19.DYNAType.ToString() + "," + m_site_data19.uniSoil.ToString() + "," + m_site_data19.pileHead.ToString() + "," + m_site_data19.pileTip.ToString() + ","
                    + m_site_data19.quadr.ToString()+ "," + m_site_data19.phase0.ToString();
                objWrite.WriteLine(sLine);

                // The DYNA subsections have no keyword lines, only a count and its rows. A reader
                // must therefore take them in this fixed order: points, masses, blocks, loads,
                // side soils, layer soils, pile sections, piles.
                sLine = m_site_data19.NDYNAPoints.ToString();
                objWrite.WriteLine(sLine);
                if (m_site_data19.NDYNAPoints > 0)
                    for (int i = 0; i < m_site_data19.NDYNAPoints; i++)
                    {
                        // Each DYNA point row holds a single index value.
                        sLine = m_site_data19.iDYNAPoint[i].ToString();
                        objWrite.WriteLine(sLine);
                    }

                sLine = m_site_data19.NDYNAMass.ToString();
                objWrite.WriteLine(sLine);
                if (m_site_data19.NDYNAMass > 0)
                    for (int i = 0; i < m_site_data19.NDYNAMass; i++)
                    {
                        // Each mass row pairs an index with its mass value, for example "12,350".
                        sLine = m_site_data19.iDYNAMass[i].ToString() + "," + m_site_data19.fDYNAMass[i].ToString();
                        objWrite.WriteLine(sLine);
                    }
                sLine = m_site_data19.NDYNABlocks.ToString();
                objWrite.WriteLine(sLine);
                if (m_site_data19.NDYNABlocks > 0)
                    for (int i = 0; i < m_site_data19.NDYNABlocks; i++)
                    {
                        // The open state is written as a number rather than copied. k starts at 0
                        // and becomes 1 only for the exact string "Y", so "y", "N" or any other
                        // value is written as 0.
                        int k = 0;
                        if (m_site_data19.DYNAOpen[i] == "Y")
                            k = 1;
                        // Example: block index 5 with DYNAOpen "Y" writes "5,1"; with "N" it
                        // writes "5,0".
                        sLine = m_site_data19.iDYNABlock[i].ToString() + "," + k.ToString();
                        objWrite.WriteLine(sLine);
                    }
                sLine = m_site_data19.NDYNALoads.ToString();
                objWrite.WriteLine(sLine);
                if (m_site_data19.NDYNALoads > 0)
                    for (int i = 0; i < m_site_data19.NDYNALoads; i++)
                    {
                        // Each load row holds the index and three force components Fx, Fy and Fz.
                        sLine = m_site_data19.iDYNALoad[i].ToString() + "," + m_site_data19.DYNAFx[i].ToString() + "," + m_site_data19.DYNAFy[i].ToString() + "," + m_site_data19.DYNAFz[i].ToString();
                        objWrite.WriteLine(sLine);
                    }

                sLine = m_site_data19.NDYNASideSoils.ToString();
                objWrite.WriteLine(sLine);
                if (m_site_data19.NDYNASideSoils > 0)
                    for (int i = 0; i < m_site_data19.NDYNASideSoils; i++)
                    {
                        // Each side soil row has five fields: thickness, Vs, unit weight,
                        // Poisson-ratio value and damping.
                        sLine = m_site_data19.DYNASideThick[i].ToString() + "," +
                            m_site_data19.DYNASideVs[i].ToString() + "," + m_site_data19.DYNASideUW[i].ToString() + "," +
                            m_site_data19.DYNASidePRatio[i].ToString() + "," + m_site_data19.DYNASideDamp[i].ToString();

                        objWrite.WriteLine(sLine);
                    }

                sLine = m_site_data19.NDYNALayerSoils.ToString();
                objWrite.WriteLine(sLine);
                if (m_site_data19.NDYNALayerSoils > 0)
                    for (int i = 0; i < m_site_data19.NDYNALayerSoils; i++)
                    {
                        // Layer soil rows use the same five-field order as side soil rows but read
                        // the DYNALayer arrays.
                        sLine = m_site_data19.DYNALayerThick[i].ToString() + "," +
                            m_site_data19.DYNALayerVs[i].ToString() + "," + m_site_data19.DYNALayerUW[i].ToString() + "," +
                            m_site_data19.DYNALayerPRatio[i].ToString() + "," + m_site_data19.DYNALayerDamp[i].ToString();

                        objWrite.WriteLine(sLine);
                    }
                sLine = m_site_data19.NDYNAPileSections.ToString();
                objWrite.WriteLine(sLine);
                // When there are pile sections, a single iDYNAPileSection value is written first.
                // It is followed by one line of six pile properties per section, as ReadInput reads
                // them.
                if (m_site_data19.NDYNAPileSections > 0)
                {
                    sLine = m_site_data19.iDYNAPileSection.ToString();
                    objWrite.WriteLine(sLine);
                    for (int i = 0; i < m_site_data19.NDYNAPileSections; i++)
                    {
                        sLine = m_site_data19.DYNAPileRx[i].ToString() + "," + m_site_data19.DYNAPileRz[i].ToString() + "," + m_site_data19.DYNAPileA[i].ToString() + "," +
                           m_site_data19.DYNAPileIx[i].ToString() + "," + m_site_data19.DYNAPileIy[i].ToString() + "," + m_site_data19.DYNAPileIz[i].ToString();
                        objWrite.WriteLine(sLine);
                    }
                }
                // The pile count is always written, but the pile rows follow only when both the
                // pile count and the pile section count are positive. With four piles and no
                // sections, the file holds the line "4" and the next line is NDYNA-free content,
                // namely the G-HSSMC keyword.
                sLine = m_site_data19.NDYNAPiles.ToString();
                objWrite.WriteLine(sLine);
                if (m_site_data19.NDYNAPiles > 0 && m_site_data19.NDYNAPileSections > 0)
                    for (int i = 0; i < m_site_data19.NDYNAPiles; i++)
                    {
                        sLine = m_site_data19.iDYNAPile[i].ToString();
                        objWrite.WriteLine(sLine);
                    }
            }
            else
                objWrite.WriteLine("NODY");

            // The HSS sections follow the DYNA block or the NODY marker in both cases. Each record
            // here is one line.
            HSSMC m_site_data20 = GameObject.Find("Main Camera").GetComponent<HSSMC>();

            objWrite.WriteLine("G-HSSMC");
            sLine = m_site_data20.NHMCs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data20.NHMCs > 0)
                for (int i = 0; i < m_site_data20.NHMCs; i++)
                {
                    // HSSMC records have twelve fields: plate and weld materials, RRatio, w0, tp,
                    // Wp, Lp, beam, column, end, EndPL and HMCID.
                    sLine = m_site_data20.HMCMatPL[i].ToString() + "," + m_site_data20.HMCMatWeld[i].ToString() + "," +
                    m_site_data20.HMCRRatio[i].ToString() + "," + m_site_data20.HMCw0[i].ToString() + ","+
                    m_site_data20.HMCtp[i].ToString() + "," + m_site_data20.HMCWp[i].ToString() + "," + m_site_data20.HMCLp[i].ToString()+ "," +
                    m_site_data20.HMCBeam[i].ToString() + "," + m_site_data20.HMCColumn[i].ToString() + "," + m_site_data20.HMCEnd[i].ToString()+ "," +
                    m_site_data20.HMCEndPL[i].ToString()+ "," + m_site_data20.HMCID[i].ToString();

                    objWrite.WriteLine(sLine);
                }

            HSSTY m_site_data21 = GameObject.Find("Main Camera").GetComponent<HSSTY>();

            objWrite.WriteLine("G-HSSTY");
            sLine = m_site_data21.NHTYs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data21.NHTYs > 0)
                for (int i = 0; i < m_site_data21.NHTYs; i++)
                {
                    // HSSTY records have seven fields: weld material, RRatio, w0, bracing, chord,
                    // end and HTYID.
                    sLine = m_site_data21.HTYMatWeld[i].ToString() + "," + m_site_data21.HTYRRatio[i].ToString() + "," +
                    m_site_data21.HTYw0[i].ToString() + "," + m_site_data21.HTYBracing[i].ToString()+ "," +
                    m_site_data21.HTYChord[i].ToString() + "," + m_site_data21.HTYEnd[i].ToString() + "," + m_site_data21.HTYID[i].ToString();

                    objWrite.WriteLine(sLine);
                }

            HSSKN m_site_data22 = GameObject.Find("Main Camera").GetComponent<HSSKN>();

            objWrite.WriteLine("G-HSSKN");
            sLine = m_site_data22.NHKNs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data22.NHKNs > 0)
                for (int i = 0; i < m_site_data22.NHKNs; i++)
                {
                    // HSSKN records have eleven fields: weld material, overlap, RRatio, w1, w2,
                    // two bracings, chord, two ends and HKNID.
                    sLine = m_site_data22.HKNMatWeld[i].ToString() + "," + m_site_data22.HKNOverLap[i].ToString() + "," +
                    m_site_data22.HKNRRatio[i].ToString() + "," + m_site_data22.HKNw1[i].ToString()+ "," +
                    m_site_data22.HKNw2[i].ToString() + "," + m_site_data22.HKNBracing1[i].ToString() + "," + m_site_data22.HKNBracing2[i].ToString() + "," +
                    m_site_data22.HKNChord[i].ToString() + "," + m_site_data22.HKNEnd1[i].ToString()+ "," + m_site_data22.HKNEnd2[i].ToString()+ "," + m_site_data22.HKNID[i].ToString();

                    objWrite.WriteLine(sLine);
                }

            
            HSSKT m_site_data23 = GameObject.Find("Main Camera").GetComponent<HSSKT>();

            objWrite.WriteLine("G-HSSKT");
            sLine = m_site_data23.NHKTs.ToString();
            objWrite.WriteLine(sLine);
            if (m_site_data23.NHKTs > 0)
                for (int i = 0; i < m_site_data23.NHKTs; i++)
                {
                    // HSSKT records have thirteen fields: weld material, RRatio, three widths,
                    // three bracings, chord, three ends and HKTID.
                    sLine = m_site_data23.HKTMatWeld[i].ToString() + "," + m_site_data23.HKTRRatio[i].ToString() + "," +
                    m_site_data23.HKTw1[i].ToString() + "," + m_site_data23.HKTw2[i].ToString() + "," + m_site_data23.HKTw3[i].ToString()+ "," +
                    m_site_data23.HKTBracing1[i].ToString() + "," + m_site_data23.HKTBracing2[i].ToString() + "," + m_site_data23.HKTBracing3[i].ToString()+ "," +
                    m_site_data23.HKTChord[i].ToString() + "," + m_site_data23.HKTEnd1[i].ToString() + "," +
                    m_site_data23.HKTEnd2[i].ToString() + "," + m_site_data23.HKTEnd3[i].ToString() + "," + m_site_data23.HKTID[i].ToString();

                    objWrite.WriteLine(sLine);
                }


            // Close flushes the writer's buffer and releases the file. Only after this call is the
            // full text guaranteed to be in the file.
            objWrite.Close();

        }
        finally
        {
            // Restoring the saved culture here means code that runs later on this thread formats
            // numbers with the user's culture again, rather than the invariant one used for the
            // file.
            Thread.CurrentThread.CurrentCulture = prevCulture;
        }

    }
}
