/*
 * Turns space-separated text into comma-separated text, in one variant also counting groups of s1
 * items, and maps a float db to a fixed F and H pair chosen by the range that holds it. The three
 * methods share no state and can be called in any order.
 */
using UnityEngine;

public partial class Commons : MonoBehaviour
{
    public string AddComma(string str1)
    {
        string r1 = "";
        // Each run of spaces that follows a non-space becomes one comma, and leading spaces are
        // dropped, so "a  b " gives "a,b," with a trailing comma.
        for (int i = 0; i < str1.Length; i++)
        {
            if (str1[i] != ' ')
            {
                r1 += str1[i].ToString();
            }
            else if (str1[i] == ' ' && i > 0)
            {
                if (str1[i - 1] != ' ')
                {
                    r1 += ",";
                }
            }
        }
        return r1;
    }

    public string AddCommaSemi(string str1, int s1, out int n1)
    {
        string r1 = "";
        string r2 = "";
        n1 = 1;
        r1 = str1;
        // Semicolons count as separators like spaces, and trimming first means no leading or
        // trailing comma appears.
        if (r1.Contains(";"))
        {
            r1 = r1.Replace(";", " ");
        }
        r1 = r1.Trim();
        int count = 1;
        for (int i = 0; i < r1.Length; i++)
        {
            if (r1[i] != ' ')
            {
                r2 += r1[i].ToString();
            }
            else if (r1[i] == ' ' && i > 0)
            {
                if (r1[i-1] != ' ')
                {
                    // count tracks items in the current group, and n1 rises each time s1 items are
                    // closed. For "a b c d" with s1=2, n1 ends at 2. s1 must be nonzero, or the
                    // modulo throws DivideByZeroException.
                    if (count % s1 == 0)
                    {
                        r2 += ",";
                        count = 1;
                        n1 = n1 + 1;
                    }
                    else
                    {
                        r2 += ",";
                        count = count + 1;
                    }
                      
                }
            }
        }
        return r2.Trim();
    }

    public void GetNutFH(float db, out float F, out float H, out float N)
    {
        // Ranges exclude their lower bound and include their upper bound, so 12.7 takes the first
        // pair.
        if (db > 0 && db <= 12.7f)
        {
            F = 22.225f;
            H = 7.9375f;
        }
        else if (db > 12.7f && db <= 15.875f)
        {
            F = 26.9875f;
            H = 9.921875f;
        }
        else if (db > 15.875f && db <= 19.05f)
        {
            F = 31.750f;
            H = 11.90625f;
            N = 19.05f;
        }
        else if (db > 19.05f && db <= 22.225f)
        {
            F = 36.5125f;
            H = 13.890625f;
        }
        else if (db > 22.225f && db <= 25.4f)
        {
            F = 41.274998f;
            H = 15.478125f;
        }
        else if (db > 25.4f && db <= 28.574999f)
        {
            F = 46.0375f;
            H = 17.4625f;
        }
        else if (db > 28.574999f && db <= 31.75f)
        {
            F = 50.8f;
            H = 19.84375f;
        }
        else if (db > 31.75f && db <= 34.925f)
        {
            F = 55.5625f;
            H = 21.43125f;
        }
        else if (db > 34.925f && db <= 38.1f)
        {
            F = 60.325f;
            H = 23.8125f;
        }
        else if (db > 38.1f && db <= 44.45f)
        {
            F = 69.85f;
            H = 29.36875f;
        }
        else
        {
            // Values above 44.45 land here, and so do zero, negative and NaN values of db.
            F = 79.375f;
            H = 34.13125f;
        }
        // N always ends as db, whichever branch ran.
        N = db;
    }
}
