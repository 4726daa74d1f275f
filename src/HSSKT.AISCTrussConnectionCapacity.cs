/*
 * Checks a uniplanar K-type truss joint of one chord and three branch members, working out an
 * axial capacity for each branch and writing every formula, with its substituted values and
 * result, into a report. It first sets the chord factor Qf and the effective widths shared by both
 * sides of member 2. It then treats the member-1 side and the member-3 side in turn, each either
 * as a gapped joint, where several limit states are computed and the smallest governs, or as an
 * overlapped joint governed by branch local yielding. Member 2 takes the smaller of its two side
 * values. Each |load| / capacity ratio then raises Res1 if larger, so Res1 ends as the largest
 * ratio seen so far.
 */
using UnityEngine;
using UnityEngine.UI;

using static System.Math;

public partial class HSSKT : MonoBehaviour
{
    // Capacity of Uniplanar K-Type Connection with Axial Load for Chord
    void USBracingChord
(float Nuc, float Muc, float Nub1, float Nub2, float Nub3, 
 string strType1, string strType3, float Betaeff, float Beta1, float Beta2, float Beta3, float Gama, 
 float g1, float Ov1, float g3, float Ov3, float d0, float b0, float tc, float Ac, float Sc, float Fyc, 
 float d1, float b1, float tb1,  float Ab1, float Fyb1, float Ang1, 
 float d2, float b2, float tb2,  float Ab2, float Fyb2, float Ang2, 
 float d3, float b3, float tb3,  float Ab3, float Fyb3, float Ang3)
    {
        // Every report line goes through this Commons component. GameObject.Find returns null when
        // no object named "Main Camera" exists, and the following GetComponent call would then
        // throw before anything is written.
        Commons comScript = GameObject.Find("Main Camera").GetComponent<Commons>();

        // Scratch arrays reused for each formula line: variables[i], values[i] and outDigits[i]
        // describe the same quantity, and the count passed to StrFormu equals their length. The
        // names in tmpRes match the entries of variables.
        string[] variables;
        float[] values;
        int[] outDigits;
        string tmpRes, tmpFor;

        // Final capacities of members 3, 2 and 1. They start at zero so that every branch below
        // leaves a defined value, even when a side skips a computation.
        float Nr3 = 0;
        float Nr2 = 0;
        float Nr1 = 0;

        // Intermediate member-2 values. Nr21c, Nr22, Nr23 and Nr24 are the gapped-joint limit
        // states, Nr21g and Nr23g the governing gapped values for each side, and Nr21v and Nr23v
        // the overlapped values. Only the ones for the chosen joint type on each side are filled
        // in.
        float Nr21c = 0;
        float Nr21g = 0;
        float Nr21v = 0;
        float Nr22 = 0;
        float Nr23 = 0;
        float Nr23g = 0;
        float Nr23v = 0;
        float Nr24 = 0;

        float u;
        float Qf;
        float beop;
        float Alfa;
        float Av;
        float Vp;
        float Chi;

        float beov;
        float bef3;

// output results
        comScript.FormStr0(ref n3, str3, "-");
		// Report header. The "-" lines act as separators between the sections written below.
		comScript.FormStr0(ref n3, str3, "# Capacity of Truss Connection #");
		comScript.FormStr0(ref n3, str3, "-");

		comScript.FormStr0(ref n3, str3, " * Qf for  Chord Plastification * ");
        
        // The sign of Nuc sets the chord case: a negative value is compression and reduces Qf,
        // while zero or a positive value is tension and keeps Qf at 1.0.
        if(Nuc < 0)
        {
            comScript.FormStr0(ref n3, str3, " Chord in Compression ");
            
            // Utilization of the chord from axial load plus moment. Abs is used because Nuc is
            // negative in this branch. For example, |Nuc| = 100, Ac·Fyc = 500, Muc = 200 and
            // Sc·Fyc = 2000 give u = 0.2 + 0.1 = 0.3.
            u = Abs(Nuc) / (Ac * Fyc) + Muc / (Sc * Fyc);
		
            tmpRes = " | Nuc| / (Ac x Fyc) + Muc / (Sc x Fyc) =";
            variables = new string[] {"Nuc", "Muc", "Fyc", "Ac", "Sc"};
            values = new float[] {Nuc, Muc, Fyc, Ac, Sc};
            outDigits = new int[]{1, 1, 0, 2, 2};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 5);
            comScript.FormStr0(ref n3, str3, " U = ", " | N@uc@| / (A@c@ . F@yc@) + M@uc@ / (S@c@. F@yc@)  = ", tmpFor, comScript.Format0(u, 2), " ,AISC K1-6");
        
            // Qf falls as u grows relative to Betaeff. With u = 0.5 and Betaeff = 0.5 it is 1.3 -
            // 0.4 = 0.9, while u = 0 gives 1.3, which the cap below reduces.
            Qf = 1.3f - 0.4f * u / Betaeff;
            tmpRes = " 1.3 - 0.4 x UU / Betaeff =";
            variables = new string[] {"UU", "Betaeff"};
            values = new float[] {u, Betaeff};
            outDigits = new int[]{2, 2};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
            comScript.FormStr0(ref n3, str3, " Q@f@ = ", " 1.3 - 0.4 U/!b!@eff@  = ", tmpFor, comScript.Format0(Qf, 2), " , K1-23");

            // Qf never exceeds 1.0, so a lightly loaded compressed chord is treated the same as a
            // chord in tension.
            if( Qf > 1 )
            {
                Qf = 1.0f;
                comScript.FormStr0(ref n3, str3, " Q@f@ <= 1.0,  then, Q@f@ = 1.0 ");
            }
        }
        else
        {
            // Tension or zero chord load: no reduction, and nothing about u is computed or
            // reported.
            comScript.FormStr0(ref n3, str3, " Chord in Tension, Q@f@ = 1.0 ");
            Qf = 1.0f;
        }

        comScript.FormStr0(ref n3, str3, "-");        
		
        // Effective width of member 2 on the chord face, used later in both Nr24 and the overlap
        // formulas. With b0/tc = 20, Fyc = Fyb2 and tc = tb2, it comes to 10/20·b2 = 0.5·b2.
        bef3 = 10/(b0/tc) * (Fyc * tc) / (Fyb2 * tb2) *b2;

        tmpRes = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb2 x tb2) x b2 =";
        variables = new string[] {"b0", "tc", "tb2", "Fyb2", "Fyc", "b2"};
        values = new float[] {b0, tc, tb2, Fyb2, Fyc, b2};
        outDigits = new int[]{2, 3, 3, 0, 0, 2};
        tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 6);
        comScript.FormStr0(ref n3, str3, " b@eoi@ = ", " 10 / (b@0@ / t@c@) .(F@yc@ .t@c@) / (F@yb2@ .t@b2@) .b@2@ = ", tmpFor, comScript.Format0(bef3, 2), " in., K2-13");
        
        // The effective width is capped at the real branch width, so bef3 is never larger than b2.
        if (bef3 > b2)
        {
            bef3 = b2;
            comScript.FormStr0(ref n3, str3, " b@eoi@ <= b@2@,  then, b@eoi@ = b@2@ ");
        }
        
        // Punching-shear effective width ratio. For example, Beta2 = 0.6 and Gama = 15 give
        // 5·0.6/15 = 0.2, which stays below Beta2, so the cap that follows leaves it unchanged.
        beop = 5*Beta2/Gama;
        tmpRes = " 5 x Beta2 / Gama =";
        variables = new string[] {"Beta2", "Gama"};
        values = new float[] {Beta2, Gama};
        outDigits = new int[]{2, 2};
        tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
        comScript.FormStr0(ref n3, str3, " !b!@eop@ = ", " 5 !b!@2@ / !g!@c@ = ", tmpFor, comScript.Format0(beop, 2), " , K2-25");

        // The cap keeps beop no larger than Beta2. Gama small enough to push 5·Beta2/Gama above
        // Beta2 takes this path.
        if (beop > Beta2)
        {
            beop = Beta2;
            comScript.FormStr0(ref n3, str3, " !b!@eop@ <= !b!@2@,  then, !b!@eop@ = !b!@2@ ");
        }
        
        comScript.FormStr0(ref n3, str3, "-");  

        // Member-1 side. A gapped joint, meaning strType1 is exactly "GAP" (the comparison is
        // case-sensitive), gets the chord limit states. Any other string is handled as an
        // overlapped joint in the next branch.
        if (strType1 == "GAP")
        {
            comScript.FormStr0(ref n3, str3, " * Chord Face Plastification * ");

            // Chord face plastification. The constant 8.82 is the 0.9 × 9.8 shown in the report
            // string, and the angle goes from degrees to radians for Mathf.Sin. Dividing by the
            // sine means an angle of 0 or 180 gives an infinite value.
            Nr21c = 8.82f * Fyc * tc * tc * Betaeff * Pow0(Gama, 0.5f) * Qf / Mathf.Sin(Ang2 * Mathf.PI/180f);
            
            tmpRes = " 0.9 x 9.8 x Fyc x tc^2^ x Betaeff x Gama^0.5^ x Qf / sin(Ang2) =";
            variables = new string[] {"Fyc", "tc", "Betaeff", "Gama", "Qf", "Ang2"};
            values = new float[] {Fyc, tc, Betaeff, Gama, Qf, Ang2};
            outDigits = new int[]{0, 3, 2, 2, 2, 1};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 6);
            comScript.FormStr0(ref n3, str3, "  for Member 2:  N@r21@ = ", " !f! (9.8) F@yc@ .t@c@^2^ .!f!@eff@ .!g!@c@^0.5^ .Q@f@ / sin(!j!@2@) = ", tmpFor, comScript.Format0(Nr21c, 1), " kips, K2-14"); 
            
            // Punching shear is checked only when the branch is narrower than the flat width of
            // the chord face. Otherwise Nr22 stays 0 and is left out of the minimum below.
            if (b2 < b0 - 2 * tc)
            {
                // Lb is the length of member 2's footprint along the chord, made longer by the
                // inclination. At 90° it equals d2, and at 30° it is 2·d2.
                float Lb = d2 / Mathf.Sin(Ang2 * Mathf.PI/180f);
                tmpRes = " d2 / sin(Ang2) =";
                variables = new string[] {"Ang2", "d2"};
                values = new float[] {Ang2, d2};
                outDigits = new int[]{1, 2};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
                comScript.FormStr0(ref n3, str3, " L@b@ = ", " d@2@ / sin(!j!@2@) = ", tmpFor, comScript.Format0(Lb, 2), " in.");
                
                // Chi is that footprint length as a fraction of the chord width. It enters the
                // punching perimeter as 2·Chi.
                Chi = Lb / b0;
                tmpRes = " Lb / b0 =";
                variables = new string[] {"b0", "Lb"};
                values = new float[] {b0, Lb};
                outDigits = new int[]{2, 2};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
                comScript.FormStr0(ref n3, str3, " !h! = ", " L@b@ / b@0@ = ", tmpFor, comScript.Format0(Chi, 2));

                comScript.FormStr0(ref n3, str3, " * Punching Shear * ( b@2@ < b@0@ - 2 t@c@) ");
                // Punching shear. The constant 0.57 is 0.95 × 0.6 from the report string, and the
                // bracket adds the two footprint sides (2·Chi) to the two effective widths (Beta2
                // and beop), all scaled by b0.
                Nr22 = 0.57f * Fyc * tc * b0 * (2 * Chi + Beta2 + beop) / Mathf.Sin(Ang2 * Mathf.PI/180f);
            
                tmpRes = " 0.95 x 0.6 x Fyc x tc x b0 x [2 x Ata + Beta2 + Beop] / sin(Ang2) =";
                variables = new string[] {"Fyc", "tc", "b0", "Ang2", "Beop", "Beta2"};
                values = new float[] {Fyc, tc, b0, Ang2, beop, Beta2};
                outDigits = new int[]{0, 3, 2, 1, 2, 2};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 6);
                comScript.FormStr0(ref n3, str3, " for Member 2: N@r22@ = ", " !f! (0.6) F@yc@. t@c@ .b@0@ [2 !h! + !b!@2@ + !b!@eop@] / sin(!j!@2@) = ", tmpFor, comScript.Format0(Nr22, 1), " kips, K2-15");
            }
            else
            {
                // Zero marks punching shear as not applicable. That is why the minimum below has a
                // separate three-term branch: taking the minimum with this 0 would wrongly make
                // the capacity zero.
                Nr22 = 0;
            }

            comScript.FormStr0(ref n3, str3, " * Chord Shear * ");

            // Alfa shrinks as the gap g1 grows compared with tc. With g1 = tc it is √(1/(1 + 4/3))
            // = √0.4286 ≈ 0.65, and with g1 = 0 it is 1.
            Alfa = Pow0(1 / (1 + 4 * g1 * g1 / (3 * tc * tc)), 0.5f);
            tmpRes = " {1 / [1 + 4 x g1^2^ / (3 x tc^2^)]}^0.5^ =";
            variables = new string[] {"g1", "tc"};
            values = new float[] {g1, tc};
            outDigits = new int[]{2, 3};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
            comScript.FormStr0(ref n3, str3, "  !a! = ", " {1 / [1 + 4 g@1@^2^ / (3 t@c@^2^)]}^0.5^ = ", tmpFor, comScript.Format0(Alfa, 2), " , Ref-1, Table 3.3");

            // Shear area of the chord: both walls of depth d0, plus the part Alfa of the face
            // width b0, times the wall thickness.
            Av = (2 * d0 + Alfa * b0)*tc;
            tmpRes = " (2 x d0 + Alfa x b0) x tc =";
            variables = new string[] {"d0", "Alfa", "tc", "b0"};
            values = new float[] {d0, Alfa, tc, b0};
            outDigits = new int[]{2, 2, 3, 2};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 4);
            comScript.FormStr0(ref n3, str3, "  A@v@ = ", " (2 d@0@ + !a! .b@0@) .t@c@ = ", tmpFor, comScript.Format0(Av, 2), " in.^2^, Ref-1, Table 3.3");

            // Vp is only reported. It is not used in any capacity here; Nr23 repeats the same
            // expression and then divides by the sine.
            Vp = Fyc * Av / Pow0(3f, 0.5f);
            tmpRes = " Fyc x Av / 3^0.5^ =";
            variables = new string[] {"Fyc", "Av"};
            values = new float[] {Fyc, Av};
            outDigits = new int[]{0, 2};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
            comScript.FormStr0(ref n3, str3, "  V@p@ = ", " F@yc@ .A@v@ / 3^0.5^ = ", tmpFor, comScript.Format0(Vp, 1), " kips, Ref-1, Table 3.3");   

            // Chord shear turned into a member-2 axial capacity by dividing by sin(Ang2), the
            // angle of member 2 to the chord.
            Nr23 = Fyc * Av / Pow0(3f, 0.5f) / Mathf.Sin(Ang2 * Mathf.PI/180f);
            tmpRes = " Fyc x Av / [3^0.5^ x sin(Ang2)] =";
            variables = new string[] {"Fyc", "Av", "Ang2"};
            values = new float[] {Fyc, Av, Ang2};
            outDigits = new int[]{2, 2, 1};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 3);
            comScript.FormStr0(ref n3, str3, " for Member 2:   N@r23@ = ", " F@yc@ .A@v@ / [(3^0.5^) . sin(!j!@2@)] = ", tmpFor, comScript.Format0(Nr23, 1), " kips, Ref-1, Table 3.3");  

            // This line is reference text only. Nrc is not computed, and this method does not
            // check the chord's own axial capacity.
            comScript.FormStr0(ref n3, str3, " Axial Capacity of Chord Member (for your reference):  N@rc@ = (A@c@ - A@v@) .F@yc@ + A@v@ . F@yc@ [1 - (V@f@ / V@p@)^2^]^0.5 ");  

            comScript.FormStr0(ref n3, str3, " * Local Yielding of Branch due to Uneven Load Distribution * ");
            
            // Local yielding of member 2 from uneven load: its two side walls (2·d2 - 4·tb2) plus
            // its full width b2 plus the effective width bef3 found earlier.
            Nr24 = 0.95f * Fyb2 * tb2 * (2* d2 - 4*tb2 + b2 + bef3);
            tmpRes = " 0.95 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + b2 + beoi] =";
            variables = new string[] {"Fyb2", "tb2", "d2", "beoi", "b2"};
            values = new float[] {Fyb2, tb2, d2, bef3, b2};
            outDigits = new int[]{0, 3, 2, 2, 2};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 5);
            comScript.FormStr0(ref n3, str3, " for Member 2:   N@r24@ = ", " !f!. F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@2@ + b@eoi@] = ", tmpFor, comScript.Format0(Nr24, 1), " kips, K2-16"); 
            
            // The same width test as the punching check. It decides whether Nr22 is a real value
            // that takes part in the minimum.
            if (b2 < b0 - 2 * tc)
            {
                // Running minimum through the chain of ifs. For example, Nr21c = 120, Nr22 = 90,
                // Nr23 = 150 and Nr24 = 110 leave Nr21g = 90.
                Nr21g = Nr21c; 
                if (Nr21g > Nr22)
                {
                    Nr21g = Nr22;
                }
                if (Nr21g > Nr23)
                {
                    Nr21g = Nr23;
                }
                if (Nr21g > Nr24)
                {
                    Nr21g = Nr24;
                }

                tmpRes = " Min.[Nr21, Nr22, Nr23, Nr24] =";
                variables = new string[] {"Nr21", "Nr22", "Nr23", "Nr24"};
                values = new float[] {Nr21c, Nr22, Nr23, Nr24};
                outDigits = new int[]{1, 1, 1, 1};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 4);
                comScript.FormStr0(ref n3, str3, " for Member 2:  N@r21g@ = ", " Min.[N@r21@, N@r22@, N@r23@,  N@r24@] = ", tmpFor, comScript.Format0(Nr21g, 1), " kips"); 
            }     
            else
            {
                // The three-term minimum used when punching shear does not apply, so the zero Nr22
                // cannot govern.
                Nr21g = Nr21c; 

                if (Nr21g > Nr23)
                {
                    Nr21g = Nr23;
                }
                if (Nr21g > Nr24)
                {
                    Nr21g = Nr24;
                }

                tmpRes = " Min.[Nr21, Nr23, Nr24] =";
                variables = new string[] {"Nr21", "Nr24", "Nr23"};
                values = new float[] {Nr21c, Nr24, Nr23};
                outDigits = new int[]{1, 1, 1};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 3);
                comScript.FormStr0(ref n3, str3, " for Member 2:  N@r21g@ = ", " Min.[N@r21@, N@r23@, N@r24@] = ", tmpFor, comScript.Format0(Nr21g, 1), " kips"); 
            }

            // Carries member 2's governing value over to member 1 through the ratio of sines. With
            // equal angles Nr1 equals Nr21g, while Ang2 = 90° and Ang1 = 30° double it.
            Nr1 = Nr21g * Mathf.Sin(Ang2 * Mathf.PI/180f) / Mathf.Sin(Ang1 * Mathf.PI/180f);
            tmpRes = " Nr21g x sin(Ang2) / sin(Ang1) =";
            variables = new string[] {"Nr21g", "Ang1", "Ang2"};
            values = new float[] {Nr21g, Ang1, Ang2};
            outDigits = new int[]{1, 1, 1};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 3);
            comScript.FormStr0(ref n3, str3, " for Member 1:  N@r1@ = ", " N@r21g@ . sin(!j!@2@) / sin(!j!@1@)  = ", tmpFor, comScript.Format0(Nr1, 1), " kips"); 
        }
        else if (strType1 != "GAP")
        {
            // Overlapped member-1 side: the only limit state computed is local yielding of member
            // 2 as the overlapping branch.
            comScript.FormStr0(ref n3, str3, " * Local Yielding of Branch due to Uneven Load Distribution * ");

            // Effective width of the overlap, built from member 1's slenderness and yield force
            // relative to member 2. It has the same form as bef3, but with member 1 in place of
            // the chord.
            beov = 10 / (b1 / tb1) * (Fyb1 * tb1) / (Fyb2 * tb2) * b2;
            tmpRes = " 10 / (b1 / tb1) x (Fyb1 x tb1) / (Fyb2 x tb2) x b2 =";
            variables = new string[] {"Fyb1", "tb1", "tb2", "Fyb2", "b1", "b2"};
            values = new float[] {Fyb1, tb1, tb2, Fyb2, b1, b2};
            outDigits = new int[]{0, 3, 3, 0, 2, 2};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 6);
            comScript.FormStr0(ref n3, str3, " b@eov@ = ", " 10 / (b@1@ / t@b1@) .(F@yb1@ .t@b1@) / (F@yb2@ .t@b2@) .b@2@ = ", tmpFor, comScript.Format0(beov, 1), " in., K2-21");
            
            // Like bef3, beov is capped at b2.
            if (beov > b2)
            {
                beov = b2;
                comScript.FormStr0(ref n3, str3, " b@eov@ <= b@2@,  then, b@eov@ = b@2@ ");
            }


            // Ov1 is a fraction, so 0.5 means 50%. At or below 0.5 the wall term is scaled
            // linearly: Ov1 = 0.25 keeps half of (2·d2 - 4·tb2). The label printed before the
            // formula names the lower bound, but the code does not check it.
            if (Ov1 <= 0.5)
            {
                comScript.FormStr0(ref n3, str3, " 25% < O@v1@ <= 50% ");
                Nr21v = 0.95f * Fyb2 * tb2 * (Ov1/0.5f *(2* d2 - 4*tb2) + bef3 + beov);
                tmpRes = " 0.95 x Fyb2 x tb2 x [(Ov1 / 0.5) x (2 x d2 - 4 x tb2) + beoi + beov] =";
                variables = new string[] {"Fyb2", "tb2", "Ov1", "d2", "beov", "beoi"};
                values = new float[] {Fyb2, tb2, Ov1, d2, beov, bef3};
                outDigits = new int[]{0, 3, 2, 2, 2, 2};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 6);
                comScript.FormStr0(ref n3, str3, "  for Member 2:  N@r21v@ = ", " !f!.F@yb2@. t@b2@ .[(O@v1@/0.5).(2 d@2@ - 4 t@b2@) + b@eoi@ + b@eov@] = ", tmpFor, comScript.Format0(Nr21v, 1), " kips, K2-17");
            }
            else if (Ov1 > 0.5 && Ov1 < 0.8)
            {
                // For overlaps between 0.5 and 0.8, both exclusive, the full wall term is used
                // with the two effective widths.
                comScript.FormStr0(ref n3, str3, " 50% < O@v1@ < 80% ");
                Nr21v = 0.95f * Fyb2 * tb2 * (2* d2 - 4*tb2 + bef3 + beov);
                tmpRes = " 0.95 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + beoi + beov] =";
                variables = new string[] {"Fyb2", "tb2", "d2", "beov", "beoi"};
                values = new float[] {Fyb2, tb2, d2, beov, bef3};
                outDigits = new int[]{2, 3, 2, 2, 2};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 5);
                comScript.FormStr0(ref n3, str3, "  for Member 2:  N@r21v@ = ", " !f! .F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@e@ + b@eov@] = ", tmpFor, comScript.Format0(Nr21v, 1), " kips, K2-18");
            }
            else
            {
                // Covers Ov1 of 0.8 and above, and also any value that fails both comparisons
                // above, such as NaN. Here the full width b2 replaces bef3.
                comScript.FormStr0(ref n3, str3, " O@v1@ >= 80% ");
                Nr21v = 0.95f * Fyb2 * tb2 * (2* d2 - 4*tb2 + b2 + beov);
                tmpRes = " 0.95 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + b2 + beov] =";
                variables = new string[] {"Fyb2", "tb2", "b2", "beov", "d2"};
                values = new float[] {Fyb2, tb2, b2, beov, d2};
                outDigits = new int[]{0, 3, 2, 2, 2};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 5);
                comScript.FormStr0(ref n3, str3, "  for Member 2:  N@r21v@ = ", " !f! .F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@2@ + b@eov@] = ", tmpFor, comScript.Format0(Nr21v, 1), " kips,  K2-19");
            }
            
            // Carries the overlap value over to member 1 by the ratio of yield forces. For
            // example, Fyb1·Ab1 = 200 and Fyb2·Ab2 = 250 give Nr1 = 0.8·Nr21v.
            Nr1 = Nr21v * (Fyb1 * Ab1) / (Fyb2 * Ab2);
            tmpRes = " Nr21v x (Fyb1 x Ab1) / (Fyb2 x Ab2) =";
            variables = new string[] {"Nr21v", "Ab1", "Ab2", "Fyb1", "Fyb2"};
            values = new float[] {Nr21v, Ab1, Ab2, Fyb1, Fyb2};
            outDigits = new int[]{1, 2, 2, 0, 0};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 5);
            comScript.FormStr0(ref n3, str3, " for Member 1:  N@r1@ = ", " N@r21v@ . (F@yb1@ . A@b1@) / (F@yb2@ . A@b2@)  = ", tmpFor, comScript.Format0(Nr1, 1), " kips");
        }

        comScript.FormStr0(ref n3, str3, "-");

        // Member-3 side: the same steps as for member 1, using g3, Ov3 and member 3's data. The
        // results go into Nr23g or Nr23v and Nr3.
        if (strType3 == "GAP")
        {
            comScript.FormStr0(ref n3, str3, " * Chord Face Plastification * ");

            // Same face plastification value as on the member-1 side. It is recomputed and written
            // to the report again under this side's heading.
            Nr21c = 8.82f * Fyc * tc * tc * Betaeff * Pow0(Gama, 0.5f) * Qf / Mathf.Sin(Ang2 * Mathf.PI/180f);
            
            tmpRes = " 0.9 x 9.8 x Fyc x tc^2^ x Betaeff x Gama^0.5^ x Qf / sin(Ang2) =";
            variables = new string[] {"Fyc", "tc", "Betaeff", "Gama", "Qf", "Ang2"};
            values = new float[] {Fyc, tc, Betaeff, Gama, Qf, Ang2};
            outDigits = new int[]{0, 3, 2, 2, 2, 1};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 6);
            comScript.FormStr0(ref n3, str3, "  for Member 2:  N@r21@ = ", " !f! (9.8) F@yc@ .t@c@^2^ .!f!@eff@ .!g!@c@^0.5^ .Q@f@ / sin(!j!@2@) = ", tmpFor, comScript.Format0(Nr21c, 1), " kips, K2-14"); 
            
            // Same width test as on the member-1 side. When it fails, Nr22 is reset to 0 below, so
            // this side cannot reuse the value from member 1.
            if (b2 < b0 - 2 * tc)
            {
                float Lb = d2 / Mathf.Sin(Ang2 * Mathf.PI/180f);
                tmpRes = " d2 / sin(Ang2) =";
                variables = new string[] {"Ang2", "d2"};
                values = new float[] {Ang2, d2};
                outDigits = new int[]{1, 2};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
                comScript.FormStr0(ref n3, str3, " L@b@ = ", " d@2@ / sin(!j!@2@) = ", tmpFor, comScript.Format0(Lb, 2), " in.");
                
                Chi = Lb / b0;
                tmpRes = " Lb / b0 =";
                variables = new string[] {"b0", "Lb"};
                values = new float[] {b0, Lb};
                outDigits = new int[]{2, 2};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
                comScript.FormStr0(ref n3, str3, " !h! = ", " L@b@ / b@0@ = ", tmpFor, comScript.Format0(Chi, 2));


                comScript.FormStr0(ref n3, str3, " * Punching Shear * ( b@2@ < b@0@ - 2 t@c@) ");
                Nr22 = 0.57f * Fyc * tc * b0 * (2 * Chi + Beta2 + beop) / Mathf.Sin(Ang2 * Mathf.PI/180f);
            
                tmpRes = " 0.95 x 0.6 x Fyc x tc x b0 x [2 x Ata + Beta2 + Beop] / sin(Ang2) =";
                variables = new string[] {"Fyc", "tc", "b0", "Ang2", "Beop", "Beta2"};
                values = new float[] {Fyc, tc, b0, Ang2, beop, Beta2};
                outDigits = new int[]{0, 3, 2, 1, 2, 2};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 6);
                comScript.FormStr0(ref n3, str3, " for Member 2: N@r22@ = ", " !f! (0.6) F@yc@. t@c@ .b@0@ [2 !h! + !b!@2@ + !b!@eop@] / sin(!j!@2@) = ", tmpFor, comScript.Format0(Nr22, 1), " kips, K2-15");
            }
            else
            {
                Nr22 = 0;
            }

            comScript.FormStr0(ref n3, str3, " * Chord Shear * ");

            // Alfa is built from g3 here, so the shear area and Nr23 for this side reflect member
            // 3's gap and can differ from the member-1 side.
            Alfa = Pow0(1 / (1 + 4 * g3 * g3 / (3 * tc * tc)), 0.5f);
            tmpRes = " {1 / [1 + 4 x g3^2^ / (3 x tc^2^)]}^0.5^ =";
            variables = new string[] {"g3", "tc"};
            values = new float[] {g3, tc};
            outDigits = new int[]{2, 3};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
            comScript.FormStr0(ref n3, str3, "  !a! = ", " {1 / [1 + 4 g@3@^2^ / (3 t@c@^2^)]}^0.5^ = ", tmpFor, comScript.Format0(Alfa, 2), " , Ref-1, Table 3.3");

            Av = (2 * d0 + Alfa * b0)*tc;
            tmpRes = " (2 x d0 + Alfa x b0) x tc =";
            variables = new string[] {"d0", "Alfa", "tc", "b0"};
            values = new float[] {d0, Alfa, tc, b0};
            outDigits = new int[]{2, 2, 3, 2};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 4);
            comScript.FormStr0(ref n3, str3, "  A@v@ = ", " (2 d@0@ + !a! .b@0@) .t@c@ = ", tmpFor, comScript.Format0(Av, 2), " in.^2^, Ref-1, Table 3.3");

            Vp = Fyc * Av / Pow0(3f, 0.5f);
            tmpRes = " Fyc x Av / 3^0.5^ =";
            variables = new string[] {"Fyc", "Av"};
            values = new float[] {Fyc, Av};
            outDigits = new int[]{0, 2};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
            comScript.FormStr0(ref n3, str3, "  V@p@ = ", " F@yc@ .A@v@ / 3^0.5^ = ", tmpFor, comScript.Format0(Vp, 1), " kips, Ref-1, Table 3.3");   

            // This overwrites the member-1 chord-shear value. Nr21g was already fixed above, so it
            // is not affected.
            Nr23 = Fyc * Av / Pow0(3f, 0.5f) / Mathf.Sin(Ang2 * Mathf.PI/180f);
            tmpRes = " Fyc x Av / [3^0.5^ x sin(Ang2)] =";
            variables = new string[] {"Fyc", "Av", "Ang2"};
            values = new float[] {Fyc, Av, Ang2};
            outDigits = new int[]{2, 2, 1};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 3);
            comScript.FormStr0(ref n3, str3, " for Member 2:   N@r23@ = ", " F@yc@ .A@v@ / [(3^0.5^) . sin(!j!@2@)] = ", tmpFor, comScript.Format0(Nr23, 1), " kips, Ref-1, Table 3.3");  

            comScript.FormStr0(ref n3, str3, " Axial Capacity of Chord Member (for your reference):  N@rc@ = (A@c@ - A@v@) .F@yc@ + A@v@ . F@yc@ [1 - (V@f@ / V@p@)^2^]^0.5 ");   

            comScript.FormStr0(ref n3, str3, " * Local Yielding of Branch due to Uneven Load Distribution * ");
            
            // Local yielding of member 2 does not depend on the gap, so it gives the same number
            // as on the member-1 side.
            Nr24 = 0.95f * Fyb2 * tb2 * (2* d2 - 4*tb2 + b2 + bef3);
            tmpRes = " 0.95 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + b2 + beoi] =";
            variables = new string[] {"Fyb2", "tb2", "d2", "beoi", "b2"};
            values = new float[] {Fyb2, tb2, d2, bef3, b2};
            outDigits = new int[]{0, 3, 2, 2, 2};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 5);
            comScript.FormStr0(ref n3, str3, " for Member 2:   N@r24@ = ", " !f!. F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@2@ + b@eoi@] = ", tmpFor, comScript.Format0(Nr24, 1), " kips, K2-16"); 

            // Same four-term or three-term minimum as before, now stored in Nr23g for the member-3
            // side.
            if (b2 < b0 - 2 * tc)
            {
                Nr23g = Nr21c; 
                if (Nr23g > Nr22)
                {
                    Nr23g = Nr22;
                }
                if (Nr23g > Nr23)
                {
                    Nr23g = Nr23;
                }
                if (Nr23g > Nr24)
                {
                    Nr23g = Nr24;
                }

                tmpRes = " Min.[Nr21, Nr22, Nr23, Nr24] =";
                variables = new string[] {"Nr21", "Nr22", "Nr23", "Nr24"};
                values = new float[] {Nr21c, Nr22, Nr23, Nr24};
                outDigits = new int[]{1, 1, 1, 1};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 4);
                comScript.FormStr0(ref n3, str3, " for Member 2:  N@r23g@ = ", " Min.[N@r21@, N@r22@, N@r23@,  N@r24@] = ", tmpFor, comScript.Format0(Nr23g, 1), " kips"); 
            }     
            else
            {
                Nr23g = Nr21c; 

                if (Nr23g > Nr23)
                {
                    Nr23g = Nr23;
                }
                if (Nr23g > Nr24)
                {
                    Nr23g = Nr24;
                }

                tmpRes = " Min.[Nr21, Nr23, Nr24] =";
                variables = new string[] {"Nr21", "Nr24", "Nr23"};
                values = new float[] {Nr21c, Nr24, Nr23};
                outDigits = new int[]{1, 1, 1};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 3);
                comScript.FormStr0(ref n3, str3, " for Member 2:  N@r23g@ = ", " Min.[N@r21@, N@r23@, N@r24@] = ", tmpFor, comScript.Format0(Nr23g, 1), " kips"); 
            }

            // Member-3 capacity from member 2's governing value by the ratio of sines, as for
            // member 1. A smaller Ang3 gives a larger Nr3.
            Nr3 = Nr23g * Mathf.Sin(Ang2 * Mathf.PI/180f) / Mathf.Sin(Ang3 * Mathf.PI/180f);
            tmpRes = " Nr23g x sin(Ang2) / sin(Ang3) =";
            variables = new string[] {"Nr23g", "Ang3", "Ang2"};
            values = new float[] {Nr23g, Ang3, Ang2};
            outDigits = new int[]{1, 1, 1};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 3);
            comScript.FormStr0(ref n3, str3, " for Member 3:  N@r3@ = ", " N@r23g@ . sin(!j!@2@) / sin(!j!@3@)  = ", tmpFor, comScript.Format0(Nr3, 1), " kips"); 
        }
        else if (strType3 != "GAP")
        {
            // Overlapped member-3 side, mirroring the member-1 overlap steps with Ov3, b3, tb3 and
            // Fyb3.
            comScript.FormStr0(ref n3, str3, " * Local Yielding of Branch due to Uneven Load Distribution * ");

            // Overlap effective width based on member 3's slenderness and yield force, capped at
            // b2 just after.
            beov = 10 / (b3 / tb3) * (Fyb3 * tb3) / (Fyb2 * tb2) * b2;
            tmpRes = " 10 / (b3 / tb3) x (Fyb3 x tb3) / (Fyb2 x tb2) x b2 =";
            variables = new string[] {"tb3", "b3", "tb2", "Fyb2", "Fyb3", "b2"};
            values = new float[] {tb3, b3, tb2, Fyb2, Fyb3, b2};
            outDigits = new int[]{3, 2, 3, 0, 0, 2};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 6);
            comScript.FormStr0(ref n3, str3, " b@eov@ = ", " 10 / (b@3@ / t@b3@) .(F@yb3@ .t@b3@) / (F@yb2@ .t@b2@) .b@2@ = ", tmpFor, comScript.Format0(beov, 1), " in., K2-21");
            
            if (beov > b2)
            {
                beov = b2;
                comScript.FormStr0(ref n3, str3, " b@eov@ <= b@2@,  then, b@eov@ = b@2@ ");
            }

            // Same three overlap bands as for Ov1: linear at or below 0.5, full wall term below
            // 0.8, and full width b2 otherwise.
            if (Ov3 <= 0.5)
            {
                comScript.FormStr0(ref n3, str3, " 25% < O@v3@ <= 50% ");
                Nr23v = 0.95f * Fyb2 * tb2 * (Ov3/0.5f *(2* d2 - 4*tb2) + bef3 + beov);
                tmpRes = " 0.95 x Fyb2 x tb2 x [(Ov3 / 0.5) x (2 x d2 - 4 x tb2) + beoi + beov] =";
                variables = new string[] {"Fyb2", "tb2", "Ov3", "d2", "beov", "beoi"};
                values = new float[] {Fyb2, tb2, Ov3, d2, beov, bef3};
                outDigits = new int[]{0, 3, 2, 2, 2, 2};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 6);
                comScript.FormStr0(ref n3, str3, "  for Member 2:  N@r23v@ = ", " !f!.F@yb2@. t@b2@ .[(O@v3@/0.5).(2 d@2@ - 4 t@b2@) + b@eoi@ + b@eov@] = ", tmpFor, comScript.Format0(Nr23v, 1), " kips, K2-17");
            }
            else if (Ov3 > 0.5 && Ov3 < 0.8)
            {
                comScript.FormStr0(ref n3, str3, " 50% < O@v3@ < 80% ");
                Nr23v = 0.95f * Fyb2 * tb2 * (2* d2 - 4*tb2 + bef3 + beov);
                tmpRes = " 0.95 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + beoi + beov] =";
                variables = new string[] {"Fyb2", "tb2", "d2", "beov", "beoi"};
                values = new float[] {Fyb2, tb2, d2, beov, bef3};
                outDigits = new int[]{2, 3, 2, 2, 2};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 5);
                comScript.FormStr0(ref n3, str3, "  for Member 2:  N@r23v@ = ", " !f! .F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@e@ + b@eov@] = ", tmpFor, comScript.Format0(Nr23v, 1), " kips, K2-18");
            }
            else
            {
                comScript.FormStr0(ref n3, str3, " O@v3@ >= 80% ");
                Nr23v = 0.95f * Fyb2 * tb2 * (2* d2 - 4*tb2 + b2 + beov);
                tmpRes = " 0.95 x Fyb2 x tb2 x [2 x d2 - 4 x tb2 + b2 + beov] =";
                variables = new string[] {"Fyb2", "tb2", "b2", "beov", "d2"};
                values = new float[] {Fyb2, tb2, b2, beov, d2};
                outDigits = new int[]{0, 3, 2, 2, 2};
                tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 5);
                comScript.FormStr0(ref n3, str3, "  for Member 2:  N@r23v@ = ", " !f! .F@yb2@. t@b2@ .[2 d@2@ - 4 t@b2@ + b@2@ + b@eov@] = ", tmpFor, comScript.Format0(Nr23v, 1), " kips,  K2-19");
            }

            // Member-3 capacity by the ratio of yield forces Fyb3·Ab3 to Fyb2·Ab2.
            Nr3 = Nr23v * (Fyb3 * Ab3) / (Fyb2 * Ab2);
            tmpRes = " Nr23v x (Fyb3 x Ab3) / (Fyb2 x Ab2) =";
            variables = new string[] {"Nr23v", "Ab3", "Ab2", "Fyb3", "Fyb2"};
            values = new float[] {Nr23v, Ab3, Ab2, Fyb3, Fyb2};
            outDigits = new int[]{1, 2, 2, 0, 0};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 5);
            comScript.FormStr0(ref n3, str3, " for Member 3:  N@r3@ = ", " N@r23v@ . (F@yb3@ . A@b3@) / (F@yb2@ . A@b2@)  = ", tmpFor, comScript.Format0(Nr3, 1), " kips");
        }

        // Member 2 takes the smaller of its two side values. The four branches pick the gapped
        // value (…g) or the overlapped value (…v) for each side according to strType1 and
        // strType3.
        if (strType1 == "GAP" && strType3 != "GAP")
        {
            Nr2 = Nr21g;  
            if (Nr2 > Nr23v)
            {
                Nr2 = Nr23v;
            }
            tmpRes = " MIN. [Nr21g,  Nr23v] =";
            variables = new string[] {"Nr21g", "Nr23v"};
            values = new float[] {Nr21g, Nr23v};
            outDigits = new int[]{1, 1};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
            comScript.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ", " MIN. [ N@r21g@,  N@r23v@ ] = ", tmpFor, comScript.Format0(Nr2, 1), " kips"); 
        }
        else if (strType1 != "GAP" && strType3 == "GAP")
        {
            // Member-1 side overlapped, member-3 side gapped.
            Nr2 = Nr21v;  
            if (Nr2 > Nr23g)
            {
                Nr2 = Nr23g;
            }
            tmpRes = " MIN. [Nr21v,  Nr23g] =";
            variables = new string[] {"Nr21v", "Nr23g"};
            values = new float[] {Nr21v, Nr23g};
            outDigits = new int[]{1, 1};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
            comScript.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ", " MIN. [ N@r21v@,  N@r23g@ ] = ", tmpFor, comScript.Format0(Nr2, 1), " kips"); 
        }
        else if (strType1 != "GAP" && strType3 != "GAP")
        {
            // Both sides overlapped.
            Nr2 = Nr21v;  
            if (Nr2 > Nr23v)
            {
                Nr2 = Nr23v;
            }
            tmpRes = " MIN. [Nr21v,  Nr23v] =";
            variables = new string[] {"Nr21v", "Nr23v"};
            values = new float[] {Nr21v, Nr23v};
            outDigits = new int[]{1, 1};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
            comScript.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ", " MIN. [ N@r21v@,  N@r23v@ ] = ", tmpFor, comScript.Format0(Nr2, 1), " kips"); 
        }
        else
        {
            // Reached only when both type strings equal "GAP", so both governing gapped values are
            // set.
            Nr2 = Nr21g;  
            if (Nr2 > Nr23g)
            {
                Nr2 = Nr23g;
            }
            tmpRes = " MIN. [Nr21g,  Nr23g] =";
            variables = new string[] {"Nr21g", "Nr23g"};
            values = new float[] {Nr21g, Nr23g};
            outDigits = new int[]{1, 1};
            tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2);
            comScript.FormStr0(ref n3, str3, " for Member 2:  N@r2@ = ", " MIN. [ N@r21g@,  N@r23g@ ] = ", tmpFor, comScript.Format0(Nr2, 1), " kips"); 
        }
        
        // Utilization of member 1. Abs makes tension and compression count alike. A zero Nr1 gives
        // infinity, or NaN when Nub1 is also zero, under float division.
        u = Abs(Nub1) / Nr1;
        tmpRes = "|Nub1| / Nr1 =";
        variables = new string[] {"Nub1", "Nr1"};        
        values = new float[] {Nub1, Nr1};
        outDigits = new int[] {1, 1};        
        tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2); 
        comScript.FormStr0(ref n3, str3, " |N@ub1@| / N@r1@ = ", tmpFor, comScript.Format0(u, 2));
        // Res1 is only ever raised, never reset here, so it holds the largest ratio from this and
        // any earlier writes. A NaN ratio fails the comparison and leaves it unchanged.
        if (u > Res1)
        {
            Res1 = u;
        }

        // Utilization of member 2 against the smaller of its two side capacities.
        u = Abs(Nub2) / Nr2;
        tmpRes = "|Nub2| / Nr2 =";
        variables = new string[] {"Nub2", "Nr2"};        
        values = new float[] {Nub2, Nr2};
        outDigits = new int[] {1, 1};        
        tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2); 
        comScript.FormStr0(ref n3, str3, " |N@ub2@| / N@r2@ = ", tmpFor, comScript.Format0(u, 2));
        if (u > Res1)
        {
            Res1 = u;
        }

        // Utilization of member 3, which feeds the same running maximum as the other two members.
        u = Abs(Nub3) / Nr3;
        tmpRes = "|Nub3| / Nr3 =";
        variables = new string[] {"Nub3", "Nr3"};        
        values = new float[] {Nub3, Nr3};
        outDigits = new int[2];        
        tmpFor = comScript.StrFormu( tmpRes, variables, values, outDigits, 2); 
        comScript.FormStr0(ref n3, str3, " |N@ub3@| / N@r3@ = ", tmpFor, comScript.Format0(u, 2));
        if (u > Res1)
        {
            Res1 = u;
        }
    }
}
