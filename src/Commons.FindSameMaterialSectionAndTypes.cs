/*
 * Looks up whether an item already exists in one of the tables held by the View component on the
 * "Main Camera" object. Each Find method scans its table from the start and returns the 1-based
 * position of the first entry whose fields all match, or 0 when none does. Text fields are
 * compared case-insensitively, and float fields match when they differ by less than a tolerance.
 * NullArray0 is a separate helper that clears part of a nullable float array.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Commons : MonoBehaviour
{
    /// <summary>
    /// Sets A0[0] through A0[N0-1] to null. An N0 of zero or less leaves the array untouched, and
    /// an N0 larger than A0.Length throws IndexOutOfRangeException.
    /// </summary>
    public void NullArray0(float?[] A0, int N0)
    {
        int i;

        for (i = 0; i <= N0 - 1; i++) A0[i] = null;
    }

    public int FindSameMat(string MatTag1, float Fy1, float Es1, float u1, float uw1, float alfaT1)
    {
        View vb;
        int bRetValue = 0;

        // The lookup runs on every call and needs an active object named "Main Camera" that
        // carries a View component.
        vb = GameObject.Find("Main Camera").GetComponent<View>();
        // The loop is bounded by the count NMats, not by the array length, so only the first NMats
        // slots are searched and each array must hold at least that many entries.
        for (int _i = 0; _i <= vb.NMats - 1; _i++)
        {
            // Every one of the six fields must match. The tag is compared after ToUpper, so "abc"
            // equals "ABC", and each float must lie within View.zero0 of the stored value.
            if (MatTag1.ToUpper() == vb.MatTag[_i].ToUpper() &&
                    Mathf.Abs(Fy1 - vb.Fy[_i]) < View.zero0 &&
                    Mathf.Abs(Es1 - vb.Es[_i]) < View.zero0 &&
                    Mathf.Abs(u1 - vb.u[_i]) < View.zero0 &&
                    Mathf.Abs(uw1 - vb.uw[_i]) < View.zero0 &&
                    Mathf.Abs(alfaT1 - vb.alfaT[_i]) < View.zero0)
            {
                // The result is the slot plus one, so 0 can mean not found. For example, a match
                // in slot 2 returns 3, and callers must subtract 1 before indexing.
                bRetValue = _i + 1;
                break;
            }
        }
        vb = null;
        return bRetValue;
    }

    public int FindSameSection(string sType1, string sShape1, string sNation1, int matType1, float ds1, float bs1, float ts1, float ws1)
    {
        View vb;
        int bRetValue = 0;

        vb = GameObject.Find("Main Camera").GetComponent<View>();
        for (int _i = 0; _i <= vb.NSections - 1; _i++)
        {
            if (sType1.ToUpper() == vb.SType[_i].ToUpper() &&
                    sShape1.ToUpper() == vb.SShape[_i].ToUpper() &&
                    sNation1.ToUpper() == vb.SNation[_i].ToUpper() &&
                    matType1 == vb.MatType[_i] &&
                    Mathf.Abs(ds1 - (float)vb.ds[_i]) < View.zero0 &&
                    Mathf.Abs(bs1 - (float)vb.bs[_i]) < View.zero0 &&
                    Mathf.Abs(ts1 - (float)vb.ts[_i]) < View.zero0 &&
                    Mathf.Abs(ws1 - (float)vb.ws[_i]) < View.zero0)
            {
                bRetValue = _i + 1;
                break;
            }
        }
        vb = null;
        return bRetValue;
    }

    public int FindSameCope(float copeLen1, float copeHt1)
    {
        View vb;
        int bRetValue = 0;

        vb = GameObject.Find("Main Camera").GetComponent<View>();
        for (int _i = 0; _i <= vb.NCopeTypes - 1; _i++)
        {
            // A cope entry matches on its length and height only.
            if (Mathf.Abs(copeLen1 - vb.CopeLen[_i]) < View.zero0 &&
                    Mathf.Abs(copeHt1 - vb.CopeHt[_i]) < View.zero0)
            {
                bRetValue = _i + 1;
                break;
            }
        }
        vb = null;
        return bRetValue;
    }

    public int FindSameHoleType(float holeL1, float holeW1)
    {
        View vb;
        int bRetValue = 0;

        vb = GameObject.Find("Main Camera").GetComponent<View>();
        for (int _i = 0; _i <= vb.NHoleTypes - 1; _i++)
        {
            if (Mathf.Abs(holeL1 - vb.HoleL[_i]) < View.zero0 &&
                  Mathf.Abs(holeW1 - (float)vb.HoleW[_i]) < View.zero0)
            {
                bRetValue = _i + 1;
                break;
            }
        }
        vb = null;
        return bRetValue;
    }

    public int FindSamePLType(int matTypePL1, float thk1)
    {
        View vb;
        int bRetValue = 0;

        vb = GameObject.Find("Main Camera").GetComponent<View>();
        for (int _i = 0; _i <= vb.NPLTypes - 1; _i++)
        {
            if (matTypePL1 == vb.MatTypePL[_i] &&
                  Mathf.Abs(thk1 - vb.thk[_i]) < 0.1f)
            {
                bRetValue = _i + 1;
                break;
            }
        }
        vb = null;
        return bRetValue;
    }

    public int FindSameMiscPLType(int matType1, string matTag1, float miscPx1, float miscPy1, float miscPt1)
    {
        View vb;
        int bRetValue = 0;

        vb = GameObject.Find("Main Camera").GetComponent<View>();
        for (int _i = 0; _i <= vb.NMiscPLTypes - 1; _i++)
        {
            // The material type must be equal, and the tag and all three plate values must also
            // match.
            if (matType1 == vb.MatTypeMiscP[_i] &&
                  matTag1.ToUpper() == vb.MiscTag[_i].ToUpper() &&
                  Mathf.Abs(miscPx1 - vb.MiscPx[_i]) < View.zero0 &&
                  Mathf.Abs(miscPy1 - vb.MiscPy[_i]) < View.zero0 &&
                  Mathf.Abs(miscPt1 - vb.MiscPt[_i]) < View.zero0)
            {
                bRetValue = _i + 1;
                break;
            }
        }
        vb = null;
        return bRetValue;
    }

    public int FindSameBLC(string blc1)
    {
        View vb;
        int bRetValue = 0;

        vb = GameObject.Find("Main Camera").GetComponent<View>();
        for (int _i = 0; _i <= vb.NBLCs - 1; _i++)
        {
            // Both sides are trimmed as well as upper-cased, so " b1 " matches a stored "B1".
            if (blc1.Trim().ToUpper() == vb.BLCTag[_i].Trim().ToUpper())
            {
                bRetValue = _i + 1;
                break;
            }
        }
        vb = null;
        return bRetValue;
    }
}
