/*
 * Builds a step-by-step report for two checks on a gusset plate joined to its supporting member:
 * the fillet weld along the gusset edge under two member forces, and out-of-plane bending of the
 * supporting web. For each quantity the code computes the value, then appends the symbolic
 * formula, a number-filled version from Commons.StrFormu and the result through Commons.FormStr0
 * to the shared report state n3 and str3, so lines appear in call order. The optLRFD flag selects
 * factored (LRFD) or divided (ASD) resistances. The weld check folds its demand-to-capacity ratio
 * into the running maximum Res0, while the web check only prints its ratio and an advisory.
 */
using UnityEngine;
      
public partial class Chevron : MonoBehaviour
{
    /// <summary>
    /// Angles arrive in degrees. The two forces are split into sine and cosine components over the
    /// weld length, combined into a resultant, and compared with the smaller of a plate-based and a
    /// weld-based unit capacity.
    /// </summary>
    public void USWeldShear(bool optLRFD, float ang1, float ang2, float w0, float Fexx, float Le, float Pu1,
        float Pu2, float tp, float Fyp, float Fup)
    {
        string[] strVar; float[] var; int[] d;  string strFormu, str1;
        // GameObject.Find returns null when no object is named "Main Camera", and GetComponent
        // would then throw, so the scene must contain that object with a Commons component.
        Commons cS=GameObject.Find("Main Camera").GetComponent<Commons>();

        // n3 is passed by ref, so FormStr0 can advance it as each report line is added to str3.
        cS.FormStr0(ref n3, str3, "-");

        cS.FormStr0(ref n3, str3, "  # Welding between Gusset Plate and Supporting Member (or End Plate):#");

        cS.FormStr0(ref n3, str3, "-");
        cS.FormStr0(ref n3, str3, " * Fillet Weld Check*");
        float fTheta;

        float theta1 = ang1*Mathf.PI/180;
        float theta2 = ang2*Mathf.PI/180;
        float f_rc, f_rcy;

        // Example: Le = 10 and w0 = 0.25 give Lw = 9.5. Le must exceed 2 w0, or the divisions
        // below give infinite or negative unit forces.
        float Lw = Le-2*w0;
        str1 = " Le - 2 x w0 =";
        // strVar, var and d are parallel arrays, and the last StrFormu argument equals their
        // length, so adding a variable to a printed formula means updating all three arrays and
        // the count together.
        strVar = new string[]{"Le", "w0"};
        var = new float[]{Le, w0};
        d = new int[]{1,2};
        strFormu = cS.StrFormu(str1,strVar, var, d ,2);
        cS.FormStr0(ref n3, str3, " Effective weld length:  L@w@ = ", " L@e@ - 2 w@0@ = ", strFormu,
            cS.Format0(Lw, 1), " in.");

        // Both branches compute the same two unit forces from the same inputs. They differ only in
        // the printed symbols: Pu for LRFD and Pa for ASD.
        if (optLRFD == true)
        {
            // Example: Pu1 = 100, ang1 = 30, Pu2 = 0 and Lw = 9.5 give 100 · 0.5 / 2 / 9.5 ≈ 2.63.
            f_rc = Mathf.Abs((Pu1 * Mathf.Sin(theta1) + Pu2 * Mathf.Sin(theta2))) / 2 / (Lw);
            str1 = " |Pu1 x sin(ang1) + Pu2 x sin(ang2)| x / (2 x Lw) =";
            strVar = new string[]{"Pu1","Lw","Pu2","ang1","ang2"};
            var = new float[] {Pu1, Lw, Pu2, ang1, ang2};
            d= new int[] {1,1,0,0,0};

            strFormu = cS.StrFormu(str1,strVar, var, d ,5);
            cS.FormStr0(ref n3, str3, "  Weld unit force due to strong axis moment:  F@a@ =  ",
                " [P@u1@ . sin(!a!@1@) + P@u2@ . sin(!a!@2@)] / (2 L@w@) = ", strFormu,
                cS.Format0(f_rc, 1), " N/mm");

            // With the same example, 100 · 0.866 / 19 ≈ 4.56.
            f_rcy = Mathf.Abs((Pu1 * Mathf.Cos(theta1) + Pu2 * Mathf.Cos(theta2))) / (2 * (Lw));
            str1 = " |Pu1 x cos(ang1) + Pu2 x cos(ang2) | / (2 x Lw) =";
            strVar = new string[] { "Pu1", "Lw", "ang1","Pu2","ang2" };
            var = new float[] { Pu1, Lw, ang1, Pu2, ang2 };
            d = new int[] { 1, 0, 0, 1, 0 };

            strFormu = cS.StrFormu(str1, strVar, var, d, 5);
            cS.FormStr0(ref n3, str3, " Weld unit force due to strong axis shear:  F@v@ = ",
                " [P@u1@. cos(!a!@1@) + P@u2@. cos(!a!@2@)] / (2 L@w@) = ", strFormu,
                cS.Format0(f_rcy, 1), " N/mm");
        }
        else
        {
            f_rc = Mathf.Abs((Pu1 * Mathf.Sin(theta1) + Pu2 * Mathf.Sin(theta2))) / 2 / (Lw);
            str1 = " |Pu1 x sin(ang1) + Pu2 x Sin(ang2)| x / (2 x Lw) =";
            strVar = new string[] { "Pu1", "Lw", "Pu2", "ang1", "ang2" };
            var = new float[] { Pu1, Lw, Pu2,ang1, ang2};
            d = new int[] { 1, 1, 0, 0, 0 };

            strFormu = cS.StrFormu(str1, strVar, var, d, 5);
            cS.FormStr0(ref n3, str3, "  Weld unit force due to strong axis moment:  F@a@ =  ",
                " [P@a1@ . sin(!a!@1@) + P@a2@ . sin(!a!@2@)] / (2 L@w@) = ", strFormu,
                cS.Format0(f_rc, 1), " N/mm");

            f_rcy = Mathf.Abs((Pu1 * Mathf.Cos(theta1) + Pu2 * Mathf.Cos(theta2))) / (2 * (Lw));
            str1 = " |Pu1 x cos(ang1) + Pu2 x cos(ang2) | / (2 x Lw) =";
            strVar = new string[] { "Pu1", "Lw", "ang1", "Pu2", "ang2" };
            var = new float[] { Pu1, Lw, ang1, Pu2, ang2 };
            d = new int[] { 1, 0, 0,1, 0 };

            strFormu = cS.StrFormu(str1, strVar, var, d, 5);
            cS.FormStr0(ref n3, str3, " Weld unit force due to strong axis shear:  F@v@ = ",
                " [P@a1@. cos(!a!@1@) + P@a2@. cos(!a!@2@)] / (2 L@w@) = ", strFormu,
                cS.Format0(f_rcy, 1), " N/mm");
        }

        // Pow0 with exponent 0.5 combines the two components as a vector. Example: (2.63² +
        // 4.56²)^0.5 ≈ 5.26.
        float fr1 = Pow0(f_rc * f_rc + f_rcy * f_rcy, 0.5f);

        str1 = " [Fa1^2^ + Fv^2^]^0.5^ =";
        strVar = new string[] { "Fa1","Fv"};
        var = new float[] { f_rc, f_rcy };
        d = new int[] {1,1 };

        strFormu = cS.StrFormu(str1, strVar, var, d, 2);
        cS.FormStr0(ref n3, str3, " Resultant weld unit force:  V@r@ = ",
            " [F@a@^2^ + F@v@^2^]^0.5^ = ", strFormu,
            cS.Format0(fr1, 1), " kips/in.");

        // The result is converted to degrees using 3.14. In the example, atan(2.63 / 4.56) ≈ 30°,
        // which recovers ang1 when only one force acts. If Fv is zero, the float division yields
        // infinity and Atan returns π/2, about 90°. If both components are zero, the angle is NaN.
        fTheta = Mathf.Atan(f_rc / f_rcy) * 180 / 3.14f;

        str1 = " tan^-1^[Fa1 / Fv] =";
        strVar = new string[] { "Fa1", "Fv" };
        var = new float[] { f_rc, f_rcy };
        d = new int[] { 1, 1 };

        strFormu = cS.StrFormu(str1, strVar, var, d, 2);
        cS.FormStr0(ref n3, str3, " Angle of resultant relative to axis of weld:  !q! = ",
            " tan^-1^[F@a@ / F@v@] = ", strFormu,
            cS.Format0(fTheta, 0), " ^o^");

        float Rn1;

        if (optLRFD == true)
        {
            // 0.45 is 0.6 × 0.75. f_c1 depends only on the plate, and f_c2 on the weld with the
            // angle term. Example: w0 = 0.25, Fexx = 70 and θ = 30° give sin^1.5 ≈ 0.354, a factor
            // of about 1.177 and f_c2 ≈ 6.55. tp = 0.5 and Fup = 58 give f_c1 = 13.05, so Vc =
            // 6.55.
            float f_c1 = 0.45f * tp * Fup;
            float f_c2 = 0.6f * 0.707f * w0 * 0.75f * Fexx*(1+0.5f*Pow0(Mathf.Sin(fTheta*Mathf.PI/180),1.5f));

            str1 = " Min. [0.6 x 0.75 x tp x Fup, 0.6 x 0.75 x (0.707 x w0) x Fexx x (1 + 0.5 x sin^1.5^(z1)]  = Min. [ Vc1, Vc2] =";
            strVar = new string[] { "w0", "Fup", "Fexx", "z1" ,"Vc1","Vc2","tp"};
            var = new float[] {w0, Fup, Fexx, fTheta, f_c1,f_c2,tp};
            d= new int[]{2,0,0,1,1,1,3};

            strFormu = cS.StrFormu(str1,strVar, var, d ,7);
            if (f_c1 < f_c2)
                Rn1 = f_c1;
            else Rn1 = f_c2;
            cS.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ",
                " Min. [ 0.6 !f!. t@p@. F@up@ , 0.6 !f!. (0.707 w@0@). F@exx@.(1 + 0.5 sin^1.5^!q!)] = ", strFormu, 
                cS.Format0(Rn1, 1), " kips/in. *J4-3, J2-4,5*");
        }
        else
        {
            // The ASD path uses the same expressions without the 0.75 factor and divides each by
            // 2.
            float Rn2 = 0.6f * tp * Fup / 2;
            float Rn3 = 0.6f * 0.707f * w0 * Fexx * (1 + 0.5f * Pow0(Mathf.Sin(fTheta * Mathf.PI / 180), 1.5f)) / 2;

            str1 = " Min. [0.6 x tp x Fup / 2.0, 0.6 x (0.707 x w0) x Fexx x (1 + 0.5 x sin^1.5^(z1) / 2.0]  = Min. [ Vc1, Vc2] =";
            strVar = new string[] { "w0", "Fup", "Fexx", "z1", "Vc1", "Vc2", "tp" };
            var = new float[] { w0, Fup, Fexx, fTheta, Rn2, Rn3, tp};
            d = new int[]{2,0,0,1,1,1,3};
            strFormu = cS.StrFormu(str1, strVar, var, d, 7);
            if (Rn2 < Rn3)
                Rn1 = Rn2;
            else Rn1 = Rn3; 
            cS.FormStr0(ref n3, str3, " Weld unit resistance:   V@c@ = ",
                " Min. [ 0.6 t@p@. F@up@/&Omega; , 0.6 (0.707 w@0@). F@exx@.(1 + 0.5 sin^1.5^!q!)/&Omega;] = ", strFormu,
                cS.Format0(Rn1, 1), " kips/in. *J4-3, J2-4,5*");
        }

        // fTheta is reused here to hold the demand-to-capacity ratio. In the example, 5.26 / 6.55
        // ≈ 0.80. A value above 1.0 means the resultant exceeds the capacity.
        fTheta = fr1 / Rn1;

        str1 = " Vr / Vc =";
        strVar = new string[] { "Vr", "Vc"};
        var = new float[] { fr1, Rn1};
        d = new int[] {1,1};

        strFormu = cS.StrFormu(str1, strVar, var, d, 2);
        cS.FormStr0(ref n3, str3, " V@r@ / V@c@ = ", strFormu, 
            cS.Format0(fTheta, 2));
        // Res0 is only raised here, never lowered, so it keeps the largest ratio over every call
        // that reaches this line.
        if (fTheta>Res0)Res0=fTheta;
    }

    /// <summary>
    /// Web check: a yield-line resistance built from web thickness w3, gusset length Le and the
    /// distance b is compared with the summed sine components of the two forces. Angles are in
    /// degrees.
    /// </summary>
    public void USWebCheck(bool optLRFD, float Fy3, float tp, float w3, float h3, float Le, float Pu1,
        float Pu2, float ang1, float ang2)
    {
        float y_1;
        string[] strVar; float[] var; int[] d;  string strFormu, strLabel;
        Commons cS=GameObject.Find("Main Camera").GetComponent<Commons>();
        cS.FormStr0(ref n3, str3, "-");
        cS.FormStr0(ref n3, str3, "  #Supporting Web Check for Web Welded with Gusset Plate (Just for reference):#");
        cS.FormStr0(ref n3, str3, " * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974)assumes the sides of the web are restrained by the flanges, * ");
        cS.FormStr0(ref n3, str3, " * the bending failure in the web is due to the out-of-plane force from the gusset. *");
        cS.FormStr0(ref n3, str3, " the length of gusset plate. L@e@ =", cS.Format0(Le, 2), "in.");

        // Example: h3 = 10.5 and tp = 0.5 give b = 5. h3 must exceed tp. At equality b is zero and
        // Le / b becomes infinite, which makes the resistance infinite and the ratio zero.
        y_1=(h3 - tp) / 2;

        strLabel = " (h3 - tp) / 2 =";
        strVar = new string[] {"h3", "tp"};
        var = new float[]{h3, tp};
        d = new int[]{2,3};

        strFormu = cS.StrFormu(strLabel,strVar, var, d ,2);
        cS.FormStr0(ref n3, str3, " Yielding line dimension:  b = ",
            " (h@3@ - t@p@) / 2 = ", strFormu, cS.Format0(y_1, 2), " in.");

        float Rn1;
        if (optLRFD == true)
        {
            // Example: Fy3 = 50, w3 = 0.5, Le = 10 and b = 5 give 0.9 · 50 · 0.25 · (2 + 4 ·
            // 1.05^0.5) ≈ 11.25 · 6.10 ≈ 68.6.
            Rn1 = (0.9f * Fy3 * w3 * w3) * (Le / y_1 + 4 * Pow0(1 + tp / 2 / y_1, 0.5f));

            strLabel =    " 0.9 x Fy3 x w3^2^ x {Le / b + 4 x [1 + tp / (2 x b)]^0.5^ } =";
            strVar = new string[]{"Fy3", "tp", "w3", "Le", "b"};
            var = new float[]{Fy3, tp, w3, Le, y_1};
            d = new int[]{0,2,2,1,2};

            strFormu = cS.StrFormu(strLabel, strVar, var,d, 5);
            cS.FormStr0(ref n3, str3, "   Web resistance:  P@c@ = ", " !f! . F@y3@ . w@3@^2^{L@e@ / b + 4[1 + t@p@ / (2b)]^0.5^ } = ", strFormu,
                cS.Format0(Rn1, 1), " kips");

            // Only the sine components enter, converted with 3.14. Example: Pu1 = 100, ang1 = 30
            // and Pu2 = 0 give 50 / 68.6 ≈ 0.73.
            float yp=Mathf.Abs((Pu1 * Mathf.Sin(ang1 * 3.14f / 180) + Pu2 * Mathf.Sin(ang2 * 3.14f / 180))) / (Rn1);
            strLabel = " |Pu1 x sin(ang1) + Pu2 x sin(ang2)| / Pc =";
            strVar = new string[] { "Pu1", "Pc", "Pu2", "ang1", "ang2" };
            var = new float[] { Pu1, Rn1, Pu2, ang1, ang2};
            d = new int[] {1,1,1,1,1};

            strFormu = cS.StrFormu(strLabel, strVar, var,d, 5);

            cS.FormStr0(ref n3, str3, "   [P@u1@. sin(!a!@1@) + P@u2@. sin(!a!@2@] / P@c@ = ", strFormu,
                cS.Format0(yp, 2));

            // A ratio above 1.0 only adds an advisory line. Nothing is stored, and Res0 is left
            // unchanged.
            if (yp > 1.0f)
            {
                cS.FormStr0(ref n3, str3, " P@u@ &gt; P@c@,  # Add stiffener plates to the web of the supporting member or increase the length of gusset plate #  ");
            }
        }
        else
        {
            // ASD drops the 0.9 factor and divides by 1.67. The same example gives 12.5 · 6.10 /
            // 1.67 ≈ 45.6.
            Rn1 = (Fy3 * w3 * w3) * (Le / y_1 + 4 * Pow0((1 + tp / 2 / y_1), 0.5f)) / (1.67f);

            strLabel = " Fy3 x w3^2^ x {Le / b + 4 x [1 + tp / (2 x b)]^0.5^ } / 1.67 =";
            strVar = new string[] { "Fy3", "tp", "w3", "Le", "b" };
            var = new float[] { Fy3, tp, w3, Le, y_1 };
            d = new int[] { 0, 2, 2, 1, 2 };

            strFormu = cS.StrFormu(strLabel, strVar, var, d, 5);
            cS.FormStr0(ref n3, str3, " Web resistance:  P@c@ = ",
                " F@y3@ . w@3@^2^{L@3@ / b + 4[1 + t@p@ / (2b)]^0.5^} / &Omega; = ", strFormu,
                cS.Format0(Rn1, 1), " kips");

            float yp = Mathf.Abs((Pu1 * Mathf.Sin(ang1 * 3.14f / 180) + Pu2 * Mathf.Sin(ang2 * 3.14f / 180))) / (Rn1);

            strLabel = " |Pu1 x sin(ang1) + Pu2 x sin(ang2)| / Pc =";
            strVar = new string[] { "Pu1", "Pc", "Pu2", "ang1", "ang2" };
            var = new float[] { Pu1, Rn1, Pu2, ang1, ang2 };
            d = new int[] { 1, 1, 1, 1, 1 };

            strFormu = cS.StrFormu(strLabel, strVar, var,d, 5);

            cS.FormStr0(ref n3, str3, "   [P@a1@. sin(!a!@1@) + P@a2@. sin(!a!@2@] / P@c@ = ", strFormu,
                cS.Format0(yp, 2));

            // As in the LRFD branch, exceeding 1.0 only prints the advisory, without affecting
            // Res0.
            if (yp > 1.0f)
            {
                cS.FormStr0(ref n3, str3, " P@a@ &gt; P@c@,  # Add stiffener plates to the web of the supporting member or increase the length of gusset plate #  ");
            }
        }      

    }   
}
