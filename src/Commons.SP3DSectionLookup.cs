/*
 * Turns a steel section designation into three results: a shape family code, a tag from a Canadian
 * or American section table, and that tag's 1-based position. FindSP3DSection uppercases and trims
 * the input and sorts it into a family by the letters it holds. At most one family block then
 * runs, because each tests a different strShape and only ever changes it to "CY". A block scans
 * the tags from ReadCanadian or ReadAmerican for an exact match. Otherwise it parses numbers with
 * GetHtWt or GetHtWtTk and picks the nearest tag by Ht, then Wt, then Tk, marked with "*".
 */
using UnityEngine;

public partial class Commons : MonoBehaviour
{

    /// <summary>
    /// Outputs are strShape, the family code; strSect1, the chosen table tag; and Loc1, that tag's
    /// 1-based index in the table that was read. An exact hit gives the tag as stored, a nearest
    /// hit adds a trailing "*", and a double angle adds a leading "2". strNation is compared
    /// case-sensitively with "C" and "A" only. strSect must not be null, since ToUpper is called on
    /// it before any test.
    /// </summary>
    public void FindSP3DSection(string strSect, string strNation, out string strShape, out string strSect1, out int Loc1)
    {

        // Scratch buffer for table tags with room for 500 entries. Each ReadCanadian or
        // ReadAmerican call below is handed this same array, and after each call the loops read
        // only the slots below the nCnt that call reports.
        string[] strSect3D = new string[500];
        int nCnt = 0;
        // Defaults for a miss: shape "W", the caller's text as the section name, and position 1.
        // strSect1 is taken before the uppercase and trim below, so on a miss it keeps the
        // original casing and any surrounding spaces, for example " w12x26 " comes back unchanged.
        strShape = "W";
        strSect1 = strSect;
        Loc1 = 1;


        // Normalising here makes the letter tests and the exact-match comparisons case-insensitive
        // on the input side. Table tags are uppercased at each comparison, so both sides agree; "
        // w12x26 " becomes "W12X26".
        strSect = strSect.ToUpper().Trim();

        // The family tests run in a fixed order and the first that holds wins, so each later test
        // relies on every earlier one having failed. "W12X26" lands here. The T and F exclusions
        // let "WT12X27" fall to the tee test and let a WWF tag pass on to its own test near the
        // end.
        if (strSect.Contains("W") && !strSect.Contains("T") && !strSect.Contains("F"))
        {
            strShape = "W";
        }
        else if (strSect.Contains("WT") || strSect.Contains("MT") || strSect.Contains("ST"))
        {
            strShape = "WT";
        }
        else if (strSect.Contains("C") && !strSect.Contains("M"))
        {
            strShape = "C";
        }
        else if (strSect.Contains("MC"))
        {
            strShape = "MC";
        }
        else if (strSect.Contains("L") && !strSect.Contains("2L"))
        {
            strShape = "L";
        }
        else if (strSect.Contains("2L"))
        {
            strShape = "2L";
        }
        else if (strSect.Contains("HSS") && GetNumX(strSect) == 2)
        {
            strShape = "HSS";
        }
        else if (strSect.Contains("HSS") && GetNumX(strSect) == 1)
        {
            strShape = "P";
        }
        else if (strSect.Contains("R"))
        {
            strShape = "R";
        }
        else if (strSect.Contains("S") && !strSect.Contains("H") && !strSect.Contains("T"))
        {
            strShape = "S";
        }
        else if (strSect.Contains("HP"))
        {
            strShape = "HP";
        }
        else if (strSect.Contains("M") && !strSect.Contains("C") && !strSect.Contains("T"))
        {
            strShape = "M";
        }
        else if (strSect.Contains("WWF"))
        {
            strShape = "WWF";
        }
        else
        {
            // Catch-all family. Like "R", "CY" has no block below, so only strShape differs from
            // the defaults set at the top.
            strShape = "CY";
        }


        // Working values shared by every block. fHt and fWt hold what was parsed from the input,
        // and fHt1 and fWt1 hold the current table tag's values. fHt2 and fWt2 hold the best value
        // found so far in each pass.
        float fHt, fWt, fHt1, fWt1, fHt2, fWt2;

        // fTk is parsed from the input and fTk2 is the current table tag's value. fTk1 is the best
        // found so far, the reverse of the Ht and Wt naming.
        float fTk, fTk1, fTk2;



        //For WWF
        if (strShape == "WWF")
        {

            // WWF is always read from the Canadian table, and this block never looks at strNation,
            // unlike every family block after it.
            ReadCanadian("WWF", "TAG", strSect3D, out nCnt);

            bool fFnd = false;
            // Exact pass: each table tag is uppercased and compared with the normalised input, and
            // the loop stops at the first equal one, so with duplicate tags the earliest wins. A
            // hit keeps the tag's table casing, has no asterisk, and sets Loc1 to index plus one;
            // the third tag gives Loc1 = 3.
            for (int ii = 0; ii < nCnt; ii++)
            {
                if (strSect3D[ii].ToUpper() == strSect)
                {
                    Loc1 = ii + 1;
                    strSect1 = strSect3D[ii];
                    fFnd = true;
                    break;
                }
            }

            if (fFnd == false)
            {
                // The input is parsed with mode 3, the same mode the table tags get below. If
                // parsing reports failure the block gives up with "CY", and strSect1 and Loc1 keep
                // their defaults.
                if (GetHtWt(strSect, 3, out fHt, out fWt))
                {

                    // Best-so-far values are seeded with 2345 before the passes. Each pass
                    // replaces a seed once a table tag's distance to the input is no larger than
                    // the seed's own. With nCnt of 0 nothing replaces them, and the method returns
                    // WWF with the default name and position.
                    fHt2 = 2345f;
                    fWt2 = 2345f;

                    // Pass one finds the table Ht nearest the parsed fHt. Because the test uses
                    // <=, a tag tied with the current best replaces it, so among equal distances
                    // the last tag in the table wins. For fHt 13 with table values 12 then 14,
                    // both are 1 away and fHt2 ends at 14.
                    for (int ii = 0; ii < nCnt; ii++)
                    {
                        string str123 = strSect3D[ii].ToUpper();
                        // The bool that GetHtWt returns for a table tag is not tested, so each tag
                        // takes part with whatever values that call reports.
                        GetHtWt(str123, 3, out fHt1, out fWt1);

                        if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                        {
                            fHt2 = fHt1;
                        }
                    }


                    // Pass two keeps only tags whose Ht lies within View.zero0 of the fHt2 chosen
                    // in pass one, and among them the one whose Wt is nearest fWt. That tag is
                    // recorded with a trailing "*" and its 1-based position. With fWt 27 and
                    // candidates reporting 26 then 28, both are 1 away, and <= lets the later one
                    // become the result.
                    for (int ii = 0; ii < nCnt; ii++)
                    {
                        // This pass parses table tags with mode 3, like the depth pass above. The
                        // depths compared here come from this parse.
                        GetHtWt(strSect3D[ii].ToUpper(), 3, out fHt1, out fWt1);
                        // Comparing within View.zero0 instead of with == lets tags whose parsed Ht
                        // values differ by no more than that tolerance count as the same Ht.
                        if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                        {
                            if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                            {
                                fWt2 = fWt1;
                                strSect1 = strSect3D[ii] + "*";
                                Loc1 = ii + 1;
                            }
                        }


                    }



                }
                //Not Defined in Canadian Tables
                else
                {
                    strShape = "CY";
                }


            }




        }




        // W family: the Canadian table is used for "C" and the American table for "A". Any other
        // nation code turns the shape into "CY" without any lookup. Both paths parse the input and
        // every table tag with GetHtWt mode 1.
        if (strShape == "W")
        {

            //Process Canadian W
            if (strNation == "C")
            {

                ReadCanadian("W", "TAG", strSect3D, out nCnt);

                bool fFnd = false;
                for (int ii = 0; ii < nCnt; ii++)
                {
                    // Equality here is ordinal after uppercasing, so a tag that differs only in
                    // spacing or number formatting, such as "W12X26" against "W12X26.0", is not an
                    // exact hit and goes to the nearest search instead.
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    // The table is read again before the nearest search, and the loops that follow
                    // use the nCnt from this call.
                    ReadCanadian("W", "TAG", strSect3D, out nCnt);

                    // The parse result decides everything after it: success runs the two passes,
                    // and failure sets "CY" with strSect1 and Loc1 untouched.
                    if (GetHtWt(strSect, 1, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 1, out fHt1, out fWt1);

                            // Example: if the input parses to Ht 12 and Wt 27, and the tags report
                            // (12, 26), (12, 30) and (14, 26), this pass leaves fHt2 at 12 because
                            // 14 is 2 away while 12 is 0 away.
                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }


                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 1, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                // Continuing the example, only the two Ht-12 tags pass the
                                // tolerance test. The gap |26 - 27| = 1 beats |30 - 27| = 3, so
                                // strSect1 becomes the first tag plus "*" and Loc1 = 1; the later
                                // tag fails the <= test and changes nothing.
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
                            }


                        }



                    }
                    //Not Defined in Canadian Tables
                    else
                    {
                        // On this path only strShape changes; strSect1 and Loc1 stay at the values
                        // set at the top.
                        strShape = "CY";
                    }


                }

                //Process American W
            }
            else if (strNation == "A")
            {

                bool fFnd = false;
                // This is the same exact-then-nearest sequence as the Canadian path, but against
                // the American table, so Loc1 here is a position in that table rather than in the
                // Canadian one.
                ReadAmerican("W", "TAG", strSect3D, out nCnt);

                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadAmerican("W", "TAG", strSect3D, out nCnt);

                    // Mode 1 again, matching the mode used for the American W tags in both passes
                    // below.
                    if (GetHtWt(strSect, 1, out fHt, out fWt))
                    {


                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 1, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }


                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 1, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    // When several tags tie on Wt distance within the chosen Ht,
                                    // each overwrites the last, so Loc1 ends on the latest of them
                                    // in table order.
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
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
                // Nation codes are matched exactly, so lowercase "c" or "a", or any other value,
                // ends here as "CY".
                strShape = "CY";
            }

        }






        // HP family: the same two-pass nearest search as W, but GetHtWt runs with mode 2 on the
        // input and on the table tags, in both nation paths.
        if (strShape == "HP")
        {


            //Process Canadian HP
            if (strNation == "C")
            {

                ReadCanadian("HP", "TAG", strSect3D, out nCnt);
                bool fFnd = false;
                for (int ii = 0; ii < nCnt; ii++)
                {
                    // A hit sets fFnd and breaks out, which skips the re-read and both nearest
                    // passes below.
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadCanadian("HP", "TAG", strSect3D, out nCnt);

                    // If mode 2 cannot parse the input, the HP shape becomes "CY" and the default
                    // name and position are returned.
                    if (GetHtWt(strSect, 2, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 2, out fHt1, out fWt1);

                            // Ties go to the later tag again. If two tags both report an Ht equal
                            // to fHt, the second replaces the first because 0 <= 0, and both then
                            // qualify in pass two.
                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 2, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                // Loc1 and strSect1 are written together on each improvement, so
                                // they always name the same tag.
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
                            }


                        }
                    }
                    //Not Defined in Canadian Tables
                    else
                    {
                        strShape = "CY";
                    }
                }


                //Process American HP
            }
            else if (strNation == "A")
            {

                bool fFnd = false;
                ReadAmerican("HP", "TAG", strSect3D, out nCnt);
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadAmerican("HP", "TAG", strSect3D, out nCnt);

                    // The American HP path mirrors the Canadian one, with mode 2 for the input and
                    // for every tag.
                    if (GetHtWt(strSect, 2, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 2, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 2, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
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






        // S family: mode 1 parsing, as for W. Both nation paths run the exact match, then nearest
        // Ht, then nearest Wt among tags within View.zero0 of that Ht.
        if (strShape == "S")
        {


            //Process Canadian S
            if (strNation == "C")
            {

                ReadCanadian("S", "TAG", strSect3D, out nCnt);
                bool fFnd = false;
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadCanadian("S", "TAG", strSect3D, out nCnt);

                    // Before this parse the buffer is refilled with the S table, so the passes
                    // below see the count from this read.
                    if (GetHtWt(strSect, 1, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 1, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 1, out fHt1, out fWt1);
                            // fHt2 is itself a value some tag reported in pass one, so when nCnt
                            // is above 0 at least that tag passes this test and a nearest result
                            // is written.
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
                            }


                        }
                    }
                    //Not Defined in Canadian Tables
                    else
                    {
                        strShape = "CY";
                    }
                }


                //Process American S
            }
            else if (strNation == "A")
            {

                bool fFnd = false;
                ReadAmerican("S", "TAG", strSect3D, out nCnt);
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadAmerican("S", "TAG", strSect3D, out nCnt);

                    // American S: identical flow to the Canadian S path, reading from
                    // ReadAmerican.
                    if (GetHtWt(strSect, 1, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 1, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }


                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 1, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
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



        // M family: mode 1 parsing for the input and tags, with the same exact pass and two
        // nearest passes in each nation path.
        if (strShape == "M")
        {


            //Process Canadian M
            if (strNation == "C")
            {

                ReadCanadian("M", "TAG", strSect3D, out nCnt);
                bool fFnd = false;
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadCanadian("M", "TAG", strSect3D, out nCnt);

                    // For example, if the input parses but no tag equals it exactly, the result is
                    // always a real table tag with "*" appended, as long as the table returned at
                    // least one tag.
                    if (GetHtWt(strSect, 1, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 1, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 1, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
                            }


                        }
                    }
                    //Not Defined in Canadian Tables
                    else
                    {
                        strShape = "CY";
                    }
                }


                //Process American M
            }
            else if (strNation == "A")
            {

                bool fFnd = false;
                ReadAmerican("M", "TAG", strSect3D, out nCnt);
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadAmerican("M", "TAG", strSect3D, out nCnt);

                    // Mode 1 here as well, keeping the American M comparisons on the same footing
                    // as the Canadian ones.
                    if (GetHtWt(strSect, 1, out fHt, out fWt))
                    {

                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 1, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }


                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 1, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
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





        // C family: mode 1 parsing like W, S and M. MC tags never reach this block, because the
        // classification sends anything with an M elsewhere.
        if (strShape == "C")
        {

            //Process Canadian C
            if (strNation == "C")
            {

                ReadCanadian("C", "TAG", strSect3D, out nCnt);

                bool fFnd = false;
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }



                if (fFnd == false)
                {
                    ReadCanadian("C", "TAG", strSect3D, out nCnt);

                    // The table is re-read just before this parse, and on failure the block sets
                    // "CY" without touching strSect1 or Loc1.
                    if (GetHtWt(strSect, 1, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 1, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 1, out fHt1, out fWt1);
                            // Tags that parsed to an Ht outside View.zero0 of fHt2 are skipped
                            // entirely, however close their Wt is. Ht always outranks Wt in
                            // choosing the result.
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
                            }


                        }



                    }
                    //Not Defined in Canadian Tables
                    else
                    {
                        strShape = "CY";
                    }


                }

                //Process American C
            }
            else if (strNation == "A")
            {

                bool fFnd = false;
                ReadAmerican("C", "TAG", strSect3D, out nCnt);

                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }


                if (fFnd == false)
                {
                    ReadAmerican("C", "TAG", strSect3D, out nCnt);

                    // American C parses with mode 1, as the Canadian path does.
                    if (GetHtWt(strSect, 1, out fHt, out fWt))
                    {


                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 1, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }


                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 1, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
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



        // MC family: GetHtWt runs with mode 2 on the input and the table tags in both nation
        // paths, as in the HP and WT blocks.
        if (strShape == "MC")
        {


            //Process Canadian MC
            if (strNation == "C")
            {

                ReadCanadian("MC", "TAG", strSect3D, out nCnt);
                bool fFnd = false;
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadCanadian("MC", "TAG", strSect3D, out nCnt);

                    // A parse failure turns MC into "CY"; success runs the same nearest Ht then
                    // nearest Wt passes.
                    if (GetHtWt(strSect, 2, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 2, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 2, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
                            }


                        }
                    }
                    //Not Defined in Canadian Tables
                    else
                    {
                        strShape = "CY";
                    }
                }


                //Process American MC
            }
            else if (strNation == "A")
            {


                bool fFnd = false;
                ReadAmerican("MC", "TAG", strSect3D, out nCnt);
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadAmerican("MC", "TAG", strSect3D, out nCnt);

                    // American MC follows the Canadian MC flow with mode 2 throughout.
                    if (GetHtWt(strSect, 2, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 2, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }


                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 2, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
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








        // WT family, which also receives MT and ST inputs. All of them are compared against WT
        // table tags, so an "ST6X12.5" input is an exact hit only if the WT table holds that exact
        // text. Mode 2 parsing is used in both nation paths.
        if (strShape == "WT")
        {


            //Process Canadian WT
            if (strNation == "C")
            {

                ReadCanadian("WT", "TAG", strSect3D, out nCnt);
                bool fFnd = false;
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadCanadian("WT", "TAG", strSect3D, out nCnt);

                    // Mode 2 is used for the input here and for each WT tag in the two passes.
                    if (GetHtWt(strSect, 2, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 2, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 2, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
                            }


                        }
                    }
                    //Not Defined in Canadian Tables
                    else
                    {
                        strShape = "CY";
                    }
                }


                //Process American WT
            }
            else if (strNation == "A")
            {

                bool fFnd = false;
                ReadAmerican("WT", "TAG", strSect3D, out nCnt);
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadAmerican("WT", "TAG", strSect3D, out nCnt);

                    // American WT mirrors the Canadian WT flow.
                    if (GetHtWt(strSect, 2, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 2, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }


                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 2, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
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



        // P family, read from the PIPE table. The input is parsed with mode 2 when strNation is
        // "C" and mode 1 when it is "A", while the table tags are parsed with mode 3 in both
        // paths.
        if (strShape == "P")
        {


            //Process Canadian P
            if (strNation == "C")
            {

                bool fFnd = false;
                // In this path the fFnd flag is declared before the PIPE read; the exact pass that
                // follows works the same as in the other blocks.
                ReadCanadian("PIPE", "TAG", strSect3D, out nCnt);
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadCanadian("PIPE", "TAG", strSect3D, out nCnt);

                    if (GetHtWt(strSect, 2, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            // Table tags here use mode 3, so the Ht compared against fHt comes
                            // from a different parse mode than the input's mode 2.
                            GetHtWt(str123, 3, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 3, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
                            }


                        }
                    }
                    //Not Defined in Canadian Tables
                    else
                    {
                        strShape = "CY";
                    }
                }

            }
            else if (strNation == "A")
            {

                bool fFnd = false;
                ReadAmerican("PIPE", "TAG", strSect3D, out nCnt);
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    ReadAmerican("PIPE", "TAG", strSect3D, out nCnt);

                    // American P parses the input with mode 1 and the table tags with mode 3.
                    if (GetHtWt(strSect, 1, out fHt, out fWt))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWt(str123, 3, out fHt1, out fWt1);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }


                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            GetHtWt(strSect3D[ii].ToUpper(), 3, out fHt1, out fWt1);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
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



        // HSS family: GetHtWtTk adds a Tk value, and the nearest search takes three passes instead
        // of two. The Canadian path parses the input with mode 3 and the American path with mode
        // 2, while table tags use mode 3 in both.
        if (strShape == "HSS")
        {

            //Process Canadian HSS
            if (strNation == "C")
            {

                bool fFnd = false;
                ReadCanadian("HSS", "TAG", strSect3D, out nCnt);
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {

                    ReadCanadian("HSS", "TAG", strSect3D, out nCnt);

                    // fTk1, the best Tk distance seed, starts at 1000, while the Ht and Wt seeds
                    // start at 2345 as before.
                    if (GetHtWtTk(strSect, 3, out fHt, out fWt, out fTk))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;
                        fTk1 = 1000f;
                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWtTk(str123, 3, out fHt1, out fWt1, out fTk2);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        // Pass two here only settles fWt2, the nearest Wt among tags at the chosen
                        // Ht; it records no result. Choosing the result waits for the Tk pass.
                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();

                            GetHtWtTk(str123, 3, out fHt1, out fWt1, out fTk2);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                }
                            }


                        }

                        // Pass three keeps tags matching both fHt2 and fWt2 within View.zero0 and
                        // picks the one whose Tk is nearest fTk, with the later tag winning ties.
                        // Example: input (6, 6, 0.3) with tags (6, 6, 0.25), (6, 6, 0.375), (6, 4,
                        // 0.25): fHt2 = 6 and fWt2 = 6, then 0.05 beats 0.075, so Loc1 = 1.
                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();

                            GetHtWtTk(str123, 3, out fHt1, out fWt1, out fTk2);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0 && Mathf.Abs(fWt1 - fWt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fTk2 - fTk) <= Mathf.Abs(fTk1 - fTk))
                                {
                                    fTk1 = fTk2;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
                            }


                        }
                    }
                    //Not Defined in Canadian Tables
                    else
                    {
                        strShape = "CY";
                    }

                }


                //Process American HSS
            }
            else if (strNation == "A")
            {

                bool fFnd = false;
                ReadAmerican("HSS", "TAG", strSect3D, out nCnt);
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {

                    ReadAmerican("HSS", "TAG", strSect3D, out nCnt);

                    // The American HSS input is parsed with mode 2, and the three passes below
                    // parse tags with mode 3.
                    if (GetHtWtTk(strSect, 2, out fHt, out fWt, out fTk))
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;
                        fTk1 = 1000f;

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWtTk(str123, 3, out fHt1, out fWt1, out fTk2);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();

                            GetHtWtTk(str123, 3, out fHt1, out fWt1, out fTk2);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                }
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();

                            GetHtWtTk(str123, 3, out fHt1, out fWt1, out fTk2);

                            // Only tags equal to both chosen values within tolerance compete on
                            // Tk; a tag nearer in Tk but with a different Wt is never chosen.
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0 && Mathf.Abs(fWt1 - fWt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fTk2 - fTk) <= Mathf.Abs(fTk1 - fTk))
                                {
                                    fTk1 = fTk2;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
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








        // L family: GetHtWtTk with mode 1 for the input and every tag, and the three passes Ht,
        // Wt, Tk as in HSS.
        if (strShape == "L")
        {

            //Process Canadian L
            if (strNation == "C")
            {

                bool fFnd = false;
                ReadCanadian("L", "TAG", strSect3D, out nCnt);
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }



                if (fFnd == false)
                {
                    // In this path the table is re-read inside the success branch, so when the
                    // input cannot be parsed the shape becomes "CY" without a second read.
                    if (GetHtWtTk(strSect, 1, out fHt, out fWt, out fTk))
                    {
                        //Still not found
                        fHt2 = 2345f;
                        fWt2 = 2345f;
                        fTk1 = 1000f;
                        ReadCanadian("L", "TAG", strSect3D, out nCnt);
                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWtTk(str123, 1, out fHt1, out fWt1, out fTk2);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();

                            GetHtWtTk(str123, 1, out fHt1, out fWt1, out fTk2);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                }
                            }
                        }

                        // The result is written only here, in the Tk pass; the two passes before
                        // it just narrow fHt2 and fWt2.
                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();

                            GetHtWtTk(str123, 1, out fHt1, out fWt1, out fTk2);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0 && Mathf.Abs(fWt1 - fWt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fTk2 - fTk) <= Mathf.Abs(fTk1 - fTk))
                                {
                                    fTk1 = fTk2;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
                            }
                        }
                    }
                    //Not Defined in Canadian Tables
                    else
                    {
                        strShape = "CY";
                    }

                }
            }
            else if (strNation == "A")
            {
                //Process American L
                bool fFnd = false;
                ReadAmerican("L", "TAG", strSect3D, out nCnt);
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    bool fGet = GetHtWtTk(strSect, 1, out fHt, out fWt, out fTk);
                    //16f added since RAM L sects give thk as 3/4 and not in decimals
                    fTk /= 16f;

                    // fTk is scaled before fGet is tested, so pass three compares the scaled input
                    // Tk with the table tags' Tk values as GetHtWtTk reports them. An input Tk of
                    // 8 is compared as 0.5.
                    if (fGet)
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;
                        fTk1 = 1000f;
                        ReadAmerican("L", "TAG", strSect3D, out nCnt);
                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWtTk(str123, 1, out fHt1, out fWt1, out fTk2);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();

                            GetHtWtTk(str123, 1, out fHt1, out fWt1, out fTk2);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                }
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();

                            GetHtWtTk(str123, 1, out fHt1, out fWt1, out fTk2);
                            // Each improvement updates fTk1, strSect1 and Loc1 together, so the
                            // returned name and position always refer to the same L tag.
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0 && Mathf.Abs(fWt1 - fWt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fTk2 - fTk) <= Mathf.Abs(fTk1 - fTk))
                                {
                                    fTk1 = fTk2;
                                    strSect1 = strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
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



        //2L should be processed after L


        if (strShape == "2L")
        {

            // GetSub2L rewrites the double-angle input, and every comparison below uses that
            // rewritten text against the single-angle L table. strSect1 was set from the caller's
            // text before this point, so it is still the original on a miss.
            strSect = GetSub2L(strSect);


            //Process Canadian L
            if (strNation == "C")
            {

                bool fFnd = false;
                ReadCanadian("L", "TAG", strSect3D, out nCnt);

                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        // Hits are rebuilt with a leading "2", so a hit on the L tag at position 5
                        // returns "2" plus that tag with Loc1 = 5, a position in the L table.
                        strSect1 = "2" + strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    // Parsing uses mode 1, the same as the single-angle L block. On failure the
                    // shape becomes "CY" and strSect1 keeps the caller's text.
                    if (GetHtWtTk(strSect, 1, out fHt, out fWt, out fTk))
                    {


                        fHt2 = 2345f;
                        fWt2 = 2345f;
                        fTk1 = 1000f;
                        ReadCanadian("L", "TAG", strSect3D, out nCnt);

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWtTk(str123, 1, out fHt1, out fWt1, out fTk2);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();

                            GetHtWtTk(str123, 1, out fHt1, out fWt1, out fTk2);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                }
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();

                            GetHtWtTk(str123, 1, out fHt1, out fWt1, out fTk2);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0 && Mathf.Abs(fWt1 - fWt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fTk2 - fTk) <= Mathf.Abs(fTk1 - fTk))
                                {
                                    fTk1 = fTk2;
                                    // Nearest results carry both marks, the leading "2" and the
                                    // trailing "*", for example "2" + tag + "*".
                                    strSect1 = "2" + strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        strShape = "CY";
                    }
                }


                //Process American L
            }
            else if (strNation == "A")
            {
                bool fFnd = false;
                ReadAmerican("L", "TAG", strSect3D, out nCnt);
                for (int ii = 0; ii < nCnt; ii++)
                {
                    if (strSect3D[ii].ToUpper() == strSect)
                    {
                        Loc1 = ii + 1;
                        strSect1 = "2" + strSect3D[ii];
                        fFnd = true;
                        break;
                    }
                }

                if (fFnd == false)
                {
                    // The American 2L path parses the rewritten text, and it applies the same
                    // division of fTk before checking fGet as the American L block does.
                    bool fGet = GetHtWtTk(strSect, 1, out fHt, out fWt, out fTk);
                    //16f added since RAM L sects give thk as 3/4 and not in decimals
                    fTk /= 16f;

                    if (fGet)
                    {
                        fHt2 = 2345f;
                        fWt2 = 2345f;
                        fTk1 = 1000f;
                        ReadAmerican("L", "TAG", strSect3D, out nCnt);

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();
                            GetHtWtTk(str123, 1, out fHt1, out fWt1, out fTk2);

                            if (Mathf.Abs(fHt1 - fHt) <= Mathf.Abs(fHt2 - fHt))
                            {
                                fHt2 = fHt1;
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {
                            string str123 = strSect3D[ii].ToUpper();

                            GetHtWtTk(str123, 1, out fHt1, out fWt1, out fTk2);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fWt1 - fWt) <= Mathf.Abs(fWt2 - fWt))
                                {
                                    fWt2 = fWt1;
                                }
                            }
                        }

                        for (int ii = 0; ii < nCnt; ii++)
                        {

                            string str123 = strSect3D[ii].ToUpper();

                            GetHtWtTk(str123, 1, out fHt1, out fWt1, out fTk2);
                            if (Mathf.Abs(fHt1 - fHt2) <= View.zero0 && Mathf.Abs(fWt1 - fWt2) <= View.zero0)
                            {
                                if (Mathf.Abs(fTk2 - fTk) <= Mathf.Abs(fTk1 - fTk))
                                {
                                    fTk1 = fTk2;
                                    // As in the Canadian 2L path, the result names an L table tag
                                    // with "2" added, and Loc1 indexes the American L table.
                                    strSect1 = "2" + strSect3D[ii] + "*";
                                    Loc1 = ii + 1;
                                }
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
                // A double angle with an unrecognised nation code ends as "CY", and strSect1 keeps
                // the caller's original text.
                strShape = "CY";
            }



        }




    }






}
