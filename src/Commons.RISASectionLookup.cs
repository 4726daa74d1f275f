/*
 * Matches a free-text steel section name against a national section table and returns a shape
 * code, the matched or nearest table tag, and that tag's 1-based position. FindRISASection first
 * normalizes the name by uppercasing it, rewriting CY and PIP prefixes and trimming it. It then
 * classifies the name into one shape code by the letters it contains. At most one shape block then
 * searches a table that ReadCanadian or ReadAmerican loads into aTag: first for an exact tag, then
 * for the entry nearest in height, then weight, then (for HSS, L and 2L) thickness, as parsed by
 * GetHtWt or GetHtWtTk. A name that cannot be parsed, or an unknown nation code, turns the shape
 * into CY.
 */
using System;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public partial class Commons : MonoBehaviour
{
    // Convert to generic storey section
    public void FindRISASection(string strSect, string strNation, out string strShape,  out string strSect1, out int Loc1)
    {
        // Max sections 500
        string[] aTag = new string[500];
        // Each ReadCanadian or ReadAmerican call sets Num through its out parameter, and Num
        // bounds every loop over aTag that follows that call.
        int Num = 0;
        // These are the results returned when no block finds a match. strShape is W, strSect1 is
        // the caller's text exactly as passed (before uppercasing or trimming), and Loc1 is 1.
        // They also survive unchanged when the shape ends up as CY or R, because no block below
        // handles those codes.
        strShape = "W"; strSect1 = strSect; Loc1 = 1;
        // Uppercasing makes every later Contains test case-sensitive only against capital letters.
        // Table tags are also uppercased before comparison, so the exact match ignores case on
        // both sides. A null strSect throws NullReferenceException here.
        strSect = strSect.ToUpper();
        // Any name containing CY has its first two characters replaced by Q, so CY10 becomes Q10.
        // Without this step the C in CY10 would later satisfy the C test. With it, Q10 matches
        // none of the tests and falls through to CY.
        if (strSect.Contains("CY"))  strSect = "Q" +  strSect.Substring(2, (strSect.Length - 2));
        // A name containing PIP has its first three characters replaced by HSS, so PIP4X0.25
        // becomes HSS4X0.25. The name is then classified by the HSS tests in the chain below.
        if (strSect.Contains("PIP")) strSect = "HSS" + strSect.Substring(3, (strSect.Length - 3));
        else if (strSect.Contains("P") && !strSect.Contains("H")) strShape = "CY";
        // Trimming runs after the two prefix rewrites. Any leading spaces therefore count among
        // the characters those Substring calls drop: " CY10" becomes QY10.
        strSect = strSect.Trim();
        // The first test that holds sets the shape, and every branch assigns strShape, so this
        // chain overrides the earlier assignment. W is tried first but skipped when T or F is
        // present, so WT10 reaches the WT test and WWF500 reaches the WWF test. HSS splits on
        // GetNumX returning 2 (HSS) or 1 (P), and any -A suffix skips both HSS tests. An empty
        // name reaches Substring(0, 1) in the L test, which throws ArgumentOutOfRangeException.
        if (strSect.Contains("W")  && !strSect.Contains("T") && !strSect.Contains("F")) strShape = "W";
        else if (strSect.Contains("WT") || strSect.Contains("MT") || strSect.Contains("ST")) strShape = "WT";
        else if (strSect.Contains("C") && !strSect.Contains("M")) strShape = "C";
        else if (strSect.Contains("MC")) strShape = "MC";
        else if (!strSect.Contains("LL") && !strSect.Contains("2L") && strSect.Substring(0, 1).ToUpper() == "L") strShape = "L";
        else if (strSect.Contains("LL") || strSect.Contains("2L")) strShape = "2L";
        else if (strSect.Contains("HSS") && GetNumX(strSect) == 2 && !strSect.Contains("-A")) strShape = "HSS";
        else if (strSect.Contains("HSS") && GetNumX(strSect) == 1 && !strSect.Contains("-A")) strShape = "P";
        else if (strSect.Contains("R"))   strShape = "R";
        else if (strSect.Contains("S") && !strSect.Contains("H") && !strSect.Contains("T")) strShape = "S";
        else if (strSect.Contains("HP"))  strShape = "HP";
        else if (strSect.Contains("M") && !strSect.Contains("C") && !strSect.Contains("T")) strShape = "M";
        else if (strSect.Contains("WWF")) strShape = "WWF";
        else strShape = "CY";

        // Tr variables hold the values parsed from the requested name. Variables ending in 1 hold
        // the best table match found so far. Variables ending in 2 hold the table entry currently
        // being examined.
        float HeightTr,  WeightTr, Height1, Height2, Weight1, Weight2, Thick1, Thick2, ThickTr;
        // WWF has no nation branch. It always reads the Canadian table, whatever strNation holds.
        if (strShape == "WWF")
        {
            
            // Check Existing Section for Exact Match
            ReadCanadian("WWF", "TAG", aTag, out Num);
            // Found records whether the exact search succeeded, and it alone decides whether the
            // nearest-entry search runs.
            bool Found = false;
            for (int i = 0; i < Num; i++)
            {
                // strSect is already uppercased and trimmed, so the uppercased table tag must
                // equal it exactly. The first equal entry wins and the loop breaks. Loc1 becomes i
                // + 1, and strSect1 takes the tag in its table spelling, without any marker.
                if (aTag[i].ToUpper() == strSect)
                {
                    Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                }
            }
            // The fallback runs only when the name parses. If GetHtWt returns false, the shape
            // becomes CY and strSect1 and Loc1 keep their defaults.
            if (!Found)
            {
                // WWF names are parsed in mode 3, both the request here and each table tag below.
                // Only this call's bool result is checked. The per-entry calls in the loops ignore
                // their return values.
                if (GetHtWt(strSect, 3, out HeightTr, out WeightTr))
                {
                    // Height1 and Weight1 start at 2345. Any entry whose distance to the requested
                    // value is no larger than the start's distance replaces the start.
                    Height1 = 2345;
                    Weight1 = 2345;
                    for (int i = 0; i < Num; i++)
                    {
                        GetHtWt(aTag[i].ToUpper(), 3, out Height2, out Weight2);
                        // Pass one finds the table height nearest the requested height. Because
                        // the test is <=, a later entry wins a tie. For a requested height of 600
                        // and table heights 590 then 610, Height1 becomes 590 and then 610, since
                        // both lie 10 away.
                        if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                        {
                            Height1 = Height2;
                        }
                    }
                    for (int i = 0; i < Num; i++)
                    {
                        GetHtWt(aTag[i].ToUpper(), 3, out Height2, out Weight2);
                        // Pass two considers only entries whose height lies within View.zero0 of
                        // the height chosen in pass one. Among those, it keeps the weight nearest
                        // the requested weight, and a later entry again wins a tie. Each
                        // improvement overwrites strSect1 and Loc1, so the last winner is
                        // returned.
                        if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                        {
                            Weight1 = Weight2;
                            // The trailing * distinguishes a nearest-entry result from an exact
                            // tag in strSect1. Loc1 still gives that entry's 1-based position in
                            // aTag.
                            strSect1 = aTag[i] + "*";
                            Loc1 = i + 1;
                        }
                    }
                }
                else { strShape = "CY"; }
            }
        }
        
        // Each shape block tests strShape on its own and can change it only to CY, which no block
        // handles. So even though these are separate if statements, at most one block does any
        // work.
        if (strShape == "W")
        {
            // Nation C selects the Canadian W table and A selects the American one. Any other
            // nation code turns the shape into CY without searching a table.
            if (strNation == "C")
            {
                ReadCanadian("W", "TAG", aTag, out Num);
                bool Found = false;
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    // The same table is read into aTag again before the nearest search, and Num is
                    // reset from this read.
                    ReadCanadian("W", "TAG", aTag, out Num);
                    // W names use parse mode 1 for the request and for every table tag, so both
                    // sides of each distance are parsed the same way.
                    if (GetHtWt(strSect, 1, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345;
                        Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            // Example: requested weight 113, and the chosen height appears at
                            // indexes 3 and 4 with weights 100 and 120. Index 3 is 13 away and
                            // replaces 2345, so Loc1 is 4. Index 4 is 7 away and wins, so Loc1
                            // ends at 5.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else if (strNation == "A")
            {
                bool Found = false;
                 // The American W table is searched the same way, with aTag and Num now filled by
                 // ReadAmerican.
                 ReadAmerican("W", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                       Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadAmerican("W", "TAG", aTag, out Num);
                    // Mode 1 again for American W names. If parsing fails, the shape becomes CY,
                    // just as in the Canadian branch.
                    if (GetHtWt(strSect, 1, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            // If no entry's height lies within View.zero0 of Height1, no entry is
                            // chosen. That happens, for example, when Num is 0 and Height1 is
                            // still 2345. strSect1 and Loc1 then keep their defaults while the
                            // shape stays W.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else { strShape = "CY"; }
        }

        // HP names are parsed in mode 2 on both sides of the comparison, whereas W, S, M and C use
        // mode 1.
        if (strShape == "HP")
        {
            if (strNation == "C")
            {
                // The Canadian HP table fills aTag, and the exact search runs over its Num
                // entries.
                ReadCanadian("HP", "TAG", aTag, out Num);
                bool Found = false;
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadCanadian("HP", "TAG", aTag, out Num);
                    // The nearest search runs only when the HP name parses in mode 2. Otherwise
                    // the shape falls back to CY.
                    if (GetHtWt(strSect, 2, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 2, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 2, out Height2, out Weight2);

                            // Within the height chosen in pass one, the weight nearest the request
                            // is kept. strSect1 gets the * marker and Loc1 that entry's 1-based
                            // index.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;   
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else if (strNation == "A")
            {
                bool Found = false;
                // The American HP table is searched with the same exact-then-nearest order and the
                // same mode 2 parsing.
                ReadAmerican("HP", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadAmerican("HP", "TAG", aTag, out Num);
                    if (GetHtWt(strSect, 2, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 2, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 2, out Height2, out Weight2);
                            // Entries whose height differs from Height1 by more than View.zero0
                            // are ignored here, however close their weight is.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else { strShape = "CY"; }
        }
        
        // This block is reached only for names with S but neither H nor T, so HSS and ST names
        // never arrive here.
        if (strShape == "S")
        {
            if (strNation == "C")
            {
                // The Canadian S table is loaded; an exact tag match ends the search at the first
                // hit.
                ReadCanadian("S", "TAG", aTag, out Num);
                bool Found = false;
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadCanadian("S", "TAG", aTag, out Num);
                    // S names use parse mode 1. A false result makes the shape CY instead of
                    // searching for a nearest entry.
                    if (GetHtWt(strSect, 1, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else if (strNation == "A")
            {
                bool Found = false;
                // The American S table goes through the same two-pass nearest search when no tag
                // matches exactly.
                ReadAmerican("S", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadAmerican("S", "TAG", aTag, out Num);
                    if (GetHtWt(strSect, 1, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            // The last entry that ties on both the chosen height and the nearest
                            // weight supplies strSect1 and Loc1.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else { strShape = "CY"; }
        }
        
        // This block is reached for names with M but no C or T. MC and MT names were classified
        // earlier as MC and WT.
        if (strShape == "M")
        {
            if (strNation == "C")
            {
                // The Canadian M table is loaded. Exact matches are compared against the
                // normalized, uppercased name.
                ReadCanadian("M", "TAG", aTag, out Num);
                bool Found = false;
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadCanadian("M", "TAG", aTag, out Num);
                    // M names use parse mode 1. The table is reread just above, so aTag holds the
                    // same M tags as in the exact search.
                    if (GetHtWt(strSect, 1, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else if (strNation == "A")
            {
                bool Found = false;
                // The American M table goes through the same exact and nearest searches.
                ReadAmerican("M", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadAmerican("M", "TAG", aTag, out Num);  
                    if (GetHtWt(strSect, 1, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            // Height is the primary key and weight only breaks ties within
                            // View.zero0 of that height, so a closer weight at a farther height is
                            // never chosen.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else { strShape = "CY"; }
        }

        // C names contain C without M. Because CY was rewritten to Q earlier, CY names never
        // arrive here.
        if (strShape == "C")
        {
            if (strNation == "C")
            {
                // The Canadian C table is loaded for the exact search.
                ReadCanadian("C", "TAG", aTag, out Num);
                bool Found = false;
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadCanadian("C", "TAG", aTag, out Num);
                    // C names are parsed in mode 1. The first pass only settles Height1 and does
                    // not touch strSect1 or Loc1.
                    if (GetHtWt(strSect, 1, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else if (strNation == "A")
            {
                bool Found = false;
                // The American C table is loaded, and the same exact, then nearest, order applies.
                ReadAmerican("C", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadAmerican("C", "TAG", aTag, out Num);
                    if (GetHtWt(strSect, 1, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 1, out Height2, out Weight2);
                            // The * suffix is added to the table's own spelling of the tag, not to
                            // the caller's text.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else { strShape = "CY"; }
        }
        
        // This block handles names containing MC. They are parsed in mode 2, like HP and WT.
        if (strShape == "MC")
        {
            if (strNation == "C")
            {
                bool Found = false;
                // The Canadian MC table is loaded; the first exact tag match sets Loc1 and stops
                // the loop.
                ReadCanadian("MC", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadCanadian("MC", "TAG", aTag, out Num);
                    // If the name fails to parse in mode 2, the shape becomes CY and the defaults
                    // remain.
                    if (GetHtWt(strSect, 2, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 2, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 2, out Height2, out Weight2);

                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else if (strNation == "A")
            {
                bool Found = false;
                // The American MC table is loaded and searched the same way.
                ReadAmerican("MC", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadAmerican("MC", "TAG", aTag, out Num);
                    if (GetHtWt(strSect, 2, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 2, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 2, out Height2, out Weight2);
                            // As in the other blocks, a later entry replaces an earlier one when
                            // its weight distance is equal.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else { strShape = "CY"; }
        }
        
        // Names containing WT, MT or ST all land here and are searched in the WT table.
        if (strShape == "WT")
        {
            if (strNation == "C")
            {
                // The Canadian WT table is loaded for the exact search.
                ReadCanadian("WT", "TAG", aTag, out Num);
                bool Found = false;
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true; break;
                    }
                }
                if (!Found)
                {
                    ReadCanadian("WT", "TAG", aTag, out Num);
                    // WT names are parsed in mode 2 for both the request and the table tags.
                    if (GetHtWt(strSect, 2, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 2, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 2, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else if (strNation == "A")
            {
                bool Found = false;
                // The American WT table is loaded; the nearest search repeats the two passes on
                // it.
                ReadAmerican("WT", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadAmerican("WT", "TAG", aTag, out Num);
                    if (GetHtWt(strSect, 2, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 2, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 2, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else { strShape = "CY"; }
        }
        // This block handles HSS names for which GetNumX gave 1, including rewritten PIP names.
        // They are searched in the PIPE table, not the HSS table.
        if (strShape == "P")
        {
            if (strNation == "C")
            {
                bool Found = false;
                // The Canadian PIPE table fills aTag for the exact search.
                ReadCanadian("PIPE", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true; break;
                    }
                }
                if (!Found)
                {
                    ReadCanadian("PIPE", "TAG", aTag, out Num);
                    // The Canadian request is parsed in mode 2, while each table tag below is
                    // parsed in mode 3, so the two sides use different modes.
                    if (GetHtWt(strSect, 2, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345; Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 3, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 3, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else if (strNation == "A")
            {
                bool Found = false;
                // The American PIPE table is loaded for the exact search.
                ReadAmerican("PIPE", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadAmerican("PIPE", "TAG", aTag, out Num);
                    // The American request is parsed in mode 1, while table tags are again parsed
                    // in mode 3.
                    if (GetHtWt(strSect, 1, out HeightTr, out WeightTr))
                    {
                        Height1 = 2345;
                        Weight1 = 2345;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 3, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWt(aTag[i].ToUpper(), 3, out Height2, out Weight2);
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else { strShape = "CY"; }
        }
        
        // This block handles HSS names for which GetNumX gave 2 and that contain no -A. GetHtWtTk
        // also returns a thickness, and that thickness drives a third pass.
        if (strShape == "HSS")
        {
            if (strNation == "C")
            {
                bool Found = false;
                // The Canadian HSS table is loaded for the exact search.
                ReadCanadian("HSS", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadCanadian("HSS", "TAG", aTag, out Num);
                    // The request is parsed in mode 2 and table tags in mode 3. Thick1 starts at
                    // 1000, playing the same role for thickness as the 2345 start for height and
                    // weight.
                    if (GetHtWtTk(strSect, 2, out HeightTr, out WeightTr, out ThickTr))
                    {
                        Height1 = 2345; Weight1 = 2345; Thick1 = 1000;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 3, out Height2, out Weight2, out Thick2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 3, out Height2, out Weight2, out Thick2);
                            // In this block the weight pass only settles Weight1. It does not set
                            // strSect1 or Loc1, because the thickness pass below picks the entry.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 3, out Height2, out Weight2, out Thick2);
                            // Pass three keeps entries matching both the chosen height and the
                            // chosen weight within View.zero0 and picks the thickness nearest the
                            // request. Example: requested thickness 6, candidates 4.8 then 6.4.
                            // 4.8 is 1.2 away and replaces 1000, then 6.4 is 0.4 away and wins.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - Weight1) <= View.zero0 && Mathf.Abs((Thick2 - ThickTr)) <= Mathf.Abs((Thick1 - ThickTr)))
                            {
                                Thick1 = Thick2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else if (strNation == "A")
            {
                bool Found = false;
                // The American HSS table is loaded; the same three passes apply.
                ReadAmerican("HSS", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    ReadAmerican("HSS", "TAG", aTag, out Num);
                    if (GetHtWtTk(strSect, 2, out HeightTr, out WeightTr, out ThickTr))
                    {
                        Height1 = 2345;
                        Weight1 = 2345;
                        Thick1 = 1000;
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 3, out Height2, out Weight2, out Thick2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 3, out Height2, out Weight2, out Thick2);
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 3, out Height2, out Weight2, out Thick2);
                            // If no entry meets all three conditions, strSect1 and Loc1 stay at
                            // their defaults even though Height1 and Weight1 were found.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - Weight1) <= View.zero0 && Mathf.Abs(Thick2 - ThickTr) <= Mathf.Abs(Thick1 - ThickTr))
                            {
                                Thick1 = Thick2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else { strShape = "CY"; }
        }
        
        // This block handles names starting with L that contain neither LL nor 2L.
        if (strShape == "L")
        {
            if (strNation == "C")
            {
                bool Found = false;
                // The Canadian L table is loaded for the exact search.
                ReadCanadian("L", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    // Here the name is parsed in mode 1 before the table is reread. If parsing
                    // fails, the table is not reread and the shape becomes CY.
                    if (GetHtWtTk(strSect, 1, out HeightTr, out WeightTr, out ThickTr))
                    {
                        Height1 = 2345; Weight1 = 2345; Thick1 = 1000;
                        
                        ReadCanadian("L", "TAG", aTag, out Num);
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 1, out Height2, out Weight2, out Thick2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 1, out Height2, out Weight2, out Thick2);
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 1, out Height2, out Weight2, out Thick2);
                            // Thickness is only the final tie-breaker. An entry is eligible only
                            // if its height and weight already match the values chosen in the
                            // first two passes.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - Weight1) <= View.zero0 && Mathf.Abs(Thick2 - ThickTr) <= Mathf.Abs(Thick1 - ThickTr))
                            {
                                Thick1 = Thick2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else if (strNation == "A")
            {
                bool Found = false;
                // The American L table is loaded for the exact search.
                ReadAmerican("L", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    // The American branch divides the parsed thickness by 16 before comparing it,
                    // so a parsed 8 becomes 0.5. Table thicknesses are not divided. The division
                    // happens even when parsing fails, but the result is then unused.
                    bool GotIt = GetHtWtTk(strSect, 1, out HeightTr, out WeightTr, out ThickTr); ThickTr = ThickTr / 16;
                    
                    if (GotIt)
                    {
                        Height1 = 2345;
                        Weight1 = 2345;
                        Thick1 = 1000;
                        ReadAmerican("L", "TAG", aTag, out Num);
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 1, out Height2, out Weight2, out Thick2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 1, out Height2, out Weight2, out Thick2);
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 1, out Height2, out Weight2, out Thick2);
                            // The thickness distance compares the divided request against
                            // undivided table thicknesses from the same mode 1 parse.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - Weight1) <= View.zero0 && Mathf.Abs(Thick2 - ThickTr) <= Mathf.Abs(Thick1 - ThickTr))
                            {
                                Thick1 = Thick2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else { strShape = "CY"; }
        }
        
        // This block handles names containing LL or 2L. They are searched against the L table, not
        // a separate table.
        if (strShape == "2L")  // [12x12x3/4x7/8:3/8]
        {
            // GetSub2L rewrites the name, and its result replaces strSect for both the exact and
            // the nearest searches. The exact match is therefore against GetSub2L's output, not
            // the caller's original text.
            strSect = GetSub2L(strSect);
            if (strNation == "C")
            {
                bool Found = false;
                // The Canadian L table is loaded, and its tags are compared with the GetSub2L
                // result.
                ReadCanadian("L", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    // The rewritten name is parsed in mode 1. On failure the shape becomes CY, and
                    // the double-angle classification is dropped.
                    if (GetHtWtTk(strSect, 1, out HeightTr, out WeightTr, out ThickTr))
                    {
                        Height1 = 2345; Weight1 = 2345; Thick1 = 1000;
                        ReadCanadian("L", "TAG", aTag, out Num);
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 1, out Height2, out Weight2, out Thick2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 1, out Height2, out Weight2, out Thick2);
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                        {
                            Weight1 = Weight2;
                        }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 1, out Height2, out Weight2, out Thick2);
                            // The winning single-angle tag is returned with a * suffix. strShape
                            // stays 2L, so callers can tell this result apart from a plain L
                            // match.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - Weight1) <= View.zero0 && Mathf.Abs(Thick2 - ThickTr) <= Mathf.Abs(Thick1 - ThickTr))
                        {
                            Thick1 = Thick2;
                            strSect1 = aTag[i] + "*";
                            Loc1 = i + 1;
                        }
                    }
                    }
                    else { strShape = "CY"; }
                }
                

            }
            else if (strNation == "A")
            {
                bool Found = false;
                // The American L table is loaded for the double-angle exact search.
                ReadAmerican("L", "TAG", aTag, out Num);
                for (int i = 0; i < Num; i++)
                {
                    if (aTag[i].ToUpper() == strSect)
                    {
                        Loc1 = i + 1; strSect1 = aTag[i]; Found = true ; break;
                    }
                }
                if (!Found)
                {
                    // As in the American L branch, the parsed thickness is divided by 16 before
                    // the thickness pass.
                    bool GotIt = GetHtWtTk(strSect, 1, out HeightTr, out WeightTr, out ThickTr); ThickTr = ThickTr / 16;
                    if (GotIt)
                    {
                        Height1 = 2345; Weight1 = 2345; Thick1 = 1000;
                        ReadAmerican("L", "TAG", aTag, out Num);
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 1, out Height2, out Weight2, out Thick2);
                            if (Mathf.Abs(Height2 - HeightTr) <= Mathf.Abs(Height1 - HeightTr))
                            {
                                Height1 = Height2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 1, out Height2, out Weight2, out Thick2);
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - WeightTr) <= Mathf.Abs(Weight1 - WeightTr))
                            {
                                Weight1 = Weight2;
                            }
                        }
                        for (int i = 0; i < Num; i++)
                        {
                            GetHtWtTk(aTag[i].ToUpper(), 1, out Height2, out Weight2, out Thick2);
                            // The last entry that ties on height, weight and nearest thickness
                            // supplies strSect1 and Loc1, the same selection as for single angles.
                            if (Mathf.Abs(Height2 - Height1) <= View.zero0 && Mathf.Abs(Weight2 - Weight1) <= View.zero0 && Mathf.Abs(Thick2 - ThickTr) <= Mathf.Abs(Thick1 - ThickTr))
                            {
                                Thick1 = Thick2;
                                strSect1 = aTag[i] + "*";
                                Loc1 = i + 1;
                            }
                        }
                    }
                    else { strShape = "CY"; }
                }
            }
            else { strShape = "CY"; }
        }
        
    }
}
