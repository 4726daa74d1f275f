/*
 * Runs two strength checks for a bracing member, tensile capacity and block shear, and writes each
 * step of the calculation as formatted report text. Both methods find the member's section type
 * through the View component on the Main Camera. They pick area formulas for WT, W, single-angle L
 * or double-angle 2L sections, then apply LRFD factors or ASD divisors according to optLRFD. Each
 * output line goes through Commons.FormStr0 with the shared counter n3 passed by reference along
 * with str3, and symbolic formulas get their numbers through Commons.StrFormu. Each method ends by
 * dividing the load by the governing strength and raising the shared field Res0 when that ratio is
 * larger, so the final Res0 does not depend on the order of the two calls, though the report text
 * does.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public partial class WrapPL : MonoBehaviour
{


    /// <summary>
    /// Computes the tensile strength of a bracing member as the lesser of gross-section yielding
    /// and net-section fracture, then compares the load Pu to it. The section type chooses how Ag
    /// and Ae are formed. When bolt0 &lt;= 0, Ae and the fracture check are skipped entirely and
    /// yielding alone governs.
    /// </summary>
    public void USTenFracture(int bolt0, bool optLRFD, int mid0, float xx1, float yy1, int n0, float A0, float p0, float b1, float t1, float w1, float dh, int cplate1, string strNormal, float Fy, float Fu, float Pu)
    {
        // Ag and Ae start at 1.0 and keep that value for any section type the three branches below
        // do not match, so the strengths are then computed from unit areas.
        float Ag = 1.0f;
        float Ae = 1.0f;
        float dummy;
        // Tc2 starts at 0 so that it is definitely assigned; it is read only on the bolt0 > 0
        // paths, which set it first.
        float Tc2 = 0.0f, Tc1, Tc3;
        float lambda, lample1;
        string str1;
        string[] strArr;
        float[] nArr;
        int[] decimalArr;
        // Both components are fetched from the object named Main Camera on every call; if no such
        // object exists, GameObject.Find returns null and the GetComponent call throws.
        View mf = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Get_Number = GameObject.Find("Main Camera").GetComponent<Commons>();
        // mid0 must be present in mf.MemID, otherwise IndexOf returns -1 and the MSection lookup
        // fails. MSection holds 1-based section numbers, which is why 1 is subtracted when
        // indexing SType.
        int memID1 = mf.MemID.IndexOf(mid0);

        Get_Number.FormStr0(ref n3, str3, "-");
        Get_Number.FormStr0(ref n3, str3, "  # Bracing Tensile Capacity:#");

        // For a WT, x0 is taken from yy1 and the gross area is the full section area A0; the net
        // area removes two holes of diameter dh through thickness t1.
        if (mf.SType[mf.MSection[memID1] - 1] == "WT")
        {
            dummy = yy1;
            Get_Number.FormStr0(ref n3, str3, "    x@0@ = ", " y@1@ = ", Get_Number.Format0(yy1, 2), " in.");

            Ag = A0;
            Get_Number.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@0@ = ", Get_Number.Format0(Ag, 2), " in.^2^");
            if (bolt0 > 0)
            {
                // Shear lag factor U = 1 - x0 / ((n0 - 1) p0), capped at 0.9. Example: x0 = 1.0,
                // n0 = 3, p0 = 3.0 gives 1 - 1/6 = 0.83. n0 = 1 divides by zero, and a large x0
                // makes the term zero or negative; U is then taken as 0.
                lample1 = 1.0f - dummy / (n0 - 1) / p0;
                if (lample1 > 0.9f) lambda = 0.9f;
                else if (!(lample1 > 0.0f)) lambda = 0.0f;
                else lambda = lample1;
                str1 = " Min. {1 - x0 / [(n0-1) x p0],   0.9} = Min [ z1,  0.9] =";
                strArr = new string[] { "x0", "n0", "p0", "z1" };
                nArr = new float[] { dummy, n0, p0, lample1 };
                decimalArr = new int[] { 2, 0, 2, 2 };
                // StrFormu matches the names in strArr, the values in nArr and the decimal counts
                // in decimalArr by position, and its last argument equals their length; keep all
                // four in step when editing a formula.
                str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 4);
                Get_Number.FormStr0(ref n3, str3, "    Reduction coefficient:  U = ", " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.9}  = ", str1, Get_Number.Format0(lambda, 2));

                // Example: Ag = 5.00, dh = 0.875, t1 = 0.500 and U = 0.83 give (5.00 - 0.875) x
                // 0.83 = 3.42 in.^2.
                Ae = (Ag - 2.0f * dh * t1) * lambda;
                str1 = " (Ag - 2 x dh x t1) x U =";
                strArr = new string[] { "Ag", "dh", "U", "t1" };
                nArr = new float[] { Ag, dh, lambda, t1 };
                decimalArr = new int[] { 2, 3, 2, 3 };
                str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 4);
                Get_Number.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", "(A@g@ - 2 d@h@. t@1@) . U = ", str1, Get_Number.Format0(Ae, 2), " in.^2^");
            }
        }
        // W sections use a fixed shear lag factor of 0.75 instead of the x0-based U, and they
        // deduct two holes through w1 instead of t1. When cplate1 > 0 the full area A0 is kept;
        // otherwise the gross area is first reduced by t1 x b1.
        if (mf.SType[mf.MSection[memID1] - 1] == "W")
        {
            if (cplate1 > 0)
            {
                Get_Number.FormStr0(ref n3, str3, "    Shear lag factor = 0.75 ");

                Ag = A0;
                Get_Number.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@0@ = ", Get_Number.Format0(A0, 2), " in.^2^");
                if (bolt0 > 0)
                {
                    Ae = (Ag - 2.0f * dh * w1) * 0.75f;
                    str1 = " 0.75 x [Ag - 2 x dh x w1] =";
                    strArr = new string[] { "Ag", "dh", "w1" };
                    nArr = new float[] { Ag, dh, w1 };
                    decimalArr = new int[] { 2, 3, 3 };
                    str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 3);
                    Get_Number.FormStr0(ref n3, str3, "    Effective net section area:  A@e@ = ", " 0.75 [A@g@ - 2 d@h@. w@1@] = ", str1, Get_Number.Format0(Ae, 2), " in.^2^");
                }
            }
            else
            {
                Get_Number.FormStr0(ref n3, str3, "    Shear lag factor for Channel (coped W) = 0.75 ");

                // Example: A0 = 10.0, t1 = 0.5 and b1 = 6.0 give Ag = 7.00; with dh = 0.875 and w1
                // = 0.3, Ae = 0.75 x (7.00 - 0.525) = 4.86. This reduced Ag also feeds the
                // yielding strength Tc1.
                Ag = A0 - t1 * b1;
                str1 = " A0 - t1 x b1 =";
                strArr = new string[] { "A0", "t1", "b1" };
                nArr = new float[] { A0, t1, b1 };
                decimalArr = new int[] { 2, 3, 2 };
                str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 3);
                Get_Number.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@0@ - t@1@ . b@1@ = ", str1, Get_Number.Format0(Ag, 2), " in.^2^");

                if (bolt0 > 0)
                {
                    Ae = (Ag - 2.0f * dh * w1) * 0.75f;
                    str1 = " 0.75 x [Ag - 2 x dh x w1] =";
                    strArr = new string[] { "Ag", "dh", "w1" };
                    nArr = new float[] { Ag, dh, w1 };
                    decimalArr = new int[] { 2, 3, 3 };
                    str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 3);
                    Get_Number.FormStr0(ref n3, str3, "    Effective net section area:  A@e@ = ", " 0.75 [A@g@ - 2 d@h@. w@1@] = ", str1, Get_Number.Format0(Ae, 2), " in.^2^");
                }
            }
        }
        // Angles take x0 from yy1 when strNormal is "Y" and from xx1 for any other value, null
        // included.
        if (mf.SType[mf.MSection[memID1] - 1] == "L" || mf.SType[mf.MSection[memID1] - 1] == "2L")
        {
            if (strNormal == "Y")
            {
                dummy = yy1;
                Get_Number.FormStr0(ref n3, str3, "    x@0@ = ", " y@1@ = ", Get_Number.Format0(yy1, 2), " in.");
            }
            else
            {
                dummy = xx1;
                Get_Number.FormStr0(ref n3, str3, "    x@0@ =", "  x@1@ = ", Get_Number.Format0(xx1, 2), " in.");
            }

            Ag = A0;
            Get_Number.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@0@ = ", Get_Number.Format0(Ag, 2), " in.^2^");

            if (bolt0 > 0)
            {
                // Uses the same U rule and the same 0 to 0.9 limits as the WT branch.
                lample1 = 1.0f - dummy / (n0 - 1) / p0;
                if (lample1 > 0.9f) lambda = 0.9f;
                else if (!(lample1 > 0.0f)) lambda = 0.0f;
                else lambda = lample1;
                str1 = " Min. {1 - x0 / [(n0-1) x p0],   0.9} = Min. [ z1,  0.9] =";
                strArr = new string[] { "x0", "n0", "p0", "z1" };
                nArr = new float[] { dummy, n0, p0, lample1 };
                decimalArr = new int[] { 2, 0, 2, 2 };
                str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 4);
                Get_Number.FormStr0(ref n3, str3, "    Reduction coefficient:  U = ", " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.9}  = ", str1, Get_Number.Format0(lambda, 2));

                // A 2L section deducts two hole areas and a single L deducts one, and both are
                // scaled by the same U.
                if (mf.SType[mf.MSection[memID1] - 1] == "2L")
                {
                    Ae = (Ag - 2.0f * dh * t1) * lambda;
                    str1 = " (Ag - 2 x dh x t1) x U =";
                    strArr = new string[] { "Ag", "dh", "U", "t1" };
                    nArr = new float[] { Ag, dh, lambda, t1 };
                    decimalArr = new int[] { 2, 3, 2, 3 };
                    str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 4);
                    Get_Number.FormStr0(ref n3, str3, "    Effective net section area:  A@e@ = ", " (A@g@ - 2 d@h@. t@1@). U = ", str1, Get_Number.Format0(Ae, 2), " in.^2^");
                }
                else
                {
                    Ae = (Ag - dh * t1) * lambda;
                    str1 = " (Ag - dh x t1) x U =";
                    strArr = new string[] { "Ag", "dh", "U", "t1" };
                    nArr = new float[] { Ag, dh, lambda, t1 };
                    decimalArr = new int[] { 2, 3, 2, 3 };
                    str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 4);
                    Get_Number.FormStr0(ref n3, str3, "    Effective net section area:  A@e@ = ", " (A@g@ - d@h@. t@1@). U = ", str1, Get_Number.Format0(Ae, 2), " in.^2^");
                }
            }
        }

        // LRFD multiplies by the resistance factors 0.9 for yielding and 0.75 for fracture; ASD
        // divides by 1.67 and 2.0 instead. Example with Ag = 5.00, Fy = 50, Ae = 3.42 and Fu = 65:
        // LRFD gives Tc1 = 225.0 and Tc2 = 166.7 kips, while ASD gives Tc1 = 149.7 kips.
        if (optLRFD)
        {
            Tc1 = 0.9f * Ag * Fy;
            str1 = " 0.9 x Ag x Fy =";
            strArr = new string[] { "Ag", "Fy" };
            nArr = new float[] { Ag, Fy };
            decimalArr = new int[] { 2, 0 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 2);
            Get_Number.FormStr0(ref n3, str3, "    Yielding strength:  T@c1@ = ", " !f! . A@g@ . F@y@ = ", str1, Get_Number.Format0(Tc1, 1), " kips, *D2-1* ");

            if (bolt0 > 0)
            {
                Tc2 = 0.75f * Ae * Fu;
                str1 = " 0.75 x Ae x Fu =";
                strArr = new string[] { "Ae", "Fu" };
                nArr = new float[] { Ae, Fu };
                decimalArr = new int[] { 2, 0 };
                str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 2);
                Get_Number.FormStr0(ref n3, str3, "    Fracture strength:  T@c2@ = ", " !f! . A@e@ . F@u@ = ", str1, Get_Number.Format0(Tc2, 1), " kips, *D2-2* ");
            }
        }
        else
        {
            Tc1 = Ag * Fy / 1.67f;
            str1 = " Ag x Fy / 1.67 =";
            strArr = new string[] { "Ag", "Fy" };
            nArr = new float[] { Ag, Fy };
            decimalArr = new int[] { 2, 0 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 2);
            Get_Number.FormStr0(ref n3, str3, "    Yielding strength:  T@c1@ = ", " A@g@ . F@y@ / &Omega; = ", str1, Get_Number.Format0(Tc1, 1), " kips, *D2-1* ");

            if (bolt0 > 0)
            {
                Tc2 = Ae * Fu / 2.0f;
                str1 = " Ae x Fu / 2.0 =";
                strArr = new string[] { "Ae", "Fu" };
                nArr = new float[] { Ae, Fu };
                decimalArr = new int[] { 2, 0 };
                str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 2);
                Get_Number.FormStr0(ref n3, str3, "    Fracture strength:  T@c2@ = ", " A@e@ . F@u@ / &Omega; = ", str1, Get_Number.Format0(Tc2, 1), " kips, *D2-2* ");
            }
        }

        // The governing strength is the smaller of the two; without bolts only yielding is checked
        // and Tc2 is neither shown nor used.
        if (bolt0 > 0)
        {
            Tc3 = Tc1;
            if (Tc2 < Tc3) Tc3 = Tc2;
            str1 = " Min. [ Tc1,  Tc2] =";
            strArr = new string[] { "Tc1", "Tc2" };
            nArr = new float[] { Tc1, Tc2 };
            decimalArr = new int[] { 1, 1 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 2);
            Get_Number.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = ", " Min. [ T@c1@,  T@c2@] = ", str1, Get_Number.Format0(Tc3, 1), " kips");
        }
        else
        {
            Tc3 = Tc1;
            Get_Number.FormStr0(ref n3, str3, " Tensile strength of bracing:  T@c@ = T@c1@ = ", Get_Number.Format0(Tc3, 1), " kips");
        }

        // lample1 is reused here as the demand ratio. Pu keeps its sign, so a negative load gives
        // a negative ratio that cannot raise Res0. Example: Pu = 100 and Tc = 166.7 give 0.60. A
        // zero Tc3 gives an infinite ratio under float division rather than an exception.
        lample1 = Pu / Tc3;

        str1 = "  Pu / Tc0 =";
        strArr = new string[] { "Pu", "Tc0" };
        nArr = new float[] { Pu, Tc3 };
        decimalArr = new int[] { 1, 1 };
        str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 2);

        // Only the label changes between Pu and Pa; the value is computed the same way in both
        // modes.
        if (optLRFD)
            Get_Number.FormStr0(ref n3, str3, "    P@u@ / T@c@ = ", str1, Get_Number.Format0(lample1, 2));
        else
            Get_Number.FormStr0(ref n3, str3, "    P@a@ / T@c@ = ", str1, Get_Number.Format0(lample1, 2));

        strArr = null; nArr = null; decimalArr = null;
        // Res0 is only ever raised here, so it keeps the largest ratio across the checks that
        // update it; a NaN ratio fails the comparison and leaves it unchanged.
        if (lample1 > Res0) Res0 = lample1;
    }

    /// <summary>
    /// Computes the block shear strength at the brace end as the lesser of two cases, then compares
    /// the load to it. The first case is tension rupture plus shear yielding on the gross area, and
    /// the second is tension rupture plus shear rupture on the net area. Shear areas run along n0
    /// bolts at pitch p0 with end distance e0, and the net shear area subtracts n0 - 0.5 hole
    /// diameters.
    /// </summary>
    public void USBlockShear(bool optLRFD, int mid0, int n0, float g0, float p0, float e0, float d1, float b1, float t1, float w1, float dh, string strNormal, float Fy, float Fu, float Pu, float A0, int claw3)
    {
        float a;
        // The areas start at 1.0 and keep that value for any section type the branches below do
        // not match.
        float Ag = 1.0f;
        float Anv = 1.0f;
        float Ant = 1.0f;

        float Vc1, Vc2, Vc;
        string str1;
        string[] strArr;
        float[] nArr;
        int[] decimalArr;

        View mf = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Get_Number = GameObject.Find("Main Camera").GetComponent<Commons>();
        int memID1 = mf.MemID.IndexOf(mid0);

        Get_Number.FormStr0(ref n3, str3, "-");
        Get_Number.FormStr0(ref n3, str3, "  # Bracing Block Shear:#");

        if (mf.SType[mf.MSection[memID1] - 1] == "WT")
        {
            // A WT has two shear planes (factor 2) through t1. Example: n0 = 3, p0 = 3.00, e0 =
            // 1.50 and t1 = 0.500 give Agv = (6.00 + 1.50) x 0.500 x 2 = 7.50 in.^2; with dh =
            // 0.875, Anv = 7.50 - 2 x 0.875 x 2.5 x 0.500 = 5.31.
            Ag = ((n0 - 1) * p0 + e0) * t1 * 2.0f;
            str1 = " 2 x [(n0 - 1) x p0 + e0] x t1 = ";
            strArr = new string[] { "n0", "p0", "e0", "t1" };
            nArr = new float[] { n0, p0, e0, t1 };
            decimalArr = new int[] { 0, 2, 2, 3 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 4);
            Get_Number.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e] . t@1@  = ", str1, Get_Number.Format0(Ag, 2), " in.^2^");

            Anv = Ag - dh * (n0 - 0.5f) * t1 * 2.0f;
            str1 = " Agv - 2 x dh x (n0 - 0.5) x t1 =";
            strArr = new string[] { "Agv", "dh", "t1", "n0" };
            nArr = new float[] { Ag, dh, t1, n0 };
            decimalArr = new int[] { 2, 3, 3, 0 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 4);
            Get_Number.FormStr0(ref n3, str3, "     Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@0@ - 0.5) . t@1@ = ", str1, Get_Number.Format0(Anv, 2), " in.^2^");

            // The tension area is width b1 - g0 times t1, less one full hole, and unlike the shear
            // areas it is not doubled. Example: b1 = 4.00 and g0 = 2.00 give 1.000 - 0.4375 =
            // 0.56.
            Ant = (b1 - g0) * t1 - dh * t1;
            str1 = " (b1 - g0) x t1 - dh x t1 =";
            strArr = new string[] { "b1", "dh", "t1", "g0" };
            nArr = new float[] { b1, dh, t1, g0 };
            decimalArr = new int[] { 2, 3, 3, 2 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 4);
            Get_Number.FormStr0(ref n3, str3, "     Net area in tension for block failure:  A@nt@ = ", " (b@1@ - g@0@) . t@1@ - d@h@ . t@1@ = ", str1, Get_Number.Format0(Ant, 2), " in.^2^");

        }
        // A W section uses the same two-plane shear geometry with w1 as the thickness; its tension
        // area is g0 - dh wide, deducts a full hole and is not doubled.
        if (mf.SType[mf.MSection[memID1] - 1] == "W")
        {
            Ag = ((n0 - 1) * p0 + e0) * w1 * 2.0f;
            str1 = "  2 x [(n0 - 1) x p0 + e0] x w1 = ";
            strArr = new string[] { "n0", "p0", "e0", "w1" };
            nArr = new float[] { n0, p0, e0, w1 };
            decimalArr = new int[] { 0, 2, 2, 3 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 4);
            Get_Number.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e] . w@1@  = ", str1, Get_Number.Format0(Ag, 2), " in.^2^");

            Anv = Ag - dh * (n0 - 0.5f) * w1 * 2.0f;
            str1 = " Agv - 2 x dh x (n0 - 0.5) x w1 =";
            strArr = new string[] { "Agv", "dh", "w1", "n0" };
            nArr = new float[] { Ag, dh, w1, n0 };
            decimalArr = new int[] { 2, 3, 3, 0 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 4);
            Get_Number.FormStr0(ref n3, str3, " Net area in shear for block failure:  A@nv@ = ", " A@gv@ - 2 d@h@ . (n@0@ - 0.5) . w@1@ = ", str1, Get_Number.Format0(Anv, 2), " in.^2^");

            Ant = (g0 - dh) * w1;
            str1 = " (g0 - dh) x w1 =";
            strArr = new string[] { "dh", "w1", "g0" };
            nArr = new float[] { dh, w1, g0 };
            decimalArr = new int[] { 3, 3, 2 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 3);
            Get_Number.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@0@ - d@h@). w@1@ = ", str1, Get_Number.Format0(Ant, 2), " in.^2^");
        }

        // DA counts the angles, 1 for L and 2 for 2L, and scales every area in this branch. The
        // tension area deducts only half a hole and uses b1 when strNormal is "Y", otherwise d1.
        if (mf.SType[mf.MSection[memID1] - 1] == "2L" || mf.SType[mf.MSection[memID1] - 1] == "L")
        {
            float DA = 1.0f;
            if (mf.SType[mf.MSection[memID1] - 1] == "2L") DA = 2.0f;
            Ag = ((n0 - 1) * p0 + e0) * t1 * DA;
            str1 = " DA x [(n0 - 1) x p0 + e0] x t1 = ";
            strArr = new string[] { "n0", "p0", "e0", "t1", "DA" };
            nArr = new float[] { n0, p0, e0, t1, DA };
            decimalArr = new int[] { 0, 2, 2, 3, 0 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 5);
            Get_Number.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " k.[(n@0@ - 1).p@0@ + e] . t@1@  = ", str1, Get_Number.Format0(Ag, 2), " in.^2^");

            Anv = Ag - dh * (n0 - 0.5f) * t1 * DA;
            str1 = " Agv - DA x dh x (n0 - 0.5) x t1 =";
            strArr = new string[] { "Agv", "dh", "t1", "n0", "DA" };
            nArr = new float[] { Ag, dh, t1, n0, DA };
            decimalArr = new int[] { 2, 3, 3, 0, 0 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 5);
            Get_Number.FormStr0(ref n3, str3, "     Net area in shear for block failure:  A@nv@ = ", " A@gv@ - k . d@h@ . (n@0@ - 0.5) . t@1@ = ", str1, Get_Number.Format0(Anv, 2), " in.^2^");

            if (strNormal == "Y")
            {
                Ant = DA * ((b1 - g0) * t1 - dh * t1 / 2);
                str1 = " DA x [(b1 - g0) x t1 - dh x t1 / 2 ] =";
                strArr = new string[] { "b1", "dh", "t1", "g0", "DA" };
                nArr = new float[] { b1, dh, t1, g0, DA };
                decimalArr = new int[] { 2, 3, 3, 2, 0 };
                str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 5);
                Get_Number.FormStr0(ref n3, str3, "     Net area in tension for block failure:  A@nt@ = ", " k. [(b@1@ - g@0@) . t@1@ - d@h@ . t@1@ / 2] = ", str1, Get_Number.Format0(Ant, 2), " in.^2^");
            }
            else
            {
                Ant = DA * ((d1 - g0) * t1 - dh * t1 / 2);
                str1 = " DA x [(d1 - g0) x t1 - dh x t1 / 2] =";
                strArr = new string[] { "d1", "dh", "t1", "g0", "DA" };
                nArr = new float[] { d1, dh, t1, g0, DA };
                decimalArr = new int[] { 2, 3, 3, 2, 0 };
                str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 5);
                Get_Number.FormStr0(ref n3, str3, "     Net area in tension for block failure:  A@nt@ = ", " k. [(d@1@ - g@0@) . t@1@ - d@h@ . t@1@ / 2 ] = ", str1, Get_Number.Format0(Ant, 2), " in.^2^");
            }
        }

        // CASE 1
        if (optLRFD)
        {
            // Case 1 pairs tension rupture with shear yielding on the gross shear area (0.6 Fy
            // Agv). Example with Ant = 0.5625, Agv = 7.50, Fy = 50 and Fu = 65: 0.75 x (36.56 +
            // 225.0) = 196.2 kips.
            Vc1 = 0.75f * (Ant * Fu + 0.6f * Ag * Fy);
            str1 = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
            strArr = new string[] { "Ant", "Fy", "Agv", "Fu" };
            nArr = new float[] { Ant, Fy, Ag, Fu };
            decimalArr = new int[] { 2, 0, 2, 0 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 4);
            Get_Number.FormStr0(ref n3, str3, " V@c1@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ", str1, Get_Number.Format0(Vc1, 1), " kips, *J4-5* ");
        }
        else
        {
            Vc1 = (Ant * Fu + 0.6f * Ag * Fy) / 2.0f;
            str1 = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
            strArr = new string[] { "Ant", "Fy", "Agv", "Fu" };
            nArr = new float[] { Ant, Fy, Ag, Fu };
            decimalArr = new int[] { 2, 0, 2, 0 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 4);
            Get_Number.FormStr0(ref n3, str3, " V@c1@ = ", " (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ", str1, Get_Number.Format0(Vc1, 1), " kips, *J4-5* ");
        }
        // CASE 2:
        if (optLRFD)
        {
            // Case 2 replaces shear yielding with shear rupture on the net area (0.6 Fu Anv).
            // Using the same example with Anv = 5.3125: 0.75 x (36.56 + 207.19) = 182.8 kips.
            Vc2 = 0.75f * (Ant * Fu + 0.6f * Anv * Fu);
            str1 = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
            strArr = new string[] { "Ant", "Fu", "Anv" };
            nArr = new float[] { Ant, Fu, Anv };
            decimalArr = new int[] { 2, 0, 2 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 3);
            Get_Number.FormStr0(ref n3, str3, " V@c2@ = ", " !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ", str1, Get_Number.Format0(Vc2, 1), " kips, *J4-5* ");
        }
        else
        {
            Vc2 = (Ant * Fu + 0.6f * Anv * Fu) / 2.0f;
            str1 = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
            strArr = new string[] { "Ant", "Fu", "Anv" };
            nArr = new float[] { Ant, Fu, Anv };
            decimalArr = new int[] { 2, 0, 2 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 3);
            Get_Number.FormStr0(ref n3, str3, " V@c2@ = ", " (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ", str1, Get_Number.Format0(Vc2, 1), " kips, *J4-5* ");
        }

        // The smaller case governs; in the example above Vc = 182.8 kips.
        Vc = Vc1;
        if (Vc > Vc2) Vc = Vc2;

        str1 = " Min. [ Vc1,  Vc2] =";
        strArr = new string[] { "Vc1", "Vc2" };
        nArr = new float[] { Vc1, Vc2 };
        decimalArr = new int[] { 1, 1 };
        str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 2);
        Get_Number.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@ ] = ", str1, Get_Number.Format0(Vc, 1), " kips");


        // Only W sections with claw3 > 0 scale the load by (d1 - 2 t1) x w1 / A0 before dividing
        // by Vc. Example: d1 = 10.0, t1 = 0.5, w1 = 0.3 and A0 = 6.0 give a factor of 0.45, so
        // |Pu| = 100 with Vc = 50 yields 0.90.
        if (claw3 > 0 && mf.SType[mf.MSection[memID1] - 1] == "W")
        {
            a = Mathf.Abs(Pu) * (d1 - 2.0f * t1) * w1 / A0 / Vc;
            str1 = "  |Pu| x (d1 - 2 x t1) x w1 / (A0 x Vc) =";
            strArr = new string[] { "Pu", "Vc", "d1", "A0", "w1", "t1" };
            nArr = new float[] { Pu, Vc, d1, A0, w1, t1 };
            decimalArr = new int[] { 1, 1, 2, 2, 3, 3 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 6);

            if (optLRFD)
                Get_Number.FormStr0(ref n3, str3, " P@u@. (d@1@ - 2 t@1@). w@1@ / (A@0@. V@c@) = ", str1, Get_Number.Format0(a, 2));
            else
                Get_Number.FormStr0(ref n3, str3, " P@a@. (d@1@ - 2 t@1@). w@1@ / (A@0@. V@c@) = ", str1, Get_Number.Format0(a, 2));
        }
        else
        {
            // Both ratios use the magnitude of Pu, so tension and compression loads give the same
            // value, whereas USTenFracture keeps the sign; the printed formula still shows Pu with
            // its sign. A zero Vc gives Infinity, or NaN when Pu is also 0.
            a = Mathf.Abs(Pu) / Vc;
            str1 = "  Pu / Vc =";
            strArr = new string[] { "Pu", "Vc" };
            nArr = new float[] { Pu, Vc };
            decimalArr = new int[] { 1, 1 };
            str1 = Get_Number.StrFormu(str1, strArr, nArr, decimalArr, 2);

            if (optLRFD)
                Get_Number.FormStr0(ref n3, str3, " P@u@ / V@c@ = ", str1, Get_Number.Format0(a, 2));
            else
                Get_Number.FormStr0(ref n3, str3, " P@a@ / V@c@ = ", str1, Get_Number.Format0(a, 2));
        }
        // Uses the same running maximum of Res0 as USTenFracture.
        if (a > Res0) Res0 = a;

        strArr = null; nArr = null; decimalArr = null; Get_Number = null; mf = null;
    }
}
