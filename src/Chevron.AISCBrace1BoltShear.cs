/*
 * Checks the bolted end connection of a chevron bracing member. It computes the force each bolt
 * carries, several per-bolt resistances, and the smallest of those, then writes each formula with
 * its values and result to the report through Commons.FormStr0. USBoltShear1 reads the member's
 * section type from the View component on the Main Camera. That type picks the demand formula,
 * single or double bolt shear, which thickness governs bearing and tear-out, and whether
 * connection plate checks are added. optLRFD switches every resistance between a form multiplied
 * by 0.75 and one divided by 2.0. The demand-to-capacity ratio is then compared with Res0, and the
 * report position n3 and text str3 are shared with FormStr0 on every write.
 */
using UnityEngine;

public partial class Chevron : MonoBehaviour
{
    /// <summary>
    /// Pu1 is used only by magnitude and n1 is the bolt count. d0 enters as pi d0^2 / 4 and in
    /// bearing, and e1 is the distance in the tear-out checks. cplate1 &gt; 0 and claw1 &gt; 0
    /// change results only when the member's section type is W.
    /// </summary>
    public void USBoltShear1(bool optLRFD, int mid1, int cplate1,
        int n1, float Pu1, float d0, float e1, float Fub, float tp,
        float Fyp, float Fup, float Fy, float Fu, float t1, float w1,
        float tc1, float d1, float A1, int claw1)
    {
        // Both components are looked up by object name on every call, so a GameObject named Main
        // Camera carrying View and Commons must exist.
        View vw = GameObject.Find("Main Camera").GetComponent<View>();
        Commons cs = GameObject.Find("Main Camera").
            GetComponent<Commons>();
        // ASD is overwritten later with the demand/capacity ratio in both design modes. Vcb6 and
        // Vcb7 start at 1 only so they are assigned on paths where the connection plate checks are
        // skipped.
        float ASD = 1F; float Vcb6 = 1F; float Vcb7 = 1F;
        float Ru1; 
        // The hole is taken 1/16 in. larger than d0, so d0 = 0.75 gives dh = 0.8125. dh is used
        // only in the tear-out checks, while bearing uses d0.
        float dh = d0 + 0.0625F;
        // Each FormStr0 call appends to the report in str3, and n3 is passed by reference so the
        // callee can advance it. The "-" calls separate the sections.
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  # Bolt Shear for Bracing-1:#");
        // mid1 must be present in MemID, because IndexOf would return -1 and index MSection out of
        // range. MSection holds 1-based section numbers, hence the - 1 into SType.
        int k = vw.MemID.IndexOf(mid1);
        // WT, W and 2L members split the force over 2 x n1 shares, while any other type, such as
        // L, divides by n1 alone.
        if (vw.SType[vw.MSection[k] - 1] == "WT" ||
           vw.SType[vw.MSection[k] - 1] == "W" ||
           vw.SType[vw.MSection[k] - 1] == "2L")
        {
            // For W members with claw1 > 0, the force is first scaled by (d1 - 2 t1) w1 / A1. For
            // example, Pu1 = -100, d1 = 10, t1 = 0.5, w1 = 0.3, A1 = 5 and n1 = 4 give 100 x 9 x
            // 0.3 / 5 / 4 / 2 = 6.75 kips.
            if (claw1 > 0 && vw.SType[vw.MSection[k] - 1] == "W")
            {
                Ru1 = Mathf.Abs(Pu1) * (d1 - 2F * t1) * w1 / A1 / n1 / 2F;
                string stra = "  |Pu1| x (d1 - 2 x t1) x w1 / (2 x A1 x n1) =";
                // Names, values and integer codes are parallel arrays of equal length, passed to
                // StrFormu together with that length to build the substituted-value text.
                string[] spa = { "Pu1", "n1", "d1", "A1", "w1", "t1" };
                float[] dpa = { Pu1, n1, d1, A1, w1, t1 };
                int[] mpa = { 1, 0, 2, 2, 3, 3 };
                string str1a = cs.StrFormu(stra, spa, dpa, mpa, 
                    6);
                // Only the printed symbol differs between modes (P@u1@ or P@a1@), and Ru1 is the
                // same either way.
                if (optLRFD)
                {
                    cs.FormStr0(ref n3, str3, " P@rb@ = P@u1@. (d@1@ - 2 t@1@). w@1@ / (2 A@1@. n@1@) = ",
                        str1a, cs.Format0(Ru1, 1), " kips");
                }
                else
                {
                    cs.FormStr0(ref n3, str3, " P@rb@ = P@a1@. (d@1@ - 2 t@1@). w@1@ / (2 A@1@. n@1@) = ",
                        str1a, cs.Format0(Ru1, 1), " kips");
                }
            }
            else
            {
                // With Pu1 = -100 and n1 = 4 this gives 100 / 4 / 2 = 12.5 kips. n1 must be
                // positive, since zero makes Ru1 infinite.
                Ru1 = Mathf.Abs(Pu1) / n1 / 2F;
                string strb = " |Pu1| / (2 x n1) = ";
                string[] spb = { "Pu1", "n1" };
                float[] dpb = { Pu1, n1 };
                int[] mpb = { 1, 0 };
                string str1b = cs.StrFormu(strb, spb, dpb, mpb, 
                    2);
                if (optLRFD)
                {
                    cs.FormStr0(ref n3, str3, " P@rb@ = ", " P@u1@ / (2 n@1@) = ", str1b, cs.Format0(Ru1, 1), " kips");
                }
                else
                {
                    cs.FormStr0(ref n3, str3, " P@rb@ = ", " P@a1@ / (2 n@1@) = ", str1b, cs.Format0(Ru1, 1), " kips");
                }
            }
        }
        else
        {
            // The same force with n1 = 4 gives 25 kips, twice the WT/W/2L value.
            Ru1 = Mathf.Abs(Pu1) / n1;
            string strd = " |Pu1| / n1 = ";
            string[] spd = { "Pu1", "n1" };
            float[] dpd = { Pu1, n1 };
            int[] mpd = { 1, 0 };
            string str1d = cs.StrFormu(strd, spd, dpd, mpd, 
                2);
            if (optLRFD)
            {
                cs.FormStr0(ref n3, str3, " P@rb@ = ", " P@u1@ / n@1@ = ", str1d, cs.Format0(Ru1, 1), " kips");
            }
            else
            {
                cs.FormStr0(ref n3, str3, " P@rb@ = ", " P@a1@ / n@1@ = ", str1d, cs.Format0(Ru1, 1), " kips");
            }
        }
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Bolt shear Resistance * ");
        float Vcb1; 
        // Only a W member with cplate1 > 0 is checked in double shear. Every other case uses
        // single shear.
        if (vw.SType[vw.MSection[k] - 1] == "W" && cplate1 > 0)
        {
            if (optLRFD)
            {
                // 0.6 folds together 0.4 x 0.75 x 2, as the printed text shows. With Fub = 90 and
                // d0 = 0.75 the bolt area is 0.4418 and Vcb1 = 23.9 kips.
                Vcb1 = 0.6F * Fub * 3.1415927F * d0 * d0 / 4F;
                string stre = "  0.4 x 0.75 x 2 x Fub x 3.14 x d0^2^ / 4 =";
                string[] spe = { "Fub", "d0" };
                float[] dpe = { Fub, d0 };
                int[] mpe = { 0, 3 };
                string str1e = cs.StrFormu(stre, spe, dpe, mpe, 
                    2);
                cs.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ =",
                    "  0.4 !f!.(2) F@ub@.!p!.d@0@^2^ / 4 = ",
                    str1e, cs.Format0(Vcb1, 1),
                    " kips, *J3-1* ");
            }
            else
            {
                // 0.8 / 2 is 0.4 x 2 divided by the factor 2.0, so the same inputs give 15.9 kips.
                Vcb1 = 0.8F * Fub * 3.1415927F * d0 * d0 / 4F / 
                    2F;
                string strf = "  0.4 x 2 x Fub x 3.14 x d0^2^ / (4 x 2) =";
                string[] spf = { "Fub", "d0" };
                float[] dpf = { Fub, d0 };
                int[] mpf = { 0, 3 };
                string str1f = cs.StrFormu(strf, spf, dpf, mpf, 
                    2);
                cs.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ =",
                    "  0.4 (2) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ",
                    str1f, cs.Format0(Vcb1, 1),
                    " kips, *J3-1* ");
            }
        }
        else
        {
            if (optLRFD)
            {
                // 0.3 is 0.4 x 0.75 x 1, so Fub = 90 and d0 = 0.75 give 11.9 kips, half the double
                // shear value.
                Vcb1 = 0.3F * Fub * 3.1415927F * d0 * d0 / 4F;
                string strg = "  0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
                string[] spg = { "Fub", "d0" };
                float[] dpg = { Fub, d0 };
                int[] mpg = { 0, 3 };
                string str1g = cs.StrFormu(strg, spg, dpg, mpg, 
                    2);
                cs.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ",
                    " 0.4 !f! .(1).F@ub@.!p!.d@0@^2^ / 4 = ", str1g,
                    cs.Format0(Vcb1, 1), " kips, *J3-6a* ");
            }
            else
            {
                // The single shear ASD form is 0.4 / 2 times Fub times the bolt area, 7.95 kips
                // for the same inputs.
                Vcb1 = 0.4F * Fub * 3.1415927F * d0 * d0 / 4F / 
                    2F;
                string strh = "  0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
                string[] sph = { "Fub", "d0" };
                float[] dph = { Fub, d0 };
                int[] mph = { 0, 3 };
                string str1h = cs.StrFormu(strh, sph, dph, mph, 
                    2);
                cs.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ",
                    " 0.4 (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", str1h,
                    cs.Format0(Vcb1, 1), " kips, *J3-6a* ");
            }
        }
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Gusset plate Bearing Resistance * ");
        float Vcb2;
        // Gusset bearing uses tp and d0. With tp = 0.5, d0 = 0.75 and Fup = 58, LRFD gives 2.4 x
        // 0.75 x 0.375 x 58 = 39.2 kips and ASD gives 26.1 kips.
        if (optLRFD)
        {
            Vcb2 = 2.4F * 0.75F * tp * d0 * Fup;
            string stri = " 2.4 x 0.75 x tp x d0 x Fup = ";
            string[] spi = { "tp", "d0", "Fup" };
            float[] dpi = { tp, d0, Fup };
            int[] mpi = { 3, 3, 0 };
            string str1i = cs.StrFormu(stri, spi, dpi, mpi, 3);
            cs.FormStr0(ref n3, str3, " V@cb2@ = ", " 2.4 !f! .t@p@. d@0@. F@up@  = ", str1i, cs.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        else
        {
            Vcb2 = 2.4F * tp * d0 * Fup / 2F;
            string strj = " 2.4 x tp x d0 x Fup / 2.0 = ";
            string[] spj = { "tp", "d0", "Fup" };
            float[] dpj = { tp, d0, Fup };
            int[] mpj = { 3, 3, 0 };
            string str1j = cs.StrFormu(strj, spj, dpj, mpj, 3);
            cs.FormStr0(ref n3, str3, " V@cb2@ = ",
                " 2.4 t@p@. d@0@. F@up@ / &Omega;  = ",
                str1j, cs.Format0(Vcb2, 1), " kips, *J3-6a* ");
        }
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");
        float Vcb3; 
        // W members bear through w1, and every other section type bears through t1, using the same
        // 2.4 d0 Fu form.
        if (vw.SType[vw.MSection[k] - 1] == "W")
        {
            if (optLRFD)
            {
                Vcb3 = 2.4F * 0.75F * w1 * d0 * Fu;
                string strk = " 2.4 x 0.75 x w1 x d0 x Fu = ";
                string[] spk = { "w1", "d0", "Fu" };
                float[] dpk = { w1, d0, Fu };
                int[] mpk = { 3, 3, 0 };
                string str1k = cs.StrFormu(strk, spk, dpk, mpk, 
                    3);
                cs.FormStr0(ref n3, str3, " V@cb3@ = ",
                    " 2.4 !f! .w@1@. d@0@. F@u@  = ", str1k,
                    cs.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
            else
            {
                Vcb3 = 2.4F * w1 * d0 * Fu / 2F;
                string strl = " 2.4 x w1 x d0 x Fu / 2.0 = ";
                string[] spl = { "w1", "d0", "Fu" };
                float[] dpl = { w1, d0, Fu };
                int[] mpl = { 3, 3, 0 };
                string str1l = cs.StrFormu(strl, spl, dpl, mpl, 
                    3);
                cs.FormStr0(ref n3, str3, " V@cb3@ = ",
                    " 2.4 w@1@. d@0@. F@u@ / &Omega;  = ", str1l,
                    cs.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
        }
        else
        {
            if (optLRFD)
            {
                Vcb3 = 2.4F * 0.75F * t1 * d0 * Fu;
                string strm = " 2.4 x 0.75 x t1 x d0 x Fu = ";
                string[] spm = { "t1", "d0", "Fu" };
                float[] dpm = { t1, d0, Fu };
                int[] mpm = { 3, 3, 0 };
                string str1m = cs.StrFormu(strm, spm, dpm, mpm, 
                    3);
                cs.FormStr0(ref n3, str3, " V@cb3@ = ",
                    " 2.4 !f! .t@1@. d@0@. F@u@  = ", str1m,
                    cs.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
            else
            {
                Vcb3 = 2.4F * t1 * d0 * Fu / 2F;
                string strn = " 2.4 x t1 x d0 x Fu / 2.0 = ";
                string[] spn = { "t1", "d0", "Fu" };
                float[] dpn = { t1, d0, Fu };
                int[] mpn = { 3, 3, 0 };
                string str1n = cs.StrFormu(strn, spn, dpn, mpn, 
                    3);
                cs.FormStr0(ref n3, str3, " V@cb3@ = ",
                    " 2.4 t@1@. d@0@. F@u@ / &Omega;  = ", str1n,
                    cs.Format0(Vcb3, 1), " kips, *J3-6a* ");
            }
        }
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
        float Vcb4;
        // Tear-out uses the clear distance e1 - dh/2 with a leading factor 2. With e1 = 1.5, dh =
        // 0.8125, tp = 0.5 and Fup = 58 it gives 0.9 x 1.094 x 0.5 x 58 = 28.5 kips. If e1 is not
        // above dh/2 the result is zero or negative, and the minimum below then takes it.
        if (optLRFD)
        {
            Vcb4 = 2.0F * 0.6F * 0.75F * (e1 - dh / 2F) * tp * 
                Fup;
            string stro = " 2 x 0.6 x 0.75 [e1 - dh / 2] x tp x Fup = ";
            string[] spo = { "tp", "dh", "Fup", "e1" };
            float[] dpo = { tp, dh, Fup, e1 };
            int[] mpo = { 2, 2, 0, 2 };
            string str1o = cs.StrFormu(stro, spo, dpo, mpo, 4);
            cs.FormStr0(ref n3, str3, " V@cb4@ = ",
                " 2 (0.6). !f!. [e@1@ - d@h@/2]. t@p@. F@up@ = ", str1o,
                cs.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        else
        {
            // The ASD form drops the 0.75 and divides by 2.0, giving 19.0 kips for the same
            // inputs.
            Vcb4 = 2.0F * 0.6F * (e1 - dh / 2F) * tp * Fup / 
                2F;
            string strp = " 2 x 0.6 x [e1 - dh / 2] x tp x Fup / 2.0 = ";
            string[] spp = { "tp", "dh", "Fup", "e1" };
            float[] dpp = { tp, dh, Fup, e1 };
            int[] mpp = { 3, 3, 0, 2 };
            string str1p = cs.StrFormu(strp, spp, dpp, mpp, 4);
            cs.FormStr0(ref n3, str3, " V@cb4@ = ",
                " 2 (0.6) [e@1@ - d@h@/2]. t@p@. F@up@ / &Omega; = ", str1p,
                cs.Format0(Vcb4, 1), " kips, *J4-5* ");
        }
        cs.FormStr0(ref n3, str3, "-");
        cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");
        float Vcb5;
        // Tear-out of the member uses t1 for WT, L and 2L, and w1 for W and any other type. This
        // grouping is not the one the bearing check uses, which tests only for W.
        if (vw.SType[vw.MSection[k] - 1] == "WT" ||
           vw.SType[vw.MSection[k] - 1] == "L" ||
           vw.SType[vw.MSection[k] - 1] == "2L")
        {
            if (optLRFD)
            {
                Vcb5 = 2.0F * 0.6F * 0.75F * (e1 - dh / 2F) * t1 * 
                    Fu;
                string strq = " 2 x 0.6 x 0.75 [e1 - dh / 2] x t1 x Fu = ";
                string[] spq = { "t1", "dh", "Fu", "e1" };
                float[] dpq = { t1, dh, Fu, e1 };
                int[] mpq = { 3, 3, 0, 2 };
                string str1q = cs.StrFormu(strq, spq, dpq, mpq, 
                    4);
                cs.FormStr0(ref n3, str3, " V@cb5@ = ",
                    " 2 (0.6). !f!. [e@1@ - d@h@/2]. t@1@. F@u@ = ", str1q,
                    cs.Format0(Vcb5, 1), " kips, *J4-5* ");
            }
            else
            {
                Vcb5 = 2.0F * 0.6F * (e1 - dh / 2F) * t1 * Fu / 
                    2F;
                string strr = " 2 x 0.6 x [e1 - dh / 2] x t1 x Fu / 2.0 = ";
                string[] spr = { "t1", "dh", "Fu", "e1" };
                float[] dpr = { t1, dh, Fu, e1 };
                int[] mpr = { 3, 3, 0, 2 };
                string str1r = cs.StrFormu(strr, spr, dpr, mpr, 
                    4);
                cs.FormStr0(ref n3, str3, " V@cb5@ = ",
                    " 2 (0.6) [e@1@ - d@h@/2]. t@1@. F@u@ / &Omega; = ", str1r,
                    cs.Format0(Vcb5, 1), " kips, *J4-5* ");
            }
        }
        else
        {
            if (optLRFD)
            {
                Vcb5 = 2.0F * 0.6F * 0.75F * (e1 - dh / 2F) * w1 * 
                    Fu;
                string strs = " 2 x 0.6 x 0.75 [e1 - dh / 2] x w1 x Fu = ";
                string[] sps = { "w1", "dh", "Fu", "e1" };
                float[] dps = { w1, dh, Fu, e1 };
                int[] mps = { 3, 3, 0, 2 };
                string str1s = cs.StrFormu(strs, sps, dps, mps, 
                    4);
                cs.FormStr0(ref n3, str3, " V@cb5@ = ",
                    " 2 (0.6). !f!. [e@1@ - d@h@/2]. w@1@. F@u@ = ", str1s,
                    cs.Format0(Vcb5, 1), " kips, *J4-5* ");
            }
            else
            {
                Vcb5 = 2.0F * 0.6F * (e1 - dh / 2F) * w1 * Fu / 
                    2F;
                string strt = " 2 x 0.6 x [e1 - dh / 2] x w1 x Fu / 2.0 = ";
                string[] spt = { "w1", "dh", "Fu", "e1" };
                float[] dpt = { w1, dh, Fu, e1 };
                int[] mpt = { 3, 3, 0, 2 };
                string str1t = cs.StrFormu(strt, spt, dpt, mpt, 
                    4);
                cs.FormStr0(ref n3, str3, " V@cb5@ = ",
                    " 2 (0.6) [e@1@ - d@h@/2]. w@1@. F@u@ / &Omega; = ", str1t,
                    cs.Format0(Vcb5, 1), " kips, *J4-5* ");
            }
        }
        // These checks run under the same condition that chose double bolt shear. The leading
        // factor 2 doubles the single-plate value.
        if (cplate1 > 0 && vw.SType[vw.MSection[k] - 1] == "W")
        {
            cs.FormStr0(ref n3, str3, "-");
            cs.FormStr0(ref n3, str3, "  * Connection plate Bearing Resistance * ");
            if (optLRFD)
            {
                // With tc1 = 0.375, d0 = 0.75 and Fup = 58 this gives 2 x 2.4 x 0.75 x 0.281 x 58
                // = 58.7 kips.
                Vcb6 = 2.0F * 2.4F * 0.75F * tc1 * d0 * Fup;
                string stru = " 2 x 2.4 x 0.75 x tc1 x d0 x Fup = ";
                string[] spu = { "tc1", "d0", "Fup" };
                float[] dpu = { tc1, d0, Fup };
                int[] mpu = { 3, 3, 0 };
                string str1u = cs.StrFormu(stru, spu, dpu, mpu, 
                    3);
                cs.FormStr0(ref n3, str3, " V@cb6@ = ",
                    " 2[2.4 !f! .t@c1@. d@0@. F@up@] = ", str1u,
                    cs.Format0(Vcb6, 1), " kips, *J3-6a*  ");
                cs.FormStr0(ref n3, str3, "-");
                cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");
                // This is the same clear-distance form as Vcb4 but with tc1 and an extra leading
                // factor 2, so the example inputs with tc1 = 0.375 give 42.8 kips.
                Vcb7 = 2.0F * 2.0F * 0.6F * 0.75F * (e1 - dh / 
                    2F) * tc1 * Fup;
                string strv = " 2 x 2 x 0.6 x 0.75 x (e1 - dh / 2) x tc1 x Fup = ";
                string[] spv = { "tc1", "dh", "Fup", "e1" };
                float[] dpv = { tc1, dh, Fup, e1 };
                int[] mpv = { 3, 3, 0, 2 };
                string str1v = cs.StrFormu(strv, spv, dpv, mpv, 
                    4);
                cs.FormStr0(ref n3, str3, " V@cb7@ = ",
                    " 2[2 (0.6) !f!. (e@1@ - d@h@)/2). t@c1@. F@up@]= ", str1v,
                    cs.Format0(Vcb7, 1), " kips, *J4-5* ");
            }
            else
            {
                Vcb6 = 2.0F * 2.4F * tc1 * d0 * Fup / 2F;
                string strw = " 2 x 2.4 x tc1 x d0 x Fup / 2.0 = ";
                string[] spw = { "tc1", "d0", "Fup" };
                float[] dpw = { tc1, d0, Fup };
                int[] mpw = { 3, 3, 0 };
                string str1w = cs.StrFormu(strw, spw, dpw, mpw, 
                    3);
                cs.FormStr0(ref n3, str3, " V@cb6@ = ",
                    " 2[2.4 t@c1@. d@0@. F@up@ / &Omega;] = ", str1w,
                    cs.Format0(Vcb6, 1), " kips, *J3-6a*  ");
                cs.FormStr0(ref n3, str3, "-");
                cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");
                Vcb7 = 2.0F * 2.0F * 0.6F * (e1 - dh / 
                    2.0F) * tc1 * Fup / 2.0F;
                string strz = " 2 x 2 x 0.6 x (e1 - dh / 2) x tc1 x Fup / 2.0 = ";
                string[] spz = { "tc1", "dh", "Fup", "e1" };
                float[] dpz = { tc1, dh, Fup, e1 };
                int[] mpz = { 3, 3, 0, 2 };
                string str1z = cs.StrFormu(strz, spz, dpz, mpz, 
                    4);
                cs.FormStr0(ref n3, str3, " V@cb7@ = ",
                    " 2[2 (0.6)(e@1@ - d@h@)/2). t@c1@. F@up@ / &Omega;]= ", str1z,
                    cs.Format0(Vcb7, 1), " kips, *J4-5* ");
            }
        }
        cs.FormStr0(ref n3, str3, "-");
        // The governing per-bolt resistance is the smallest check. Vcb6 and Vcb7 join only under
        // the condition that computed them, so their starting value of 1 never enters the minimum.
        float Vcb = Vcb1;
        if (Vcb2 < Vcb) Vcb = Vcb2;
        if (Vcb3 < Vcb) Vcb = Vcb3;
        if (Vcb4 < Vcb) Vcb = Vcb4;
        if (Vcb5 < Vcb) Vcb = Vcb5;
        if (cplate1 > 0 && vw.SType[vw.MSection[k] - 1] == "W")
        {
            if (Vcb6 < Vcb) Vcb = Vcb6;
            if (Vcb7 < Vcb) Vcb = Vcb7;
            // The printed list of checks matches the set actually compared in each branch, seven
            // here and five in the else branch.
            string strq4 = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] =";
            string[] spq4 = { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5", "Vcb6", "Vcb7" };
            float[] dpq4 = { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5, Vcb6, Vcb7 };
            int[] mpq4 = { 1, 1, 1, 1, 1, 1, 1 };
            string str1q4 = cs.StrFormu(strq4, spq4, dpq4, mpq4, 
                7);
            cs.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ",
                " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@,  V@cb7@] = ", str1q4,
                cs.Format0(Vcb, 1), " kips");
        }
        else
        {
            string strq5 = " Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5] =";
            string[] spq5 = { "Vcb1", "Vcb2", "Vcb3", "Vcb4", "Vcb5" };
            float[] dpq5 = { Vcb1, Vcb2, Vcb3, Vcb4, Vcb5 };
            int[] mpq5 = { 1, 1, 1, 1, 1 };
            string str1q5 = cs.StrFormu(strq5, spq5, dpq5, mpq5, 
                5);
            cs.FormStr0(ref n3, str3, " Shear resistance per bolt:  V@cb@ = ",
                " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@] = ", str1q5,
                cs.Format0(Vcb, 1), " kips");
        }
        cs.FormStr0(ref n3, str3, "-");
        // ASD holds the demand/capacity ratio in both modes, for example 12.5 / 11.9 = 1.05, and a
        // value above 1 means demand exceeds the resistance. A zero Vcb makes the ratio infinite.
        ASD = Ru1 / Vcb;
        string strr6 = "  Prb / Vcb =";
        string[] spr6 = { "Prb", "Vcb" };
        float[] dpr6 = { Ru1, Vcb };
        int[] mpr6 = { 1, 1 };
        string str1r6 = cs.StrFormu(strr6, spr6, dpr6, mpr6, 
            2);
        cs.FormStr0(ref n3, str3, " P@rb@ / V@cb@ = ", str1r6, cs.Format0(ASD, 2));
        // Res0 is only ever raised here, so across calls it keeps the largest ratio reached.
        if (ASD > Res0) Res0 = ASD;
    }

}
