/*
 * Computes cross-section properties of structural shapes, converts unit-selection indices into
 * scale factors, and splits quoted text. The torsion constant and the centroid offsets come from
 * closed-form expressions on the shape code and its dimensions (md, mb, mt, mw). The table lookups
 * call ReadAmerican or ReadCanadian twice: once for the "TAG" column, to find the row of a design
 * name, and once for a value column, which is parsed at that same row. GetUnitFactor maps each
 * unit index to a multiplier through independent switches, and SubString0 pulls successive
 * double-quoted fields out of a line.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class Commons : MonoBehaviour
{
/// <summary>
/// Each branch sums thin-rectangle terms of the form length·thickness³/3, except HSS, P and CY. For
/// example, W with md=10, mb=5, mt=1, mw=0.5 gives 2·5·1/3 + 9·0.125/3 = 3.333 + 0.375 = 3.708.
/// Unrecognised codes fall to the solid-rectangle term md·mb³/3.
/// </summary>
public void GetJx(string strShape, float md, float mb, float mt, float mw, out float Jx8)
    {
        Jx8 = 1;

        if (strShape == "W" || strShape == "Z")
        {
            Jx8 = 2 * mb * mt * mt * mt / 3 + ((md - mt) * mw * mw * mw / 3);
        }
        else if (strShape == "C")
        {
            // The flange length is reduced by half the web thickness before the two flange terms
            // are added.
            Jx8 = 2 * (mb - mw / 2) * mt * mt * mt / 3 + ((md - mt) * mw * mw * mw / 3);
        }
        else if (strShape == "WT")
        {
            Jx8 = mb * mt * mt * mt / 3 + (((md - mt / 2) * mw * mw * mw / 3));
        }
        else if (strShape == "L")
        {
            Jx8 = (mb - mt / 2) * mt * mt * mt / 3 + ((md - mt / 2) * mt * mt * mt / 3);
        }
        else if (strShape == "HSS") //mt was assumed equal to the web and flange thickness.
        {
            // This follows the closed thin-wall form 4·A²·t/p. y1 is a midline-perimeter term and
            // x1 an enclosed-area term, both reduced at the four corners by the same constant.
            float y1 = 2 * (md - mt + mb - mt) - 3 * mt * 0.85840726f;
            float x1 = (md - mt) * (mb - mt) - 1.5f * mt * (1.5f * mt) * 0.85840726f;
            Jx8 = 4 * x1 * x1 * mt / y1;

        }
        else if (strShape == "P")
        {
            // This is the polar form π(D⁴ − d⁴)/32, where the inner diameter is md − 2·mt.
            Jx8 = (Mathf.PI * (md * md * md * md - (md - 2 * mt) * (md - 2 * mt) * (md - 2 * mt) * (md - 2 * mt))) / 32;
        }
        else if (strShape == "CY")  //circular
        {
            Jx8 = (Mathf.PI * md * md * md * md) / 32;
        }
        else
        {
            Jx8 = md * mb * mb * mb / 3;
        }
    }
    /// <summary>
    /// Matching is trimmed and case-insensitive, and the first matching tag wins. i1 holds the
    /// 1-based row, so it stays 0 when no tag matches; the design name must be present, or index −1
    /// is read and the access throws.
    /// </summary>
    public void GetZx(string strShape, string strNation, string strDesign1, out float z8)
    {
        string[] str5 = new string[500];
        string[] str11 = new string[500];
        int locTAG = 0, locEZ8 = 0, i1 = 0;

        if (strNation == "A")
            ReadAmerican(strShape, "TAG", str5, out locTAG);
        else
            ReadCanadian(strShape, "TAG", str5, out locTAG);

        for (int i = 0; i < locTAG; i++)
        {
            if (strDesign1.Trim().ToUpper() == str5[i].Trim().ToUpper())
            {
                i1 = i + 1;
                break;
            }
        }
        if (strNation == "A")
        {
            ReadAmerican(strShape, "ZX", str11, out locEZ8);
            // The value is taken at the position of the matched tag, so the "ZX" column must be
            // filled in the same row order as "TAG".
            z8 = float.Parse(str11[i1 - 1].Trim());
        }
        else
        {
            ReadCanadian(strShape, "ZX", str11, out locEZ8);
            z8 = float.Parse(str11[i1 - 1].Trim());
        }
        str5 = null;
        str11 = null;
    }
    /// <summary>
    /// This is the same lookup as GetZx, but it reads the "EX" column.
    /// </summary>
    public void GetX(string strShape, string strNation, string strDesign1, out float x8)
    {
        string[] str5 = new string[500];
        string[] str11 = new string[500];
        int locTAG = 0, locEZ8 = 0, i1 = 0;

        if (strNation == "A")
            ReadAmerican(strShape, "TAG", str5, out locTAG);
        else
            ReadCanadian(strShape, "TAG", str5, out locTAG);

        for (int i = 0; i < locTAG; i++)
        {
            if (strDesign1.Trim().ToUpper() == str5[i].Trim().ToUpper())
            {
                i1 = i + 1;
                break;
            }
        }

        if (strNation == "A")
        {
            ReadAmerican(strShape, "EX", str11, out locEZ8);
            x8 = float.Parse(str11[i1 - 1].Trim());
        }
        else
        {
            ReadCanadian(strShape, "EX", str11, out locEZ8);
            x8 = float.Parse(str11[i1 - 1].Trim());
        }
        str5 = null;
        str11 = null;
    }
   /// <summary>
   /// Only C and L produce a value; any other code leaves x at 0.
   /// </summary>
   public void GetX(string strShape, float md, float mb, float mt, float mw, out float x)
    {
        x = 0;
        float a2 = 1;
        if (strShape == "C")
        {
            // a2 is the section area: two flange outstands of (mb − mw)·mt plus the full-depth web
            // md·mw.
            a2 = 2 * ((mb - mw) * mt) + md * mw;
            // This is the first moment of the clear web and the two flanges, each taken about the
            // back of the web, divided by the area. The 1/2 of each lever arm is folded into the
            // 2·a2 divisor.
            x = (((md - (2 * mt)) * mw * mw) + (2 * mt * mb * mb)) / (2 * a2);
        }
        if (strShape == "L")
        {
            // The swap makes md the longer leg, so the result does not depend on the order in
            // which the legs were passed.
            if (md < mb)
            {
                float dummy = md;
                md = mb;
                mb = dummy;
            }
            a2 = mb * mt + (md - mt) * mt;
            // For an equal-thickness angle, this is the centroid distance measured across the long
            // leg. For example, md=4, mb=3, mt=0.5 gives (9 + 1.75)/2/6.5 = 0.827.
            x = (mb * mb + (md - mt) * mt) / 2 / (mb + md - mt);
        }
        
        
    }
    /// <summary>
    /// This is the same lookup as GetZx, but it reads the "EY" column.
    /// </summary>
    public void GetY(string strShape, string strNation, string strDesign1, out float y8)
    {
        string[] str5 = new string[500];
        string[] str11 = new string[500];
        int locTAG = 0, locEZ8 = 0, i1 = 0;

        if (strNation == "A")
            ReadAmerican(strShape, "TAG", str5, out locTAG);
        else
            ReadCanadian(strShape, "TAG", str5, out locTAG);

        for (int i = 0; i < locTAG; i++)
        {
            if (strDesign1.Trim().ToUpper() == str5[i].Trim().ToUpper())
            {
                i1 = i + 1;
                break;
            }
        }
        if (strNation == "A")
        {
            ReadAmerican(strShape, "EY", str11, out locEZ8);
            y8 = float.Parse(str11[i1 - 1].Trim());
        }
        else
        {
            ReadCanadian(strShape, "EY", str11, out locEZ8);
            y8 = float.Parse(str11[i1 - 1].Trim());
        }
        str5 = null;
        str11 = null;
    }
    /// <summary>
    /// Only WT and L produce a value; any other code leaves y at 0.
    /// </summary>
    public void GetY(string strShape, float md, float mb, float mt, float mw, out float y)
    {
        y = 0;
        float a2 = 1;
        if (strShape == "WT")
        {
            a2 = mb * mt + ((md - mt) * mw);
            // This is the distance from the outer flange face to the centroid: (md + mt)/2 minus
            // the flange correction mb·mt·md/(2·a2). For example, md=6, mb=4, mt=1, mw=0.5 gives
            // a2=6.5 and y = 3.5 − 24/13 = 1.654.
            y = (((md / 2) + (mt / 2)) - ((mb * md * mt) / (2 * a2)));
        }
        if (strShape == "L")
        {
            if (md < mb)
            {
                float dummy = md;
                md = mb;
                mb = dummy;
            }
            a2 = mb * mt + (md - mt) * mt;
            // Mirrors the L branch of GetX with the legs' roles exchanged. With md=4, mb=3, mt=0.5
            // it gives (16 + 1.25)/13 = 1.327.
            y = (md * md + (mb - mt) * mt) / 2 / (mb + md - mt);
        }

        
    }
    /// <summary>
    /// Returns the 1-based position of the first entry in A1[0..N1−1] equal to i1. It returns 0
    /// when there is no match or when N1 ≤ 0. N1 larger than A1.Count makes the list indexer throw
    /// before a match can be reached.
    /// </summary>
    public int FindLocArray(int i1, int N1, List<int> A1)
    {
        int output = 0;
        if (N1 > 0)
        {
            for (int i = 0; i < N1; i++)
            {
                if (i1 == A1[i])
                {
                    output = i + 1;
                    break;
                }
            }
        }
        return output;
    }
    /// <summary>
    /// Each unit index is resolved on its own switch, and any index without a case, such as force
    /// 2, moment 4 or stress 2, yields 1. For example, utLength=0 gives 0.3048·1000 = 304.8, the
    /// number of millimetres in a foot, so multiplying a length in that unit by ftLength gives
    /// millimetres.
    /// </summary>
    public void GetUnitFactor(int utLength, int utForce, int utLinForce, int utMoment, int utPressure, int utStress, int utDensity, int utDim, out float ftLength, out float ftForce, out float ftLinForce, out float ftMoment,out float ftPressure,out float ftStress,out float ftDensity, out float ftDim)
    {
        //default metric dimension mm and density Kg/m3
        ftLength = 1;
        switch (utLength)
        {
            case 0: //"ft"
                ftLength = 0.3048f * 1000;
                break;
            case 1://"in."
                ftLength = 0.0254f * 1000;
                break;
            case 2://"m"
                ftLength = 1000f;
                break;
            case 3://"cm"
                ftLength = 10f;
                break;
            default:
                ftLength = 1;
                break;
        }
        ftDim = 1;
        // ftDim has its own index list, which differs from utLength: here 0 means inches (25.4)
        // and 1 means centimetres (10).
        switch (utDim)
        {
            case 0:  //"in."
                ftDim = 0.0254f * 1000;
                break;
            case 1:  //"cm"
                ftDim = 10f;
                break;
            default:
                ftDim = 1;
                break;
        }
        ftForce = 1;
        switch (utForce)
        {
            case 0://"kip"
                ftForce = 4.448f;
                break;
            case 1://"k.N"
                ftForce = 0.004448f;
                break;
            case 3://"N"
                ftForce = 0.001f;
                break;
            case 4://"kgf"
                ftForce = 9.81f;
                break;
            case 5://"tf"
                ftForce = 0.009810001f;
                break;
            default:
                ftForce = 1;
                break;
        }
        ftLinForce = 1;
        switch (utLinForce)
        {
            case 0://"k/ft."
                ftLinForce = 14.583606f;
                break;
            case 1://"k/in."
                ftLinForce = 175.1181f;
                break;
            case 2:
                ftLinForce = 0.014583606f;
                break;
            case 3:
                ftLinForce = 0.1751181f;
                break;
            case 5:
                ftLinForce = 0.1f * 1000;
                break;
            case 6:
                ftLinForce = 999.99994f;
                break;
            case 7:
                ftLinForce = 0.001f;
                break;
            case 8:
                ftLinForce = 0.10000001f;
                break;
            case 9:
                ftLinForce = 1f;
                break;
            case 10:
                ftLinForce = 1f * 9.81f;
                break;
            case 11:
                ftLinForce = 981.00006f;
                break;
            case 12:
                ftLinForce = 9810f;
                break;
            case 13:
                ftLinForce = 0.009810001f;
                break;
            case 14:
                ftLinForce = 0.98100007f;
                break;
            case 15:
                ftLinForce = 1f * 9.81f;
                break;
            default:
                ftLinForce = 1;
                break;
        }
        ftMoment = 1;
        switch (utMoment)
        {
            case 0://"k.ft."
                ftMoment = 1.35664f;
                break;
            case 1://"k.in."
                ftMoment = 0.112979196f;
                break;
            case 2:
                ftMoment = 1356.64f;
                break;
            case 3:
                ftMoment = 112.9792f;
                break;
            case 5:
                ftMoment = 0.01f;
                break;
            case 6:
                ftMoment = 0.001f;
                break;
            case 7:
                ftMoment = 0.001f;
                break;
            case 8:
                ftMoment = 1.0000001E-05f;
                break;
            case 9:
                ftMoment = 1.0000001E-06f;
                break;
            case 10:
                ftMoment = 9.81f;
                break;
            case 11:
                ftMoment = 0.0981f;
                break;
            case 12:
                ftMoment = 0.009810001f;
                break;
            case 13:
                ftMoment = 0.009810001f;
                break;
            case 14:
                ftMoment = 9.8100005E-05f;
                break;
            case 15:
                ftMoment = 9.810001E-06f;
                break;
            default:
                ftMoment = 1;
                break;
        }
        ftPressure = 1;
        switch (utPressure)
        {
            case 0://"ksf"
                ftPressure = 48f;
                break;
            case 1://"ksi"
                ftPressure = 0.048f;
                break;
            case 2:
                ftPressure = 6895f;
                break;
            case 3:
                ftPressure = 6.895f;
                break;
            case 4:
                ftPressure = 1.0f * 1000;
                break;
            case 6:
                ftPressure = 0.001f;
                break;
            case 7:
                ftPressure = 9.81f;
                break;
            case 8:
                ftPressure = 0.009810001f;
                break;
            case 9:
                ftPressure = 9810f;
                break;
            default:
                ftPressure = 1;
                break;
        }
        ftStress = 1;
        switch (utStress)
        {
            case 0://"ksf"
                ftStress = 6.895f;
                break;
            case 1://"ksi"
                ftStress = 0.006895f;
                break;
            case 3://"MPa"
                ftStress = 0.001f;
                break;
            case 4://"GPa"
                ftStress = 0.000001f;
                break;
            case 5://"kgf/cm2"
                ftStress = 9.81f;
                break;
            default:
                ftStress = 1;
                break;
        }
        ftDensity = 1;
        switch (utDensity)
        {
            case 0://"pcf" lb/ft3
                // The factor divides a mass term by a cubed length term. For example, 454/0.305³ =
                // 454/0.02837 ≈ 16001.
                ftDensity = 454f / (Pow(0.305f, 3));
                break;
            case 1://"pci" lb/in3
                ftDensity = 454f / (Pow(0.0254f, 3));
                break;
            case 2:
                ftDensity = 0.454f / (Pow(0.305f, 3));
                break;
            case 3:
                ftDensity = 0.454f / (Pow(0.0254f, 3));
                break;
            case 4://"kgf/m3"
                ftDensity = 1f * 1000;
                break;
            case 5://"kgf/cm3"
                ftDensity = 1f * 1000 / (Pow(0.01f, 3));
                break;
            case 6://"tf/m3"
                ftDensity = 1f * 1000 / (Pow(0.001f, 3));
                break;
            case 8:
                ftDensity = 1f / Pow(0.01f, 3);
                break;
            case 9:
                ftDensity = 1f / Pow(0.001f, 3);
                break;
            default:
                ftDensity = 1;
                break;
        }
        return;
    }
    /// <summary>
    /// Forwards to Mathf.Pow; the integer exponent is converted to float.
    /// </summary>
    float Pow(float x1, int i1)
    {
        return Mathf.Pow(x1, i1);
    }
    /// <summary>
    /// Reads n0 double-quoted fields from str0 into strRes[0..n0−1] and puts the trimmed text after
    /// the last closing quote into strRes[n0], so strRes needs at least n0+1 slots. For example,
    /// "A" "B" rest with n0=2 gives "A", "B", "rest" and returns true. It returns false if str0 has
    /// no quote or if any field lacks an opening or closing quote; fields already written are kept.
    /// </summary>
    public bool SubString0(string str0, int n0, string[] strRes)
    {

        bool returnval = false;
        string str1 = str0;
        string str2 = "";
        int i1 = 0, i2 = 0;

        if (str1.IndexOf('"') >= 0)
        {
            returnval = true;
            for (int i = 0; i < n0; i++)
            {
                i1 = 0; i2 = 0;
                // i1 is one past the opening quote, so 0 means IndexOf found none.
                i1 = str1.IndexOf('"') + 1;
                if (i1 > 0)
                {
                    // Dropping everything up to and including the opening quote makes the next
                    // IndexOf find the closing quote.
                    str2 = str1.Substring(i1, str1.Length - i1);
                    str1 = str2.Trim();
                }
                else
                {
                    returnval = false;
                    break;
                }
                i2 = str1.IndexOf('"') + 1;
                if (i2 > 0)
                {
                    // The field is the text before the closing quote, trimmed. str1 then continues
                    // after that quote, so the next pass starts at the following field.
                    strRes[i] = str1.Substring(0, i2 - 1).Trim();
                    str2 = str1.Substring(i2, str1.Length - i2);
                    str1 = str2.Trim();
                }
                else
                {
                    returnval = false;
                    break;
                }
            }
            if (returnval == true)
            {
                // str2 still holds the text after the final closing quote, and it is trimmed here
                // to become the trailing remainder.
                strRes[n0] = str2.Trim();
            }
        }
        else
        {
            returnval = false;
        }
        return returnval;
    }
}
