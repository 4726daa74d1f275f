/*
 * Resolves a typed section name to an entry in a section table. The name is first normalized, then
 * given a shape code by ordered substring tests, then looked up in that shape's tables, which are
 * read through ReadCanadian and ReadAmerican. An exact, case-insensitive name match wins.
 * Otherwise the name is parsed into numbers with GetHtWt or GetHtWtTk, and the table entry nearest
 * on each number in turn is returned with a trailing "*". The View on "Main Camera" supplies
 * isUnit, which rewrites "PIP" names and picks the one table the nearest search uses, while
 * View.zero0 is the tolerance between passes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public partial class Commons : MonoBehaviour
{
    /// <summary>
    /// Returns four values. strNation is "C" after a hit in a ReadCanadian table and "A" after a
    /// hit in a ReadAmerican table. strShape is the shape code, or "CY" when a fallback cannot
    /// parse the name. strSect1 is the table spelling, with "*" appended for a nearest match. Loc1
    /// is the table index plus one. Without a match the defaults set below come back. strSect is
    /// reassigned only locally, so the caller's string is never changed by the normalization.
    /// </summary>
    public void FindSFRAMESection(
        string strSect, out string strNation, out string strShape, out string strSect1, out int Loc1)
    {
        // Shared scratch buffer passed to every table reader call below. After each call, only
        // indices below the NumSect that call returned are read, so entries past that count are
        // never looked at.
        string[] strSect3 = new string[500];
        int NumSect;

        // Needs a GameObject named "Main Camera" carrying a View. GameObject.Find returns null
        // when no such object exists, and GetComponent on that null then throws before any output
        // is assigned. Only isUnit is read from this instance; View.zero0 is read through the
        // type.
        View VV = GameObject.Find("Main Camera").GetComponent<View>();

        // Defaults for when nothing below overwrites them: nation "A", shape "W", the caller's
        // text exactly as typed (not the normalized form), and position 1. strShape is always
        // replaced by the shape tests further down, so its default never survives.
        strNation = "A";
        strShape = "W";
        strSect1 = strSect;
        Loc1 = 1;

        // Table names are also upper-cased before each comparison, so matching ignores case on
        // both sides. For example, an input "w310x39" and a table entry "W310x39" both compare as
        // "W310X39".
        strSect = strSect.ToUpper();

        // Nearest matches are returned with "*" appended, so blanking the star and trimming lets
        // such a result be passed back in and hit the exact pass. For example, "W310X39*" becomes
        // "W310X39 " and then "W310X39".
        if (strSect.Contains("*")) { strSect = strSect.Replace('*', ' '); }

        // A 'J' anywhere is blanked too. Trim later removes blanks only at the ends, so a 'J' in
        // the middle leaves an inner space that only a table entry with the same space can match.
        if (strSect.Contains("J")) { strSect = strSect.Replace('J', ' '); }

        // Drops the first two characters and puts "Q" in front, so "CY100" becomes "Q100". That
        // string passes none of the shape tests below and ends with shape "CY".
        if (strSect.Contains("CY")) { strSect = "Q" + strSect.Substring(2, strSect.Length - 2); }

        // The rewrite depends on isUnit. When it is set, the first three characters are replaced
        // by "HS", so "PIP5" becomes "HS5". When it is not set, the first two are dropped, so
        // "PIP5" becomes "P5". The new prefix then decides which of the "HS" or "P" shape tests
        // can apply.
        if (strSect.Contains("PIP"))
        {
            if (VV.isUnit)
            {
                // The Substring start of 3 cannot run past the end, because any string containing
                // "PIP" has at least three characters.
                strSect = "HS" + strSect.Substring(3, strSect.Length - 3);
            }
            else
            {
                strSect = strSect.Substring(2, strSect.Length - 2);
            }
        }

        // Runs after every rewrite, so blanks left at either end by '*' or 'J' do not spoil the
        // exact string comparisons in the lookup blocks.
        strSect = strSect.Trim();

        // Each test runs only when all earlier ones failed, so the order settles overlaps. "WT"
        // and "MT" contain "T" and skip the first test. "MC" holds "M" and skips the plain "C"
        // test. "2L" is kept out of "L". "WWF" misses the first test because of its "F". An "HS"
        // name is "HSS" when Commons.GetNumX returns 2 and "P" when it returns 1. "TS" alone gives
        // "HSS", and a "P" name without "H" needs an "X" to be "P". A name that passes no test
        // ends as "CY".
        if (strSect.Contains("W") && !strSect.Contains("T") && !strSect.Contains("F"))
        { strShape = "W"; }
        else if (strSect.Contains("WT") || strSect.Contains("MT"))
        { strShape = "WT"; }
        else if (strSect.Contains("C") && !strSect.Contains("M"))
        { strShape = "C"; }
        else if (strSect.Contains("MC"))
        { strShape = "MC"; }
        else if (strSect.Contains("L") && !strSect.Contains("2L"))
        { strShape = "L"; }
        else if (strSect.Contains("2L"))
        { strShape = "2L"; }
        else if ((strSect.Contains("HS") && Commons.GetNumX(strSect) == 2) || strSect.Contains("TS"))
        { strShape = "HSS"; }
        else if ((strSect.Contains("HS") && Commons.GetNumX(strSect) == 1) ||
            (strSect.Contains("P") && !strSect.Contains("H") && strSect.Contains("X")))
        { strShape = "P"; }
        else if (strSect.Contains("R"))
        { strShape = "R"; }
        else if (strSect.Contains("S") && !strSect.Contains("H"))
        { strShape = "S"; }
        else if (strSect.Contains("HP"))
        { strShape = "HP"; }
        else if (strSect.Contains("M") && !strSect.Contains("C"))
        { strShape = "M"; }
        else if (strSect.Contains("WWF"))
        { strShape = "WWF"; }
        else { strShape = "CY"; }



        // Each block below tests strShape. No block tests "R" or "CY", so those shapes return the
        // defaults unchanged. Every fallback that cannot parse the name sets strShape to "CY",
        // which also keeps any later block from running on it. WWF is searched in the ReadCanadian
        // table alone.
        if (strShape == "WWF")
        {
            // Set before any matching, so a WWF name reports "C" even when neither pass below
            // finds an entry.
            strNation = "C";
            // NumSect comes back from the reader and bounds both the exact loop and the
            // nearest-search loops over strSect3 in this block.
            ReadCanadian("WWF", "TAG", strSect3, out NumSect);

            bool found = false;
            // Exact pass: the first table name equal to the normalized input wins and the break
            // stops the scan, so a duplicate further down is never reported. Loc1 is the
            // zero-based index plus one, so the third entry gives 3.
            for (int i = 0; i < NumSect; i++)
            {
                if (strSect3[i].ToUpper() == strSect)
                {
                    // No "*" is appended here; the star marks only results chosen by the nearest
                    // search below.
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                // Fallback: GetHtWt parses the input with argument 3 into Boltd and weight. A
                // false return turns the shape into "CY", and strSect1 and Loc1 keep their
                // defaults.
                if (Commons.GetHtWt(strSect, 3, out float Boltd, out float weight))
                {
                    float bd, wt;
                    // The running bests start at 2345, so the first row replaces them whenever it
                    // is no farther from the input than 2345 is. If every row lies farther away,
                    // dBd stays 2345, no row passes the tolerance test in the second loop, and the
                    // defaults are returned.
                    float dBd = 2345, dwt = 2345;

                    // First loop: finds the table's first value closest to Boltd. Because of "<=",
                    // a later tie replaces an earlier one. With Boltd 305 and rows 300, 310, 310,
                    // dBd becomes 300 (5 against 2040), then 310 (5 <= 5), and stays 310.
                    for (int i = 0; i < NumSect; i++)
                    {
                        // The return value is ignored here, so a table name that does not parse
                        // still takes part, with whatever numbers GetHtWt assigns to bd and wt.
                        Commons.GetHtWt(strSect3[i].ToUpper(), 3, out bd, out wt);
                        if (Mathf.Abs(bd - Boltd) <= Mathf.Abs(dBd - Boltd))
                        {
                            dBd = bd;
                        }
                    }

                    // Second loop: only rows whose first value is within View.zero0 of dBd
                    // compete, and the closest weight wins. For example, with weight 44 and rows
                    // of weight 40 and 45, dwt becomes 40 (4 <= 2301) and then 45 (1 <= 4). The
                    // outputs are rewritten on each improvement, so they end on the last best row.
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWt(strSect3[i].ToUpper(), 3, out bd, out wt);
                        if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - weight) <= Mathf.Abs(dwt - weight))
                        {
                            dwt = wt;
                            // The returned name is the table's own spelling with "*" appended,
                            // which sets it apart from an exact hit. strNation keeps the "C" set
                            // at the top of this block.
                            strSect1 = strSect3[i] + "*";
                            Loc1 = i + 1;
                        }
                    }
                }
                else
                {
                    strShape = "CY";
                }
            }
        }



        // "W" names are tried against the ReadCanadian table and then the ReadAmerican table, both
        // for exact matches. strNation records which table answered. Only when both miss does
        // isUnit choose a single table for the nearest search.
        if (strShape == "W")
        {

            ReadCanadian("W", "TAG", strSect3, out NumSect);
            bool found = false;
            // The break keeps the first equal name, so a Canadian hit stops the search before the
            // American table is read.
            for (int i = 0; i < NumSect; i++)
            {
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "C";
                    break;
                }
            }

            // Runs only after a Canadian miss. NumSect is replaced by the American count, and
            // strSect3 is refilled for this loop.
            if (!found)
            {
                ReadAmerican("W", "TAG", strSect3, out NumSect);
                for (int i = 0; i < NumSect; i++)
                {
                    if (strSect3[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1;
                        strSect1 = strSect3[i];
                        found = true;
                        strNation = "A";
                        break;
                    }
                }
            }


            // Nearest search. When isUnit is set, only ReadCanadian is searched and the result
            // reports "C". Otherwise only ReadAmerican is searched and the result reports "A". The
            // other table takes no part in this step.
            if (!found)
            {
                if (VV.isUnit)
                {
                    // Reloads the Canadian names, because the failed exact pass last filled
                    // strSect3 from ReadAmerican.
                    ReadCanadian("W", "TAG", strSect3, out NumSect);
                    // Parses the input with argument 1 into ht and wt. A false return sets the
                    // shape to "CY" and nothing is matched.
                    if (Commons.GetHtWt(strSect, 1, out float ht, out float wt))
                    {
                        float bd = 2345, bw = 2345;
                        // First loop: bd ends at the table height closest to ht, and a later tie
                        // replaces an earlier one. With ht 305 and heights 300 and 310, bd becomes
                        // 300 and then 310.
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 1, out float htC, out float wtC);
                            if (Mathf.Abs(htC - ht) <= Mathf.Abs(bd - ht))
                            {
                                bd = htC;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 1, out float htC, out float wtC);

                            // This loop accepts heights within 0.01f of bd and keeps the weight
                            // closest to wt. For example, with wt 44 and two rows at height bd
                            // weighing 40 and 45, bw becomes 40 and then 45, and the 45 row is
                            // returned with "*".
                            if (Mathf.Abs(htC - bd) <= 0.01f && Mathf.Abs(wtC - wt) <= Mathf.Abs(bw - wt))
                            {
                                bw = wtC;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "C";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
                else
                {
                    // American branch: the buffer is refilled from ReadAmerican, and any match
                    // found here reports "A".
                    ReadAmerican("W", "TAG", strSect3, out NumSect);
                    if (Commons.GetHtWt(strSect, 1, out float ht, out float wt))
                    {
                        float bd = 2345, bw = 2345;
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 1, out float htC, out float wtC);
                            if (Mathf.Abs(htC - ht) <= Mathf.Abs(bd - ht))
                            {
                                bd = htC;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 1, out float htC, out float wtC);

                            // Same two-step choice as the Canadian branch, except that the height
                            // tolerance in this loop is View.zero0.
                            if (Mathf.Abs(htC - bd) <= View.zero0 && Mathf.Abs(wtC - wt) <= Mathf.Abs(bw - wt))
                            {
                                bw = wtC;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "A";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }

                }
            }

        }



        // "HP" names follow the "W" order: Canadian exact, then American exact, then a nearest
        // search in the one table chosen by isUnit. Here GetHtWt is called with argument 2 for
        // both the input and the table names.
        if (strShape == "HP")
        {
            ReadCanadian("HP", "TAG", strSect3, out NumSect);
            bool found = false;
            for (int i = 0; i < NumSect; i++)
            {
                // Compares against the normalized input, so the "*" and "J" blanking and the
                // trimming above have already been applied.
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "C";
                    break;
                }
            }

            if (!found)
            {
                // Reached only when no Canadian name matched. The reader replaces both the buffer
                // contents and NumSect.
                ReadAmerican("HP", "TAG", strSect3, out NumSect);
                for (int i = 0; i < NumSect; i++)
                {
                    if (strSect3[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1;
                        strSect1 = strSect3[i];
                        found = true;
                        strNation = "A";
                        break;
                    }
                }
            }





            if (!found)
            {
                if (VV.isUnit)
                {
                    ReadCanadian("HP", "TAG", strSect3, out NumSect);
                    // A false parse return sets the shape to "CY" before any table values are
                    // compared.
                    if (Commons.GetHtWt(strSect, 2, out float Boltd, out float weight))
                    {
                        // bd and wt receive each row's values through the out arguments, so their
                        // starting 2345 is never compared. dBd and dwt are the running bests.
                        float bd = 2345, wt = 2345;
                        float dBd = 2345, dwt = 2345;
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 2, out bd, out wt);
                            // First loop: tracks the first value closest to Boltd, and the last of
                            // any equal-distance rows wins.
                            if (Mathf.Abs(bd - Boltd) <= Mathf.Abs(dBd - Boltd))
                            {
                                dBd = bd;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 2, out bd, out wt);

                            // Second loop: among rows within View.zero0 of dBd, the weight closest
                            // to the parsed weight wins, and the outputs end on the last best row.
                            if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - weight) <= Mathf.Abs(dwt - weight))
                            {
                                dwt = wt;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "C";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
                else
                {
                    // Non-isUnit branch: the same two loops run on the ReadAmerican table and
                    // report "A".
                    ReadAmerican("HP", "TAG", strSect3, out NumSect);
                    if (Commons.GetHtWt(strSect, 2, out float Boltd, out float weight))
                    {
                        float bd = 2345, wt = 2345;
                        float dBd = 2345, dwt = 2345;
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 2, out bd, out wt);
                            if (Mathf.Abs(bd - Boltd) <= Mathf.Abs(dBd - Boltd))
                            {
                                dBd = bd;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 2, out bd, out wt);

                            if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - weight) <= Mathf.Abs(dwt - weight))
                            {
                                dwt = wt;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "A";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
            }

        }



        // "S" names reach this block only without an "H", because of the shape tests. The order is
        // Canadian exact, American exact, then a nearest search on one table, parsing with
        // argument 1.
        if (strShape == "S")
        {
            ReadCanadian("S", "TAG", strSect3, out NumSect);
            bool found = false;
            for (int i = 0; i < NumSect; i++)
            {
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "C";
                    break;
                }
            }

            if (!found)
            {
                // A Canadian miss leads here, and strSect3 now holds American names up to the new
                // NumSect.
                ReadAmerican("S", "TAG", strSect3, out NumSect);
                for (int i = 0; i < NumSect; i++)
                {
                    if (strSect3[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1;
                        strSect1 = strSect3[i];
                        found = true;
                        strNation = "A";
                        break;
                    }
                }
            }

            if (!found)
            {
                if (VV.isUnit)
                {
                    ReadCanadian("S", "TAG", strSect3, out NumSect);
                    // Parsed with argument 1 into ht and wt, the same argument the table names get
                    // in the loops below.
                    if (Commons.GetHtWt(strSect, 1, out float ht, out float wt))
                    {
                        float sd, sw;
                        float bd = 2345, bw = 2345;
                        // First loop: sd and sw receive each row's pair, and bd keeps the sd
                        // closest to ht.
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 1, out sd, out sw);
                            if (Mathf.Abs(sd - ht) <= Mathf.Abs(bd - ht))
                            {
                                bd = sd;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 1, out sd, out sw);

                            // Second loop: only rows with sd within View.zero0 of bd compete, on
                            // closeness of sw to wt. The "*" result reports "C".
                            if (Mathf.Abs(sd - bd) <= View.zero0 && Mathf.Abs(sw - wt) <= Mathf.Abs(bw - wt))
                            {
                                bw = sw;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "C";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
                else
                {
                    // American nearest search. Because the shape is still "S", the later blocks,
                    // which test other shapes, do not run.
                    ReadAmerican("S", "TAG", strSect3, out NumSect);
                    if (Commons.GetHtWt(strSect, 1, out float ht, out float wt))
                    {
                        float sd, sw;
                        float bd = 2345, bw = 2345;
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 1, out sd, out sw);
                            if (Mathf.Abs(sd - ht) <= Mathf.Abs(bd - ht))
                            {
                                bd = sd;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 1, out sd, out sw);

                            if (Mathf.Abs(sd - bd) <= View.zero0 && Mathf.Abs(sw - wt) <= Mathf.Abs(bw - wt))
                            {
                                bw = sw;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "A";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
            }
        }



        // "M" names use the ReadAmerican table alone, for both the exact match and the nearest
        // search, and every result reports "A". isUnit has no effect in this block.
        if (strShape == "M")
        {
            bool found = false;

            ReadAmerican("M", "TAG", strSect3, out NumSect);
            for (int i = 0; i < NumSect; i++)
            {
                // The first upper-cased table name equal to the input wins, and the break leaves
                // later duplicates unreported.
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "A";
                    break;
                }
            }

            if (!found)
            {
                ReadAmerican("M", "TAG", strSect3, out NumSect);
                // Parses with argument 1. A false return turns the shape into "CY", which leaves
                // strNation at "A" and Loc1 at 1.
                if (Commons.GetHtWt(strSect, 1, out float ht, out float wt))
                {
                    float sd, sw;
                    float bd = 2345, bw = 2345;
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWt(strSect3[i].ToUpper(), 1, out sd, out sw);
                        // First loop: bd ends at the table value closest to ht, with the last tie
                        // winning.
                        if (Mathf.Abs(sd - ht) <= Mathf.Abs(bd - ht))
                        {
                            bd = sd;
                        }
                    }
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWt(strSect3[i].ToUpper(), 1, out sd, out sw);

                        // Second loop: among rows within View.zero0 of bd, bw ends at the weight
                        // closest to wt, and the outputs follow each improvement.
                        if (Mathf.Abs(sd - bd) <= View.zero0 && Mathf.Abs(sw - wt) <= Mathf.Abs(bw - wt))
                        {
                            bw = sw;
                            strSect1 = strSect3[i] + "*";
                            Loc1 = i + 1;
                            strNation = "A";
                        }
                    }
                }
                else
                {
                    strShape = "CY";
                }

            }
        }



        // Plain "C" names (no "M") run Canadian exact, American exact, then a nearest search in
        // the isUnit-chosen table, parsing with argument 1.
        if (strShape == "C" )
        {
            ReadCanadian("C", "TAG", strSect3, out NumSect);
            bool found = false;
            for (int i = 0; i < NumSect; i++)
            {
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "C";
                    break;
                }
            }

            if (!found)
            {
                // Runs only after the Canadian pass leaves found false.
                ReadAmerican("C", "TAG", strSect3, out NumSect);
                for (int i = 0; i < NumSect; i++)
                {
                    if (strSect3[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1;
                        strSect1 = strSect3[i];
                        found = true;
                        strNation = "A";
                        break;
                    }
                }
            }

            if (!found)
            {
                if (VV.isUnit)
                {
                    // Reloads the Canadian table because the exact pass ended on the American one.
                    ReadCanadian("C", "TAG", strSect3, out NumSect);
                    if (Commons.GetHtWt(strSect, 1, out float ht, out float wt))
                    {
                        float sd, sw;
                        float bd = 2345, bw = 2345;
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 1, out sd, out sw);
                            // First loop: bd becomes the table value nearest ht, for example 310
                            // over 300 for ht 308.
                            if (Mathf.Abs(sd - ht) <= Mathf.Abs(bd - ht))
                            {
                                bd = sd;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 1, out sd, out sw);

                            // Second loop: among rows at that first value, the weight nearest wt
                            // wins, and the chosen name gets "*".
                            if (Mathf.Abs(sd - bd) <= View.zero0 && Mathf.Abs(sw - wt) <= Mathf.Abs(bw - wt))
                            {
                                bw = sw;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "C";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
                else
                {
                    // American branch: same loops, and results report "A".
                    ReadAmerican("C", "TAG", strSect3, out NumSect);
                    if (Commons.GetHtWt(strSect, 1, out float ht, out float wt))
                    {
                        float sd, sw;
                        float bd = 2345, bw = 2345;
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 1, out sd, out sw);
                            if (Mathf.Abs(sd - ht) <= Mathf.Abs(bd - ht))
                            {
                                bd = sd;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 1, out sd, out sw);

                            if (Mathf.Abs(sd - bd) <= View.zero0 && Mathf.Abs(sw - wt) <= Mathf.Abs(bw - wt))
                            {
                                bw = sw;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "A";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
            }
        }



        // "MC" names follow the Canadian-then-American exact order, with a nearest search that
        // parses names with argument 2.
        if (strShape == "MC" )
        {
            ReadCanadian("MC", "TAG", strSect3, out NumSect);
            bool found = false;
            for (int i = 0; i < NumSect; i++)
            {
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "C";
                    break;
                }
            }

            if (!found)
            {
                // On a Canadian miss, the American "MC" names replace the buffer contents.
                ReadAmerican("MC", "TAG", strSect3, out NumSect);
                for (int i = 0; i < NumSect; i++)
                {
                    if (strSect3[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1;
                        strSect1 = strSect3[i];
                        found = true;
                        strNation = "A";
                        break;
                    }
                }
            }

            if (!found)
            {
                if (VV.isUnit)
                {
                    ReadCanadian("MC", "TAG", strSect3, out NumSect);
                    // Argument 2 here matches the argument used for each table row below, so input
                    // and rows are compared on the same kind of numbers.
                    if (Commons.GetHtWt(strSect, 2, out float Boltd, out float weight))
                    {
                        float bd = 2345, wt = 2345;
                        float dBd = 2345, dwt = 2345;
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 2, out bd, out wt);
                            // First loop: keeps the row value closest to Boltd, and "<=" lets the
                            // last of equal distances win.
                            if (Mathf.Abs(bd - Boltd) <= Mathf.Abs(dBd - Boltd))
                            {
                                dBd = bd;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 2, out bd, out wt);

                            // Second loop: rows within View.zero0 of dBd compete on weight, and
                            // the last closest is returned with "*".
                            if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - weight) <= Mathf.Abs(dwt - weight))
                            {
                                dwt = wt;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "C";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
                else
                {
                    // The American search mirrors the Canadian one and sets strNation to "A" on a
                    // match.
                    ReadAmerican("MC", "TAG", strSect3, out NumSect);
                    if (Commons.GetHtWt(strSect, 2, out float Boltd, out float weight))
                    {
                        float bd = 2345, wt = 2345;
                        float dBd = 2345, dwt = 2345;
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 2, out bd, out wt);
                            if (Mathf.Abs(bd - Boltd) <= Mathf.Abs(dBd - Boltd))
                            {
                                dBd = bd;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 2, out bd, out wt);

                            if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - weight) <= Mathf.Abs(dwt - weight))
                            {
                                dwt = wt;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "A";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
            }
        }



        // "WT" covers names containing "WT" or "MT", so an "MT" name is looked up in the "WT"
        // tables. The order is Canadian, American, then a nearest search with argument 2.
        if (strShape == "WT" )
        {
            ReadCanadian("WT", "TAG", strSect3, out NumSect);
            bool found = false;
            for (int i = 0; i < NumSect; i++)
            {
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "C";
                    break;
                }
            }

            if (!found)
            {
                // American exact pass, reached only after a Canadian miss.
                ReadAmerican("WT", "TAG", strSect3, out NumSect);
                for (int i = 0; i < NumSect; i++)
                {
                    if (strSect3[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1;
                        strSect1 = strSect3[i];
                        found = true;
                        strNation = "A";
                        break;
                    }
                }
            }

            if (!found)
            {
                if (VV.isUnit)
                {
                    ReadCanadian("WT", "TAG", strSect3, out NumSect);
                    // A false parse return from GetHtWt sets the shape to "CY", and no further
                    // block runs.
                    if (Commons.GetHtWt(strSect, 2, out float Boltd, out float weight))
                    {
                        float bd = 2345, wt = 2345;
                        float dBd = 2345, dwt = 2345;
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 2, out bd, out wt);
                            // First loop: dBd settles on the table value closest to Boltd.
                            if (Mathf.Abs(bd - Boltd) <= Mathf.Abs(dBd - Boltd))
                            {
                                dBd = bd;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 2, out bd, out wt);

                            // Second loop: among rows sharing dBd within View.zero0, the weight
                            // nearest the parsed weight wins.
                            if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - weight) <= Mathf.Abs(dwt - weight))
                            {
                                dwt = wt;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "C";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }

                }
                else
                {
                    // American nearest search, reporting "A".
                    ReadAmerican("WT", "TAG", strSect3, out NumSect);
                    if (Commons.GetHtWt(strSect, 2, out float Boltd, out float weight))
                    {
                        float bd = 2345, wt = 2345;
                        float dBd = 2345, dwt = 2345;
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 2, out bd, out wt);
                            if (Mathf.Abs(bd - Boltd) <= Mathf.Abs(dBd - Boltd))
                            {
                                dBd = bd;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWt(strSect3[i].ToUpper(), 2, out bd, out wt);

                            if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - weight) <= Mathf.Abs(dwt - weight))
                            {
                                dwt = wt;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "A";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
            }
        }


        // The P shape splits on the text. This block handles names containing "P" with the
        // ReadAmerican "PIPE" table, and the next block handles "HS" names with the ReadCanadian
        // one.
        if (strShape == "P" && strSect.Contains("P"))
        {
            bool found = false;
            ReadAmerican("PIPE", "TAG", strSect3, out NumSect);
            for (int i = 0; i < NumSect; i++)
            {
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "A";
                    break;
                }
            }


            if (!found)
            {
                ReadAmerican("PIPE", "TAG", strSect3, out NumSect);
                // The input is parsed with argument 1, while table names in the loops below are
                // parsed with argument 3.
                if (Commons.GetHtWt(strSect, 1, out float Boltd, out float weight))
                {
                    float bd = 2345, wt = 2345;
                    float dBd = 2345, dwt = 2345;
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWt(strSect3[i].ToUpper(), 3, out bd, out wt);
                        // First loop: dBd ends at the table value nearest Boltd.
                        if (Mathf.Abs(bd - Boltd) <= Mathf.Abs(dBd - Boltd))
                        {
                            dBd = bd;
                        }
                    }
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWt(strSect3[i].ToUpper(), 3, out bd, out wt);

                        // Second loop: among rows within View.zero0 of dBd, the one whose weight
                        // is nearest wins, and it is returned with "*" and "A".
                        if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - weight) <= Mathf.Abs(dwt - weight))
                        {
                            dwt = wt;
                            strSect1 = strSect3[i] + "*";
                            Loc1 = i + 1;
                            strNation = "A";
                        }
                    }
                }
                else
                {
                    strShape = "CY";
                }
            }
        }



        // "HS" names classified as "P" (GetNumX returned 1) use the ReadCanadian "PIPE" table
        // alone, with matches reported as "C".
        if (strShape == "P" && strSect.Contains("HS"))
        {
            bool found = false;
            ReadCanadian("PIPE", "TAG", strSect3, out NumSect);
            for (int i = 0; i < NumSect; i++)
            {
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "C";
                    break;
                }
            }


            if (!found)
            {
                ReadCanadian("PIPE", "TAG", strSect3, out NumSect);
                // The input is parsed with argument 2, and table names with argument 3 in the
                // loops.
                if (Commons.GetHtWt(strSect, 2, out float Boltd, out float weight))
                {
                    float bd = 2345, wt = 2345;
                    float dBd = 2345, dwt = 2345;
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWt(strSect3[i].ToUpper(), 3, out bd, out wt);
                        if (Mathf.Abs(bd - Boltd) <= Mathf.Abs(dBd - Boltd))
                        {
                            dBd = bd;
                        }
                    }
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWt(strSect3[i].ToUpper(), 3, out bd, out wt);
                        // Second loop: keeps the weight nearest the parsed weight among rows whose
                        // first value is within View.zero0 of dBd.
                        if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - weight) <= Mathf.Abs(dwt - weight))
                        {
                            dwt = wt;
                            strSect1 = strSect3[i] + "*";
                            Loc1 = i + 1;
                            strNation = "C";
                        }
                    }
                }
                else
                {
                    strShape = "CY";
                }
            }
        }


        // "TS" names are searched in the ReadAmerican "HSS" table alone. The nearest search here
        // narrows on three numbers from GetHtWtTk rather than two.
        if (strShape == "HSS" && strSect.Contains("TS") )
        {
            bool found = false;
            ReadAmerican("HSS", "TAG", strSect3, out NumSect);
            for (int i = 0; i < NumSect; i++)
            {
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "A";
                    break;
                }
            }


            if (!found)
            {
                ReadAmerican("HSS", "TAG", strSect3, out NumSect);
                // Parses the input with argument 2 into Boltd, weight and tick, while table rows
                // use argument 3. A false return sets the shape to "CY".
                if (Commons.GetHtWtTk(strSect, 2, out float Boltd, out float weight, out float tick))
                {
                    float bd = 2345, wt = 2345, ti = 2345;
                    // dti starts at 1000 rather than 2345, so a row's third value is accepted
                    // first when it is no farther from tick than 1000 is.
                    float dBd = 2345, dwt = 2345, dti = 1000;
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWtTk(strSect3[i].ToUpper(), 3, out bd, out wt, out ti);
                        if (Mathf.Abs(bd - Boltd) <= Mathf.Abs(dBd - Boltd))
                        {
                            dBd = bd;
                        }
                    }
                    // This loop only narrows dwt and writes no outputs. The row is chosen in the
                    // third loop.
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWtTk(strSect3[i].ToUpper(), 3, out bd, out wt, out ti);
                        if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - weight) <= Mathf.Abs(dwt - weight))
                        {
                            dwt = wt;
                        }
                    }
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWtTk(strSect3[i].ToUpper(), 3, out bd, out wt, out ti);
                        // Third loop: rows must match dBd and dwt within View.zero0, and the third
                        // value nearest tick wins. For example, with tick 7.5 and rows 6 and 8,
                        // dti becomes 6 (1.5 <= 992.5) and then 8 (0.5 <= 1.5).
                        if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - dwt) <= View.zero0 && Mathf.Abs(ti - tick) <= Mathf.Abs(dti - tick))
                        {
                            dti = ti;
                            strSect1 = strSect3[i] + "*";
                            Loc1 = i + 1;
                            strNation = "A";
                        }
                    }
                }
                else
                {
                    strShape = "CY";
                }
            }
        }


        // "HS" names classified as "HSS" use the ReadCanadian "HSS" table alone, with the same
        // three-step narrowing and "C" on a match.
        if (strShape == "HSS" && strSect.Contains("HS"))
        {
            bool found = false;
            ReadCanadian("HSS", "TAG", strSect3, out NumSect);
            for (int i = 0; i < NumSect; i++)
            {
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "C";
                    break;
                }
            }


            if (!found)
            {
                ReadCanadian("HSS", "TAG", strSect3, out NumSect);
                // Argument 2 for the input and 3 for rows, as in the "TS" block.
                if (Commons.GetHtWtTk(strSect, 2, out float Boltd, out float weight, out float tick))
                {
                    float bd = 2345, wt = 2345, ti = 2345;
                    float dBd = 2345, dwt = 2345, dti = 1000;
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWtTk(strSect3[i].ToUpper(), 3, out bd, out wt, out ti);
                        if (Mathf.Abs(bd - Boltd) <= Mathf.Abs(dBd - Boltd))
                        {
                            dBd = bd;
                        }
                    }
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWtTk(strSect3[i].ToUpper(), 3, out bd, out wt, out ti);
                        // Second loop: fixes dwt, the weight nearest the parsed weight among rows
                        // at dBd.
                        if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - weight) <= Mathf.Abs(dwt - weight))
                        {
                            dwt = wt;
                        }
                    }
                    for (int i = 0; i < NumSect; i++)
                    {
                        Commons.GetHtWtTk(strSect3[i].ToUpper(), 3, out bd, out wt, out ti);
                        // Third loop: only rows equal to dBd and dwt within View.zero0 compete on
                        // thickness, and the last nearest row is returned with "*".
                        if (Mathf.Abs(bd - dBd) <= View.zero0 && Mathf.Abs(wt - dwt) <= View.zero0 && Mathf.Abs(ti - tick) <= Mathf.Abs(dti - tick))
                        {
                            dti = ti;
                            strSect1 = strSect3[i] + "*";
                            Loc1 = i + 1;
                            strNation = "C";
                        }
                    }
                }
                else
                {
                    strShape = "CY";
                }
            }
        }



        // "L" names reverse the usual order: ReadAmerican is searched first, then ReadCanadian.
        // The nearest search then narrows on three numbers from GetHtWtTk with argument 1.
        if (strShape == "L")
        {
            bool found = false;
            ReadAmerican("L", "TAG", strSect3, out NumSect);
            for (int i = 0; i < NumSect; i++)
            {
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "A";
                    break;
                }
            }

            if (!found)
            {
                // After an American miss, strSect3 holds the Canadian names, which matters for the
                // reloads below.
                ReadCanadian("L", "TAG", strSect3, out NumSect);
                for (int i = 0; i < NumSect; i++)
                {
                    if (strSect3[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1;
                        strSect1 = strSect3[i];
                        found = true;
                        strNation = "C";
                        break;
                    }
                }
            }


            if (!found)
            {
                if (VV.isUnit)
                {
                    // The input is parsed before any table is reread, so a failed parse sets "CY"
                    // without another reader call.
                    if (Commons.GetHtWtTk(strSect, 1, out float ht, out float wt, out float tick))
                    {
                        // w1 and b1 start at 2345 and b3 at 1000. w2, b2 and t2 take each row's
                        // first, second and third numbers, which are compared with ht, wt and tick
                        // in that order.
                        float b1 = 2345, b2, b3 = 1000;
                        float w1 = 2345, w2;
                        float t2;

                        ReadCanadian("L", "TAG", strSect3, out NumSect);
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWtTk(strSect3[i].ToUpper(), 1, out w2, out b2, out t2);
                            // First loop: w1 ends at the first number closest to ht, with the last
                            // tie winning.
                            if (Mathf.Abs(w2 - ht) <= Mathf.Abs(w1 - ht))
                            {
                                w1 = w2;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWtTk(strSect3[i].ToUpper(), 1, out w2, out b2, out t2);
                            // Second loop: among rows within View.zero0 of w1, b1 ends at the
                            // second number closest to wt, and no output is written yet.
                            if (Mathf.Abs(w2 - w1) <= View.zero0 && Mathf.Abs(b2 - wt) <= Mathf.Abs(b1 - wt))
                            {
                                b1 = b2;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWtTk(strSect3[i].ToUpper(), 1, out w2, out b2, out t2);
                            // Third loop: rows matching w1 and b1 compete on the third number, for
                            // example picking 8 over 6 for a tick of 7.5. The last nearest row
                            // becomes strSect1 with "*".
                            if (Mathf.Abs(w2 - w1) <= View.zero0 && Mathf.Abs(b2 - b1) <= View.zero0 && Mathf.Abs(t2 - tick) <= Mathf.Abs(b3 - tick))
                            {
                                b3 = t2;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "C";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
                else
                {
                    if (Commons.GetHtWtTk(strSect, 1, out float ht, out float wt, out float tick))
                    {
                        float b1 = 2345, b2, b3 = 1000;
                        float w1 = 2345, w2;
                        float t2;

                        // Needed because the exact pass ended on the ReadCanadian table, so the
                        // American names must be read back before this search.
                        ReadAmerican("L", "TAG", strSect3, out NumSect);
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWtTk(strSect3[i].ToUpper(), 1, out w2, out b2, out t2);
                            if (Mathf.Abs(w2 - ht) <= Mathf.Abs(w1 - ht))
                            {
                                w1 = w2;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWtTk(strSect3[i].ToUpper(), 1, out w2, out b2, out t2);
                            if (Mathf.Abs(w2 - w1) <= View.zero0 && Mathf.Abs(b2 - wt) <= Mathf.Abs(b1 - wt))
                            {
                                b1 = b2;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWtTk(strSect3[i].ToUpper(), 1, out w2, out b2, out t2);
                            // Same three-way narrowing as the isUnit branch, and the result
                            // reports "A".
                            if (Mathf.Abs(w2 - w1) <= View.zero0 && Mathf.Abs(b2 - b1) <= View.zero0 && Mathf.Abs(t2 - tick) <= Mathf.Abs(b3 - tick))
                            {
                                b3 = t2;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "A";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
            }

        }


        // A "2L" name is searched as a plain "L" name, while strShape stays "2L".
        if (strShape == "2L")
        {
            // Drops the first character, so "2L100" becomes "L100". A match therefore returns the
            // "L" table spelling without the leading "2".
            strSect = strSect.Substring(1, strSect.Length - 1);
            bool found = false;
            // Like "L", the American table is searched first and the Canadian table second.
            ReadAmerican("L", "TAG", strSect3, out NumSect);
            for (int i = 0; i < NumSect; i++)
            {
                if (strSect3[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1;
                    strSect1 = strSect3[i];
                    found = true;
                    strNation = "A";
                    break;
                }
            }

            if (!found)
            {
                ReadCanadian("L", "TAG", strSect3, out NumSect);
                for (int i = 0; i < NumSect; i++)
                {
                    if (strSect3[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1;
                        strSect1 = strSect3[i];
                        found = true;
                        strNation = "C";
                        break;
                    }
                }
            }


            if (!found)
            {
                if (VV.isUnit)
                {
                    // The shortened name is parsed with GetHtWtTk argument 1. A false return sets
                    // the shape to "CY".
                    if (Commons.GetHtWtTk(strSect, 1, out float ht, out float wt, out float tick))
                    {
                        float b1 = 2345, b2, b3 = 1000;
                        float w1 = 2345, w2;
                        float t2;

                        ReadCanadian("L", "TAG", strSect3, out NumSect);
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWtTk(strSect3[i].ToUpper(), 1, out w2, out b2, out t2);
                            // First loop: w1 ends at the first number nearest ht.
                            if (Mathf.Abs(w2 - ht) <= Mathf.Abs(w1 - ht))
                            {
                                w1 = w2;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWtTk(strSect3[i].ToUpper(), 1, out w2, out b2, out t2);
                            // Second loop: fixes b1 among rows sharing w1.
                            if (Mathf.Abs(w2 - w1) <= View.zero0 && Mathf.Abs(b2 - wt) <= Mathf.Abs(b1 - wt))
                            {
                                b1 = b2;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWtTk(strSect3[i].ToUpper(), 1, out w2, out b2, out t2);
                            // Third loop: rows matching w1 and b1 within View.zero0 compete on the
                            // third number, and the winner reports "C".
                            if (Mathf.Abs(w2 - w1) <= View.zero0 && Mathf.Abs(b2 - b1) <= View.zero0 && Mathf.Abs(t2 - tick) <= Mathf.Abs(b3 - tick))
                            {
                                b3 = t2;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "C";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
                else
                {
                    if (Commons.GetHtWtTk(strSect, 1, out float ht, out float wt, out float tick))
                    {
                        float b1 = 2345, b2, b3 = 1000;
                        float w1 = 2345, w2;
                        float t2;

                        // Rereads ReadAmerican, because the exact pass last filled strSect3 from
                        // ReadCanadian.
                        ReadAmerican("L", "TAG", strSect3, out NumSect);
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWtTk(strSect3[i].ToUpper(), 1, out w2, out b2, out t2);
                            if (Mathf.Abs(w2 - ht) <= Mathf.Abs(w1 - ht))
                            {
                                w1 = w2;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWtTk(strSect3[i].ToUpper(), 1, out w2, out b2, out t2);
                            if (Mathf.Abs(w2 - w1) <= View.zero0 && Mathf.Abs(b2 - wt) <= Mathf.Abs(b1 - wt))
                            {
                                b1 = b2;
                            }
                        }
                        for (int i = 0; i < NumSect; i++)
                        {
                            Commons.GetHtWtTk(strSect3[i].ToUpper(), 1, out w2, out b2, out t2);
                            // The last row nearest on all three numbers is returned with "*" and
                            // "A".
                            if (Mathf.Abs(w2 - w1) <= View.zero0 && Mathf.Abs(b2 - b1) <= View.zero0 && Mathf.Abs(t2 - tick) <= Mathf.Abs(b3 - tick))
                            {
                                b3 = t2;
                                strSect1 = strSect3[i] + "*";
                                Loc1 = i + 1;
                                strNation = "A";
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }
            }

        }

        VV = null;
    }
}
