/*
 * Looks up and checks structural steel section data for American ("A"), Canadian ("C") and Chinese
 * tables, with any other nation code sent to the Chinese tables by most lookups, and parses typed
 * section sizes such as "6X4X1/4". Each table is a comma-separated TextAsset loaded through
 * Resources.Load. The three Read* methods copy one column of a shape's table into a
 * caller-supplied string array, one entry per line. The property getters call a reader twice:
 * first with "TAG" to find the 1-based row of the designation, then with a property key to parse
 * the value on that row, so both reads must walk the same rows in the same order. Area and moments
 * of inertia for idealised shapes are worked out directly from depth, flange width, flange
 * thickness and web thickness. Alerts go to the View component found on the "Main Camera" object.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using System;
using System.IO;

public partial class Commons : MonoBehaviour
{
    /// <summary>
    /// Skips the first L1 characters, splits the rest on uppercase 'X' and parses three dimensions
    /// with GetDigitNum, so mixed fractions are allowed. For example "HSS6X4X1/4" with L1 = 3 gives
    /// h1 = 6, w1 = 4 and t1 = 0.25. The rest must hold at least two 'X' separators, or strSect0[2]
    /// throws IndexOutOfRangeException. Any dimension that parses to zero or less makes the result
    /// false, but all three outs are still set.
    /// </summary>
    private static bool GetHtWtTk(string strSect, int L1, out float h1, out float w1, out float t1)
    {
        int L0;
        string[] strSect0;

        // L0 is the length of the tail after the L1-character prefix, so Substring(L1, L0) runs to
        // the end of the string.
        L0 = strSect.Length - L1;
        strSect0 = strSect.Substring(L1, L0).Split('X');
        h1 = GetDigitNum(strSect0[0].Trim());
        w1 = GetDigitNum(strSect0[1].Trim());
        t1 = GetDigitNum(strSect0[2].Trim());
        if(h1<=0 || w1<=0 || t1 <=0)
        {
            return false;
        }
        return true;
    }


    /// <summary>
    /// Turns a plain number, a fraction "N/D" or a mixed number "U-N/D" into a float. For example
    /// "1-1/2" splits into U = "1" and D = "1/2", which gives 1 + 0.5 = 1.5, and "3/8" has no whole
    /// part, so it gives 0 + 0.375. A piece that does not parse counts as 0.
    /// </summary>
    private static float GetDigitNum(string str1)
    {
        string strU, strD, strX;
        float X = 0.0f;

        // Strings with neither a hyphen nor a slash take this branch, so an unparseable plain
        // value returns 0.
        if (!str1.Contains("-") && !str1.Contains("/"))
        {
            if(!float.TryParse(str1.Trim().ToString(), out X))
            {
                X = 0.0f;
            }            
            return X;
        }
        

        if(str1.Contains("-"))
        {
            // Only the first two hyphen-separated pieces are used; anything after a second hyphen
            // is ignored.
            string[] s0 = str1.Split('-');
            strU = s0[0];
            strD = s0[1];
        }
        else
        {
            strU = "";
            strD = str1;
        }



        //first part is U
        if(strU.Trim() != "" )
        {
            // The whole part seeds X; if it fails to parse, X is 0 and the fraction alone is
            // returned.
            if (!float.TryParse(strU.Trim().ToString(), out X))
            {
                X = 0.0f;
            }
        }

        //second part is D
        if (strD.Contains("/"))
        {
            // Text before the slash is the numerator and text after it the denominator; text after
            // a second slash is ignored.
            string[] s1 = strD.Split('/');
            strX = s1[0].Trim();
            string strY = s1[1].Trim();
            float x1, y1;
            if (!float.TryParse(strX.Trim().ToString(), out x1))
            {
                x1 = 0.0f;
            }
            if (!float.TryParse(strY.Trim().ToString(), out y1))
            {
                // An unparseable denominator becomes 1, so the numerator alone is added; for
                // example "3/" adds 3.
                y1 = 1.0f;
            }
            // Fraction added to the whole part, e.g. X = 2 and 3/4 gives 2.75.
            X = X + x1 / y1;
        }
                
        return X;
    }
    /// <summary>
    /// Two-dimension form of GetHtWtTk, but it uses float.TryParse directly, so a fraction such as
    /// "6-1/2" makes it return false. The tail must contain at least one 'X', or strSect0[1] throws
    /// IndexOutOfRangeException.
    /// </summary>
    private static bool GetHtWt(string strSect, int L1, out float h1, out float w1)
    {
        int L0;
        string[] strSect0;

        L0 = strSect.Length - L1;
        strSect0 = strSect.Substring(L1, L0).Split('X');
        // Both outs must be assigned before an early return, so w1 is zeroed here as well.
        if (!float.TryParse(strSect0[0].Trim().ToString(), out h1))
        {
            h1 = 0.0f;
            w1 = 0.0f;
            return false;
        }
        if (!float.TryParse(strSect0[1].Trim().ToString(), out w1))
        {
            w1 = 0.00f;
            return false;
        }

        return true;
    }
    /// <summary>
    /// Counts uppercase 'X' characters only; for example "HSS6X4X1/4" gives 2, and a lowercase 'x'
    /// is not counted.
    /// </summary>
    private static int GetNumX(string strSection)
    {
        int num0 = 0;

        for(int i=0; i<strSection.Length; i++)
        {
            if(strSection[i] == 'X')
            {
                num0++;
            }
        }
        return num0;

    }
    /// <summary>
    /// Works out the table shape from the letters of design1, loads the TAG column for the nation's
    /// tables and returns quietly as soon as a tag is found inside the designation. Otherwise it
    /// shows an alert saying the section is not standard. A nation code other than A, C or H skips
    /// the lookup, so it always ends in the alert.
    /// </summary>
    public void CheckStdShape(string stype1, string nation1, string design1)
    {
        // The readers write one entry per table line into this array, so a table with more than
        // 1000 lines would overflow it.
        string[] madej = new string[1000];
        int Leng1 = 0;
        // Drops the leading character of both strings, turning the shape "2L" into "L" and a
        // designation such as "2L4X4X1/2" into "L4X4X1/2" before the letter checks.
        if(stype1.Contains("2L"))
        {
            stype1 = stype1.Substring(1);
            design1 = design1.Substring(1);
        }
        // These checks run in order and later matches overwrite earlier ones. For example "MC8X20"
        // contains both "M" and "C": the MC test sets "MC", and the later M test is skipped
        // because of the "C".
        if(design1.Contains("S") && !design1.Contains("H"))
        {
            stype1 = "S";
        }
        if (design1.Contains("HP"))
        {
            stype1 = "HP";
        }
        if (design1.Contains("WWF"))
        {
            stype1 = "WWF";
        }
        if (design1.Contains("MC"))
        {
            stype1 = "MC";
        }
        if (design1.Contains("M") && !design1.Contains("C") && !design1.Contains("H"))
        {
            stype1 = "M";
        }
        // Upper-cased once so the comparison against the upper-cased tags below ignores case.
        string designU = design1.ToUpper().Trim();
        if (nation1 == "A")
        {
            ReadAmerican(stype1, "TAG", madej, out Leng1);
            for (int ij = 0; ij < Leng1; ij++)
            {
                // Matching is by substring, not equality, so a designation that contains a listed
                // tag anywhere is accepted.
                if (designU.Contains(madej[ij].ToUpper()))
                {
                    madej = null;
                    return;
                }
            }

        }
        else if (nation1 == "C")
        {
            ReadCanadian(stype1, "TAG", madej, out Leng1);
            for (int ij = 0; ij < Leng1; ij++)
            {
                if (designU.Contains(madej[ij].ToUpper()))
                {
                    madej = null;
                    return;
                }
            }
        }
        else if (nation1 == "H")
        {
            ReadChinese(stype1, "TAG", madej, out Leng1);
            for (int ij = 0; ij < Leng1; ij++)
            {
                if (designU.Contains(madej[ij].ToUpper()))
                {
                    madej = null;
                    return;
                }
            }
        }
        // The label starts as "Canadian" and stays so for "C" and for any unlisted nation code.
        string strSec1 = "Canadian";
        if (nation1 == "A")
        {
            strSec1 = "American";
        }
        else if (nation1 == "H")
        {
            strSec1 = "Chinese";
        }
        // The View component on "Main Camera" owns the alert text and panel used here and by the
        // readers.
        View canvas = GameObject.Find("Main Camera").GetComponent<View>();
        canvas.txtAlert.text = design1 + " is  not standard " + strSec1 + " shape, Nation should be S";
        canvas.AlertPanel.SetActive(true);
        madej = null;


    }
    /// <summary>
    /// Fills design1 with one column of a Canadian shape table and sets Len1 to the number of
    /// entries written. The column comes from str0 through three layers in order: the general
    /// mapping, then the EX/EY overrides, then per-shape overrides. chk1 = 0 marks a property the
    /// shape has no column for; every row then gets "0", so callers that parse by index still get a
    /// number. For "HSS" the rows of a second table are appended after the first.
    /// </summary>
    public void ReadCanadian(string shape1, string str0, string[] design1, out int Len1)
    {
        View canvas = GameObject.Find("Main Camera").GetComponent<View>();
        System.IO.StringReader realtxt = null;
        string strName = "";
        int COLN = 0, k1 = 0;
        string strSq = "";
        int chk1 = 1;
        Len1 = 0;

        // General column mapping, used by shapes that have no override below (W, S, HP, C, MC).
        if (str0 == "TAG")
        {
            COLN = 0;
        }
        else if (str0 == "D")
        {
            COLN = 15; //d
        }
        else if (str0 == "B")
        {
            COLN = 16;  //bf
        }
        else if (str0 == "T")
        {
            COLN = 17;  //tf
        }
        else if (str0 == "W")
        {
            COLN = 18;  //tw
        }
        else if (str0 == "M")
        {
            COLN = 13;  //m
        }
        else if (str0 == "A")
        {
            COLN = 2;  //A
        }
        else if (str0 == "K1")
        {
            COLN = 22;  //y1
        }
        else if (str0 == "SX")  //SX
        {
            COLN = 4;
        }
        else if (str0 == "ZX")  //ZX
        {
            COLN = 6;
        }
        else
        {
            // Any key not listed above, including "K", "SY", "EX" and "EY", starts on column 21;
            // EX and EY are then remapped just below.
            COLN = 21;    // y-k
        }

        //for Shape = L
        if(str0 == "EX")  //EX
        {
            // EX only has a column for channels and angles; every other shape gets column 1 with
            // chk1 = 0, so it reads as all zeros.
            if(shape1=="C" || shape1=="MC")
            {
                COLN = 9;
            }            
            else if (shape1 == "L")
            {
                COLN = 10;
            }
            else
            {
                COLN = 1;
                // chk1 = 0 stays set through the shape overrides below, so the whole column is
                // written as "0".
                chk1 = 0;
            }            
        }
        if (str0 == "EY")  //EY
        {
            if (shape1 == "WT")
            {
                COLN = 6;
            }            
            else if (shape1 == "L")
            {
                COLN = 6;
            }
            else
            {
                COLN = 1;
                chk1 = 0;
            }
        }

        if (shape1 == "W")
        {
            strName = "TableW";
        }
        else if (shape1 == "WT")
        {
            // WT tables have their D/B/T/W columns one place to the left of the general mapping.
            strName = "TableWT";
            if (str0 == "D")
            {
                COLN = 14; //d
            }
            else if (str0 == "B")
            {
                COLN = 15;  //bf                
            }
            else if (str0 == "T")
            {
                COLN = 16;  //tf
            }
            else if (str0 == "W")
            {
                COLN = 17;  //tw
            }
            else if (str0 == "K")
            {
                // WT has no K column of its own here: column 17 is addressed, but chk1 = 0 makes
                // every entry "0".
                COLN = 17;  //k
                chk1 = 0;
            }

        }
        else if (shape1 == "S")
        {                        
            strName = "TableS";
        }
        else if (shape1 == "WWF")
        {
            strName = "TableWWF";
            if (str0 == "D")
            {
                COLN = 14; //d
            }
            else if (str0 == "B")
            {
                COLN = 15;  //bf                
            }
            else if (str0 == "T")
            {
                COLN = 16;  //tf
            }
            else if (str0 == "W")
            {
                COLN = 17;  //tw
            }
            else if (str0 == "K1")
            {
                COLN = 21;  //k
            }
            else if (str0 == "K")
            {
                COLN = 20;  //k
            }
        }
        else if (shape1 == "HP")
        {
            strName = "TableHP";
        }
        else if (shape1 == "C")
        {
            strName = "TableC";            
        }
        else if (shape1 == "MC")
        {
            strName = "TableMC";            
        }
        else if (shape1 == "L")
        {
            // Angles have one thickness, so "W" is mapped onto the thickness column and then
            // zeroed with chk1 = 0.
            strName = "TableL";
            if (str0 == "D")
            {
                COLN = 14; //d
            }
            else if (str0 == "B")
            {
                COLN = 15;  //bf                
            }
            else if (str0 == "T")
            {
                COLN = 16;  //tf
            }
            else if (str0 == "W")
            {
                COLN = 16; 
                chk1 = 0;
            }
            else if (str0 == "K")
            {
                COLN = 16;  //kn
            }
        }
        else if (shape1 == "HSS")
        {
            // Round HSS rows come from TableHSS, and square ones are appended afterwards from
            // TableSquare using column k1 instead of COLN.
            strName = "TableHSS";
            if (str0 == "D")
            {
                COLN = 16; //d
            }
            else if (str0 == "B")
            {
                COLN = 17;  //bf                
            }
            else if (str0 == "T")
            {
                COLN = 18;  //tf
            }
            else if (str0 == "W")
            {
                COLN = 18; 
                chk1 = 0;
            }
            else if (str0 == "M")
            {
                COLN = 2;  //
            }
            else if (str0 == "A")
            {
                COLN = 4;  //A
            }
            else if (str0 == "SX")  //SX
            {
                COLN = 6;
            }
            else if (str0 == "ZX")  //ZX
            {
                COLN = 8;
            }
            else if (str0 == "K")
            {
                COLN = 18;  //kn
            }
            //CHSS
            strSq = "TableSquare";
            // Column indexes within TableSquare. TAG is 0 here too, so tag entries and property
            // entries stay row-aligned across both tables.
            if (str0 == "TAG")
            {
                k1 = 0;
            }
            else if (str0 == "D")
            {
                k1 = 13; //d
            }
            else if (str0 == "B")
            {
                k1 = 13;  //bf                
            }
            else if (str0 == "T")
            {
                k1 = 14;  //tf
            }
            else if (str0 == "W")
            {
                k1 = 14; 
                chk1 = 0;
            }
            else if (str0 == "M")
            {
                k1 = 2;  //
            }
            else if (str0 == "A")
            {
                k1 = 4;  //A
            }
            else if (str0 == "SX")  //SX
            {
                k1 = 6;
            }
            else if (str0 == "ZX")  //ZX
            {
                k1 = 8;
            }
            else if (str0 == "K")
            {
                k1 = 14;  //kn
            }
        }
        else    //round
        {
            // Every shape name not matched above, including unknown ones, reads TableRound.
            strName = "TableRound";
            if (str0 == "D")
            {
                COLN = 13; //d
            }
            else if (str0 == "B")
            {
                COLN = 13;  //bf                
                // Round sections have no separate flange width, so "B" addresses the diameter
                // column and is then zeroed.
                chk1 = 0;
            }
            else if (str0 == "T")
            {
                COLN = 14;  //tf
            }
            else if (str0 == "W")
            {
                COLN = 14; 
                chk1 = 0;
            }
            else if (str0 == "M")
            {
                COLN = 2;  //
            }
            else if (str0 == "A")
            {
                COLN = 4;  //A
            }
            else if (str0 == "SX")  //SX
            {
                COLN = 6;
            }
            else if (str0 == "ZX")  //ZX
            {
                COLN = 8;
            }
            else if (str0 == "K")
            {
                COLN = 14;  //kn
            }
        }

        // The whole TextAsset is read into memory and walked line by line. Every line, including
        // the first, becomes one entry, so design1[i] belongs to line i + 1.
        realtxt = new System.IO.StringReader(((TextAsset)Resources.Load(strName, typeof(TextAsset))).text);
        if (realtxt == null)
        {
            canvas.txtAlert.text = "no file is loaded";
            canvas.AlertPanel.SetActive(true);
        }
        else
        {
            string txt = realtxt.ReadLine();
            while (txt != null)
            {
                string[] str1 = txt.Split(',');
                // A line with fewer than COLN + 1 comma-separated fields throws
                // IndexOutOfRangeException here.
                string str0U = str1[COLN].Trim().ToUpper();
                if (str0 == "TAG")
                {
                    // Tag fields have their first and last character removed (Substring(1, Length
                    // - 2)) before being stored, so a tag must be at least two characters long.
                    design1[Len1] = str0U.Substring(1, str0U.Length - 2);
                }
                else if (chk1 > 0)
                {
                    design1[Len1] = str0U;
                }
                else
                {
                    design1[Len1] = "0";
                }
                Len1 = Len1 + 1;
                txt = realtxt.ReadLine();
            }

        }
        // Len1 keeps counting from the end of the first table, so square HSS rows follow the round
        // ones at higher indexes.
        if(shape1 == "HSS")
        {
            System.IO.StringReader realtxt2 = null;
            realtxt2 = new System.IO.StringReader(((TextAsset)Resources.Load(strSq, typeof(TextAsset))).text);
            if (realtxt2 == null)
            {
                canvas.txtAlert.text = "no file is loaded";
                canvas.AlertPanel.SetActive(true);
            }
            else
            {
                string txt = realtxt2.ReadLine();
                while (txt != null)
                {
                    string[] str1 = txt.Split(',');
                    string str0U = str1[k1].Trim().ToUpper();
                    if (str0 == "TAG")
                    {
                        design1[Len1] = str0U.Substring(1, str0U.Length - 2);
                    }
                    else if (chk1 > 0)
                    {
                        design1[Len1] = str0U;
                    }
                    else
                    {
                        design1[Len1] = "0";
                    }
                    Len1 = Len1 + 1;
                    txt = realtxt2.ReadLine();
                }
            }
            realtxt2 = null;
        }
            realtxt = null;
            canvas = null;
        

    }

    /// <summary>
    /// American counterpart of ReadCanadian with the US tables and column layout: it fills design1
    /// with one column and sets Len1 to the number of lines read. There is no separate square
    /// table, and tags are trimmed of their first and last character in the same way.
    /// </summary>
    public void ReadAmerican(string shape1, string str0, string[] design1, out int Len1)
    {
        View canvas = GameObject.Find("Main Camera").GetComponent<View>();
        System.IO.StringReader realtxt = null;
        string strName = "";
        int COLN = 0, chk1 = 1;
        Len1 = 0;

        // Tags are in column 2 of the US tables, not column 0.
        if (str0 == "TAG")
        {
            COLN = 2;
        }
        else if (str0 == "D")
        {
            COLN = 7;   //d
        }
        else if (str0 == "B")
        {
            COLN = 10;  //bf
        }
        else if (str0 == "T")
        {
            COLN = 14;  //tf
        }
        else if (str0 == "W")
        {
            COLN = 13;  //tw
        }
        else if (str0 == "M")
        {
            COLN = 5;   //m
        }
        else if (str0 == "A")
        {
            COLN = 6;   //A
        }
        else if (str0 == "SX")  //SX
        {
            COLN = 33;
        }
        else if (str0 == "ZX")  //ZX
        {
            COLN = 32;
        }
        else if (str0 == "K1")  //y1
        {
            COLN = 20;
        }
        else
        {
            // Unlisted keys, including "K", "SY", "EX" and "EY", start on column 19 before the
            // overrides below.
            COLN = 19;    // y-k
        }

        //for shape = L
        if(str0 == "EX")
        {
            // EX has a column only for C, MC and L, and EY only for WT and L; other shapes read
            // zeros.
            if (shape1 == "C" || shape1 == "MC" || shape1 == "L")
            {
                COLN = 21;
            }
            else
            {
                COLN = 1;
                chk1 = 0;
            }
            
        }

        if(str0 == "EY")
        {
            if (shape1 == "WT" || shape1 == "L")
            {
                COLN = 22;
            }
            else
            {
                COLN = 1;
                chk1 = 0;
            }
        }

        // W, WT, S, M, HP, C and MC share the general column mapping; only L, HSS and the round
        // fallback remap columns.
        if (shape1 == "W")
        {
            strName = "USTableW";
        }
        else if (shape1 == "WT")
        {
            strName = "USTableWT";
        }
        else if (shape1 == "S")
        {
            strName = "USTableS";
        }
        else if (shape1 == "M")
        {
            strName = "USTableM";
        }
        else if (shape1 == "HP")
        {
            strName = "USTableHP";
        }
        else if (shape1 == "C")
        {
            strName = "USTableC";
        }
        else if (shape1 == "MC")
        {
            strName = "USTableMC";
        }
        else if (shape1 == "L")
        {
            strName = "USTableL";
            if (str0 == "D")
            {
                COLN = 7;
            }
            else if (str0 == "B")
            {
                COLN = 11;
            }
            else if (str0 == "T")
            {
                COLN = 15;
            }
            else if (str0 == "W")
            {
                COLN = 15;
                chk1 = 0;
            }
            else if (str0 == "K")
            {
                COLN = 19;
            }
        }
        else if (shape1 == "HSS")
        {
            strName = "USTableHSS";
            if (str0 == "D")
            {
                COLN = 8;   //d
            }
            else if (str0 == "B")
            {
                COLN = 11;  //bf                
            }
            else if (str0 == "T")
            {
                COLN = 17;  //tf
            }
            else if (str0 == "W")
            {
                COLN = 17;  
                chk1 = 0;
            }
            else if (str0 == "K")
            {
                COLN = 19;  //kdes
            }
        }
        else    //round
        {
            // Any shape not named above reads USTableRound.
            strName = "USTableRound";
            if (str0 == "D")
            {
                COLN = 9;   //d
            }
            else if (str0 == "B")
            {
                COLN = 10;  //bf
                // Round sections have no flange width, so "B" is zeroed with chk1 = 0.
                chk1 = 0;
            }
            else if (str0 == "T")
            {
                COLN = 17;  //tf
            }
            else if (str0 == "W")
            {
                COLN = 17;  //tw
                chk1 = 0;
            }
            else if (str0 == "K")
            {
                COLN = 19;
            }
        }

        realtxt = new System.IO.StringReader(((TextAsset)Resources.Load(strName, typeof(TextAsset))).text);
        if (realtxt == null)
        {
            canvas.txtAlert.text = "no file is loaded";
            canvas.AlertPanel.SetActive(true);
        }
        else
        {
            string txt = realtxt.ReadLine();
            while (txt != null)
            {
                string[] str1 = txt.Split(',');
                string str0U = str1[COLN].Trim().ToUpper();
                if (str0 == "TAG")
                {
                    design1[Len1] = str0U.Substring(1, str0U.Length - 2);
                }
                else if(chk1 > 0)
                {
                    design1[Len1] = str0U;
                }
                else
                {
                    design1[Len1] = "0";
                }
                Len1 = Len1 + 1;
                txt = realtxt.ReadLine();
            }
        }
        realtxt = null;
        canvas = null;
    }


    /// <summary>
    /// Chinese counterpart of the readers: it fills design1 with one column of a CN table and sets
    /// Len1 to the line count. Tags are stored as they are, with nothing trimmed, and there are no
    /// EX/EY columns.
    /// </summary>
    public void ReadChinese(string shape1, string str0, string[] design1, out int Len1)
    {
        View canvas = GameObject.Find("Main Camera").GetComponent<View>();
        System.IO.StringReader realtxt = null;
        string strName = "";
        int COLN = 0, chk1 = 1;
        Len1 = 0;

        // Keys not listed here (for example "M", "SX", "K1") leave COLN at 0, the same column as
        // TAG.
        if (str0 == "TAG")
        {
            COLN = 0;
        }
        else if (str0 == "D")
        {
            COLN = 2;   //看表格
        }
        else if (str0 == "B")
        {
            COLN = 3;
        }
        else if (str0 == "T")
        {
            COLN = 4;
        }
        else if (str0 == "W")
        {
            COLN = 5;
        }
        else if (str0 == "A")
        {
            COLN = 1;   //A
        }
        else if (str0 == "K")
        {
            COLN = 12;    // y-k
        }
        // Only W, WT, C, L and HSS have named tables; every other shape reads CNTableRound.
        if (shape1 == "W")
        {
            strName = "CNTableW";
        }
        else if (shape1 == "WT")
        {
            strName = "CNTableWT";
        }
        else if (shape1 == "C")
        {
            strName = "CNTableC";
        }
        else if (shape1 == "L")
        {
            strName = "CNTableL";
            if (str0 == "D")
            {
                COLN = 1;   //看表格
            }
            else if (str0 == "B")
            {
                COLN = 2;
            }
            else if (str0 == "T")
            {
                COLN = 3;
            }
            else if (str0 == "W")
            {
                COLN = 3;
                chk1 = 0;
            }
            else if (str0 == "A")
            {
                COLN = 4;   //A
            }
        }
        else if (shape1 == "HSS")
        {
            // HSS uses the general D/B/T/A columns; only "W" is zeroed because the wall has a
            // single thickness.
            strName = "CNTableHSS";
            if (str0 == "W")
            {
                COLN = 4;
                chk1 = 0;
            }
        }
        else    //round
        {
            // For round sections "B" reads the diameter column zeroed, and "W" reads the thickness
            // column zeroed.
            strName = "CNTableRound";
            if (str0 == "D")
            {
                COLN = 1;   //看表格
            }
            else if (str0 == "B")
            {
                COLN = 1;
                chk1 = 0;
            }
            else if (str0 == "T")
            {
                COLN = 2;
            }
            else if (str0 == "W")
            {
                COLN = 2;
                chk1 = 0;
            }
            else if (str0 == "A")
            {
                COLN = 3;   //A
            }
        }

        realtxt = new System.IO.StringReader(((TextAsset)Resources.Load(strName, typeof(TextAsset))).text);
        if (realtxt == null)
        {
            canvas.txtAlert.text = "no file is loaded";
            canvas.AlertPanel.SetActive(true);
        }
        else
        {
            string txt = realtxt.ReadLine();
            while (txt != null)
            {
                string[] str1 = txt.Split(',');
                string str0U = str1[COLN].Trim().ToUpper();
                // Without a TAG branch, upper-cased tags are stored untrimmed, and no "0"
                // substitution happens unless chk1 was cleared.
                if (chk1 > 0)
                {
                    design1[Len1] = str0U;
                }
                else
                {
                    design1[Len1] = "0";
                }
                Len1 = Len1 + 1;
                txt = realtxt.ReadLine();
            }
        }
        realtxt = null;
        canvas = null;
    }

    /// <summary>
    /// Returns depth, flange width, flange thickness and web thickness from row i1. i1 is 1-based,
    /// as produced by the TAG searches, so i1 = 0 throws. Each value needs its own full table read;
    /// the same buffer is reused and overwritten each time.
    /// </summary>
    public void GetDBTW(string strShape, string strNation, int i1, out float d8, out float b8, out float t8, out float w8)
    {
        string[] design1 = new string[500];
        int Len1 = 0;

        if(strNation == "A")
        {
            ReadAmerican(strShape, "D", design1, out Len1);
            // float.Parse throws on text that is not a number; columns zeroed through chk1 parse
            // as 0.
            d8 = float.Parse(design1[i1-1].Trim());
            ReadAmerican(strShape, "B", design1, out Len1);
            b8 = float.Parse(design1[i1 - 1].Trim());
            ReadAmerican(strShape, "T", design1, out Len1);
            t8 = float.Parse(design1[i1 - 1].Trim());
            ReadAmerican(strShape, "W", design1, out Len1);
            w8 = float.Parse(design1[i1 - 1].Trim());
        }
        else if (strNation == "C")
        {
            ReadCanadian(strShape, "D", design1, out Len1);
            d8 = float.Parse(design1[i1 - 1].Trim());
            ReadCanadian(strShape, "B", design1, out Len1);
            b8 = float.Parse(design1[i1 - 1].Trim());
            ReadCanadian(strShape, "T", design1, out Len1);
            t8 = float.Parse(design1[i1 - 1].Trim());
            ReadCanadian(strShape, "W", design1, out Len1);
            w8 = float.Parse(design1[i1 - 1].Trim());
        }
        else
        {
            // Any nation other than "A" or "C" reads the Chinese tables.
            ReadChinese(strShape, "D", design1, out Len1);
            d8 = float.Parse(design1[i1 - 1].Trim());
            ReadChinese(strShape, "B", design1, out Len1);
            b8 = float.Parse(design1[i1 - 1].Trim());
            ReadChinese(strShape, "T", design1, out Len1);
            t8 = float.Parse(design1[i1 - 1].Trim());
            ReadChinese(strShape, "W", design1, out Len1);
            w8 = float.Parse(design1[i1 - 1].Trim());
        }

        design1 = null;
        

    }
    /// <summary>
    /// Finds the designation's 1-based row in the TAG column, then reads the k distance from that
    /// row. If no tag matches, k0 stays 0 and design2[k0 - 1] throws IndexOutOfRangeException.
    /// </summary>
    public void GetK(string strShape, string strNation, string strDesign1, out float k8)
    {
        string[] design1 = new string[500];
        string[] design2 = new string[500];
        int Len1 = 0, Len2 = 0, i = 0;
        int k0 = 0;

        if (strNation == "A")
        {
            ReadAmerican(strShape, "TAG", design1, out Len1);
        }
        else if(strNation == "C")
        {
            ReadCanadian(strShape, "TAG", design1, out Len1);
        }
        else
        {
            ReadChinese(strShape, "TAG", design1, out Len1);
        }

        for (i = 0; i < Len1; i++)
        {
            // Match is whole-string equality after trimming and upper-casing, stricter than the
            // substring test in CheckStdShape.
            if(strDesign1.Trim().ToUpper() == design1[i].Trim().ToUpper())
            {
                k0 = i+1;
                    break;
            }
        }
        
        float d8, b8, t8, w8;

        if (strNation == "A")
        {
            ReadAmerican(strShape, "K", design2, out Len2);
            k8 = float.Parse(design2[k0-1].Trim());
        }
        else if (strNation == "C")
        {
            // Canadian k is read only for these shapes; others return 0.
            if (strShape == "W" || strShape == "S" || strShape == "WWF" || strShape == "HP" || strShape == "WT" || strShape == "C" || strShape == "MC")
            {
                ReadCanadian(strShape, "K", design2, out Len2);
                k8 = float.Parse(design2[k0 - 1].Trim());
            }
            else
            {
                k8 = 0;
            }
        }
        else
        {
            if (strShape == "W" || strShape == "C")
            {
                // The Chinese tables are read with "K" (column 12) for W and C only; other shapes
                // start from 0.
                ReadChinese(strShape, "K", design2, out Len2);
                k8 = float.Parse(design2[k0 - 1].Trim());
            }
            else
            {
                k8 = 0;
            }
            // Every Chinese shape then adds the flange thickness from the same row. For example a
            // table value of 10 and t8 = 8 gives 18 for W and 10 + 2 × 8 = 26 for C.
            GetDBTW(strShape, strNation, k0, out d8, out b8, out t8, out w8);
            if(strShape == "C")
            {
                k8 = k8 + 2*t8;
            }
            else
            {
                k8 = k8 + t8;
            }
        }

        design1 = null;
        design2 = null;


    }
    /// <summary>
    /// Same row lookup as GetK, but reads the K1 column, and has the same failure when the
    /// designation is not in the tags.
    /// </summary>
    public void GetK1(string strShape, string strNation, string strDesign1, out float k8)
    {
        string[] design1 = new string[500];
        string[] design2 = new string[500];
        int Len1 = 0, Len2 = 0, i = 0;
        int k0 = 0;

        if (strNation == "A")
        {
            ReadAmerican(strShape, "TAG", design1, out Len1);
        }
        else if (strNation == "C")
        {
            ReadCanadian(strShape, "TAG", design1, out Len1);
        }
        else
        {
            ReadChinese(strShape, "TAG", design1, out Len1);
        }
        for (i = 0; i < Len1; i++)
        {
            if (strDesign1.Trim().ToUpper() == design1[i].Trim().ToUpper())
            {
                k0 = i + 1;
                break;
            }
        }

        float d8, b8, t8, w8;

        if (strNation == "A")
        {
            ReadAmerican(strShape, "K1", design2, out Len2);
            k8 = float.Parse(design2[k0 - 1].Trim());
        }
        else if (strNation == "C")
        {
            // Canadian K1 exists only for W, WWF and HP; other shapes give 0.
            if (strShape == "W" || strShape == "WWF" || strShape == "HP")
            {
                ReadCanadian(strShape, "K1", design2, out Len2);
                k8 = float.Parse(design2[k0 - 1].Trim());
            }
            else
            {
                k8 = 0;
            }
        }
        else
        {
            if (strShape == "W" || strShape == "C")
            {
                // The Chinese path reads the "K" column again rather than "K1".
                ReadChinese(strShape, "K", design2, out Len2);
                k8 = float.Parse(design2[k0 - 1].Trim());
            }
            else
            {
                k8 = 0;
            }
            // The web thickness from the same row is then added. For example table value 10 and w8
            // = 6 gives 13 for W (10 + 6/2) and 16 for C (10 + 6).
            GetDBTW(strShape, strNation, k0, out d8, out b8, out t8, out w8);
            if (strShape == "C")
            {
                k8 = k8 + w8;
            }
            else
            {
                k8 = k8 + w8 / 2;
            }
        }

        design1 = null;
        design2 = null;


    }

    /// <summary>
    /// Gives ks8 and k1s8 for a designation, or leaves them 0 when it contains "PIP" or its shape
    /// does not qualify. It re-derives the shape from the designation letters, then either
    /// estimates from the t8 and w8 passed in (nation "S") or looks the values up through GetK and
    /// GetK1.
    /// </summary>
    public void ImportKsK1s(string strShape, string strNation, string strDesign1, float t8, float w8, out float ks8, out float k1s8)
    {
        View canvas = GameObject.Find("Main Camera").GetComponent<View>();
        // The Commons used for the lookups is the component on "Main Camera", not necessarily this
        // instance.
        Commons C = GameObject.Find("Main Camera").GetComponent<Commons>();

        ks8 = 0;
        k1s8 = 0;
        if (strDesign1.Contains("PIP"))
        {
            return;
        }
        // Order matters, as in CheckStdShape: later matches overwrite earlier ones, so "CH" wins
        // over everything before it.
        if (strDesign1.Contains("S") && !strDesign1.Contains("H"))
        {
            strShape = "S";
        }
        if (strDesign1.Contains("HP"))
        {
            strShape = "HP";
        }
        if (strDesign1.Contains("WWF"))
        {
            strShape = "WWF";
        }
        if (strDesign1.Contains("MC"))
        {
            strShape = "MC";
        }
        if (strDesign1.Contains("M") && !strDesign1.Contains("C") && !strDesign1.Contains("H"))
        {
            strShape = "M";
        }
        // HW, HM, HT, HN and CH are not in the shape lists below, so designations matching them
        // end with both values at 0.
        if (strDesign1.Contains("HW"))
        {
            strShape = "HW";
        }

        if (strDesign1.Contains("HM"))
        {
            strShape = "HM";
        }
        if (strDesign1.Contains("HT"))
        {
            strShape = "HT";
        }
        if (strDesign1.Contains("HN"))
        {
            strShape = "HN";
        }
        if (strDesign1.Contains("CH"))
        {
            strShape = "CH";
        }
        // Channels (C, MC) get ks8 but are left out of the k1s8 list below.
        if (strShape == "W" || strShape == "C" || strShape == "WWF" || strShape == "S" || strShape == "HP" || strShape == "MC" || strShape == "M")
        {
            if (strNation == "S")
            {
                // Nation "S" has no table, so ks8 is 1.5 times flange thickness, e.g. t8 = 10
                // gives 15.
                ks8 = t8 * 1.5f;
            }
            else
            {
                C.GetK(strShape, strNation, strDesign1, out ks8);
                if (!canvas.isUnit)
                {
                    // When isUnit is false the table value is multiplied by 25.4, the
                    // inch-to-millimetre factor.
                    ks8 = ks8 * 25.4f;
                }
            }
        }
        if (strShape == "W" || strShape == "WWF" || strShape == "S" || strShape == "HP" || strShape == "M")
        {
            if (strNation == "S")
            {
                // k1s8 is likewise 1.5 times web thickness, e.g. w8 = 6 gives 9.
                k1s8 = w8 * 1.5f;
            }
            else
            {
                C.GetK1(strShape, strNation, strDesign1, out k1s8);
                if (!canvas.isUnit)
                {
                    k1s8 = k1s8 * 25.4f;
                }
            }
        }

        C = null;
        canvas = null;
    }


    /// <summary>
    /// For "A" and "C" the mass is read from the table row matching the designation. Any other
    /// nation derives it from the tabulated area instead.
    /// </summary>
    public void GetMass(string strShape, string strNation, string strDesign1, out float m8)
    {
        string[] design1 = new string[500];
        string[] design2 = new string[500];
        int Len1 = 0, Len2 = 0, i = 0;
        int k0 = 0;

        if (strNation == "A")
        {
            ReadAmerican(strShape, "TAG", design1, out Len1);
        }
        else if(strNation == "C")
        {
            ReadCanadian(strShape, "TAG", design1, out Len1);
        }
        else
        {
            float mArea;

            GetArea(strShape, strNation, strDesign1, out mArea);

            // Area × 1e-6 × 7850 rounded to two decimals, so an area of 5000 gives 5000 × 1e-6 ×
            // 7850 = 39.25.
            m8 = Mathf.Round((mArea * 0.000001f * 7850.00f) * 100.0f) / 100.0f;
            design1 = null;
            design2 = null;
            return;

        }

        // As in GetK, an unmatched designation leaves k0 at 0 and the parse below throws
        // IndexOutOfRangeException.
        for (i = 0; i < Len1; i++)
        {
            if(strDesign1.Trim().ToUpper() == design1[i].Trim().ToUpper())
            {
                k0 = i+1;
                    break;
            }
        }
        
        if (strNation == "A")
        {
            ReadAmerican(strShape,"M", design2, out Len2);
            m8 = float.Parse(design2[k0-1].Trim());
        }
        else
        {
            ReadCanadian(strShape, "M", design2, out Len2);
            m8 = float.Parse(design2[k0 - 1].Trim());
        }

        design1 = null;
        design2 = null;

    }
    /// <summary>
    /// Table area for the designation, looked up by the same tag-row search. An unmatched
    /// designation throws as it does in GetK.
    /// </summary>
    public void GetArea(string strShape, string strNation, string strDesign1, out float a8)
    {
        string[] design1 = new string[500];
        string[] design2 = new string[500];
        int Len1 = 0, Len2 = 0, i = 0;
        int k0 = 0;

        if (strNation == "A")
        {
            ReadAmerican(strShape, "TAG", design1, out Len1);
        }
        else if (strNation == "C")
        {
            ReadCanadian(strShape, "TAG", design1, out Len1);
        }
        else
        {
            ReadChinese(strShape, "TAG", design1, out Len1);
        }
        for (i = 0; i < Len1; i++)
        {
            if(strDesign1.Trim().ToUpper() == design1[i].Trim().ToUpper())
            {
                k0 = i+1;
                    break;
            }
        }
        
        if (strNation == "A")
        {
            ReadAmerican(strShape, "A", design2, out Len2);
            a8 = float.Parse(design2[k0-1].Trim());
        }
        else if(strNation == "C")
        {
            ReadCanadian(strShape, "A", design2, out Len2);
            a8 = float.Parse(design2[k0 - 1].Trim());
        }
        else
        {
            ReadChinese(strShape, "A", design2, out Len2);
            // Chinese values are scaled by 100 and rounded to a whole number, e.g. a table entry
            // of 39.76 becomes 3976.
            a8 = 100.0f*float.Parse(design2[k0 - 1].Trim());
            a8 = Mathf.Round(a8);
                        
        }

        design1 = null;
        design2 = null;

    }
    /// <summary>
    /// Area from idealised plate dimensions: md depth, mb width, mt flange or wall thickness, mw
    /// web thickness. Shape codes not listed leave the result at 1.0.
    /// </summary>
    public void GetArea(string strShape, float md, float mb, float mt, float mw, out float mArea)
    {
        mArea = 1.0f;
        if (strShape == "W" || (strShape == "Z"))
        {
            // Two flanges plus the web between them. For example d = 300, b = 150, t = 10, w = 6
            // gives 2 × 150 × 10 + 280 × 6 = 4680.
            mArea = 2.0f * mb * mt + ((md - 2.0f * mt) * mw);
        }
        else if (strShape == "C")
        {
            // Channel: two flanges of width b − w that do not overlap the web, plus the full-depth
            // web.
            mArea = 2.0f * (mb - mw) * mt + md * mw;
        }
        else if (strShape == "WT")
        {
            mArea = mb * mt + (md - mt) * mw;
        }
        else if (strShape == "L")
        {
            // Angle: both legs have thickness mt, and mw is unused.
            mArea = mb * mt + (md - mt) * mt;
        }
        else if (strShape == "HSS")
        {
            // Outer rectangle minus the hollow, with the same wall thickness mt on all four sides.
            mArea = (mb * md) - (md - 2 * mt) * (mb - 2 * mt);
        }
        else if (strShape == "P")
        {
            // Annulus: outer diameter md minus inner diameter md − 2mt.
            mArea = Mathf.PI * (md * md - (md - 2 * mt) * (md - 2 * mt)) / 4.0f;
        }
        else if (strShape == "R")
        {
            mArea = md * mb;
        }
        else if (strShape == "CY")
        {
            mArea = Mathf.PI * md * md / 4.0f;
        }
    }
    /// <summary>
    /// Section modulus read from the matching table row. Any nation other than "A" reads the
    /// Canadian tables, and an unmatched designation throws as in GetK.
    /// </summary>
    public void GetSx(string strShape, string strNation, string strDesign1, out float s8)
    {
        string[] design1 = new string[500];
        string[] design2 = new string[500];
        int Len1 = 0, Len2 = 0, i = 0;
        int k0 = 0;

        if (strNation == "A")
        {
            ReadAmerican(strShape, "TAG", design1, out Len1);
        }
        else
        {
            ReadCanadian(strShape, "TAG", design1, out Len1);
        }

        for (i = 0; i < Len1; i++)
        {
            if(strDesign1.Trim().ToUpper() == design1[i].Trim().ToUpper())
            {
                k0 = i+1;
                    break;
            }
        }

        
        
        if (strNation == "A")
        {
            ReadAmerican(strShape, "SX", design2, out Len2);
            s8 = float.Parse(design2[k0-1].Trim());
        }
        else
        {
            ReadCanadian(strShape, "SX", design2, out Len2);
            s8 = float.Parse(design2[k0 - 1].Trim());
        }

        design1 = null;
        design2 = null;

    }
    /// <summary>
    /// Same lookup as GetSx with the "SY" key, which neither reader lists, so it takes each
    /// reader's default column.
    /// </summary>
    public void GetSy(string strShape, string strNation, string strDesign1, out float s8)
    {
        string[] design1 = new string[500];
        string[] design2 = new string[500];
        int Len1 = 0, Len2 = 0, i = 0;
        int k0 = 0;

        if (strNation == "A")
        {
            ReadAmerican(strShape, "TAG", design1, out Len1);
        }
        else
        {
            ReadCanadian(strShape, "TAG", design1, out Len1);
        }

        for (i = 0; i < Len1; i++)
        {
            if(strDesign1.Trim().ToUpper() == design1[i].Trim().ToUpper())
            {
                k0 = i+1;
                    break;
            }
        }
                
        if (strNation == "A")
        {
            ReadAmerican(strShape, "SY", design2, out Len2);
            s8 = float.Parse(design2[k0-1].Trim());
        }
        else
        {
            ReadCanadian(strShape, "SY", design2, out Len2);
            s8 = float.Parse(design2[k0 - 1].Trim());
        }

        design1 = null;
        design2 = null;

    }
    /// <summary>
    /// Moment of inertia about the axis parallel to the flanges, from the same idealised dimensions
    /// as the geometric GetArea. Any shape code not listed, "R" included, is treated as a solid md
    /// × mb rectangle.
    /// </summary>
    public void GetIx(string strShape, float md, float mb, float mt, float mw, out float Ix8)
    {
        Ix8 = 1.0f;
        if (strShape == "W" || (strShape == "Z"))
        {
            // Full bd³/12 block minus the two voids beside the web. For example d = 300, b = 150,
            // t = 10, w = 6 gives (150 × 300³ − 144 × 280³) / 12 = 74,076,000.
            Ix8 = (mb * md * md * md - (mb - mw) * (md - 2.0f * mt) * (md - 2.0f * mt) * (md - 2.0f * mt)) / 12.0f;
        }
        else if (strShape == "C")
        {
            // A channel's voids have the same total width b − w as an I-section's, so the formula
            // is identical.
            Ix8 = (mb * md * md * md - (mb - mw) * (md - 2.0f * mt) * (md - 2.0f * mt) * (md - 2.0f * mt)) / 12.0f;
        }
        else if (strShape == "WT")
        {
            float ma = mb * mt + (md - mt) * mw;
            // Flange and stem inertias plus a parallel-axis term, using the combined area ma
            // computed just above.
            Ix8 = (mb * mt * mt * mt + mw * (md - mt) * (md - mt) * (md - mt) + 3.0f * mb * mw * mt * md * md * (md - mt) / ma) / 12.0f;
        }
        else if (strShape == "L")
        {
            // my is the centroid distance from the outer face of the horizontal leg. For example d
            // = b = 100, t = 10 gives 10900 / 380 ≈ 28.7, and Ix is then built from thirds of
            // cubes about that line.
            float my = (md * md + (mb - mt) * mt) / 2.0f / (mb+md-mt);
            Ix8 = (mt * (md - my) * (md - my) * (md - my) + mb * my * my * my - (mb-mt)*(my-mt)* (my - mt) * (my - mt)) / 3.0f;
        }
        else if (strShape == "HSS")
        {
            Ix8 = (mb * md * md * md / 12.0f) - (((mb - 2 * mt) * (md - 2 * mt) * (md - 2 * mt) * (md - 2 * mt)) / 12.0f);
        }
        else if (strShape == "P")
        {
            Ix8 = Mathf.PI * (md * md * md * md - (md - 2 * mt) * (md - 2 * mt) * (md - 2 * mt) * (md - 2 * mt)) / 64.0f;
        }
        else if (strShape == "CY")
        {
            Ix8 = Mathf.PI * md * md * md * md / 64.0f;
        }
        else
        {
            Ix8 = md*md*md*mb/ 12.0f;
        }
    }
    /// <summary>
    /// Moment of inertia about the axis parallel to the web, for the same shape codes as GetIx;
    /// unlisted codes use a solid rectangle md × mb³ / 12.
    /// </summary>
    public void GetIy(string strShape, float md, float mb, float mt, float mw, out float Iy8)
    {
        Iy8 = 1.0f;
        if (strShape == "W" || (strShape == "Z"))
        {
            // Two flanges at t·b³/12 each plus the web between them at (d − 2t)·w³/12.
            Iy8 = (2.0f*mt*mb *mb *mb + (md - 2.0f * mt) * mw*mw*mw) / 12.0f;
        }
        else if (strShape == "C") //calc x from outside surface
        {
            float ma = 2.0f * (mb - mw) * mt + md * mw;
            // mx is the centroid distance from the back of the web, from first moments of the web
            // and both flanges over the area ma.
            float mx = ((md - 2.0f * mt) * mw * mw + 2 * mt * mb * mb) / (2.0f * ma);
            Iy8 = md * mx * mx * mx / 3.0f + 2.0f * mt * (mb-mx) * (mb - mx) * (mb - mx) / 3.0f - (md - 2.0f * mt) * (mx-mw) * (mx - mw) * (mx - mw) / 3.0f;
        }
        else if (strShape == "WT")
        {
            Iy8 = (mt * mb * mb * mb + (md-mt) * mw*mw*mw) / 12.0f;
        }
        else if (strShape == "L")
        {
            // Mirror of the L case in GetIx with mb and md swapped, so mx is measured from the
            // back of the vertical leg.
            float mx = (mb * mb + (md - mt) * mt) / 2.0f / (mb + md - mt);
            Iy8 = (mt * (mb - mx) * (mb - mx) * (mb - mx) + md * mx * mx * mx - (md-mt) * (mx-mt) * (mx - mt) * (mx - mt)) / 3.0f;
        }
        else if (strShape == "HSS")
        {
            Iy8 = md * mb*mb*mb / 12.0f - ((md - 2 * mt) * (mb - 2 * mt) * (mb - 2 * mt) * (mb - 2 * mt)) / 12.0f;
        }
        else if (strShape == "P")
        {
            // Pipes and solid circles are symmetric, so Iy equals Ix.
            Iy8 = Mathf.PI * (md * md * md * md - (md - 2 * mt) * (md - 2 * mt) * (md - 2 * mt) * (md - 2 * mt)) / 64.0f;
        }
        else if (strShape == "CY")
        {
            Iy8 = Mathf.PI * md * md * md * md / 64.0f;
        }
        else
        {
            Iy8 = md * mb * mb * mb / 12.0f;
        }
    }



}
