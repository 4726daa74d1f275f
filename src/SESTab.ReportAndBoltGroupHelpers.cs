/*
 * Writes the stored report text to an HTML file and shows a status message. Computes two geometric
 * sums over a rectangular bolt grid centred on its middle. Checks whether a beam, type and number
 * triple is already among the stored entries. The public lists are parallel, with index i across
 * all of them describing one entry.
 */
using UnityEngine;
using System.Collections.Generic;
public partial class SESTab : MonoBehaviour {

    public void SESTabReport()
    {
        #region report
        // Both lines look up the camera by name on each call, so a scene without an object named
        // that way makes GetComponent fail.
        GameObject.Find("Main Camera").GetComponent<Commons>().HTMLReport(strReport0);
       GameObject.Find("Main Camera").GetComponent<View>().message0.text = "review report file (Structur3D_Data_Report.html) in project folder ";
        #endregion
    }

    float Pow0(float x, float n)
    {
        return Mathf.Pow(x, n);
    }

    /// <summary>
    /// Places nx by ny bolts at spacings gx and gy, then shifts them so the grid centre is the
    /// origin. Sums each distance r weighted by (1 - exp(-3.4 r / rm))^0.55, where rm is the
    /// largest distance. The arrays are 20 by 20 and use indices from 1, so nx and ny must stay at
    /// or below 19.
    /// </summary>
    float GetC1(int nx, float gx, int ny, float gy)
    {
        float[,] x = new float[20, 20];
        float[,] y = new float[20, 20];
        float[,] r = new float[20, 20];
        float xm, ym, rm, Ip;
        for (int j = 1; j <= nx; j++)
        {
            for (int i = 1; i <= ny; i++)
            {
                x[j, i] = (j - 1) * gx; y[j, i] = (i - 1) * gy;
            }
        }

        // For example, nx=3 and gx=2 put the columns at 0, 2 and 4 with xm=2.
        xm = (nx - 1) * gx / 2f; ym = (ny - 1) * gy / 2f; rm = 0f;
        for (int j = 1; j <= nx; j++)
        {
            for (int i = 1; i <= ny; i++)
            {
                x[j, i] = x[j, i] - xm; y[j, i] = y[j, i] - ym;
                r[j, i] = Pow0(Pow0((float)x[j, i], 2f) + Pow0((float)y[j, i], 2f), 0.5f);
                if (r[j, i] > rm)
                {
                    rm = r[j, i];
                }
            }
        }
        // With a single bolt, r and rm are both 0, so the exponent below is 0/0.
        Ip = 0f;
        for (int j = 1; j <= nx; j++)
        {
            for (int i = 1; i <= ny; i++)
            {
                Ip = Ip + r[j, i] * Pow0((float)(1f - Mathf.Exp(-10f * (float)r[j, i] * 0.34f / (float)rm)), (float)0.55);
            }
        }
        return Ip;
    }

    /// <summary>
    /// Returns the sum of squared distances from the grid centre. For example, a 2 by 2 grid at
    /// spacing 2 puts each bolt at (±1,±1), giving 4×2=8.
    /// </summary>
    float SumBolt(int nx, float gx, int ny, float gy)
    {
        float[,] x = new float[20, 20];
        float[,] y = new float[20, 20];
        float xm, ym, Sx2;
        for (int j = 1; j <= nx; j++)
        {
            for (int i = 1; i <= ny; i++)
            {
                x[j, i] = (j - 1) * gx; y[j, i] = (i - 1) * gy;
            }
        }
        xm = (nx - 1) * gx / 2f; ym = (ny - 1) * gy / 2f;
        for (int j = 1; j <= nx; j++)
        {
            for (int i = 1; i <= ny; i++)
            {
                x[j, i] = x[j, i] - xm; y[j, i] = y[j, i] - ym;
            }
        }

        Sx2 = 0f;
        for (int j = 1; j <= nx; j++)
        {
            for (int i = 1; i <= ny; i++)
            {
                Sx2 = Sx2 + x[j, i] * x[j, i] + y[j, i] * y[j, i];
            }
        }
        return Sx2;
    }

    /// <summary>
    /// Returns at the first index matching all three values. It reads the lists up to NSESTabs-1,
    /// so that count must not exceed the lists' lengths.
    /// </summary>
    bool CheckExisitingSESTab(int mid1, int iType, int idgp)
    {
        if (NSESTabs > 0)
        {
            for (int i = 0; i < NSESTabs; i++)
            {
                if (mid1 == SESTabBeam[i] && iType == SESTabMCType[i] && idgp == SESTabMCNum[i])
                {
                    return true;
                }
            }
        }
        return false;
    }

    #region datas  
    public List<int> SESTID = new List<int>();
    public List<int> SESTabMatBolt = new List<int>();
    public List<int> SESTabMatPL = new List<int>();
    public List<int> SESTabMatWeld = new List<int>();
    public List<int> SESTabSide = new List<int>();
    public List<float> SESTabdb = new List<float>();
    public List<float> SESTabg = new List<float>();
    public List<float> SESTabp = new List<float>();
    public List<float> SESTaba = new List<float>();
    public List<int> SESTabn = new List<int>();
    public List<float> SESTabXe = new List<float>();
    public List<float> SESTabZe = new List<float>();
    public List<float> SESTabte = new List<float>();
    public List<float> SESTabev = new List<float>();
    public List<float> SESTabw0 = new List<float>();
    public List<int> SESTabBeam = new List<int>();
    public List<int> SESTabMCType = new List<int>();
    public List<int> SESTabMCNum = new List<int>();
    public List<int> SESTabEnd = new List<int>();
    public List<int> SESTabBolted = new List<int>();
    #endregion
}
