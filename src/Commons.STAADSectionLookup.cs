/*
 * Resolves a requested STAAD section name against a national section table, first by exact name
 * and then by nearest dimensions. The shape code picks the table family, and the nation code picks
 * ReadCanadian, ReadAmerican or ReadChinese to fill a shared name array. Each branch scans that
 * array for a case-insensitive match of the trimmed, uppercased request. When no row matches, the
 * request is parsed into height and weight with GetHtWt, or into height, weight and thickness with
 * GetHtWtTk for the HSS, L, LD and SD codes. Successive passes then narrow the table to the
 * closest height, then the closest weight, then the closest thickness. The result comes back as
 * the table's own spelling in strSect1, with an appended asterisk on an approximate hit, and as
 * the chosen row's 1-based position in Loc1.
 */
using System;
using UnityEngine;

public partial class Commons : MonoBehaviour
{
    // Looks up a STAAD section in the section table of the given nation.
    // When no exact match exists, the closest section is returned marked with "*".
    public void FindSTAADSection(
        string strSect,
        string strNation,
        string strShape,
        out string strSect1,
        out int Loc1
        )
    {
        // Shared name buffer for whichever table a branch loads. Every Read call in this method is
        // given this same 500-slot array. Every loop below reads only slots 0 to Lines - 1, so
        // slots past Lines never take part in a comparison.
        string[] strSects = new string[500];
        // Lines is set by each Read call through its out parameter. If a table reports zero rows,
        // the exact loop and every nearest-size pass are skipped, and the outputs keep the
        // defaults assigned next.
        int Lines = 0;
        // Default results for every path that chooses nothing: a shape code with no case, a nation
        // a case does not handle, a request that cannot be parsed, or a table with no row close
        // enough. The copy is taken before the uppercase and trim below, so on a miss the caller
        // gets its name back exactly as it was passed, with spaces and case included.
        strSect1 = strSect;
        // Loc1 is 1-based because each hit stores i1 + 1, so this default equals the value a hit
        // on the first table row would give. Loc1 alone therefore cannot tell a miss from a row-1
        // hit; strSect1 carries that difference.
        Loc1 = 1;

        // From here on the request is compared in uppercase with surrounding whitespace removed.
        // Table rows are uppercased at each comparison but not trimmed, so matching ignores case
        // on both sides and ignores spacing only on the request. A null strSect throws
        // NullReferenceException here, before any table is read.
        strSect = strSect.ToUpper().Trim();

        // These locals hold parsed dimensions. In the GetHtWt branches, Ht and Wt receive the
        // request and Ht1 and Wt1 receive each table row. In the GetHtWtTk branches the roles
        // swap: Ht2, Wt2 and Tk2 hold the request, and Ht, Wt and Tk hold the row. Check which
        // group a branch fills before reusing a name in it.
        float Ht1;
        float Wt1;
        float Ht2;
        float Wt2;
        float Tk2;
        // Despite the prefix, DiffHt1, DiffWt1 and DiffTk1 store the best candidate value found so
        // far, not a distance. Each pass measures a row's distance from the request and compares
        // it with the stored value's distance from the request. When the row is at least as close,
        // the stored value is overwritten with the row's own value.
        float DiffHt1;
        float DiffWt1;
        float DiffTk1;
        float Ht;
        float Wt;
        float Tk;
        // The shape code chooses which table family is searched and which parse mode is used; a
        // code with no case here leaves both outputs at their defaults. Inside most cases,
        // strNation selects ReadCanadian for "C", ReadAmerican for "A" and ReadChinese for "H".
        // The HP, S, M and MC cases have no "H" branch, so a Chinese request for those shapes
        // returns the defaults.
        switch (strShape)
        {
            // This case tests no nation at all: whatever strNation holds, the Canadian WWF table
            // is the one searched.
            case "WW":


                {
                    // Loads the WWF rows once; this case's size search below works on these same
                    // rows rather than reading them again.
                    ReadCanadian("WWF", "TAG", strSects, out Lines);
                    bool founded1;

                    founded1 = false;
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        // Table rows carry the prefix WWF where the request starts with WW. The
                        // comparison therefore drops the request's first two characters and
                        // prefixes WWF, so a request WWxyz is compared as WWFxyz. Substring throws
                        // ArgumentOutOfRangeException for a request shorter than two characters.
                        // The break keeps the first matching row.
                        if (strSects[i1].ToUpper() == "WWF" + strSect.Substring(2, strSect.Length - 2))
                        {
                            // On an exact hit, strSect1 takes the row's own spelling from the
                            // table with no asterisk, and Loc1 becomes that row's 1-based
                            // position.
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    // Nearest-size search, entered only when no row matched by name. This case
                    // searches the rows already loaded above, whereas most other branches call
                    // their Read method again before searching.
                    if (founded1 == false)
                    {
                        // The original WW form of the request, not the WWF form used in the name
                        // test, is parsed with mode 2, while each row below is parsed with mode 3.
                        // Only this call's result decides the path: when it is false, no pass runs
                        // and the defaults stand.
                        bool RetOK = GetHtWt(strSect, 2, out Ht, out Wt);

                        // 2345 is the starting value for both best-so-far values. A row is taken
                        // only when it is at least as close to the request as 2345 is. For
                        // example, a requested weight of 3000 against rows of at most 500 gives
                        // distances of 2500 against 655, so no row is chosen.
                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            // First pass: settles on the table height nearest the requested one
                            // without choosing a row yet. Because the test is <=, a tie goes to
                            // the later row. For a request of 310 and rows of 250, 300 and 320,
                            // DiffHt1 moves from 2345 to 250 (60 against 2035), to 300 (10 against
                            // 60), then to 320 (10 against 10).
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 3, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            // Second pass: considers only rows whose height lies within View.zero0
                            // of the height chosen above, and among them keeps the weight nearest
                            // the request. The outputs are overwritten on every row at least as
                            // close as the best so far, so they end on the last such row in table
                            // order.
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 3, out Ht1, out Wt1);


                                // Example of the weight test inside one height group: for a
                                // requested weight of 60 and rows weighing 45, 67 and 90, DiffWt1
                                // goes from 2345 to 45 (15 against 2285), then to 67 (7 against
                                // 15). The 90 row is rejected (30 against 7), so the 67 row is
                                // returned.
                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    // The appended asterisk is how the result marks an approximate
                                    // match; an exact hit above never carries one.
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            // Reached when the request cannot be parsed into a height and a
                            // weight. No row is chosen, so strSect1 stays the unmodified input and
                            // Loc1 stays 1.
                            strShape = "CY";
                        }
                    }
                }
                break;
            case "W":
                // Every W branch compares the request unchanged and parses both the request and
                // each row with mode 1, so both sides of each distance are read the same way.
                if (strNation == "C")
                {
                    // Loads the Canadian W rows; Lines from this call bounds the name loop that
                    // follows.
                    ReadCanadian("W", "TAG", strSects, out Lines);
                    bool founded1;

                    founded1 = false;
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        // Compares the full uppercased request, prefix included, with each
                        // uppercased row. No rewriting of the name takes place in this case,
                        // unlike the WW case.
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    // Only a miss in the loop above leads here. After a hit, founded1 is true and
                    // control goes straight to the break of this case.
                    if (founded1 == false)
                    {
                        // Loads the same table again before the nearest search, so strSects and
                        // Lines are reassigned by this call.
                        ReadCanadian("W", "TAG", strSects, out Lines);

                        // Mode 1 here matches the mode passed for every row below. If this parse
                        // fails, the whole nearest search is skipped, because rows are parsed only
                        // inside the RetOK branch.
                        bool RetOK = GetHtWt(strSect, 1, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            // Height pass over the Canadian W rows. It ends with DiffHt1 on the
                            // row height nearest the request, and a tie goes to the later row.
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            // Weight pass over the same rows. Only rows in the chosen height group
                            // can become the result.
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);


                                // Rows outside the chosen height group never update the outputs
                                // here, even when their weight is nearer to the request. Height is
                                // settled first, and weight only decides within that group.
                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "A")
                {
                    // The American W branch follows the Canadian one step for step, with
                    // ReadAmerican supplying the rows for both the name test and the size search.
                    bool founded1;
                    founded1 = false;
                    ReadAmerican("W", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        // Reloads the American W rows before parsing the request; Lines is
                        // reassigned here too.
                        ReadAmerican("W", "TAG", strSects, out Lines);
                        bool RetOK = GetHtWt(strSect, 1, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);


                                // The outputs change only inside this test. A chosen height group
                                // with no weight at least as close to the request as 2345
                                // therefore leaves the defaults in place, even though a height was
                                // chosen.
                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "H")
                {
                    // The Chinese W branch reads ReadChinese's table and otherwise runs the same
                    // exact-then-nearest steps as the Canadian and American branches.
                    ReadChinese("W", "TAG", strSects, out Lines);
                    bool founded1;

                    founded1 = false;
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        // Reloads the Chinese W rows for the size search.
                        ReadChinese("W", "TAG", strSects, out Lines);
                        bool RetOK = GetHtWt(strSect, 1, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            // Weight pass limited to the chosen height group. The last row in
                            // table order that is at least as close as every earlier one becomes
                            // the result, marked with an asterisk.
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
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
                    // A nation other than "C", "A" or "H" does no lookup for W, so the defaults
                    // are returned.
                    strShape = "CY";
                }
                break;
            case "HP":
                // The HP case has only "C" and "A" branches. It parses both the request and the
                // rows with mode 2, not the W case's mode 1.
                if (strNation == "C")
                {
                    ReadCanadian("HP", "TAG", strSects, out Lines);
                    bool founded1;
                    founded1 = false;
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadCanadian("HP", "TAG", strSects, out Lines);
                        // Mode 2 is passed for the request here and for each row below. Because
                        // the same mode is used on both sides, each distance compares values
                        // parsed the same way.
                        bool RetOK = GetHtWt(strSect, 2, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            // Second pass of the Canadian HP search: the nearest weight within the
                            // chosen height group decides the result.
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "A")
                {
                    bool founded1;
                    founded1 = false;
                    // The American HP branch loads ReadAmerican's HP table before its name test,
                    // and again before the size search.
                    ReadAmerican("HP", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadAmerican("HP", "TAG", strSects, out Lines);
                        // Mode 2 parse of the American HP request; a false result skips both
                        // passes.
                        bool RetOK = GetHtWt(strSect, 2, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);


                                // As in every two-value branch, a row must lie in the chosen
                                // height group before its weight can replace the best so far.
                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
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
                    // HP requests for the "H" nation or any other unhandled nation end here with
                    // the defaults.
                    strShape = "CY";
                }
                break;
            case "S":
                // The S case handles only "C" and "A", like HP, but parses with mode 1 on both
                // sides.
                if (strNation == "C")
                {
                    ReadCanadian("S", "TAG", strSects, out Lines);
                    bool founded1;
                    founded1 = false;
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadCanadian("S", "TAG", strSects, out Lines);
                        // Mode 1 parse of the Canadian S request. When it fails, no row is
                        // examined for size and the defaults are returned.
                        bool RetOK = GetHtWt(strSect, 1, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "A")
                {
                    bool founded1;
                    founded1 = false;
                    // The American S branch mirrors the Canadian one, with ReadAmerican supplying
                    // the rows.
                    ReadAmerican("S", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadAmerican("S", "TAG", strSects, out Lines);
                        bool RetOK = GetHtWt(strSect, 1, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);


                                // Ties in weight within the height group go to the later row, so
                                // table order decides between equally close rows.
                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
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
                break;
            case "M":
                // The M case handles "C" and "A" with mode 1 on both sides, taking the same steps
                // as the S case.
                if (strNation == "C")
                {
                    ReadCanadian("M", "TAG", strSects, out Lines);
                    bool founded1;
                    founded1 = false;
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadCanadian("M", "TAG", strSects, out Lines);
                        bool RetOK = GetHtWt(strSect, 1, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "A")
                {
                    bool founded1;
                    founded1 = false;
                    // American M rows for the name test; the size search below loads them again.
                    ReadAmerican("M", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadAmerican("M", "TAG", strSects, out Lines);
                        // Mode 1 parse of the American M request; its result alone decides whether
                        // the two passes run.
                        bool RetOK = GetHtWt(strSect, 1, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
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
                break;
            case "C":
                // Here "C" is the shape code, and strNation is tested separately. The case handles
                // all three nations and parses with mode 1 on both sides.
                if (strNation == "C")
                {

                    ReadCanadian("C", "TAG", strSects, out Lines);
                    bool founded1;
                    founded1 = false;
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        // Reloads the Canadian C rows before the size search.
                        ReadCanadian("C", "TAG", strSects, out Lines);
                        bool RetOK = GetHtWt(strSect, 1, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "A")
                {
                    bool founded1;

                    founded1 = false;
                    // American C rows for the name test; the size search reloads them before
                    // parsing.
                    ReadAmerican("C", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadAmerican("C", "TAG", strSects, out Lines);
                        bool RetOK = GetHtWt(strSect, 1, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "H")
                {
                    // In the Chinese C branch, ReadChinese supplies the rows; every other step
                    // matches the Canadian and American branches.
                    ReadChinese("C", "TAG", strSects, out Lines);
                    bool founded1;

                    founded1 = false;
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadChinese("C", "TAG", strSects, out Lines);
                        bool RetOK = GetHtWt(strSect, 1, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 1, out Ht1, out Wt1);


                                // Weight test within the chosen height group; on success the row's
                                // spelling with an asterisk, and its 1-based position, become the
                                // result.
                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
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
                break;


            case "MC":
                // The MC case handles "C" and "A" and parses with mode 2 on both sides, as the HP
                // case does.
                if (strNation == "C")
                {

                    ReadCanadian("MC", "TAG", strSects, out Lines);
                    bool founded1;

                    founded1 = false;
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadCanadian("MC", "TAG", strSects, out Lines);
                        // Mode 2 parse of the Canadian MC request for the size search.
                        bool RetOK = GetHtWt(strSect, 2, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "A")
                {
                    bool founded1;

                    founded1 = false;
                    ReadAmerican("MC", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadAmerican("MC", "TAG", strSects, out Lines);
                        // Mode 2 parse of the American MC request. The rows below are parsed with
                        // the same mode.
                        bool RetOK = GetHtWt(strSect, 2, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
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
                    // Any nation other than "C" or "A", including "H", returns the defaults for
                    // MC.
                    strShape = "CY";
                }

                break;




            case "WT":
                // The WT case handles all three nations and uses mode 2 on both sides.
                if (strNation == "C")
                {

                    ReadCanadian("WT", "TAG", strSects, out Lines);
                    bool founded1;

                    founded1 = false;
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadCanadian("WT", "TAG", strSects, out Lines);
                        // Mode 2 parse of the Canadian WT request; a failure leaves the defaults.
                        bool RetOK = GetHtWt(strSect, 2, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "A")
                {
                    bool founded1;

                    founded1 = false;
                    ReadAmerican("WT", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadAmerican("WT", "TAG", strSects, out Lines);
                        // Mode 2 parse of the American WT request after the reload above.
                        bool RetOK = GetHtWt(strSect, 2, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "H")
                {
                    // ReadChinese supplies the WT rows for the Chinese branch's name test.
                    ReadChinese("WT", "TAG", strSects, out Lines);
                    bool founded1;

                    founded1 = false;
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadChinese("WT", "TAG", strSects, out Lines);
                        // Mode 2 parse of the Chinese WT request. The two passes below follow the
                        // same height-then-weight rule as every two-value branch.
                        bool RetOK = GetHtWt(strSect, 2, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 2, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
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
                    // A nation other than "C", "A" or "H" returns the defaults for WT.
                    strShape = "CY";
                }
                break;


            case "P":
                // The P case searches each nation's PIPE table and parses with mode 3 on both
                // sides. Each nation branch ends with its own break, while the else branch reaches
                // the shared break of the case. Both ways leave the switch with the outputs as the
                // branch set them.
                if (strNation == "C")
                {
                    bool founded1;
                    founded1 = false;
                    ReadCanadian("PIPE", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadCanadian("PIPE", "TAG", strSects, out Lines);
                        // For the Canadian PIPE table, the request is compared and parsed as
                        // given, with no prefix rewrite.
                        bool RetOK = GetHtWt(strSect, 3, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 3, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 3, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                    // Leaves the switch straight from the Canadian branch.
                    break;
                }
                else if (strNation == "A")
                {
                    // The request's first four characters are replaced with HSS before anything
                    // else, so a request abcdREST is compared and parsed as HSSREST. A request
                    // shorter than four characters makes Substring throw
                    // ArgumentOutOfRangeException. A request of exactly four characters becomes
                    // plain HSS.
                    strSect = "HSS" + strSect.Substring(4, strSect.Length - 4);
                    bool founded1;

                    founded1 = false;
                    // The rewritten name is matched against the American PIPE table. On an exact
                    // hit, strSect1 is that table's row, not the caller's spelling.
                    ReadAmerican("PIPE", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadAmerican("PIPE", "TAG", strSects, out Lines);
                        // The rewritten name, not the caller's, is what mode 3 parses here.
                        bool RetOK = GetHtWt(strSect, 3, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 3, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 3, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                    break;
                }
                else if (strNation == "H")
                {

                    bool founded1;
                    founded1 = false;
                    // The Chinese branch uses the request as given, like the Canadian branch; only
                    // the American branch rewrites it.
                    ReadChinese("PIPE", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadChinese("PIPE", "TAG", strSects, out Lines);
                        // Mode 3 parse of the Chinese request against the PIPE rows reloaded just
                        // above.
                        bool RetOK = GetHtWt(strSect, 3, out Ht, out Wt);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 3, out Ht1, out Wt1);

                                if (Mathf.Abs(Ht1 - Ht) <= (Mathf.Abs(DiffHt1 - Ht)))
                                {
                                    DiffHt1 = Ht1;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWt(strSects[i1].ToUpper(), 3, out Ht1, out Wt1);


                                if ((Mathf.Abs(Ht1 - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt1 - Wt) <= Mathf.Abs(DiffWt1 - Wt)))
                                {
                                    DiffWt1 = Wt1;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                    break;
                }
                else
                {
                    // An unhandled nation leaves the P request at its defaults and falls to the
                    // case's break.
                    strShape = "CY";
                }
                break;


            case "HSS":
                // The HSS case searches on three values parsed by GetHtWtTk: height, weight and
                // thickness. In every nation, the request is parsed with mode 2 and each row with
                // mode 3.
                if (strNation == "C")
                {
                    bool founded1;
                    founded1 = false;
                    ReadCanadian("HSS", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadCanadian("HSS", "TAG", strSects, out Lines);
                        // GetHtWtTk fills Ht2, Wt2 and Tk2 with the request's values; the loops
                        // below reuse Ht, Wt and Tk for each row.
                        bool RetOK = GetHtWtTk(strSect, 2, out Ht2, out Wt2, out Tk2);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        // The thickness starting value is 1000 rather than 2345. A row's thickness
                        // must lie at least as close to the request as 1000 does for that row to
                        // be chosen.
                        DiffTk1 = 1000;
                        if (RetOK)
                        {
                            // Height pass: DiffHt1 ends on the row height nearest Ht2, and a tie
                            // goes to the later row.
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 3, out Ht, out Wt, out Tk);
                                if (Mathf.Abs(Ht - Ht2) <= (Mathf.Abs(DiffHt1 - Ht2)))

                                {
                                    DiffHt1 = Ht;
                                }
                            }
                            // The second pass only narrows DiffWt1 to the nearest weight within
                            // the chosen height group. Unlike the two-value branches, it writes no
                            // output.
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 3, out Ht, out Wt, out Tk);
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - Wt2) <= Mathf.Abs(DiffWt1 - Wt2)))

                                {
                                    DiffWt1 = Wt;
                                }
                            }
                            // Third pass: among rows matching both the chosen height and the
                            // chosen weight within View.zero0, the nearest thickness wins. This is
                            // the only step that writes strSect1 and Loc1.
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 3, out Ht, out Wt, out Tk);
                                // Take a request of 150 by 100 by 8 and rows (152, 102, 6.4),
                                // (152, 102, 8.0) and (152, 76, 8.0), with View.zero0 smaller than
                                // the gaps involved. The height pass settles on 152, and the
                                // weight pass on 102 (2 against 24). This test then takes the
                                // first row (1.6 against 992) and replaces it with the second (0
                                // against 1.6).
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - DiffWt1) <= View.zero0) & (Mathf.Abs(Tk - Tk2) <= Mathf.Abs(DiffTk1 - Tk2)))

                                {
                                    DiffTk1 = Tk;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "A")
                {
                    // As in the American P branch, the first four characters give way to HSS
                    // before the name test. The rewritten name is then parsed with mode 2, like
                    // the other HSS requests.
                    strSect = "HSS" + strSect.Substring(4, strSect.Length - 4);
                    bool founded1;
                    founded1 = false;
                    ReadAmerican("HSS", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadAmerican("HSS", "TAG", strSects, out Lines);
                        // Mode 2 parse of the rewritten American request; the rows below are
                        // parsed with mode 3.
                        bool RetOK = GetHtWtTk(strSect, 2, out Ht2, out Wt2, out Tk2);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        DiffTk1 = 1000;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 3, out Ht, out Wt, out Tk);
                                if (Mathf.Abs(Ht - Ht2) <= (Mathf.Abs(DiffHt1 - Ht2)))

                                {
                                    DiffHt1 = Ht;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 3, out Ht, out Wt, out Tk);
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - Wt2) <= Mathf.Abs(DiffWt1 - Wt2)))

                                {
                                    DiffWt1 = Wt;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 3, out Ht, out Wt, out Tk);
                                // All three conditions must hold at once. A row with the right
                                // thickness but a weight outside the chosen group is never
                                // returned.
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - DiffWt1) <= View.zero0) & (Mathf.Abs(Tk - Tk2) <= Mathf.Abs(DiffTk1 - Tk2)))

                                {
                                    DiffTk1 = Tk;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "H")
                {
                    bool founded1;
                    founded1 = false;
                    // Chinese HSS rows are matched against the request as given, without the
                    // American branch's rewrite.
                    ReadChinese("HSS", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        ReadChinese("HSS", "TAG", strSects, out Lines);
                        // Mode 2 parse of the Chinese HSS request, followed by the same three
                        // passes as the other nations.
                        bool RetOK = GetHtWtTk(strSect, 2, out Ht2, out Wt2, out Tk2);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        DiffTk1 = 1000;
                        if (RetOK)
                        {
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 3, out Ht, out Wt, out Tk);
                                if (Mathf.Abs(Ht - Ht2) <= (Mathf.Abs(DiffHt1 - Ht2)))

                                {
                                    DiffHt1 = Ht;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 3, out Ht, out Wt, out Tk);
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - Wt2) <= Mathf.Abs(DiffWt1 - Wt2)))

                                {
                                    DiffWt1 = Wt;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 3, out Ht, out Wt, out Tk);
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - DiffWt1) <= View.zero0) & (Mathf.Abs(Tk - Tk2) <= Mathf.Abs(DiffTk1 - Tk2)))

                                {
                                    DiffTk1 = Tk;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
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
                break;

            case "L":
                // The L case also searches on height, weight and thickness, but parses both the
                // request and the rows with mode 1. The table is read again only after the request
                // parses, inside the RetOK branch.
                if (strNation == "C")
                {
                    bool founded1;
                    founded1 = false;
                    ReadCanadian("L", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        // If this parse fails, the table is not read again and no pass runs.
                        bool RetOK = GetHtWtTk(strSect, 1, out Ht2, out Wt2, out Tk2);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        DiffTk1 = 1000;
                        if (RetOK)
                        {
                            // Reload placed inside the success branch, so a failed parse costs no
                            // second read.
                            ReadCanadian("L", "TAG", strSects, out Lines);
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if (Mathf.Abs(Ht - Ht2) <= (Mathf.Abs(DiffHt1 - Ht2)))

                                {
                                    DiffHt1 = Ht;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                // Weight narrowing, as in the HSS case, writes no output; only the
                                // thickness pass below does.
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - Wt2) <= Mathf.Abs(DiffWt1 - Wt2)))

                                {
                                    DiffWt1 = Wt;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                // Height and weight must lie within View.zero0 of the chosen
                                // values, and the thickness nearest Tk2 then decides, with a tie
                                // going to the later row.
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - DiffWt1) <= View.zero0) & (Mathf.Abs(Tk - Tk2) <= Mathf.Abs(DiffTk1 - Tk2)))

                                {
                                    DiffTk1 = Tk;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "A")
                {
                    bool founded1;
                    founded1 = false;
                    // American L rows for the name test, which uses the request as given.
                    ReadAmerican("L", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        bool RetOK = GetHtWtTk(strSect, 1, out Ht2, out Wt2, out Tk2);
                        // Only the American L and LD/SD branches scale the requested thickness, by
                        // 1/16. A parsed 8 becomes 0.5 and a parsed 6 becomes 0.375, while table
                        // thicknesses are compared as parsed. The division runs before RetOK is
                        // checked, but its result is used only when the parse succeeded.
                        Tk2 = Tk2 / 16;
                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        DiffTk1 = 1000;
                        if (RetOK)
                        {
                            // Reloads the American L rows only after the request parsed.
                            ReadAmerican("L", "TAG", strSects, out Lines);
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if (Mathf.Abs(Ht - Ht2) <= (Mathf.Abs(DiffHt1 - Ht2)))

                                {
                                    DiffHt1 = Ht;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - Wt2) <= Mathf.Abs(DiffWt1 - Wt2)))

                                {
                                    DiffWt1 = Wt;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                // Compares each row's thickness with the scaled Tk2, so a row is
                                // chosen by its distance from one sixteenth of the parsed request
                                // value.
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - DiffWt1) <= View.zero0) & (Mathf.Abs(Tk - Tk2) <= Mathf.Abs(DiffTk1 - Tk2)))

                                {
                                    DiffTk1 = Tk;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "H")
                {
                    bool founded1;
                    founded1 = false;
                    // The Chinese L branch applies no thickness scaling, unlike the American
                    // branch.
                    ReadChinese("L", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        // Mode 1 parse of the Chinese L request; failure skips the reload and the
                        // passes.
                        bool RetOK = GetHtWtTk(strSect, 1, out Ht2, out Wt2, out Tk2);
                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        DiffTk1 = 1000;
                        if (RetOK)
                        {
                            ReadChinese("L", "TAG", strSects, out Lines);
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if (Mathf.Abs(Ht - Ht2) <= (Mathf.Abs(DiffHt1 - Ht2)))

                                {
                                    DiffHt1 = Ht;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - Wt2) <= Mathf.Abs(DiffWt1 - Wt2)))

                                {
                                    DiffWt1 = Wt;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                // For a request thickness of 10 and group rows of 8, 10 and 12,
                                // DiffTk1 goes from 1000 to 8 (2 against 990), then to 10 (0
                                // against 2). The 12 row is rejected (2 against 0), so the 10 row
                                // is returned.
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - DiffWt1) <= View.zero0) & (Mathf.Abs(Tk - Tk2) <= Mathf.Abs(DiffTk1 - Tk2)))

                                {
                                    DiffTk1 = Tk;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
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
                    // Any nation other than "C", "A" or "H" returns the defaults for L.
                    strShape = "CY";
                }
                break;


            // LD and SD share one body, which searches the nation's L table with the same steps as
            // the L case.
            case "LD":
            case "SD":
                if (strNation == "C")
                {
                    bool founded1;
                    founded1 = false;
                    // The exact test compares the request as given against the L row names. It
                    // hits only a row whose uppercased name equals the trimmed, uppercased
                    // request.
                    ReadCanadian("L", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        // Mode 1 parse of the request into height, weight and thickness, as in the
                        // L case.
                        bool RetOK = GetHtWtTk(strSect, 1, out Ht2, out Wt2, out Tk2);

                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        DiffTk1 = 1000;
                        if (RetOK)
                        {
                            // Reloads the Canadian L rows only after a successful parse.
                            ReadCanadian("L", "TAG", strSects, out Lines);
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if (Mathf.Abs(Ht - Ht2) <= (Mathf.Abs(DiffHt1 - Ht2)))

                                {
                                    DiffHt1 = Ht;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - Wt2) <= Mathf.Abs(DiffWt1 - Wt2)))

                                {
                                    DiffWt1 = Wt;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - DiffWt1) <= View.zero0) & (Mathf.Abs(Tk - Tk2) <= Mathf.Abs(DiffTk1 - Tk2)))

                                {
                                    DiffTk1 = Tk;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "A")
                {
                    bool founded1;
                    founded1 = false;
                    // The American branch reads ReadAmerican's L table for the name test.
                    ReadAmerican("L", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        bool RetOK = GetHtWtTk(strSect, 1, out Ht2, out Wt2, out Tk2);
                        // The same 1/16 scaling of the requested thickness as in the American L
                        // branch; the rows stay unscaled.
                        Tk2 = Tk2 / 16;
                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        DiffTk1 = 1000;
                        if (RetOK)
                        {
                            // Reloads the American L rows for the three passes.
                            ReadAmerican("L", "TAG", strSects, out Lines);
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if (Mathf.Abs(Ht - Ht2) <= (Mathf.Abs(DiffHt1 - Ht2)))

                                {
                                    DiffHt1 = Ht;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - Wt2) <= Mathf.Abs(DiffWt1 - Wt2)))

                                {
                                    DiffWt1 = Wt;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - DiffWt1) <= View.zero0) & (Mathf.Abs(Tk - Tk2) <= Mathf.Abs(DiffTk1 - Tk2)))

                                {
                                    DiffTk1 = Tk;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
                                }
                            }
                        }
                        else
                        {
                            strShape = "CY";
                        }
                    }
                }
                else if (strNation == "H")
                {
                    bool founded1;
                    founded1 = false;
                    // The Chinese branch reads ReadChinese's L table and applies no thickness
                    // scaling.
                    ReadChinese("L", "TAG", strSects, out Lines);
                    for (int i1 = 0; i1 < Lines; i1++)
                    {
                        if (strSects[i1].ToUpper() == strSect)
                        {
                            Loc1 = i1 + 1;
                            strSect1 = strSects[i1];
                            founded1 = true;
                            break;
                        }
                    }

                    if (founded1 == false)
                    {
                        // Mode 1 parse; the reload and passes below run only on success.
                        bool RetOK = GetHtWtTk(strSect, 1, out Ht2, out Wt2, out Tk2);
                        DiffHt1 = 2345;
                        DiffWt1 = 2345;
                        DiffTk1 = 1000;
                        if (RetOK)
                        {
                            ReadChinese("L", "TAG", strSects, out Lines);
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if (Mathf.Abs(Ht - Ht2) <= (Mathf.Abs(DiffHt1 - Ht2)))

                                {
                                    DiffHt1 = Ht;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - Wt2) <= Mathf.Abs(DiffWt1 - Wt2)))

                                {
                                    DiffWt1 = Wt;
                                }
                            }
                            for (int i1 = 0; i1 < Lines; i1++)
                            {
                                GetHtWtTk(strSects[i1].ToUpper(), 1, out Ht, out Wt, out Tk);
                                if ((Mathf.Abs(Ht - DiffHt1) <= View.zero0) & (Mathf.Abs(Wt - DiffWt1) <= View.zero0) & (Mathf.Abs(Tk - Tk2) <= Mathf.Abs(DiffTk1 - Tk2)))

                                {
                                    DiffTk1 = Tk;
                                    strSect1 = strSects[i1] + "*";
                                    Loc1 = i1 + 1;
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
                    // An unhandled nation leaves LD and SD requests at their defaults.
                    strShape = "CY";
                }
                // Nothing runs after the switch. Whatever the matched branch left in strSect1 and
                // Loc1 is what the caller receives.
                break;
        }
    }
}
