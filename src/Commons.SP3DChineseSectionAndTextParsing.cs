/*
 * Turns a section name such as an SP3D profile into a shape code and, for the Chinese tables, into
 * a matching table entry, and also provides small text and unit helpers. FindSP3DChineseSection
 * first picks a shape from substrings of the name, then for nation "H" loads that shape's table
 * through ReadChinese into strPedia. It tries a substring match first, and failing that picks the
 * entry nearest in height, then width, then, for angles, thickness, using GetHtWt or GetHtWtTk.
 * When nothing fits, the shape falls back to "CY". GetSub2L rewrites double-angle names into
 * single-angle form for that search, while GetStringOneSpace, STAADUnit and the counters work on
 * their own.
 */
using System;
using UnityEngine;

public partial class Commons : MonoBehaviour
{
    /** SP3D strSect
    string strSect[0]: 'W','H','C','L',2L'
    strSect1, nearest Section Designation, database strSect1
    Loc1 - nearest Section Designation location in the database */     
    public void FindSP3DChineseSection(string strSect, string strNation,
         out string strShape, out string strSect1, out int Loc1)
    {
        // Buffer that ReadChinese fills; only the first NumPedia entries are valid, and the loops
        // below never read past that count.
        string[] strPedia = new string[500];
        int NumPedia;
        float A5;
        float ht, wt, ht1, tk, tk1, wt1, ht0, wt0;

        // Defaults returned when no table entry is chosen. strSect1 is copied before the
        // upper-casing below, so it keeps the caller's own spelling, and Loc1 is one-based.
        strShape = "W";
        strSect1 = strSect;
        Loc1 = 1;
        strSect = strSect.ToUpper().Trim(); 
        // Order matters because every test is a substring match: any name holding "H" but not "CH"
        // is taken as W, and "2L" names also contain "L", so the L test must
        // exclude them explicitly.
        if (strSect.Contains("H") && !strSect.Contains("CH"))
        {
            strShape = "W";
        }
        else if (strSect.Contains("TW") || strSect.Contains("TM") || strSect.Contains("TN"))
        {
            strShape = "WT";
        }
        else if (strSect.Contains("CH"))
        {
            strShape = "C";
        }
        else if (strSect.Contains("L") && !strSect.Contains("2L"))
        {
            strShape = "L";
        }
        else if (strSect.Contains("2L"))
        {
            strShape = "2L";
        }
        else if (strSect.Contains("TUB"))
        {
            strShape = "HSS";
        }
        else if (strSect.Contains("R"))
        {
            strShape = "R";
        }
        else
        {
            // "CY" is the catch-all shape, and every lookup below also sets it when it finds
            // nothing, so callers can treat "CY" as "no table section".
            strShape = "CY";
        }

        //Find Size  *        
        if (strShape == "W")
        {
            // Only nation "H" is looked up. For any other nation every shape except "R" ends up as
            // "CY", because "R" has no branch below.
            if (strNation == "H")
            {
                ReadChinese("W", "TAG", strPedia, out NumPedia);
                bool bFindType = false;
                // Exact pass: the first entry whose upper-cased text occurs anywhere in the name
                // wins, so an entry "H100X100" earlier in the table also matches "H100X1000".
                for (int l = 0; l < NumPedia; l++)
                {
                    if (strSect.Contains(strPedia[l].ToUpper()))
                    {
                        Loc1 = l + 1;
                        strSect1 = strPedia[l];
                        bFindType = true;
                        break;
                    }
                }
                if  (!bFindType)
                {
                    ReadChinese("W", "TAG", strPedia, out NumPedia);
                    // The nearest-size search runs only when a height and width can be read from
                    // the name. Otherwise the section is dropped to "CY".
                    if (GetHtWt(strSect, 2, out ht, out wt))
                    {
                        // Large starting values, so the first entry's distance replaces them.
                        // Because the test is <=, ties go to the later entry: for ht=250 with
                        // heights 200 and 300, both 50 away, ht1 becomes 300.
                        ht1 = 2345; wt1 = 2345;
                        for (int l = 0; l < NumPedia; l++)
                        {
                            GetHtWt(strPedia[l].ToUpper(), 2, out ht0, out wt0);
                            if (Mathf.Abs(ht0 - ht) <= Mathf.Abs(ht1 - ht))
                            {
                                ht1 = ht0;
                            }
                        }
                        // Second pass: among entries whose height equals ht1 within View.zero0,
                        // keep the nearest width, with later entries again winning ties. The
                        // trailing "*" marks the result as approximate. With an empty table
                        // neither loop runs, so the shape stays "W" with the default outputs.
                        for (int l = 0; l < NumPedia; l++)
                        {
                            GetHtWt(strPedia[l].ToUpper(), 2, out ht0, out wt0);
                            if (Mathf.Abs(ht0 - ht1) <= View.zero0 &&
                                Mathf.Abs(wt0 - wt) <= Mathf.Abs(wt1 - wt))
                            {
                                wt1 = wt0;
                                strSect1 = strPedia[l] + "*";
                                Loc1 = l + 1;
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
            }
            else
            {
                strShape = "CY";
            }
        }
        //Find Size  C
        if (strShape == "C")
        {
            if (strNation == "H")
            {
                // Channels get only the exact substring match, with no nearest-size fallback, so
                // any unmatched channel becomes "CY".
                ReadChinese("C", "TAG", strPedia, out NumPedia);
                bool bFindType = false;
                for (int l = 0; l < NumPedia; l++)
                {
                    if (strSect.Contains(strPedia[l].ToUpper()))
                    {
                        Loc1 = l + 1;
                        strSect1 = strPedia[l];
                        bFindType = true; break;
                    }
                }
                if (!bFindType)
                {
                    strShape = "CY";
                }
            }
            else
            {
                strShape = "CY";
            }
        }
        //Find Size  WT  
        if (strShape == "WT")
        {
            if (strNation == "H")
            {
                // The exact-match pass and the nearest-size pass below both read the Chinese
                // table, so Loc1 always indexes that table.
                ReadChinese("WT", "TAG", strPedia, out NumPedia);
                bool bFindType = false;
                for (int l = 0; l < NumPedia; l++)
                {
                    if (strSect.Contains(strPedia[l].ToUpper()))
                    {
                        Loc1 = l + 1;
                        strSect1 = strPedia[l];
                        bFindType = true;
                        break;
                    }
                }
                if (!bFindType)
                {
                    ReadChinese("WT", "TAG", strPedia, out NumPedia);
                    // Same two-stage search as for W: closest height first, then closest width
                    // among entries at that height.
                    if (GetHtWt(strSect, 2, out ht, out wt))
                    {
                        ht1 = 2345; wt1 = 2345;
                        for (int l = 0; l < NumPedia; l++)
                        {
                            GetHtWt(strPedia[l].ToUpper(), 2, out ht0, out wt0);
                            if (Mathf.Abs(ht0 - ht) <= Mathf.Abs(ht1 - ht))
                            {
                                ht1 = ht0;
                            }
                        }
                        for (int l = 0; l < NumPedia; l++)
                        {
                            GetHtWt(strPedia[l].ToUpper(), 2, out ht0, out wt0);
                            if (Mathf.Abs(ht0 - ht1) <= View.zero0 &&
                                Mathf.Abs(wt0 - wt) <= Mathf.Abs(wt1 - wt))
                            {
                                wt1 = wt0;
                                strSect1 = strPedia[l] + "*";
                                Loc1 = l + 1;
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
            }
            else
            {
                strShape = "CY";
            }
        }
        //Find Size  Rectangle Tube Hss  
        if (strShape == "HSS")
        {
            if (strNation == "H")
            {
                bool bFindType = false;
                // Rectangular tubes, like channels, are matched only by substring.
                ReadChinese("HSS", "TAG", strPedia, out NumPedia);
                for (int l = 0; l < NumPedia; l++)
                {
                    if (strSect.Contains(strPedia[l].ToUpper()))
                    {
                        Loc1 = l + 1;
                        strSect1 = strPedia[l];
                        bFindType = true;
                        break;
                    }
                }
                if (!bFindType)
                {
                    strShape = "CY";
                }
            }
            else    
            {
                strShape = "CY";
            }
        }

        //Find Size Angle equal leg  *
        if (strShape == "L") 
        {
            if (strNation == "H")
            {
                bool bFindType = false;
                ReadChinese("L", "TAG", strPedia, out NumPedia);
                for (int l = 0; l < NumPedia; l++)
                {
                    if (strSect.Contains(strPedia[l].ToUpper()))
                    {
                        Loc1 = l + 1;
                        strSect1 = strPedia[l];
                        bFindType = true;
                        break;
                    }
                }
                if (!bFindType)
                {
                    // Angles narrow in three stages: height, then width at that height, then
                    // thickness at that height and width. tk1 starts at 1000 for the same reason
                    // ht1 starts at 2345.
                    if (GetHtWtTk(strSect, 1, out ht, out wt, out tk))
                    {
                        ht1 = 2345; wt1 = 2345;
                        tk1 = 1000;
                        ReadChinese("L", "TAG", strPedia, out NumPedia);
                        for (int l = 0; l < NumPedia; l++)
                        {
                            GetHtWtTk(strPedia[l].ToUpper(), 1, out ht0, out wt0, out A5);
                            if (Mathf.Abs(ht0 - ht) <= Mathf.Abs(ht1 - ht))
                            {
                                ht1 = ht0;
                            }
                        }
                        // This pass only fixes wt1 and chooses no entry, because the final choice
                        // must wait until thickness has been compared.
                        for (int l = 0; l < NumPedia; l++) //yes sort all then next
                        {
                            GetHtWtTk(strPedia[l].ToUpper(), 1, out ht0, out wt0, out A5);
                            if (Mathf.Abs(ht0 - ht1) <= View.zero0 &&
                                Mathf.Abs(wt0 - wt) <= Mathf.Abs(wt1 - wt))
                            {
                                wt1 = wt0;
                            }
                        }
                        // Final pass: an entry must match both ht1 and wt1 within View.zero0, and
                        // the nearest thickness wins, later on ties. For a target thickness 9 with
                        // table entries 8 and 10 at the same size, the 10 entry is kept.
                        for (int l = 0; l < NumPedia; l++)
                        {
                            GetHtWtTk(strPedia[l].ToUpper(), 1, out ht0, out wt0, out A5);
                            if (Mathf.Abs(ht0 - ht1) <= View.zero0 &&
                                Mathf.Abs(wt0 - wt1) <= View.zero0 &&
                                Mathf.Abs(A5 - tk) <= Mathf.Abs(tk1 - tk))
                            {
                                tk1 = A5;
                                strSect1 = strPedia[l] + "*";
                                Loc1 = l + 1;
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
            }
            else
            {
                strShape = "CY";
            }
        }

        // Find Size double angle strShape = 2L

        if (strShape == "2L")
        {
            // The double-angle name is rewritten to single-angle form and then searched in the
            // single-angle "L" table. Loc1 therefore indexes that table, and strSect1 gets a
            // leading "2".
            strSect = GetSub2L(strSect);
            if (strNation == "H")
            {
                bool bFindType = false;
                ReadChinese("L", "TAG", strPedia, out NumPedia);
                for (int l = 0; l <NumPedia; l++)
                {
                    if (strSect.Contains(strPedia[l].ToUpper()))
                    {
                        Loc1 = l + 1;
                        strSect1 = "2" + strPedia[l];
                        bFindType = true;
                        break;
                    }
                }
                if (!bFindType)
                {
                    if (GetHtWtTk(strSect, 1, out ht, out wt, out tk))
                    {
                        ht1 = 2345; wt1 = 2345;
                        tk1 = 1000;
                        ReadChinese("L", "TAG", strPedia, out NumPedia);
                        for (int l = 0; l < NumPedia; l++)
                        {
                            GetHtWtTk(strPedia[l].ToUpper(), 1, out ht0, out wt0, out A5);
                            if (Mathf.Abs(ht0 - ht) <= Mathf.Abs(ht1 - ht))
                            {
                                ht1 = ht0;
                            }
                        }
                        for (int l = 0; l < NumPedia; l++) //yes sort all then next
                        {
                            GetHtWtTk(strPedia[l].ToUpper(), 1, out ht0, out wt0, out A5);
                            if (Mathf.Abs(ht0 - ht1) <= View.zero0 &&
                                Mathf.Abs(wt0 - wt) <= Mathf.Abs(wt1 - wt))
                            {
                                wt1 = wt0;
                            }
                        }
                        for (int l = 0; l < NumPedia; l++)
                        {
                            GetHtWtTk(strPedia[l].ToUpper(), 1, out ht0, out wt0, out A5);
                            if (Mathf.Abs(ht0 - ht1) <= View.zero0 &&
                                Mathf.Abs(wt0 - wt1) <= View.zero0 &&
                                Mathf.Abs(A5 - tk) <= Mathf.Abs(tk1 - tk))
                            {
                                tk1 = A5;
                                strSect1 = "2"+strPedia[l]+"*";
                                Loc1 = l + 1;
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
            }
            else
            {
                strShape = "CY";
            }
        }
    } //FindSP3DChineseSection

    private string GetSub2L(string str1)  
    { 
        // Expects the form "2LaXbXc" or the equal-leg form "2LaXc" after the first character;
        // the equal-leg form is returned with its leg repeated, "LaXaXc", as the tables write it.
        // Fewer parts throw an index exception, and parts beyond the third are dropped.
        string[] A5 = str1.Substring(1,str1.Length-1).Trim().ToUpper().Split('X'); 
        // Example: "2L100X8" becomes "L100X8", splits into "L100" and "8", and is returned as
        // "L100X100X8"; Substring(1) drops the "L" from the repeated leg.
        if (A5.Length == 2) return A5[0].Trim()+'X'+A5[0].Trim().Substring(1)+'X'+A5[1].Trim();
        // Example: "2L100X75X8" is returned as "L100X75X8".
        return A5[0].Trim()+'X'+A5[1].Trim()+'X'+A5[2].Trim(); 
    }

    public string GetStringOneSpace(string str1)
    {
        string[] A5 = new string[100];
        string strNew;
        int i  ; int m = 0;
        strNew = str1.Trim();
        // Splits at each space and trims the remainder, which also drops the rest of a run of
        // spaces. Trace: "  A   B C " is trimmed to "A   B C", then the loop yields "A", "B" and
        // leaves "C".
        i= strNew.IndexOf(' ');
        // i>0 is enough because the text was trimmed, so a space never sits at index 0. Tabs
        // inside the text are not split on and stay in the words.
        while(i>0)
        {
            A5[m] = strNew.Substring(0,i).Trim(); 
            strNew = strNew.Substring(i,strNew.Length - i).Trim();
            i= strNew.IndexOf(' ');
            m = m + 1;
        }
        if (strNew.Length > 0)
        {
            A5[m] = strNew;
            m = m + 1;
        }
        // Each word is joined with a leading space and the result is trimmed on return, so "A",
        // "B", "C" give "A B C". Empty or all-space input returns "".
        strNew = "";
        if(m>0)
        {
            for (int l=0;l<m;l++)
            {
                strNew = strNew + ' ' + A5[l].Trim();
            }
        }
        return strNew.Trim();  //start with ' '
    }

    /// <summary>
    /// Returns multipliers that turn the named force unit into kN and the length unit into mm. Both
    /// start at 1, so text without a recognised keyword is treated as kN and mm.
    /// </summary>
    public void STAADUnit(string str1, out float ftkN, out float ftmm)
    {
        // The tests are independent and case-insensitive, and a later match overwrites an earlier
        // one. So "KIP FEET" gives 4.448 and 304.8, and a word containing both "MET" and "DME",
        // such as "DMETER", ends at 100 because the "DME" test runs later.
        ftkN = 1; ftmm = 1;
        if (str1.ToUpper().Contains("KIP"))
        {
            ftkN = 4.448f;
        }
        if (str1.ToUpper().Contains("POU"))
        {
            ftkN = 0.004448f;
        }
        if (str1.ToUpper().Contains("KG"))
        {
            ftkN = 0.00981f;
        }
        if (str1.ToUpper().Contains("MTO"))
        {
            ftkN = 9.81f;
        }
        if (str1.ToUpper().Contains("NEW"))
        {
            ftkN = 0.001f;
        }
        if (str1.ToUpper().Contains("MNS"))
        {
            ftkN = 1000f;
        }
        if (str1.ToUpper().Contains("DNS"))
        {
            ftkN = 0.01f;
        }
        if (str1.ToUpper().Contains("INC"))
        {
            ftmm = 25.4f;
        }
        // Any of the three spellings sets the foot factor. Because these are plain substring
        // tests, other words containing "FO" or "FT" set it too.
        if (str1.ToUpper().Contains("FT")|| str1.ToUpper().Contains("FO")||
             str1.ToUpper().Contains("FEE"))
        {
            ftmm = 304.8f;
        }
        if (str1.ToUpper().Contains("CM"))
        {
            ftmm = 10f;
        }
        if (str1.ToUpper().Contains("MET"))
        {
            ftmm = 1000f;
        }
        if (str1.ToUpper().Contains("DME"))
        {
            ftmm = 100f;
        }
        if (str1.ToUpper().Contains("KM"))
        {
            ftmm = 1000000f;
        }
    }

    /// <summary>
    /// Counts every ';' in the string; an empty string gives 0.
    /// </summary>
    public int GetNumSemi(string str1) //';'
    {
        int num = 0;
        for (int l = 0; l < str1.Length; l++)
        {
            if (str1[l] == ';')
            {
                num++;
            }
        }
        return num;
    }

    /// <summary>
    /// Counts every ',' in the string, the same way GetNumSemi counts ';'.
    /// </summary>
    public int GetNumComma(string str1) //','
    {
        int num = 0;
        for (int l = 0; l < str1.Length; l++)
        {
            if (str1[l] == ',')
            {
                num++;
            }
        }
        return num;
    }
} // Commons Class :  Find Section Size, SP3D/STAAD Data Unit
