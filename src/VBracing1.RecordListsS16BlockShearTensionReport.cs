/*
 * Stores the inputs of each vertical bracing connection and runs strength checks that write a
 * step-by-step calculation report. Each check finds the member's section type in View through
 * MemID and MSection. It then computes areas and a factored resistance and appends titled rows to
 * the shared str3 table through Commons.FormStr0, which takes the row counter n3 by reference.
 * BlockShear, GPlateTen and TenFracture each divide the factored load Pf by a resistance and raise
 * the shared Res0 when that ratio is larger, so Res0 ends up holding the largest ratio seen.
 * GrossSec returns the gusset area that GPlateTen takes as Apc, VB1Report passes strReport0 to
 * Commons for HTML output, and CheckExisitingVB1 looks for a stored bracing and beam pair.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public partial class VBracing1 : MonoBehaviour
{
    /// <summary>
    /// These are parallel lists: index j in every one of them describes the same connection record.
    /// CheckExisitingVB1 reads VB1Bracing[j] and VB1Beam1[j] together for j below NVB1s, so all
    /// lists must be appended in step.
    /// </summary>
    public List<int> VB1ID = new List<int>();
    public List<int> VB1MatBolt = new List<int>();  // bolt material
    public List<int> VB1MatPL = new List<int>();    // gusset plate material
    public List<int> VB1MatWeld = new List<int>();  // weld material
    public List<float> VB1tp = new List<float>();
    public List<float> VB1db = new List<float>();
    // gusset end
    public List<float> VB1g0 = new List<float>();
    public List<float> VB1p0 = new List<float>();
    public List<float> VB1e0 = new List<float>();
    public List<int> VB1n0 = new List<int>();
    public List<int> VB1EndPL = new List<int>();   // Gusset End Plate; 0: No; 1: Yes
    public List<float> VB1w0 = new List<float>();
    public List<float> VB1te = new List<float>();
    public List<float> VB1we = new List<float>();
    // Beam Gusset
    public List<float> VB1g1 = new List<float>();
    public List<float> VB1p1 = new List<float>();
    public List<int> VB1n1 = new List<int>();
    // Connection plates
    public List<int> VB1ConPL = new List<int>();    // Connection plates; 0:  No connection plates;  1: Extened;  2: folded; 3: one end plate
    public List<float> VB1tc = new List<float>();       // connection plate thickness
    public List<float> VB1wc = new List<float>();        // width of connection plates
    //
    public List<int> VB1Claw = new List<int>();     // Claw angle contact Beam (W); 1:Yes 0:No
    public List<int> VB1ClawSection = new List<int>();   // 1: WT; 2: Double angle
    public List<float> VB1g2 = new List<float>();
    public List<float> VB1p2 = new List<float>();
    public List<int> VB1n2 = new List<int>();
    public List<int> VB1Bracing = new List<int>();    // Bracing Section ID
    public List<int> VB1End0 = new List<int>();    // Bracing End;  <0:  Top; >0: Bottom
    public List<int> VB1Beam1 = new List<int>();   // Beam Section ID
    public List<int> VB1HV = new List<int>();      // Horizontal or vertical corner;  1:bottom;  2:Top
    public List<int> VB1Bolted = new List<int>();   // Is this connection bolted; 0: No;   1: Yes

    /// <summary>
    /// Report rows, 900 rows by five columns. Each FormStr0 call here passes up to five text pieces
    /// per entry, along with n3 by reference so the row position can move on.
    /// </summary>
    string[,] str3 = new string[900, 5];     // String for Strength and Deflection Design of bripcing connections

    // Block Shear
    public void BlockShear(int mid0, string strNormal0, int n0, float g0, float p0, float e0, float d1, float b1, float t1, float w1, float Fy, float Fu, float dh, float Pf, float A0, int claw2)
    {
        // Agv = 0 and Ant = 1 are what reach the resistance formula when the section type is none
        // of WT, W, L or 2L, because each area is set only inside its type branch. U1 stays 1 for
        // every type except angles.
        float Anv = 1, Ant = 1, Agv = 0, U1 = 1, b, res1, Ut = 1;
        string str2, str4;
        string[] Vall = new string[6];
        float[] VVal = new float[6];
        int[] IVal = new int[6];
        // GameObject.Find searches by name on every call. Both View and Commons must sit on the
        // object named Main Camera, or the GetComponent chain fails with a null reference.
        View View1 = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Comm1 = GameObject.Find("Main Camera").GetComponent<Commons>();

        Comm1.FormStr0(ref n3, str3, "-");                          // Write empty line to formula documents string
        Comm1.FormStr0(ref n3, str3, "  # Bracing Block Shear:#  *Cl. 13.11* ");   // Write Calculation title
        U1 = 1f;
        // IndexOf returns -1 for an id not in MemID, and the MSection[m1] lookup then throws, so
        // mid0 must be a stored member id. MSection holds 1-based section numbers, hence the - 1
        // into SType.
        int m1 = View1.MemID.IndexOf(mid0);
        if (View1.SType[View1.MSection[m1] - 1] == "WT")
        {
            // Two shear planes run along the bolt line. For example, n0 = 3, p0 = 75, e0 = 40, t1
            // = 10 gives (2 x 75 + 40) x 10 x 2 = 3800 mm^2. Multiplying the int n0 - 1 by the
            // float p0 makes the sum a float.
            Agv = ((n0 - 1) * p0 + e0) * t1 * 2f;
            str2 = " 2 x [(n0 - 1) x p0 + e0] x t1 = ";
            Vall[0] = "n0"; Vall[1] = "p0"; Vall[2] = "e0"; Vall[3] = "t1";
            VVal[0] = n0; VVal[1] = p0; VVal[2] = e0; VVal[3] = t1;
            IVal[0] = 0; IVal[1] = 0; IVal[2] = 1; IVal[3] = 1;
            str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
            Comm1.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e] . t@1@  = ", str4, Comm1.Format0(Agv, 1), " mm^2^");

            // Continuing the example, b1 = 150, g0 = 70, dh = 22 gives (150 - 70) x 10 - 22 x 10 =
            // 580 mm^2, with one whole hole removed.
            Ant = (b1 - g0) * t1 - dh * t1;
            str2 = " (b1 - g0) x t1 - dh x t1 =";
            Vall[0] = "b1"; Vall[1] = "dh"; Vall[2] = "t1"; Vall[3] = "g0";
            VVal[0] = b1; VVal[1] = dh; VVal[2] = t1; VVal[3] = g0;
            IVal[0] = 1; IVal[1] = 1; IVal[2] = 1; IVal[3] = 0;
            str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
            Comm1.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (b@1@ - g@0@) . t@1@ - d@h@ . t@1@ = ", str4,
              Comm1.Format0(Ant, 1), " mm^2^");
        }
        if (View1.SType[View1.MSection[m1] - 1] == "W")
        {
            // Same shear-area formula as the WT case, but with w1 as the thickness in place of t1.
            Agv = ((n0 - 1) * p0 + e0) * w1 * 2f;
            str2 = "  2 x [(n0 - 1) x p0 + e0] x w1 = ";
            Vall[0] = "n0"; Vall[1] = "p0"; Vall[2] = "e0"; Vall[3] = "w1";
            VVal[0] = n0; VVal[1] = p0; VVal[2] = e0; VVal[3] = w1;
            IVal[0] = 0; IVal[1] = 0; IVal[2] = 1; IVal[3] = 1;
            str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
            Comm1.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e] . w@1@  = ", str4, Comm1.Format0(Agv, 1), " mm^2^");

            // The tension width here is g0 alone less one hole, with no b1 term. For example, g0 =
            // 100, dh = 22, w1 = 8 gives 78 x 8 = 624 mm^2.
            Ant = (g0 - dh) * w1;
            str2 = " (g0 - dh) x w1 =";
            Vall[0] = "dh"; Vall[1] = "w1"; Vall[2] = "g0";
            VVal[0] = dh; VVal[1] = w1; VVal[2] = g0;
            IVal[0] = 1; IVal[1] = 1; IVal[2] = 0;
            str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 3);
            Comm1.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (g@0@ - d@h@). w@1@ = ", str4, Comm1.Format0(Ant, 1), " mm^2^");
        }
        // Double angle
        if (View1.SType[View1.MSection[m1] - 1] == "L" || View1.SType[View1.MSection[m1] - 1] == "2L")
        {
            // Angles use 0.6 on the tension term, while all other types keep 1. The printed label
            // Ut stands for this U1.
            U1 = 0.6f;
            float L1 = 1;
            // L1 multiplies both areas: 1 for a single angle and 2 for "2L".
            if (View1.SType[View1.MSection[m1] - 1] == "2L")
            {
                L1 = 2;
            }
            Agv = ((n0 - 1) * p0 + e0) * t1 * L1;
            str2 = " DA x [(n0 - 1) x p0 + e0] x t1 = ";
            Vall[0] = "n0"; Vall[1] = "p0"; Vall[2] = "e0"; Vall[3] = "t1"; Vall[4] = "DA";
            VVal[0] = n0; VVal[1] = p0; VVal[2] = e0; VVal[3] = t1; VVal[4] = L1;
            IVal[0] = 0; IVal[1] = 0; IVal[2] = 1; IVal[3] = 1; IVal[4] = 0;
            str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 5);
            Comm1.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " k.[(n@0@ - 1).p@0@ + e] . t@1@  = ", str4, Comm1.Format0(Agv, 1), " mm^2^");
            // strNormal0 decides which dimension forms the tension width: only "Y" selects b1, and
            // any other string uses d1. Only half a hole (dh x t1 / 2) is removed per angle.
            if (strNormal0 == "Y")
            {
                Ant = L1 * ((b1 - g0) * t1 - dh * t1 / 2f);
                str2 = " DA x [(b1 - g0) x t1 - dh x t1 / 2] =";
                Vall[0] = "b1"; Vall[1] = "dh"; Vall[2] = "t1"; Vall[3] = "g0"; Vall[4] = "DA";
                VVal[0] = b1; VVal[1] = dh; VVal[2] = t1; VVal[3] = g0; VVal[4] = L1;
                IVal[0] = 1; IVal[1] = 1; IVal[2] = 1; IVal[3] = 0; IVal[4] = 0;
                str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 5);
                Comm1.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(b@1@ - g@0@) . t@1@ - d@h@ . t@1@ / 2] = ", str4, Comm1.Format0(Ant, 1), " mm^2^");
            }
            else
            {
                Ant = L1 * ((d1 - g0) * t1 - dh * t1 / 2f);
                str2 = " DA x [(d1 - g0) x t1 - dh x t1 / 2 ] =";
                Vall[0] = "d1"; Vall[1] = "dh"; Vall[2] = "t1"; Vall[3] = "g0"; Vall[4] = "DA";
                VVal[0] = d1; VVal[1] = dh; VVal[2] = t1; VVal[3] = g0; VVal[4] = L1;
                IVal[0] = 1; IVal[1] = 1; IVal[2] = 1; IVal[3] = 0; IVal[4] = 0;
                str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 5);
                Comm1.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " k.[(d@1@ - g@0@) . t@1@ - d@h@ . t@1@ / 2] = ", str4, Comm1.Format0(Ant, 1), " mm^2^");
            }
        }
        // Resistance in kN, with mm and MPa inputs and /1000 turning N into kN. With the WT
        // example and Fy = 350, Fu = 450: 0.75 x (580 x 450 + 0.6 x 3800 x 400) / 1000 = 0.75 x
        // 1,173,000 / 1000 ≈ 879.8 kN.
        res1 = 0.75f * (U1 * Ant * Fu + 0.6f * Agv * (Fy + Fu) / 2f) / 1000f;
        str2 = " 0.75 x [Ut x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
        Vall[0] = "Ant"; Vall[1] = "Fu"; Vall[2] = "Agv"; Vall[3] = "Fy";
        VVal[0] = Ant; VVal[1] = Fu; VVal[2] = Agv; VVal[3] = Fy;
        IVal[0] = 1; IVal[1] = 0; IVal[2] = 1; IVal[3] = 0;
        str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
        Comm1.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@ . [U@t@ .A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", str4, Comm1.Format0(res1, 1), " kN");

        // The scaled ratio applies only when claw2 is positive and the bracing is a W. Every other
        // case, including claw2 > 0 with other sections, uses plain |Pf| / Vr.
        if (claw2 > 0 && View1.SType[View1.MSection[m1] - 1] == "W")
        {
            // Pf is scaled by (d1 - 2 t1) x w1 / A0 before dividing. For example, d1 = 300, t1 =
            // 15, w1 = 10, A0 = 10000 gives 0.27, so |Pf| = 500 kN against Vr = 400 kN gives 135 /
            // 400 ≈ 0.34.
            b = Mathf.Abs(Pf) * (d1 - 2f * t1) * w1 / A0 / res1;
            str2 = " |Pf| x (d1 - 2 x t1) x w1 / (A0 x Vr) =";
            Vall[0] = "Pf"; Vall[1] = "Vr"; Vall[2] = "A0"; Vall[3] = "d1"; Vall[4] = "t1"; Vall[5] = "w1";
            VVal[0] = Pf; VVal[1] = res1; VVal[2] = A0; VVal[3] = d1; VVal[4] = t1; VVal[5] = w1;
            IVal[0] = 0; IVal[1] = 1; IVal[2] = 0; IVal[3] = 1; IVal[4] = 1; IVal[5] = 1;
            str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 6);
            Comm1.FormStr0(ref n3, str3, " P@f@. (d@1@ - 2 t@1@) . w@1@ / (A@0@. V@r@) = ", str4,
              Comm1.Format0(b, 2));
        }
        else
        {
            // Abs makes the ratio independent of the sign of Pf. Float division by a zero Vr does
            // not throw.
            b = Mathf.Abs(Pf) / res1;
            str2 = " |Pf| / Vr =";
            Vall[0] = "Pf"; Vall[1] = "Vr";
            VVal[0] = Pf; VVal[1] = res1;
            IVal[0] = 0; IVal[1] = 1;
            str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 2);
            Comm1.FormStr0(ref n3, str3, " P@f@ / V@r@ = ", str4,
              Comm1.Format0(b, 2));
        }
        // Res0 is only raised here, never lowered, so it keeps the governing ratio across the
        // checks run so far.
        if (b > Res0)
        {
            Res0 = b;
        }
    }
    // Bracing gusset plate in tension
    public void GPlateTen(int bolt1, int mid0, string strNormal0, float tp, float Apc, float Fyp, float Fup, float Pf, int n0, float p0, float e0,
      float g0, float dh)
    {
        // Checks gross yielding of the gusset on area Apc. For bolted W or WT members, and for 2L
        // with strNormal0 "Y", it then also checks plate block shear. Both ratios can raise Res0.
        float res1, res, Ant ;
        string[] Vall = new string[4];
        float[] VVal = new float[4];
        int[] IVal = new int[4];
        string str2, str4;
        View View1 = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Comm1 = GameObject.Find("Main Camera").GetComponent<Commons>();
        int m1 = View1.MemID.IndexOf(mid0);

        Comm1.FormStr0(ref n3, str3, "-");                          // Write empty line to formula documents string
        Comm1.FormStr0(ref n3, str3, "  # Gusset Plate in Tension:#");
        // Tr in kN: Apc = 3600 mm^2 and Fyp = 350 give 0.9 x 3600 x 350 / 1000 = 1134 kN.
        res = 0.9f * Apc * Fyp / 1000f;
        // Pf keeps its sign here, unlike BlockShear's |Pf|, so a negative Pf gives a negative
        // ratio that cannot raise Res0.
        res1 = Pf / res;
        str2 = " 0.9 x Apc x Fyp /1,000  =";
        Vall[0] = "Apc"; Vall[1] = "Fyp";
        VVal[0] = Apc; VVal[1] = Fyp;
        IVal[0] = 0; IVal[1] = 0;
        str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 2);
        Comm1.FormStr0(ref n3, str3, " T@r@ = ", " !f!. A@pc@.F@yp@ = ", str4, Comm1.Format0(res, 1), " kN, *Cl. 13.2* ");
        str2 = " Pf / Tr =";
        Vall[0] = "Pf"; Vall[1] = "Tr";
        VVal[0] = Pf; VVal[1] = res;
        IVal[0] = 1; IVal[1] = 1;
        str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 2);
        Comm1.FormStr0(ref n3, str3, " P@f@ / T@r@ = ", str4, Comm1.Format0(res1, 2));
        if (res1 > Res0)
        {
            Res0 = res1;
        }

        // Block shear
        if (View1.SType[View1.MSection[m1] - 1] == "W" || View1.SType[View1.MSection[m1] - 1] == "WT" ||
          (View1.SType[View1.MSection[m1] - 1] == "2L" && strNormal0 == "Y"))
        {
            // When bolt1 is 0 or less, only the tension check above appears in the report.
            if (bolt1 > 0)
            {
                Comm1.FormStr0(ref n3, str3, "-");                          // Write empty line to formula documents string
                Comm1.FormStr0(ref n3, str3, "  # gusset Plate Block Shear:# *Cl. 13.11(a)* ");

                // Two shear planes through the plate thickness tp, with no section-dependent
                // variant, unlike the bracing check.
                float Agv = ((n0 - 1) * p0 + e0) * tp * 2f;
                str2 = " 2 x [(n0 - 1) x p0 + e0] x tp = ";
                Vall[0] = "n0"; Vall[1] = "p0"; Vall[2] = "e0"; Vall[3] = "tp";
                VVal[0] = n0; VVal[1] = p0; VVal[2] = e0; VVal[3] = tp;
                IVal[0] = 0; IVal[1] = 0; IVal[2] = 1; IVal[3] = 0;
                str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
                Comm1.FormStr0(ref n3, str3, "    Gross area in shear for block failure:   A@gv@ = ", " 2[(n@0@ - 1).p@0@ + e] . t@p@  = ", str4, Comm1.Format0(Agv, 1), " mm^2^");

                // One full hole comes off gauge g0: g0 = 100, dh = 22, tp = 12 gives 78 x 12 = 936
                // mm^2.
                Ant = (g0 - dh) * tp;
                str2 = " (g0 - dh) x tp =";
                Vall[0] = "dh"; Vall[1] = "tp"; Vall[2] = "g0";
                VVal[0] = dh; VVal[1] = tp; VVal[2] = g0;
                IVal[0] = 0; IVal[1] = 1; IVal[2] = 0;
                str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 3);
                Comm1.FormStr0(ref n3, str3, "  Net area in tension for block failure:  A@nt@ = ", " (g@0@ - d@h@) . t@p@ = ", str4,
                  Comm1.Format0(Ant, 1), " mm^2^");

                // Same resistance form as in BlockShear, but with the tension factor fixed at 1.0
                // and the plate strengths Fyp and Fup.
                res1 = 0.75f * (1f * Ant * Fup + 0.6f * Agv * (Fyp + Fup) / 2f) / 1000f;
                str2 = " 0.75 x [1.0 x Ant x Fup + 0.6 x Agv x (Fyp + Fup)/2 ] / 1,000 =";
                Vall[0] = "Ant"; Vall[1] = "Fup"; Vall[2] = "Agv"; Vall[3] = "Fyp";
                VVal[0] = Ant; VVal[1] = Fup; VVal[2] = Agv; VVal[3] = Fyp;
                IVal[0] = 1; IVal[1] = 0; IVal[2] = 1; IVal[3] = 0;
                str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
                Comm1.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@up@ + 0.6 A@gv@ . (F@yp@ + F@up@)/2 ] = ", str4,
                    Comm1.Format0(res1, 1), " kN");

                // res is reused for the block-shear ratio; its earlier value Tr has already been
                // printed.
                res = Pf / res1;
                str2 = "  Pf / Vr =";
                Vall[0] = "Pf"; Vall[1] = "Vr";
                VVal[0] = Pf; VVal[1] = res1;
                IVal[0] = 0; IVal[1] = 0;
                str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 2);
                Comm1.FormStr0(ref n3, str3, " P@f@ / V@r@ = ", str4, Comm1.Format0(res, 2));
                if (res > Res0)
                {
                    Res0 = res;
                }
            }
        }
    }

    /// <summary>
    /// Tensile resistance of the bracing member. Gross yielding is always checked, and net-section
    /// fracture with a shear-lag U is added when bolt1 is positive. The smaller resistance sets Tr,
    /// and Pf / Tr can raise Res0.
    /// </summary>
    public void TenFracture(int bolt1, int mid0, float x0, float A0, int n0, float p0, float d1, float b1, float t1, float w1,
      float dh, int cplate1, float Fy, float Fu, float Pf)
    {
        // Ae starts at 1 and is set only in bolted branches. It is read only under bolt1 > 0, so
        // the starting value never reaches a result. Ag stays 1 for a type outside WT, W, L and
        // 2L.
        float Ag = 1, Ae = 1, res1, res2, res3;
        string[] Vall = new string[4];
        float[] VVal = new float[4];
        int[] IVal = new int[4];
        string str2, str4;
        View View1 = GameObject.Find("Main Camera").GetComponent<View>();
        Commons Comm1 = GameObject.Find("Main Camera").GetComponent<Commons>();
        int m1 = View1.MemID.IndexOf(mid0);

        Comm1.FormStr0(ref n3, str3, "-");                          // Write empty line to formula documents string
        Comm1.FormStr0(ref n3, str3, "  # Bracing Tensile Capacity:# *Cl. 12,  Cl. 13.2* ");

        // WT bracing; 
        if (View1.SType[View1.MSection[m1] - 1] == "WT")
        {
            Comm1.FormStr0(ref n3, str3, "    x@0@ = ", x0.ToString(), " mm");
            Ag = A0;
            Comm1.FormStr0(ref n3, str3, "    Gross section area:  A@g@ = ", " A@0@ = ", Comm1.Format0(Ag, 0), " mm^2^");
            // U before capping: x0 = 20, n0 = 3, p0 = 75 gives 1 - 20 / 2 / 75 ≈ 0.867. x0 is a
            // float, so the int divisor n0 - 1 does not truncate.
            res1 = 1f - x0 / (n0 - 1) / p0;
            // n0 = 1 or a large x0 makes the term infinite, zero or negative; U is then 0.
            if (!(res1 > 0f))
            {
                // The negated comparison also catches NaN, since x0 = 0 with n0 = 1 gives 0 / 0.
                res1 = 0f;
            }
            // Three or more bolts cap U at 0.85, and fewer cap it at 0.75. The example's 0.867
            // becomes 0.85, while n0 = 2 gives 1 - 20 / 75 ≈ 0.733, already below 0.75.
            if (n0 >= 3)
            {
                res2 = 0.85f;
                if (res2 > res1)
                {
                    res2 = res1;
                }
                str2 = " Min. {1 - x0 / [(n0-1) x p0],   0.85} = Min. [ z1,  0.85] =";
                Vall[0] = "x0"; Vall[1] = "n0"; Vall[2] = "p0"; Vall[3] = "z1";
                VVal[0] = x0; VVal[1] = n0; VVal[2] = p0; VVal[3] = res1;
                IVal[0] = 1; IVal[1] = 0; IVal[2] = 0; IVal[3] = 2;
                str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
                Comm1.FormStr0(ref n3, str3, " Reduction coefficient:  U = ", " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.85}  = ", str4, Comm1.Format0(res2, 2));
            }
            else
            {
                res2 = 0.75f;
                if (res2 > res1)
                {
                    res2 = res1;
                }
                str2 = " Min. {1 - x0 / [(n0-1) x p0],   0.75} = Min. [ z1,  0.75] =";
                Vall[0] = "x0"; Vall[1] = "n0"; Vall[2] = "p0"; Vall[3] = "z1";
                VVal[0] = x0; VVal[1] = n0; VVal[2] = p0; VVal[3] = res1;
                IVal[0] = 1; IVal[1] = 0; IVal[2] = 0; IVal[3] = 2;
                str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
                Comm1.FormStr0(ref n3, str3, " Reduction coefficient:  U = ", " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.75}  = ", str4, Comm1.Format0(res2, 2));
            }
            if (bolt1 > 0)
            {
                // Two holes come off the WT area: Ag = 2000, dh = 22, t1 = 10, U = 0.85 gives
                // (2000 - 440) x 0.85 = 1326 mm^2.
                Ae = (Ag - 2f * dh * t1) * res2;
                str2 = " (Ag - 2 x dh x t1) x U =";
                Vall[0] = "Ag"; Vall[1] = "dh"; Vall[2] = "U"; Vall[3] = "t1";
                VVal[0] = Ag; VVal[1] = dh; VVal[2] = res2; VVal[3] = t1;
                IVal[0] = 0; IVal[1] = 0; IVal[2] = 2; IVal[3] = 1;
                str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
                Comm1.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", "(A@g@ - 2 d@h@.t@1@) . U = ", str4, Comm1.Format0(Ae, 0), " mm^2^");
            }
        }

        // W Shape bracing
        if (View1.SType[View1.MSection[m1] - 1] == "W")
        {
            // Coped beam
            if (cplate1 > 0)
            {
                // With cplate1 positive, the full A0 is the gross area and U is a flat 0.75 that
                // does not depend on bolt count.
                Comm1.FormStr0(ref n3, str3, "    Shear lag factor = 0.75 ");
                Ag = A0;
                Comm1.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@0@ = ", Comm1.Format0(A0, 0), " mm^2^");
                if (bolt1 > 0)
                {
                    Ae = (Ag - 2f * dh * w1) * 0.75f;
                    str2 = " 0.75 x [Ag - 2 x dh x w1] =";
                    Vall[0] = "Ag"; Vall[1] = "dh"; Vall[2] = "w1";
                    VVal[0] = Ag; VVal[1] = dh; VVal[2] = w1;
                    IVal[0] = 0; IVal[1] = 0; IVal[2] = 1;
                    str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 3);
                    Comm1.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", " 0.75 [A@g@ - 2 d@h@.w@1@] = ", str4, Comm1.Format0(Ae, 0), " mm^2^");
                }
            }
            else
            {
                Comm1.FormStr0(ref n3, str3, " Shear lag factor for Channel (coped W) = 0.75 ");
                // When cplate1 is 0 or less, one t1 x b1 strip is deducted from A0 before the same
                // 0.75 factor. For example, 8000 - 15 x 200 = 5000 mm^2.
                Ag = A0 - t1 * b1;
                str2 = " A0 - t1 x b1 =";
                Vall[0] = "A0"; Vall[1] = "t1"; Vall[2] = "b1";
                VVal[0] = A0; VVal[1] = t1; VVal[2] = b1;
                IVal[0] = 0; IVal[1] = 1; IVal[2] = 1;
                str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 3);
                Comm1.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@0@ - t@1@ . b@1@ = ", str4, Comm1.Format0(Ag, 0), " mm^2^");
                if (bolt1 > 0)
                {
                    Ae = (Ag - 2f * dh * w1) * 0.75f;
                    str2 = " 0.75 x [Ag - 2 x dh x w1] =";
                    Vall[0] = "Ag"; Vall[1] = "dh"; Vall[2] = "w1";
                    VVal[0] = Ag; VVal[1] = dh; VVal[2] = w1;
                    IVal[0] = 0; IVal[1] = 0; IVal[2] = 1;
                    str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 3);
                    Comm1.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", " 0.75 [A@g@ - 2 d@h@.w@1@] = ", str4, Comm1.Format0(Ae, 0), " mm^2^");
                }
            }
        }

        // L bracing; Net Area
        if (View1.SType[View1.MSection[m1] - 1] == "L" || View1.SType[View1.MSection[m1] - 1] == "2L")
        {
            Comm1.FormStr0(ref n3, str3, " x@0@ = ", x0.ToString(), " mm");
            Ag = A0;
            Comm1.FormStr0(ref n3, str3, " Gross section area:  A@g@ = ", " A@0@ = ", Comm1.Format0(Ag, 0), " mm^2^");
            if (bolt1 > 0)
            {
                // For angles, U is computed only when bolted, since nothing else uses it.
                res1 = 1f - x0 / (n0 - 1) / p0;
                if (!(res1 > 0f))
                {
                    // As in the WT branch, negative, infinite or NaN terms clamp to 0.
                    res1 = 0f;
                }
                // Angles cap U at 0.8 with four or more bolts and at 0.6 otherwise. For example,
                // x0 = 25, n0 = 4, p0 = 75 gives 1 - 25 / 225 ≈ 0.889, which is capped to 0.8.
                if (n0 >= 4)
                {
                    res2 = 0.8f;
                    if (res2 > res1)
                    {
                        res2 = res1;
                    }
                    str2 = " Min. {1 - x0 / [(n0-1) x p0],   0.8} = Min [ z1,  0.8] =";
                    Vall[0] = "x0"; Vall[1] = "n0"; Vall[2] = "p0"; Vall[3] = "z1";
                    VVal[0] = x0; VVal[1] = n0; VVal[2] = p0; VVal[3] = res1;
                    IVal[0] = 1; IVal[1] = 0; IVal[2] = 0; IVal[3] = 2;
                    str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
                    Comm1.FormStr0(ref n3, str3, "Reduction coefficient:  U = ", " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.8}  = ", str4, Comm1.Format0(res2, 2));
                }
                else
                {
                    res2 = 0.6f;
                    if (res2 > res1)
                    {
                        res2 = res1;
                    }
                    str2 = " Min. {1 - x0 / [(n0-1) x p0],   0.6} = Min [ z1,  0.6] =";
                    Vall[0] = "x0"; Vall[1] = "n0"; Vall[2] = "p0"; Vall[3] = "z1";
                    VVal[0] = x0; VVal[1] = n0; VVal[2] = p0; VVal[3] = res1;
                    IVal[0] = 1; IVal[1] = 0; IVal[2] = 0; IVal[3] = 2;
                    str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
                    Comm1.FormStr0(ref n3, str3, "Reduction coefficient:  U = ", " Min. {1 - x@0@ / [(n@0@-1) . p@0@],   0.6}  = ", str4, Comm1.Format0(res2, 2));
                }

                // Double angle
                if (View1.SType[View1.MSection[m1] - 1] == "2L")
                {
                    // Double angles lose two holes, one per angle, while the single angle below
                    // loses one.
                    Ae = (Ag - 2f * dh * t1) * res2;
                    str2 = " (Ag - 2 x dh x t1) x U =";
                    Vall[0] = "Ag"; Vall[1] = "dh"; Vall[2] = "U"; Vall[3] = "t1";
                    VVal[0] = Ag; VVal[1] = dh; VVal[2] = res2; VVal[3] = t1;
                    IVal[0] = 0; IVal[1] = 0; IVal[2] = 2; IVal[3] = 1;
                    str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
                    Comm1.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", " (A@g@ - 2 d@h@.t@1@). U = ", str4, Comm1.Format0(Ae, 0), " mm^2^");
                }
                else
                {
                    Ae = (Ag - 1f * dh * t1) * res2;
                    str2 = " (Ag - dh x t1) x U =";
                    Vall[0] = "Ag"; Vall[1] = "dh"; Vall[2] = "U"; Vall[3] = "t1";
                    VVal[0] = Ag; VVal[1] = dh; VVal[2] = res2; VVal[3] = t1;
                    IVal[0] = 0; IVal[1] = 0; IVal[2] = 2; IVal[3] = 1;
                    str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 4);
                    Comm1.FormStr0(ref n3, str3, " Effective net section area:  A@e@ = ", " (A@g@ - d@h@.t@1@).U = ", str4, Comm1.Format0(Ae, 0), " mm^2^");
                }
            }
        }

        // Yielding of the gross section area
        res1 = 0.9f * Ag * Fy / 1000f;
        // Tr1, just computed, is gross yielding in kN: Ag = 2000 and Fy = 350 give 0.9 x 2000 x
        // 350 / 1000 = 630 kN.
        str2 = " 0.9 x Ag x Fy / 1,000 =";
        Vall[0] = "Ag"; Vall[1] = "Fy";
        VVal[0] = Ag; VVal[1] = Fy;
        IVal[0] = 0; IVal[1] = 0;
        str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 2);
        Comm1.FormStr0(ref n3, str3, " Yielding strength:  T@r1@ = ", " !f! . A@g@ . F@y@ = ", str4, Comm1.Format0(res1, 0), " kN");

        if (bolt1 > 0)
        {
            // Fracture on the effective net area: with the WT example, Ae = 1326 and Fu = 450 give
            // 0.75 x 1326 x 450 / 1000 ≈ 447.5 kN.
            res2 = 0.75f * Ae * Fu / 1000f;
            str2 = " 0.75 x Ae x Fu / 1,000 =";
            Vall[0] = "Ae"; Vall[1] = "Fu";
            VVal[0] = Ae; VVal[1] = Fu;
            IVal[0] = 0; IVal[1] = 0;
            str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 2);
            Comm1.FormStr0(ref n3, str3, " Fracture strength:  T@r2@ = ", " !f!@u@ . A@e@ . F@u@ = ", str4, Comm1.Format0(res2, 0), " kN");
            // Tr is the smaller of the two. In the example, 447.5 kN is below 630 kN, so fracture
            // governs.
            res3 = res1;
            if (res2 < res3)
            {
                res3 = res2;
            } 
            str2 = " Min. [ Tr1,  Tr2] =";
            Vall[0] = "Tr1"; Vall[1] = "Tr2";
            VVal[0] = res1; VVal[1] = res2;
            IVal[0] = 0; IVal[1] = 0;
            str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 2);
            Comm1.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ", " Min. [ T@r1@,  T@r2@] = ", str4, Comm1.Format0(res3, 0), " kN");
        }
        else
        {
            // Unbolted members have no net-section check, so yielding alone sets Tr.
            res3 = res1;
            Comm1.FormStr0(ref n3, str3, " T@r@ = T@r1@ = ", Comm1.Format0(res3, 0), " kN");
        }
        
        // Pf keeps its sign again: Pf = 300 kN over Tr = 447.5 kN gives 0.67.
        res1 = Pf / res3;
        str2 = "  Pf / Tr =";
        Vall[0] = "Pf"; Vall[1] = "Tr";
        VVal[0] = Pf; VVal[1] = res3;
        IVal[0] = 0; IVal[1] = 0;
        str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 2);
        Comm1.FormStr0(ref n3, str3, " P@f@ / T@r@ = ", str4, Comm1.Format0(res1, 2));
        if (res1 > Res0)
        {
            Res0 = res1;
        }
    }

    // Gross area of the gusset plate
    public void GrossSec(float tp, float bw, out float Apc, out float ry)
    {
        // Computes the gusset's Whitmore-section gross area and weak-axis radius of gyration and
        // returns them through out parameters. Apc is the value GPlateTen takes as input. This
        // method does not touch Res0.
        string[] Vall = new string[2];
        float[] VVal = new float[2];
        int[] IVal = new int[2];
        string str2, str4;
        Commons Comm1 = GameObject.Find("Main Camera").GetComponent<Commons>();

        Comm1.FormStr0(ref n3, str3, "-");                         // Write empty line to formula documents string
        Comm1.FormStr0(ref n3, str3, "  #Calculate Gusset Plate Gross Area Properties:#");
        Comm1.FormStr0(ref n3, str3, "-");
        // tp = 12 and bw = 300 give 3600 mm^2.
        Apc = tp * bw;
        // 3.464 is the square root of 12, as the printed formula shows. A solid rectangle has r =
        // t / √12, so tp = 12 gives ry ≈ 3.5 mm.
        ry = tp / 3.464f;
        str2 = " tp x Bw = ";
        Vall[0] = "tp"; Vall[1] = "Bw";
        VVal[0] = tp; VVal[1] = bw;
        IVal[0] = 0; IVal[1] = 0;
        str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 2);
        Comm1.FormStr0(ref n3, str3, "   Gross area of the Whitmore section: A@pc@ = ", " t@p@ . B@w@ = ", str4, Comm1.Format0(Apc, 0), " mm^2^");
        str2 = " tp / 3.464 = ";
        Vall[0] = "tp";
        VVal[0] = tp;
        IVal[0] = 0;
        str4 = Comm1.StrFormu(str2, Vall, VVal, IVal, 1);
        Comm1.FormStr0(ref n3, str3, "   Radius of gyration about weak axis: r@y@ = ", " t@p@ / (12)^0.5^ = ", str4, Comm1.Format0(ry, 1), " mm");
    }

    /// <summary>
    /// Thin wrapper over Mathf.Pow that returns x raised to n.
    /// </summary>
    private float Pow0(float x, float n)
    {
        return Mathf.Pow(x, n);
    }

    // Write Bracing Report
    public void VB1Report()
    {
        Commons Comm1 = GameObject.Find("Main Camera").GetComponent<Commons>();
        View View1 = GameObject.Find("Main Camera").GetComponent<View>();
        // Passes the accumulated strReport0 to Commons.HTMLReport, then shows a status message in
        // View's message0 text.
        Comm1.HTMLReport(strReport0);
        View1.message0.text = "review report file (Structur3D_Data_Report.html) in project folder ";
    }

    // Check whether this Bracing cal has been performed. 
    private bool CheckExisitingVB1(int mid1, int mid2) {
    // Linear search over the first NVB1s records. NVB1s must not exceed the counts of VB1Bracing
    // and VB1Beam1, or the indexing throws.
    if (NVB1s > 0) {
      for (int j0 = 0; j0 < NVB1s; j0++) {
        // The match is ordered: mid1 is compared with the bracing id and mid2 with the beam id, so
        // swapped arguments do not match. The first match returns true.
        if (mid1 == VB1Bracing[j0] && mid2 == VB1Beam1[j0]) {
          return true;
        }
      }
    }
    // Reached when NVB1s is 0 or no record matches, meaning the pair has not been checked yet.
    return false;
  }
}
