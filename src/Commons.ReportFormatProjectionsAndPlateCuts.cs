using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public partial class Commons : MonoBehaviour
{
    //------------------------------ Design reports
    // A report is a table of rows of up to five cells: label, symbolic formula, numeric formula
    // (StrFormu), value (Format0) and unit or clause. The cells of a row read as one line when
    // joined. In-house marks in the text: @x@ subscript, ^x^ superscript, !c! a Greek letter
    // (Symbol-font letters: f = phi, a = alpha, q = theta ...), #...# bold, *...* italic; a row of
    // "-" is a rule. HTML already in the text (&Omega;, <b>, <sup>) is kept as it is.

    /// <summary>
    /// Writes one report row into buf at index row and moves row to the next one. All five cells
    /// are written, so rows left from a longer earlier report do not show through; pieces past
    /// the fifth are added to the fifth cell.
    /// </summary>
    public void FormStr0(ref int row, string[,] buf, params string[] parts)
    {
        for (int k = 0; k < 5; k++)
        {
            buf[row, k] = k < parts.Length ? parts[k] : null;
        }
        for (int k = 5; k < parts.Length; k++)
        {
            buf[row, 4] += parts[k];
        }
        row++;
    }

    /// <summary>
    /// The number as plain text with a fixed number of decimals: Format0(2.345f, 1) gives "2.3".
    /// A value that rounds to zero shows no minus sign.
    /// </summary>
    public string Format0(float x, int decimals = 2)
    {
        string s = x.ToString("F" + decimals);
        return s.StartsWith("-") && float.Parse(s) == 0 ? s.Substring(1) : s;
    }

    /// <summary>
    /// A length stored in mm as a panel shows it: mm as stored, or inches rounded to 3 decimals
    /// when the view is imperial.
    /// </summary>
    public string LengthToUnit(View v, float mm)
    {
        return v.isUnit ? mm.ToString() : (Mathf.Round(mm / 25.4f * 1000) / 1000).ToString();
    }

    /// <summary>
    /// The formula with the whole names names[i], i &lt; decimalPoints (the count of entries),
    /// replaced by values[i] with decimals[i] decimals: " Lev x tp =" with {Lev, tp} gives
    /// " 1.25 x 0.250 =". A name matches only as a whole word, so "L1" leaves "L11" alone and the
    /// multiplication sign "x" stays.
    /// </summary>
    public string StrFormu(string template, string[] names, float[] values, int[] decimals, int decimalPoints)
    {
        MatchCollection words = Regex.Matches(template, @"\w+");
        string result = "";
        int last = 0;
        for (int k = 0; k < words.Count; k++)
        {
            Match m = words[k];
            result += template.Substring(last, m.Index - last);
            int i = System.Array.IndexOf(names, m.Value, 0, decimalPoints);
            if (i < 0)
                result += m.Value;
            else
                result += Format0(values[i], decimals[i]);
            last = m.Index + m.Length;
        }
        return result + template.Substring(last);
    }

    /// <summary>
    /// The first rows of buf as the HTML body of the report, one line a row. Marks without a
    /// partner are left as they are.
    /// </summary>
    public string ReportString0(int rows, string[,] buf)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < rows; i++)
        {
            string s = "";
            for (int k = 0; k < 5; k++)
            {
                s += buf[i, k];
            }
            if (s.Trim().Length > 0 && s.Trim().Trim('-').Length == 0)
            {
                sb.Append("<hr>\n");
                continue;
            }
            s = Regex.Replace(s, "!([a-z])!", new MatchEvaluator(GreekLetter));
            s = Regex.Replace(s, "@([^@]*)@", "<sub>$1</sub>");
            s = Regex.Replace(s, @"\^([^\^]*)\^", "<sup>$1</sup>");
            s = Regex.Replace(s, "#([^#]*)#", "<b>$1</b>");
            s = Regex.Replace(s, @"\*([^*]*)\*", "<i>$1</i>");
            // Leading spaces indent the row; HTML would drop them.
            int n = s.Length - s.TrimStart(' ').Length;
            sb.Append(new StringBuilder().Insert(0, "&nbsp;", n).ToString() + s.Substring(n) + "<br>\n");
        }
        return sb.ToString();
    }

    // The Greek letter of a !c! mark, as the Symbol font maps the Latin letter c.
    string GreekLetter(Match m)
    {
        return "αβχδεφγηιϕκλμνοπθρστυϖωξψζ"[m.Groups[1].Value[0] - 'a'].ToString();
    }

    /// <summary>
    /// Writes the report page to Application.dataPath + "_Report.html" (replacing the last one),
    /// the file the report buttons tell the user to open.
    /// </summary>
    public void HTMLReport(string body)
    {
        System.IO.File.WriteAllText(Application.dataPath + "_Report.html",
            "<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\">\n<title>Connection Design Report</title>\n" +
            "<style>body { font-family: Arial, sans-serif; font-size: 14px; line-height: 1.5; }</style>\n" +
            "</head>\n<body>\n" + body + "</body>\n</html>\n");
    }

    //------------------------------ Geometry
    /// <summary>The foot of the perpendicular from point to the plane through planePoint.</summary>
    public Vector3 ProjectPointOnPlane(Vector3 normal, Vector3 planePoint, Vector3 point)
    {
        return point - normal * (Vector3.Dot(point - planePoint, normal) / Vector3.Dot(normal, normal));
    }

    /// <summary>The foot of the perpendicular from point to the line through linePoint along dir.</summary>
    public Vector3 ProjectPointOnLine(Vector3 linePoint, Vector3 dir, Vector3 point)
    {
        return linePoint + dir * (Vector3.Dot(point - linePoint, dir) / Vector3.Dot(dir, dir));
    }

    /// <summary>The unit vector from the left joint to the right joint of the member at index i.</summary>
    public Vector3 MemberDirection(View v, int i)
    {
        int jl = v.JtID.IndexOf(v.LJoint[i]), jr = v.JtID.IndexOf(v.RJoint[i]);
        return new Vector3(v.JX[jr] - v.JX[jl], v.JY[jr] - v.JY[jl], v.JZ[jr] - v.JZ[jl]).normalized;
    }

    /// <summary>
    /// Whether p lies on the segment a-b within View.zero0. Worked in double: at model sizes in
    /// mm, float rounding alone comes near that tolerance.
    /// </summary>
    public bool PointonLine(Vector3 p, Vector3 a, Vector3 b)
    {
        double ux = (double)b.x - a.x, uy = (double)b.y - a.y, uz = (double)b.z - a.z;
        double wx = (double)p.x - a.x, wy = (double)p.y - a.y, wz = (double)p.z - a.z;
        double len = System.Math.Sqrt(ux * ux + uy * uy + uz * uz);
        double t = (wx * ux + wy * uy + wz * uz) / len;
        double cx = wy * uz - wz * uy, cy = wz * ux - wx * uz, cz = wx * uy - wy * ux;
        return System.Math.Sqrt(cx * cx + cy * cy + cz * cz) / len <= View.zero0 && t >= -View.zero0 && t <= len + View.zero0;
    }

    /// <summary>
    /// The hole position (hx, hz) on face 0, 1 or 2 of member memberId that puts the hole at pt:
    /// the inverse of GetPoints.GetHoleXYZ. hz is the station along the member from the end-1
    /// work point; hx is across the face, along the member's local x on face 0 (and face 2 of
    /// W, C and Z), otherwise along its local y.
    /// </summary>
    public void HoleProjectOnMember(Vector3 pt, int memberId, int face, out float hx, out float hz)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject d = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        int im = v.MemID.IndexOf(memberId);

        int jj = v.JtID.IndexOf(v.LJoint[im]);
        Vector3 p1 = new Vector3(v.JX[jj], v.JY[jj], v.JZ[jj]);
        jj = v.JtID.IndexOf(v.RJoint[im]);
        Vector3 p2 = new Vector3(v.JX[jj], v.JY[jj], v.JZ[jj]);
        int wp1, wp2, i1, i2;
        GameObject.Find("Main Camera").GetComponent<GetPoints>().FindWPXYZ(memberId, out wp1, out wp2, out i1, out i2);
        if (i1 > 0) p1 = new Vector3(v.WPX[wp1 - 1], v.WPY[wp1 - 1], v.WPZ[wp1 - 1]);
        if (i2 > 0) p2 = new Vector3(v.WPX[wp2 - 1], v.WPY[wp2 - 1], v.WPZ[wp2 - 1]);

        // The member axes at end 1, as GetHoleXYZ builds them.
        Vector3 m = (p1 + p2) / 2;
        float L = v.MLen0[im];
        Vector3 p1z = new Vector3(), p1x = new Vector3(), p1y = new Vector3(), p2z = new Vector3();
        d.RotatePoint2(m.x, m.y, m.z, 0, 0, -L / 2, v.MAngx[im], v.MAngy[im], v.MAngz[im], out p1z.x, out p1z.y, out p1z.z);
        d.RotatePoint2(m.x, m.y, m.z, 1000, 0, -L / 2, v.MAngx[im], v.MAngy[im], v.MAngz[im], out p1x.x, out p1x.y, out p1x.z);
        d.RotatePoint2(m.x, m.y, m.z, 0, 1000, -L / 2, v.MAngx[im], v.MAngy[im], v.MAngz[im], out p1y.x, out p1y.y, out p1y.z);
        d.RotatePoint2(m.x, m.y, m.z, 0, 0, L / 2, v.MAngx[im], v.MAngy[im], v.MAngz[im], out p2z.x, out p2z.y, out p2z.z);
        Vector3 vx = (p1x - p1z).normalized;
        Vector3 vy = (p1y - p1z).normalized;
        Vector3 vz = (p2z - p1z).normalized;

        Vector3 dp = pt - (p1z + vy * v.Eccy[im] + vx * v.Eccx[im]);
        string sType = v.SType[v.MSection[im] - 1];
        hz = Vector3.Dot(dp, vz);
        hx = (face == 0 || (face == 2 && (sType == "W" || sType == "C" || sType == "Z"))) ? Vector3.Dot(dp, vx) : Vector3.Dot(dp, vy);
    }

    //------------------------------ Misc plates with corner cuts
    // The outline is built in the plate's own plane, x along Px and z along Py (the "local x" and
    // "local z" of the cut panel), centred on the plate. Corners: a (-x,-z), b (-x,+z),
    // c (+x,+z), d (+x,-z), walked in that order. Cut types of View.MPCutTypea..d:
    //   1  the corner moves by the signed (x, z), which tapers the edges next to it;
    //   2  a clip: the corner is cut off from |x| along the x edge to |z| along the z edge;
    //   3  a rectangular notch |x| by |z|;
    //   4  the notch of 3 with its inner corner wedged by MPCutNCx by MPCutNCz.
    // Both face rings have the same points in the same order; DrawObject joins point j of one
    // to point j of the other. r (the fillet radius the member builders get) has no use here:
    // the plate cuts are straight.

    /// <summary>
    /// Face rings of a cut misc plate with MiscDirect 1: the outline in local x (Px) by y (Py),
    /// faces at z = +t/2 (face1) and -t/2 (face2), tilted by MiscAnglex/MiscAnglez with
    /// DrawObject.MPRotatexz, the same local frame as the corners in MiscPlatePoints2.
    /// </summary>
    public void GetListMPPts1(int id, float r, float Px, float Py, float t, List<Vector3> face1, List<Vector3> face2)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        DrawObject dobj = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        int n = v.MPID.IndexOf(id);
        float anga = v.MiscAnglex[n] * Mathf.PI / 180;
        float angaz = v.MiscAnglez[n] * Mathf.PI / 180;
        Vector3 q = new Vector3();
        foreach (Vector2 p in MPCutOutline(n, Px, Py))
        {
            dobj.MPRotatexz(p.x, p.y, t / 2, anga, angaz, out q.x, out q.y, out q.z);
            face1.Add(q);
            dobj.MPRotatexz(p.x, p.y, -t / 2, anga, angaz, out q.x, out q.y, out q.z);
            face2.Add(q);
        }
    }

    /// <summary>
    /// Face rings of a cut misc plate with any other MiscDirect: the thickness lies along local x
    /// (faces at x = +t/2 and -t/2), Py along y and Px along z, as in MiscPlatePoints2.
    /// </summary>
    public void GetListMPPts2(int id, float r, float Px, float Py, float t, List<Vector3> face1, List<Vector3> face2)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        foreach (Vector2 p in MPCutOutline(v.MPID.IndexOf(id), Px, Py))
        {
            face1.Add(new Vector3(t / 2, p.y, p.x));
            face2.Add(new Vector3(-t / 2, p.y, p.x));
        }
    }

    List<Vector2> MPCutOutline(int n, float Px, float Py)
    {
        View v = GameObject.Find("Main Camera").GetComponent<View>();
        List<Vector2> ring = new List<Vector2>();
        AddMPCorner(ring, -Px / 2, -Py / 2, v.MPCutTypea[n], v.MPCutax[n], v.MPCutaz[n], v.MPCutNCx[n], v.MPCutNCz[n]);
        AddMPCorner(ring, -Px / 2, Py / 2, v.MPCutTypeb[n], v.MPCutbx[n], v.MPCutbz[n], v.MPCutNCx[n], v.MPCutNCz[n]);
        AddMPCorner(ring, Px / 2, Py / 2, v.MPCutTypec[n], v.MPCutcx[n], v.MPCutcz[n], v.MPCutNCx[n], v.MPCutNCz[n]);
        AddMPCorner(ring, Px / 2, -Py / 2, v.MPCutTyped[n], v.MPCutdx[n], v.MPCutdz[n], v.MPCutNCx[n], v.MPCutNCz[n]);
        return ring;
    }

    void AddMPCorner(List<Vector2> ring, float cx, float cz, int type, float x, float z, float ncx, float ncz)
    {
        Vector2 c = new Vector2(cx, cz);
        // su, sz point into the plate; X, Z are the cut sizes.
        float su = -Mathf.Sign(cx), sz = -Mathf.Sign(cz), X = Mathf.Abs(x), Z = Mathf.Abs(z);
        List<Vector2> pts = new List<Vector2>();
        if (x == 0 && z == 0) type = 0;
        if (type == 1)
        {
            pts.Add(c + new Vector2(x, z));
        }
        else if (type == 2)
        {
            pts.Add(c + new Vector2(su * X, 0));
            pts.Add(c + new Vector2(0, sz * Z));
        }
        else if (type == 3)
        {
            pts.Add(c + new Vector2(su * X, 0));
            pts.Add(c + new Vector2(su * X, sz * Z));
            pts.Add(c + new Vector2(0, sz * Z));
        }
        else if (type == 4)
        {
            pts.Add(c + new Vector2(su * X, 0));
            pts.Add(c + new Vector2(su * X, sz * (Z - ncz)));
            pts.Add(c + new Vector2(su * (X - ncx), sz * Z));
            pts.Add(c + new Vector2(0, sz * Z));
        }
        else
        {
            pts.Add(c);
        }
        // The walk reaches a and c along an x edge, b and d along a z edge.
        if (cx * cz < 0) pts.Reverse();
        ring.AddRange(pts);
    }
}
