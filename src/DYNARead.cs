/*
 * Runs a Unity panel that reads a DYNA .out result file and writes its tables out as CSV files.
 * The panel fields hold a force factor, a length factor, a pile count and the sums of squared X
 * and Y offsets. Each field is checked by its own ck method and reset when its text is not a
 * positive number. ReadOutput passes the .out filter to the FileExp component on the Main Camera.
 * ReadDYNAOutput then reads the chosen file in passes: it writes footing and point amplitudes to
 * _Amplitude.csv, and, if the file lists stiffness constants, it reopens the file twice to split
 * stiffness and damping per pile into _Stiff.csv and _Damp.csv. Commons, View and DYNA components
 * on the Main Camera supply the parsing helpers, units, alerts and pile geometry.
 */
using UnityEngine;
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Reflection;
using UnityEngine.UI;

public class DYNARead : MonoBehaviour {
    /// <summary>
    /// Start replaces whatever the inspector set here with the object found by the name
    /// "DYNAImportPanel".
    /// </summary>
    public GameObject DYNAImportPanel;
    public InputField inConvF, inConvL, inNpiles, inSumX2, inSumY2;
    public Text txtMessage;
    public Text mmSumX2, mmSumY2;

    /// <summary>
    /// Hides the panel, moves it to a fixed screen position and fills the five fields. The factor
    /// defaults 0.001 and 1000 are the same values ckConvF and ckConvL restore.
    /// </summary>
    void Start() {
        DYNAImportPanel = GameObject.Find("DYNAImportPanel");
        DYNAImportPanel.SetActive(false);
        DYNAImportPanel.transform.position = new Vector2(380, 388);
        inConvF.text = "0.001";
        inConvL.text = "1000";
        inNpiles.text = "10";
        inSumX2.text = "100.0";
        inSumY2.text = "50.0";
    }
    /// <summary>
    /// Only the two sum labels change: View.isUnit true gives m^2, false gives ft^2.
    /// </summary>
    public void SetUnit() {
        if (GameObject.Find("Main Camera").GetComponent<View>().isUnit) {
            mmSumX2.text = "m^2";
            mmSumY2.text = "m^2";
        }
        else {
            mmSumX2.text = "ft^2";
            mmSumY2.text = "ft^2";
        }
    }
    /// <summary>
    /// The panel follows the mouse only while View.listPan equals 2; otherwise a drag does nothing.
    /// </summary>
    public void DYNAImportPanelDrag() {
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2)
            DYNAImportPanel.transform.position = Input.mousePosition;
    }
    public void clickDYNAImportPanel() {
        if (DYNAImportPanel.activeSelf)
            DYNAImportPanel.SetActive(false);
        else
            DYNAImportPanel.SetActive(true);
    }

    /// <summary>
    /// Every check works the same way: text that fails to parse, or a value that is zero or
    /// negative, shows a message and restores a default. A valid entry clears txtMessage, which
    /// also wipes a message left by another check.
    /// </summary>
    public void ckConvF() {
        float convf;
        if (!float.TryParse(inConvF.text.ToString(), out convf) || convf <= 0.0f) {
            txtMessage.text = " Force conversion factor is not acceptable ";
            inConvF.text = "0.001";
        }
        else
            txtMessage.text = "";
    }
    public void ckConvL() {
        float convl;
        if (!float.TryParse(inConvL.text.ToString(), out convl) || convl <= 0.0f) {
            txtMessage.text = " Length conversion factor is not acceptable ";
            inConvL.text = "1000";
        }
        else
            txtMessage.text = "";
    }
    /// <summary>
    /// Resets to "1", not to the "100.0" that Start puts in this field.
    /// </summary>
    public void ckSumX2() {
        float vx2;
        if (!float.TryParse(inSumX2.text.ToString(), out vx2) || vx2 <= 0.0f) {
            txtMessage.text = " Sum[X^2] > 0";
            inSumX2.text = "1";
        }
        else
            txtMessage.text = "";
    }
    public void ckSumY2() {
        float vy2;
        if (!float.TryParse(inSumY2.text.ToString(), out vy2) || vy2 <= 0.0f) {
            txtMessage.text = " Sum[Y^2] > 0";
            inSumY2.text = "1";
        }
        else
            txtMessage.text = "";
    }
    /// <summary>
    /// Parses as an integer, so "2.5" is rejected and the field is set back to "1".
    /// </summary>
    public void ckNPiles() {
        int vpn;
        if (!int.TryParse(inNpiles.text.ToString(), out vpn) || vpn <= 0) {
            txtMessage.text = " number of piles or joints > 0 ";
            inNpiles.text = "1";
        }
        else
            txtMessage.text = "";
    }
    /// <summary>
    /// Sets the three FileExp fields before ClickFileExpPanel so that the explorer opens with the
    /// .out filter and these mode values.
    /// </summary>
    public void ReadOutput() {
        FileExp v = GameObject.Find("Main Camera").GetComponent<FileExp>();
        v.intFileActType = 1;
        v.strFilter = ".out";
        v.intFileApply = 7;
        v.ClickFileExpPanel();
    }
    public void ReadDYNAOutput(string f8) {
        // read .OUT file, retrieve info
        string[] words;
        string str1 = "";
        bool lstiff = false;
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        var sr = new StreamReader(File.OpenRead(f8));
        // The test runs on the upper-cased path, so ".out" and ".OUT" both pass, and so does any
        // path with ".OUT" anywhere in it.
        if (!f8.ToUpper().Contains(".OUT")) {
            txtMessage.text = "The file is not applicable...";
            sr = null; view = null; cm = null;
            return;
        }

        // Holds up to 1000 frequency rows of 7 columns. AmpXYZ adds a third index for up to 200
        // points.
        float[,] AmpCG = new float[1000, 7];
        float[,,] AmpXYZ = new float[1000, 7, 200];
        int i = 0;
        // "GRAVITATIONAL" must appear within the first 26 lines (j from 0 to 25); otherwise the
        // file is refused.
        for (int j = 0; j <= 25; j++) {
            str1 = sr.ReadLine().Trim();
            if (str1.Contains("GRAVITATIONAL")) { i = 1; break; }
        }
        if (i < 1) {
            txtMessage.text = "The file is not applicable...";
            sr = null; view = null; cm = null;
            return;
        }
        str1 = sr.ReadLine().Trim();
        while (!str1.Contains("LENGTH")) str1 = sr.ReadLine().Trim();
        int k1 = 0;
        // k1 marks metric output when the LENGTH line contains a lowercase "m". It selects the
        // "(m)" or "(ft)" search below and the unit text in all three CSV files.
        if (str1.Contains("m")) k1 = 1;
        str1 = sr.ReadLine();
        // Stops at the first line that holds all four words. lstiff records whether a STIFFNESS
        // CONSTANTS line came before it, and that flag later gates the stiffness and damping
        // output.
        while (!str1.Contains("RESULTANT") || !str1.Contains("TRANSLATIONS") || !str1.Contains("REQUIRED") || !str1.Contains("POINTS")) {
            if (str1.Contains("STIFFNESS") && str1.Contains("CONSTANTS")) lstiff = true;
            str1 = sr.ReadLine().Trim();
        }
        str1 = cm.AddComma(str1); words = str1.Split(',');
        // After cm.AddComma, the fifth field of that line is the number of points, i4, which sets
        // how many point tables are read and written.
        int i4 = int.Parse(words[4].Trim());

        str1 = sr.ReadLine().Trim();
        while (!str1.Contains("FOOTING") || !str1.Contains("RESPONSE") || !str1.Contains("AMPLITUDES")) str1 = sr.ReadLine().Trim();
        if (k1 == 1) {
            str1 = sr.ReadLine().Trim();
            while (!str1.Contains("(m)")) str1 = sr.ReadLine().Trim();
        }
        else {
            str1 = sr.ReadLine().Trim();
            while (!str1.Contains("(ft)")) str1 = sr.ReadLine().Trim();
        }
        // One line after the unit row is skipped, then blank lines; the table runs until the next
        // blank line.
        str1 = sr.ReadLine().Trim();
        str1 = sr.ReadLine().Trim();
        while (str1 == "") str1 = sr.ReadLine().Trim();

        int i3 = 0;
        while (str1 != "") {
            str1 = cm.AddComma(str1); words = str1.Split(',');
            // Column 0 holds the frequency in RPM, and every later table and CSV row uses it as
            // the frequency.
            AmpCG[i3, 0] = float.Parse(words[0].Trim());
            AmpCG[i3, 1] = float.Parse(words[1].Trim());
            AmpCG[i3, 2] = float.Parse(words[2].Trim());
            AmpCG[i3, 3] = float.Parse(words[3].Trim());
            AmpCG[i3, 4] = float.Parse(words[4].Trim());
            AmpCG[i3, 5] = float.Parse(words[5].Trim());
            AmpCG[i3, 6] = float.Parse(words[6].Trim());
            i3 = i3 + 1;
            // At most 999 rows are accepted. Storing a 1000th row raises i3 to 1000 and aborts
            // with this message before any CSV is written.
            if (i3 > 999) { txtMessage.text = "Number of frequency > 999, not applicable"; sr = null; view = null; cm = null; return; }
            str1 = sr.ReadLine().Trim();
        }
        int ln = i3;
        int j2 = 0;
        #region
        string sm = "RPM"; string sm2 = "DIRECTION";
        // Points come in tables of two. For i4 = 5, i = 1 and cnt = 2: the loop fills points 0–1
        // and then 2–3, and the odd table after it fills point 4 through k - 1 = 4.
        i = i4 % 2;
        int cnt = 0;
        if (i4 > 1) cnt = (i4 - i) / 2;
        int k = 1;
        for (; cnt > 0; cnt--) {
            str1 = sr.ReadLine().Trim();
            while (!str1.Contains(sm) || !str1.Contains(sm2)) str1 = sr.ReadLine().Trim();
            str1 = sr.ReadLine().Trim();
            str1 = sr.ReadLine().Trim();
            while (str1 == "") str1 = sr.ReadLine().Trim();
            i3 = 0;
            while (str1 != "") {
                str1 = cm.AddComma(str1); words = str1.Split(',');
                // words[0] is skipped. Columns 1–3 go to point k-1 and columns 4–6 go to point k.
                AmpXYZ[i3, 0, k - 1] = float.Parse(words[1].Trim());
                AmpXYZ[i3, 1, k - 1] = float.Parse(words[2].Trim());
                AmpXYZ[i3, 2, k - 1] = float.Parse(words[3].Trim());
                AmpXYZ[i3, 0, k] = float.Parse(words[4].Trim());
                AmpXYZ[i3, 1, k] = float.Parse(words[5].Trim());
                AmpXYZ[i3, 2, k] = float.Parse(words[6].Trim());
                i3 += 1;
                str1 = sr.ReadLine().Trim();
            }
            k += 2;
        }
        // An odd point count leaves one last table with a single point in columns 1–3.
        if (i > 0) {
            str1 = sr.ReadLine().Trim();
            while (!str1.Contains(sm) || !str1.Contains(sm2)) str1 = sr.ReadLine().Trim();
            str1 = sr.ReadLine().Trim(); str1 = sr.ReadLine().Trim();
            while (str1 == "") str1 = sr.ReadLine().Trim();
            i3 = 0;
            while (str1 != "") {
                str1 = cm.AddComma(str1); words = str1.Split(',');
                AmpXYZ[i3, 0, k - 1] = float.Parse(words[1].Trim());
                AmpXYZ[i3, 1, k - 1] = float.Parse(words[2].Trim());
                AmpXYZ[i3, 2, k - 1] = float.Parse(words[3].Trim());
                i3 += 1;
                str1 = sr.ReadLine().Trim();
            }
        }
        sr.Close(); sr = null;
        // The name is appended straight onto Application.dataPath. Emptying the file first matters
        // because File.OpenWrite does not truncate, so a shorter write would leave the tail of an
        // older file.
        string filexp1 = Application.dataPath + "_Amplitude.csv"; File.WriteAllText(filexp1, string.Empty);
        StreamWriter sw = new StreamWriter(File.OpenWrite(filexp1));
        // When no amplitude rows were read (ln = 0), the file is left empty.
        if (ln > 0) {
            str1 = "Amplitude at CG ";
            sw.WriteLine(str1);
            if (k1 > 0) str1 = "#, Frequency (RPM) , hz ,Amplitude X (m) ,Amplitude Y (m) ,Amplitude Z (m)";
            else str1 = "#, Frequency (RPM) , hz ,Amplitude X (ft) ,Amplitude Y (ft) ,Amplitude Z (ft)";
            sw.WriteLine(str1);
            // amplitude at CG
            for (i3 = 0; i3 < ln; i3++) {
                // Converts RPM to Hz: 1200 RPM gives fz = 20.
                float fz = AmpCG[i3, 0] / 60;
                str1 = (i3 + 1).ToString() + "," + AmpCG[i3, 0].ToString() + "," + cm.Format0(fz, 1) + "," + cm.Format0(AmpCG[i3, 1], 2) + "," +
                        cm.Format0(AmpCG[i3, 2], 2) + "," + cm.Format0(AmpCG[i3, 3], 2);
                sw.WriteLine(str1);
            }
            // amplitude X Y Z
            for (int ij = 0; ij < i4; ij++) {
                // Each point section reuses the RPM column of AmpCG, so point rows pair with
                // footing rows by index.
                str1 = "Amplitude at Point-" + (ij + 1).ToString();
                sw.WriteLine(str1);
                if (k1 > 0) str1 = "#, Frequency (RPM) , hz ,Amplitude X (m) ,Amplitude Y (m) ,Amplitude Z (m)";
                else str1 = "#, Frequency (RPM) , hz ,Amplitude X (ft) ,Amplitude Y (ft) ,Amplitude Z (ft)";
                sw.WriteLine(str1);
                for (int jk = 0; jk < ln; jk++) {
                    float fz = AmpCG[jk, 0] / 60;
                    str1 = (jk + 1).ToString() + "," + AmpCG[jk, 0].ToString() + "," + cm.Format0(fz, 1) + "," + cm.Format0(AmpXYZ[jk, 0, ij], 2) + "," +
                            cm.Format0(AmpXYZ[jk, 1, ij], 2) + "," + cm.Format0(AmpXYZ[jk, 2, ij], 2);
                    sw.WriteLine(str1);
                }
            }
        }
        sw.Close(); sw = null;
        // On success the message shows the path of the file that was read.
        txtMessage.text = f8;
        #endregion

        #region
        // Without a stiffness-constants line, processing ends after the amplitude CSV.
        if (!lstiff) {
            AmpCG = null; AmpXYZ = null; cm = null; view = null;
            return;
        }
        // DYNA control panel variable
        string sm1 = "";
        int numpl = 1; float numx2 = 0, numy2 = 0;
        DYNA dyna = GameObject.Find("Main Camera").GetComponent<DYNA>();
        // With the pile type (0) chosen in the DYNA panel, the pile count and the sums of squared
        // offsets come from the model and overwrite the panel fields. Otherwise the values typed in
        // the panel are used.
        if (dyna.listDYNAType.value == 0) {
            // With pile type 0 the count comes from the model. x and y from GetProperties serve as
            // the reference point for every pile offset.
            numpl = dyna.NDYNAPiles;
            float x, y, vx, vy, kx, ky, kz, krx, kry, krz, kyz, kxz, cx, cy, cz, crx, cry, crz;
            dyna.GetProperties(out x, out y, out kx, out ky, out kz, out krx, out kry, out krz, out kyz, out kxz, out cx, out cy, out cz, out crx, out cry, out crz);
            for (int ij = 0; ij < numpl; ij++) {
                // Each pile is found by the position of its member id in view.MemID.
                dyna.GetPileLocation(view.MemID.IndexOf(dyna.iDYNAPile[ij]), out vx, out vy, out sm1, out kx, out ky);
                // Locations are divided by 1000 before x and y are subtracted. For example, a
                // metric pile at vx = 2500 with x = 1.0 gives 1.5, which adds 2.25 to numx2; in
                // feet the offset is also multiplied by 3.28.
                if (k1 > 0) { vx = vx / 1000 - x; vy = vy / 1000 - y; }
                else { vx = (vx / 1000 - x) * 3.28f; vy = (vy / 1000 - y) * 3.28f; }
                numx2 += vx * vx; numy2 += vy * vy;
            }
            // Writes the values used back into the panel, so the fields show what produced the
            // CSV.
            inNpiles.text = numpl.ToString(); inSumX2.text = numx2.ToString(); inSumY2.text = numy2.ToString();
        }
        else {
            // int.Parse and float.Parse throw on text that does not parse, so this branch depends
            // on the fields holding numbers.
            numpl = int.Parse(inNpiles.text.ToString()); numx2 = float.Parse(inSumX2.text.ToString()); numy2 = float.Parse(inSumY2.text.ToString());
        }
        dyna = null;

        // A count of zero, possible when the model has no piles, shows the alert, and no stiffness
        // or damping file is written.
        if (numpl <= 0) {
            view.txtAlert.text = " Total nmber of piles or joints, Sum[X^2] and Sum[Y^2] are required, please input."; view.AlertPanel.SetActive(true);
            return;
        }

        var S1 = new float[1000]; var S2 = new float[1000]; var S3 = new float[1000]; var S4 = new float[1000];
        var S5 = new float[1000]; var S6 = new float[1000]; var S7 = new float[1000]; var S8 = new float[1000];
        var S1k = new float[1000]; var S2k = new float[1000]; var S3k = new float[1000];
        var S4k = new float[1000]; var S5k = new float[1000]; var S6k = new float[1000]; var S7k = new float[1000]; var S8k = new float[1000];
        // Taken from the panel at this point, so the values present when the file is read are the
        // ones applied.
        float convf = float.Parse(inConvF.text.Trim());
        float convL = float.Parse(inConvL.text.Trim());
        if (numpl > 0) {
            // read Stiffness values
            var sr1 = new StreamReader(File.OpenRead(f8));
            // A new reader starts again from the top of the file, since the first reader is
            // already closed.
            str1 = sr1.ReadLine().Trim();
            while (!str1.Contains("RESULTS")) str1 = sr1.ReadLine().Trim();
            j2 = 0;
            bool lend = false;
            // Each pass finds the next FREQUENCY block. A "RESULTS" line met before FREQUENCY ends
            // the loop, but only after at least one block has been read (j2 > 0).
            for (;;) {
                str1 = sr1.ReadLine().Trim();
                while (!str1.Contains("FREQUENCY")) {
                    if (j2 > 0 && str1.Contains("RESULTS")) { lend = true; break; }
                    str1 = sr1.ReadLine().Trim();
                }
                if (lend) break;
                while (!str1.Contains("STIFFNESS")) str1 = sr1.ReadLine().Trim();
                while (!str1.Contains("HORIZONTAL") || !str1.Contains("TRANSLATION") || !str1.Contains("(X)")) str1 = sr1.ReadLine().Trim();
                // The eight values are read from eight consecutive lines, starting at the
                // HORIZONTAL TRANSLATION (X) line. Their order fixes which array each one lands
                // in.
                S1[j2] = GetValue(str1);    // X
                str1 = sr1.ReadLine().Trim(); S2[j2] = GetValue(str1); // Y
                str1 = sr1.ReadLine().Trim(); S3[j2] = GetValue(str1); // Z
                str1 = sr1.ReadLine().Trim(); S4[j2] = GetValue(str1); // RZ
                str1 = sr1.ReadLine().Trim(); S5[j2] = GetValue(str1); // RX
                str1 = sr1.ReadLine().Trim(); S6[j2] = GetValue(str1); // RY
                str1 = sr1.ReadLine().Trim(); S7[j2] = GetValue(str1); // YZ
                str1 = sr1.ReadLine().Trim(); S8[j2] = GetValue(str1); // XZ

                j2 = j2 + 1;
            }
            // Indexed by the amplitude row count ln, so stiffness block ij is paired with
            // amplitude row ij.
            for (int ij = 0; ij < ln; ij++) {
                // floating head pile head stiffness in current unit English unit 
                S1k[ij] = S1[ij] / numpl * convf / convL;
                S2k[ij] = S2[ij] / numpl * convf / convL;
                S3k[ij] = S3[ij] / numpl * convf / convL;
                // Subtracts the share the per-pile S3k gives through Sum[Y^2]. With S4 = 5e6,
                // numpl = 10, convf = 0.001, convL = 1000, S3 = 2000 and numy2 = 50: 5e5 minus
                // 2e-4·50·1e6/10 = 1000 gives 499000.
                S4k[ij] = S4[ij] / numpl * convf * convL - S3k[ij] * numy2 * convL * convL / numpl;
                S5k[ij] = S5[ij] / numpl * convf * convL - S3k[ij] * numx2 * convL * convL / numpl;
                // Subtracts both horizontal per-pile stiffnesses: S1k weighted by Sum[Y^2] and S2k
                // weighted by Sum[X^2].
                S6k[ij] = S6[ij] / numpl * convf * convL - S1k[ij] * numy2 * convL * convL / numpl - S2k[ij] * numx2 * convL * convL / numpl;
                S7k[ij] = S7[ij] / numpl * convf;
                // This term is scaled by the negative force factor.
                S8k[ij] = S8[ij] / numpl * (-convf);
            }
            sr1.Close(); sr1 = null;

            // Emptied before OpenWrite for the same reason as the amplitude file.
            string filexp = Application.dataPath + "_Stiff.csv"; File.WriteAllText(filexp, string.Empty);
            StreamWriter sw1 = new StreamWriter(File.OpenWrite(filexp));
            if (k1 > 0) sm1 = " m^2"; else sm1 = " ft^2";
            str1 = "Piles = " + numpl.ToString() + ",SUM[X^2] = " + cm.Format0(numx2, 1) + sm1 + " , SUM[Y^2] = " + cm.Format0(numy2, 1) + sm1;
            sw1.WriteLine(str1);
            // The first eight K columns are the raw file values S1–S8. The columns after HZ are
            // the per-pile values S1k–S8k.
            str1 = "#,RPM,Kx,Ky,Kz,Krx,Kry,Krz,Kyz,Kxz,HZ,Kxi(U2-Green),Kyi(U3-Blue),Kzi(U1-Red),Krxi(U2-Green),Kryi(U3-Blue),Krzi(U1-Red),Kyzi(U3R2),Kxzi(U2R3)";
            sw1.WriteLine(str1);

            for (int ij = 0; ij < ln; ij++) {
                float fz = AmpCG[ij, 0] / 60;
                // Each row ends with a trailing comma.
                str1 = (ij + 1).ToString() + "," + cm.Format0(AmpCG[ij, 0], 0) + "," + cm.Format0(S1[ij], 3) + "," + cm.Format0(S2[ij], 3) + "," + cm.Format0(S3[ij], 3) +
                    "," + cm.Format0(S4[ij], 3) + "," + cm.Format0(S5[ij], 3) + "," + cm.Format0(S6[ij], 3) + "," + cm.Format0(S7[ij], 3) + "," + cm.Format0(S8[ij], 3) + "," + cm.Format0(fz, 2) +
                    "," + cm.Format0(S1k[ij], 3) + "," + cm.Format0(S2k[ij], 3) + "," + cm.Format0(S3k[ij], 3) + "," + cm.Format0(S4k[ij], 3) + "," + cm.Format0(S5k[ij], 3) +
                    "," + cm.Format0(S6k[ij], 3) + "," + cm.Format0(S7k[ij], 3) + "," + cm.Format0(S8k[ij], 3) + ",";
                sw1.WriteLine(str1);
            }

            sw1.Close(); sw1 = null;

        }
        var C1 = new float[1000]; var C2 = new float[1000]; var C3 = new float[1000]; var C4 = new float[1000];
        var C5 = new float[1000]; var C6 = new float[1000]; var C7 = new float[1000]; var C8 = new float[1000];
        var C1k = new float[1000]; var C2k = new float[1000]; var C3k = new float[1000];
        var C4k = new float[1000]; var C5k = new float[1000]; var C6k = new float[1000]; var C7k = new float[1000]; var C8k = new float[1000];

        // Damping value
        if (numpl > 0) {
            // A third reader makes the same block walk as the stiffness pass, but stops at DAMPING
            // instead.
            var sr2 = new StreamReader(File.OpenRead(f8));
            str1 = sr2.ReadLine().Trim();
            while (!str1.Contains("RESULTS")) str1 = sr2.ReadLine().Trim();
            j2 = 0;
            bool lend = false;
            for (;;) {
                str1 = sr2.ReadLine().Trim();
                while (!str1.Contains("FREQUENCY")) {
                    if (j2 > 0 && str1.Contains("RESULTS")) { lend = true; break; }
                    str1 = sr2.ReadLine().Trim();
                }
                if (lend) break;
                while (!str1.Contains("DAMPING")) str1 = sr2.ReadLine().Trim();
                while (!str1.Contains("HORIZONTAL") || !str1.Contains("TRANSLATION") || !str1.Contains("(X)")) str1 = sr2.ReadLine().Trim();
                C1[j2] = GetValue(str1); // X
                str1 = sr2.ReadLine().Trim(); C2[j2] = GetValue(str1); // Y
                str1 = sr2.ReadLine().Trim(); C3[j2] = GetValue(str1); // Z
                str1 = sr2.ReadLine().Trim(); C4[j2] = GetValue(str1); // RZ
                str1 = sr2.ReadLine().Trim(); C5[j2] = GetValue(str1); // RX
                str1 = sr2.ReadLine().Trim(); C6[j2] = GetValue(str1); // RY
                str1 = sr2.ReadLine().Trim(); C7[j2] = GetValue(str1); // YZ
                str1 = sr2.ReadLine().Trim(); C8[j2] = GetValue(str1); // XZ
                j2 = j2 + 1;
            }
            for (int ij = 0; ij < ln; ij++) {
                // Angular frequency in rad/s: 600 RPM gives 600·3.14159·2/60 ≈ 62.83.
                float pi2f = AmpCG[ij, 0] * 3.14159f * 2 / 60;
                // Each damping value is multiplied by pi2f and then split per pile with the same
                // formulas as stiffness.
                C1k[ij] = pi2f * C1[ij] / numpl * convf / convL;
                C2k[ij] = pi2f * C2[ij] / numpl * convf / convL;
                C3k[ij] = pi2f * C3[ij] / numpl * convf / convL;
                C4k[ij] = pi2f * C4[ij] / numpl * convf * convL - C3k[ij] * numy2 * convL * convL / numpl;
                C5k[ij] = pi2f * C5[ij] / numpl * convf * convL - C3k[ij] * numx2 * convL * convL / numpl;
                C6k[ij] = pi2f * C6[ij] / numpl * convf * convL - C1k[ij] * numy2 * convL * convL / numpl - C2k[ij] * numx2 * convL * convL / numpl;
                C7k[ij] = pi2f * C7[ij] / numpl * convf;
                C8k[ij] = pi2f * C8[ij] / numpl * (-convf);
            }
            sr2.Close(); sr2 = null;

            // Written with the same layout as _Stiff.csv, with C in place of K.
            string filexp = Application.dataPath + "_Damp.csv"; File.WriteAllText(filexp, string.Empty);
            StreamWriter sw2 = new StreamWriter(File.OpenWrite(filexp));
            if (k1 > 0) sm1 = " m^2"; else sm1 = " ft^2";
            str1 = "Piles = " + numpl.ToString() + ",SUM[X^2] = " + cm.Format0(numx2, 1) + sm1 + " , SUM[Y^2] = " + cm.Format0(numy2, 1) + sm1;
            sw2.WriteLine(str1);
            str1 = "#,RPM,Cx,Cy,Cz,Crx,Cry,Crz,Cyz,Cxz,HZ,Cxi(U2-Green),Cyi(U3-Blue),Czi(U1-Red),Crxi(U2-Green),Cryi(U3-Blue),Crzi(U1-Red),Cyzi(U3R2),Cxzi(U2R3)";
            sw2.WriteLine(str1);

            for (int ij = 0; ij < ln; ij++) {
                float fz = AmpCG[ij, 0] / 60;
                str1 = (ij + 1).ToString() + "," + cm.Format0(AmpCG[ij, 0], 0) + "," + cm.Format0(C1[ij], 3) + "," + cm.Format0(C2[ij], 3) + "," + cm.Format0(C3[ij], 3) +
                    "," + cm.Format0(C4[ij], 3) + "," + cm.Format0(C5[ij], 3) + "," + cm.Format0(C6[ij], 3) + "," + cm.Format0(C7[ij], 3) + "," + cm.Format0(C8[ij], 3) +
                    "," + cm.Format0(fz, 2) + "," + cm.Format0(C1k[ij], 3) + "," + cm.Format0(C2k[ij], 3) + "," + cm.Format0(C3k[ij], 3) +
                    "," + cm.Format0(C4k[ij], 3) + "," + cm.Format0(C5k[ij], 3) + "," + cm.Format0(C6k[ij], 3) + "," + cm.Format0(C7k[ij], 3) + "," + cm.Format0(C8k[ij], 3) + ",";
                sw2.WriteLine(str1);
            }

            sw2.Close(); sw2 = null;

        }
        AmpCG = null;
        AmpXYZ = null; S1 = null; S2 = null; S3 = null; S4 = null;
        S5 = null; S6 = null; S7 = null; S8 = null;
        S1k = null; S2k = null; S3k = null;
        S4k = null; S5k = null; S6k = null; S7k = null; S8k = null;
        C1 = null; C2 = null; C3 = null; C4 = null;
        C5 = null; C6 = null; C7 = null; C8 = null;
        C1k = null; C2k = null; C3k = null;
        C4k = null; C5k = null; C6k = null; C7k = null; C8k = null;
        cm = null; view = null;
        #endregion
    }
    /// <summary>
    /// Returns the second field of the text that starts at the first '.', after cm.AddComma.
    /// Whatever comes before that period is skipped. A line with no '.' makes IndexOf return -1,
    /// and Substring then throws.
    /// </summary>
    float GetValue(string str1) {
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>();
        int s2 = str1.IndexOf('.');
        string h1 = str1.Substring(s2, str1.Length - s2);
        h1 = cm.AddComma(h1);
        string[] words = h1.Split(',');
        return float.Parse(words[1]);
    }
}
