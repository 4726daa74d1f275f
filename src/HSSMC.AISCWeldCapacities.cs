using UnityEngine;
public partial class HSSMC : MonoBehaviour {
    /// <summary>
    /// Rates the weld around an HSS beam end of depth d1 and width b1 against the column face.
    /// Capacity is the least of four values: weld metal (w0, Fexx), weld leg on 65, beam wall tb
    /// and column wall tc. Nothing is returned; the outcome lives in the report lines and possibly
    /// in Res1. The result labels read kips/in., so forces are taken in kips, moments in kip-in.
    /// and lengths in inches.
    /// </summary>
    void USHSSWeldHSS(float w0, float d1, float b1, float tb, float tc, float Fexx, float Nfb, float Vfb, float Vfbo, float Mfb, float Mfbo) {
        // The method needs an object named Main Camera that carries a Commons component;
        // GameObject.Find searches for it by name on every call.
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>(); //return by referance
        // A dash line, a heading and another dash line open this block of the report; n3 is passed
        // by reference so FormStr0 can advance it as lines are written.
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "# Weld Capacity between HSS Beam and HSS Column #");
        cm.FormStr0(ref n3, str3, "-");
        //===========================================================
        // 2) Considering Resultant Force
        float Sx = d1 * d1 / 3f + b1 * d1;
        // Sx above is d1²/3 + b1·d1 for weld lines around a d1 by b1 rectangle; with d1 = 10 and
        // b1 = 6 it gives 33.33 + 60 = 93.33. The eqn template holds the symbol names that
        // StrFormu receives together with their values.
        string eqn = " d1^2^ / 3 + b1 x d1 =";
        string[] symbols = { "d1", "b1" };
        float[] values = { d1, b1 };
        int[] decimals = { 2, 2 };
        // StrFormu takes the template, parallel arrays of symbol names, values and decimal counts,
        // and a count that equals the array length in every call here, so the three arrays must
        // stay the same length and in the same order.
        string per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        // FormStr0 gets a label, the symbolic formula, the numeric form in per, the result passed
        // through Format0 and a unit; markers such as @x@ and ^2^ are the report's own notation
        // and are kept as written.
        cm.FormStr0(ref n3, str3, " Section modulus for X axis: S@x@ = ", " d@1@^2^ / 3 + b@1@. d@1@ = ", per, cm.Format0(Sx, 1), " in.^2^");
        // Sy swaps the roles of b1 and d1; for the 10 by 6 example it is 12 + 60 = 72.
        float Sy = b1 * b1 / 3f + d1 * b1;
        eqn = " b1^2^ / 3 + d1 x b1 =";
        // The arrays are replaced with new instances for every step rather than edited, so each
        // StrFormu call sees only its own symbols.
        symbols = new string[] { "d1", "b1" };
        values = new float[] { d1, b1 };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " Section modulus for Y axis: S@y@ = ", " b@1@^2^ / 3 +  d@1@. b@1@ = ", per, cm.Format0(Sy, 1), " in.^2^");
        // L is the full perimeter 2(b1 + d1), 32 in the example, so every side of the outline
        // counts as welded.
        float L1 = 2 * (b1 + d1);
        eqn = " 2 x (b1 + d1) =";
        symbols = new string[] { "d1", "b1" };
        values = new float[] { d1, b1 };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " Total length: L = ", " 2(b@1@ + d@1@) = ", per, cm.Format0(L1, 2), " in.");
        // Rt adds the axial force spread over L to the bending terms about both axes, giving force
        // per inch of weld. Nfb enters by magnitude while Mfb and Mfbo keep their sign. Example:
        // Nfb = 32, Mfb = 186.7 and Mfbo = 72 with the values above give 1 + 2 + 1 = 4 kips/in. A
        // zero L1, Sx or Sy makes Rt infinite or NaN.
        float Rtn = (Mathf.Abs(Nfb) / L1 + Mfb / Sx + Mfbo / Sy); //this Rt is per weld length
        eqn = " |Nfb| / L + Mfb / Sx + Mfbo / Sy =";
        // values mirror symbols position by position; decimals shows the moments, moduli and force
        // to one place and L to two.
        symbols = new string[] { "Mfbo", "Mfb", "Sx", "Sy", "Nfb", "L" };
        values = new float[] { Mfbo, Mfb, Sx, Sy, Nfb, L1 };
        decimals = new int[] { 1, 1, 1, 1, 1, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 6);
        cm.FormStr0(ref n3, str3, " Linear tension: R@t@ = ", " |N@fb@| / L + M@fb@ / S@x@ + M@fbo@ / S@y@ = ", per, cm.Format0(Rtn, 2), " kips/in.");
        // Rv combines the out-of-plane shear shared by the two b1 sides with the in-plane shear
        // shared by the two d1 sides as a vector sum. Example: Vfbo = 12, b1 = 6, Vfb = 20 and d1
        // = 10 make each term 1, so Rv = 1.41 kips/in.
        float Rvn = Pow0(Pow0(Vfbo / (2 * b1), 2f) + Pow0(Vfb / (2f * d1), 2f), 0.5f);
        eqn = "{[Vfbo/(2 x b1)]^2^ + [Vfb/(2 x d1)]^2^} ^0.5^ =";
        symbols = new string[] { "Vfbo", "Vfb", "d1", "b1" };
        values = new float[] { Vfbo, Vfb, d1, b1 };
        decimals = new int[] { 1, 1, 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 4);
        cm.FormStr0(ref n3, str3, " Linear shear:  R@v@ = ", " {[V@fbo@/(2 b@1@)]^2^ + [V@fb@/(2 d@1@)]^2^} ^0.5^ = ", per, cm.Format0(Rvn, 2), " kips/in.");
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
        float R0, Vc1, Vc2, Vc3, Vc4, Vc, Res, Alpha;
        // R0 is the vector length of Rt and Rv, 4.24 kips/in. for Rt = 4 and Rv = 1.41; it is the
        // demand compared against capacity at the end.
        R0 = Pow0(Rtn * Rtn + Rvn * Rvn, 0.5f);
        eqn = "(Rt^2^ + Rv^2^)^0.5^ =";
        symbols = new string[] { "Rt", "Rv" };
        values = new float[] { Rtn, Rvn };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " R@0@ = ", " (R@t@^2^ + R@v@^2^)^0.5^ = ", per, cm.Format0(R0, 2), " kips/in.");
        // Alpha converts the arctangent from radians to degrees using 3.14159 for π and is only
        // reported; the example gives about 70.5. When Rv is zero and Rt positive the division is
        // infinite and Alpha reads 90; when both are zero it is NaN.
        Alpha = Mathf.Atan(Rtn / Rvn) * 180 / 3.14159f;
        eqn = " tan^-1^(Rt / Rv) =";
        symbols = new string[] { "Rt", "Rv" };
        values = new float[] { Rtn, Rvn };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, "  !a! = ", " tan^-1^(R@t@ / R@v@) = ", per, cm.Format0(Alpha, 1));

        // Vc1 
        Vc1 = 0.75f * 0.6f * 0.707f * w0 * Fexx;
        // Vc1 above is the weld-metal value 0.75 · 0.6 · 0.707 · w0 · Fexx, where 0.707 w0 is the
        // effective throat of a fillet with leg w0. With w0 = 0.25 and Fexx = 70 it is 5.57
        // kips/in.
        eqn = " 0.75 x 0.6 x (0.707 x w0) x Fexx =";
        symbols = new string[] { "Fexx", "w0" };
        values = new float[] { Fexx, w0 };
        decimals = new int[] { 1, 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " V@c1@ = ", " !f! (0.6) (0.707 w@0@). F@Exx@  = ", per, cm.Format0(Vc1, 2), " kips/in., *J2-4, J2-5*");
        // Vc2
        Vc2 = 0.75f * 0.6f * w0 * 65f;
        // Vc2 above uses the leg w0 with a fixed 65 that the printed text names F_u, so it depends
        // on no material input. w0 = 0.25 gives 7.31 kips/in.
        eqn = " 0.75 x 0.6 x w0 x 65 =";
        symbols = new string[] { "w0" };
        values = new float[] { w0 };
        decimals = new int[] { 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 1);
        cm.FormStr0(ref n3, str3, " V@c2@ = ", " !f! (0.6) w@0@. F@u@  = ", per, cm.Format0(Vc2, 2), " kips/in., *J2-2*");
        // Vc3
        Vc3 = 0.75f * 0.6f * tb * 65f;
        // Vc3 applies the same 0.75 · 0.6 · 65 factor to the beam wall thickness tb; tb = 0.25
        // also gives 7.31.
        eqn = " 0.75 x 0.6 x tb x 65 =";
        symbols = new string[] { "tb" };
        values = new float[] { tb };
        decimals = new int[] { 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 1);
        cm.FormStr0(ref n3, str3, " V@c3@ = ", " !f! (0.6) t@b@. F@u@  = ", per, cm.Format0(Vc3, 2), " kips/in., *J2-2*");
        // Vc4
        Vc4 = 0.75f * 0.6f * tc * 65f;
        // Vc4 does the same for the column wall tc; tc = 0.5 gives 14.63.
        eqn = " 0.75 x 0.6 x tc x 65 =";
        symbols = new string[] { "tc" };
        values = new float[] { tc };
        decimals = new int[] { 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 1);
        cm.FormStr0(ref n3, str3, " V@c4@ = ", " !f! (0.6) t@c@. F@u@  = ", per, cm.Format0(Vc4, 2), " kips/in., *J2-2*");

        // The governing capacity is the smallest of the four, found by successive comparisons; a
        // tie keeps the earlier value, which leaves the number unchanged. In the example Vc1 =
        // 5.57 governs.
        Vc = Vc1;
        if (Vc2 < Vc) {Vc = Vc2;
}
        if (Vc3 < Vc) {Vc = Vc3;
}
        if (Vc4 < Vc) {Vc = Vc4;
}
        eqn = " Min. [ Vc1,  Vc2, Vc3, Vc4 ] = ";
        symbols = new string[] { "Vc1", "Vc2", "Vc3", "Vc4" };
        values = new float[] { Vc1, Vc2, Vc3, Vc4 };
        decimals = new int[] { 2, 2, 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 4);
        cm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@, V@c3@, V@c4@ ] = ", per, cm.Format0(Vc, 2), " kips/in.");
        cm.FormStr0(ref n3, str3, "-");
        // Res is demand over capacity, so a value above 1 means R0 exceeds Vc; the example gives
        // 4.24 / 5.57 = 0.76. A zero Vc, as from w0 = 0, yields infinity or NaN.
        Res = R0 / Vc;
        eqn = " R0 / Vc =";
        symbols = new string[] { "R0", "Vc" };
        values = new float[] { R0, Vc };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        // This report line passes only the label, the numeric form and the result, with no
        // symbolic formula.
        cm.FormStr0(ref n3, str3, " R@0@ / V@c@ = ", per, cm.Format0(Res, 2));
        // Res1 is only ever raised, so a lower Res never clears an earlier, larger one.
        if (Res > Res1) //Res1 is global
        {
            Res1 = Res;
        }
    }
    /// <summary>
    /// Rates the weld between an end plate of length Lp and width wp and the column face. It
    /// follows the same steps as USHSSWeldHSS, with Lp in place of d1 and wp in place of b1. Its
    /// capacities are the weld metal, the leg on 65, the column wall tc as Vc3 and the plate
    /// thickness tp as Vc4.
    /// </summary>
    void USPlateWeldHSS(float w0, float Lp, float wp, float tp, float tc, float Fexx, float Nfb, float Vfb, float Vfbo, float Mfb, float Mfbo) {
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>(); //return by referance
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "# Weld Capacity between End Plate and HSS Column#");
        cm.FormStr0(ref n3, str3, "-");
        //===========================================================
        // 2) Considering Resultant Force
        float Sx = Lp * Lp / 3f + wp * Lp;
        // Sx = Lp²/3 + wp·Lp treats the plate outline as a fully welded rectangle; Lp = 12 and wp
        // = 8 give 48 + 96 = 144.
        string eqn = " Lp^2^ / 3 + wp x Lp =";
        string[] symbols = { "Lp", "wp" };
        float[] values = { Lp, wp };
        int[] decimals = { 2, 2 };
        string per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " Section modulus for X axis: S@x@ = ", " L@p@^2^ / 3 + w@p@. L@p@ = ", per, cm.Format0(Sx, 1), " in.^2^");
        // Sy is 21.33 + 96 = 117.33 for the same plate, smaller than Sx because the longer side Lp
        // now lies along the axis.
        float Sy = wp * wp / 3f + Lp * wp;
        eqn = " wp^2^ / 3 + Lp x wp =";
        symbols = new string[] { "Lp", "wp" };
        values = new float[] { Lp, wp };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " Section modulus for Y axis: S@y@ = ", " w@p@^2^ / 3 +  L@p@. w@p@ = ", per, cm.Format0(Sy, 1), " in.^2^");
        // L = 2(8 + 12) = 40 in the example.
        float L1 = 2 * (wp + Lp);
        eqn = " 2 x (wp + Lp) =";
        symbols = new string[] { "Lp", "wp" };
        values = new float[] { Lp, wp };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " Total length: L = ", " 2(w@p@ + L@p@) = ", per, cm.Format0(L1, 2), " in.");
        // Tension per inch again combines |Nfb| / L with both bending terms, here over the plate
        // outline rather than the beam section.
        float Rtn = (Mathf.Abs(Nfb) / L1 + Mfb / Sx + Mfbo / Sy); //this Rt is per weld length
        eqn = " |Nfb| / L + Mfb / Sx + Mfbo / Sy =";
        symbols = new string[] { "Mfbo", "Mfb", "Sx", "Sy", "Nfb", "L" };
        values = new float[] { Mfbo, Mfb, Sx, Sy, Nfb, L1 };
        decimals = new int[] { 1, 1, 1, 1, 1, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 6);
        cm.FormStr0(ref n3, str3, " Linear tension: R@t@ = ", " |N@fb@| / L + M@fb@ / S@x@ + M@fbo@ / S@y@ = ", per, cm.Format0(Rtn, 2), " kips/in.");
        // Out-of-plane shear Vfbo is shared by the two wp sides and in-plane shear Vfb by the two
        // Lp sides.
        float Rvn = Pow0(Pow0(Vfbo / (2 * wp), 2f) + Pow0(Vfb / (2f * Lp), 2f), 0.5f);
        eqn = "{[Vfbo/(2 x wp)]^2^ + [Vfb/(2 x Lp)]^2^} ^0.5^ =";
        symbols = new string[] { "Vfbo", "Vfb", "Lp", "wp" };
        values = new float[] { Vfbo, Vfb, Lp, wp };
        decimals = new int[] { 1, 1, 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 4);
        cm.FormStr0(ref n3, str3, " Linear shear:  R@v@ = ", " {[V@fbo@/(2 w@p@)]^2^ + [V@fb@/(2 L@p@)]^2^} ^0.5^ = ", per, cm.Format0(Rvn, 2), " kips/in.");
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
        float R0, Vc1, Vc2, Vc3, Vc4, Vc, Res, Alpha;
        R0 = Pow0(Rtn * Rtn + Rvn * Rvn, 0.5f);
        eqn = "(Rt^2^ + Rv^2^)^0.5^ =";
        symbols = new string[] { "Rt", "Rv" };
        values = new float[] { Rtn, Rvn };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " R@0@ = ", " (R@t@^2^ + R@v@^2^)^0.5^ = ", per, cm.Format0(R0, 2), " kips/in.");
        Alpha = Mathf.Atan(Rtn / Rvn) * 180 / 3.14159f;
        eqn = " tan^-1^(Rt / Rv) =";
        symbols = new string[] { "Rt", "Rv" };
        values = new float[] { Rtn, Rvn };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, "  !a! = ", " tan^-1^(R@t@ / R@v@) = ", per, cm.Format0(Alpha, 1));

        // Vc1 
        Vc1 = 0.75f * 0.6f * 0.707f * w0 * Fexx;
        eqn = " 0.75 x 0.6 x (0.707 x w0) x Fexx =";
        symbols = new string[] { "Fexx", "w0" };
        values = new float[] { Fexx, w0 };
        // w0 is shown to two decimals in this method's formula line and to three in the others;
        // only the display differs, and Vc1 is computed the same way.
        decimals = new int[] { 1, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " V@c1@ = ", " !f! (0.6) (0.707 w@0@). F@Exx@  = ", per, cm.Format0(Vc1, 2), " kips/in., *J2-4, J2-5*");
        // Vc2
        Vc2 = 0.75f * 0.6f * w0 * 65f;
        eqn = " 0.75 x 0.6 x w0 x 65 =";
        symbols = new string[] { "w0" };
        values = new float[] { w0 };
        decimals = new int[] { 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 1);
        cm.FormStr0(ref n3, str3, " V@c2@ = ", " !f! (0.6) w@0@. F@u@  = ", per, cm.Format0(Vc2, 2), " kips/in., *J2-2*");
        // Vc3
        Vc3 = 0.75f * 0.6f * tc * 65f;
        // Here Vc3 is the column wall tc and Vc4 the plate tp, the reverse of the other methods'
        // order; only the minimum is used, so the order changes the report labels only.
        eqn = " 0.75 x 0.6 x tc x 65 =";
        symbols = new string[] { "tc" };
        values = new float[] { tc };
        decimals = new int[] { 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 1);
        cm.FormStr0(ref n3, str3, " V@c3@ = ", " !f! (0.6) t@c@. F@u@  = ", per, cm.Format0(Vc3, 2), " kips/in., *J2-2*");
        // Vc4
        Vc4 = 0.75f * 0.6f * tp * 65f;
        eqn = " 0.75 x 0.6 x tp x 65 =";
        symbols = new string[] { "tp" };
        values = new float[] { tp };
        decimals = new int[] { 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 1);
        cm.FormStr0(ref n3, str3, " V@c4@ = ", " !f! (0.6) t@p@. F@u@  = ", per, cm.Format0(Vc4, 2), " kips/in., *J2-2*");

        // Same minimum of four as in USHSSWeldHSS.
        Vc = Vc1;
        if (Vc2 < Vc) {Vc = Vc2;
}
        if (Vc3 < Vc) {Vc = Vc3;
}
        if (Vc4 < Vc) {Vc = Vc4;
}
        eqn = " Min. [ Vc1,  Vc2, Vc3, Vc4 ] = ";
        symbols = new string[] { "Vc1", "Vc2", "Vc3", "Vc4" };
        values = new float[] { Vc1, Vc2, Vc3, Vc4 };
        decimals = new int[] { 2, 2, 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 4);
        cm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@, V@c3@, V@c4@ ] = ", per, cm.Format0(Vc, 2), " kips/in.");
        cm.FormStr0(ref n3, str3, "-");
        Res = R0 / Vc;
        eqn = " R0 / Vc =";
        symbols = new string[] { "R0", "Vc" };
        values = new float[] { R0, Vc };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " R@0@ / V@c@ = ", per, cm.Format0(Res, 2));
        // Taking the maximum does not depend on order, so Res1 ends the same whichever sequence
        // these checks are called in.
        if (Res > Res1) {
            Res1 = Res;
        }
    }
    /// <summary>
    /// Rates the weld between the HSS beam end and the end plate. Geometry and demand are those of
    /// USHSSWeldHSS over the d1 by b1 beam outline. The capacities use the beam wall tb as Vc3 and
    /// the plate thickness tp as Vc4.
    /// </summary>
    void USHSSWeldPlate(float w0, float d1, float b1, float tb, float tp, float Fexx, float Nfb, float Vfb, float Vfbo, float Mfb, float Mfbo) {
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>(); //return by referance
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "# Weld Capacity between HSS Beam and End Plate #");
        cm.FormStr0(ref n3, str3, "-");
        //===========================================================
        // 2) Considering Resultant Force
        float Sx = d1 * d1 / 3f + b1 * d1;
        string eqn = " d1^2^ / 3 + b1 x d1 =";
        string[] symbols = { "d1", "b1" };
        float[] values = { d1, b1 };
        int[] decimals = { 2, 2 };
        string per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " Section modulus for X axis: S@x@ = ", " d@1@^2^ / 3 + b@1@. d@1@ = ", per, cm.Format0(Sx, 1), " in.^2^");
        float Sy = b1 * b1 / 3f + d1 * b1;
        eqn = " b1^2^ / 3 + d1 x b1 =";
        symbols = new string[] { "d1", "b1" };
        values = new float[] { d1, b1 };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " Section modulus for Y axis: S@y@ = ", " b@1@^2^ / 3 +  d@1@. b@1@ = ", per, cm.Format0(Sy, 1), " in.^2^");
        float L1 = 2 * (b1 + d1);
        eqn = " 2 x (b1 + d1) =";
        symbols = new string[] { "d1", "b1" };
        values = new float[] { d1, b1 };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " Total length: L = ", " 2(b@1@ + d@1@) = ", per, cm.Format0(L1, 2), " in.");
        // Because the outline is the beam's, the demand matches USHSSWeldHSS for the same inputs;
        // only Vc4 changes, from the column wall to the plate.
        float Rtn = (Mathf.Abs(Nfb) / L1 + Mfb / Sx + Mfbo / Sy); //this Rt is per weld length
        eqn = " |Nfb| / L + Mfb / Sx + Mfbo / Sy =";
        symbols = new string[] { "Mfbo", "Mfb", "Sx", "Sy", "Nfb", "L" };
        values = new float[] { Mfbo, Mfb, Sx, Sy, Nfb, L1 };
        decimals = new int[] { 1, 1, 1, 1, 1, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 6);
        cm.FormStr0(ref n3, str3, " Linear tension: R@t@ = ", " |N@fb@| / L + M@fb@ / S@x@ + M@fbo@ / S@y@ = ", per, cm.Format0(Rtn, 2), " kips/in.");
        float Rvn = Pow0(Pow0(Vfbo / (2 * b1), 2f) + Pow0(Vfb / (2f * d1), 2f), 0.5f);
        eqn = "{[Vfbo/(2 x b1)]^2^ + [Vfb/(2 x d1)]^2^} ^0.5^ =";
        symbols = new string[] { "Vfbo", "Vfb", "d1", "b1" };
        values = new float[] { Vfbo, Vfb, d1, b1 };
        decimals = new int[] { 1, 1, 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 4);
        cm.FormStr0(ref n3, str3, " Linear shear:  R@v@ = ", " {[V@fbo@/(2 b@1@)]^2^ + [V@fb@/(2 d@1@)]^2^} ^0.5^ = ", per, cm.Format0(Rvn, 2), " kips/in.");
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
        float R0, Vc1, Vc2, Vc3, Vc4, Vc, Res, Alpha;
        R0 = Pow0(Rtn * Rtn + Rvn * Rvn, 0.5f);
        eqn = "(Rt^2^ + Rv^2^)^0.5^ =";
        symbols = new string[] { "Rt", "Rv" };
        values = new float[] { Rtn, Rvn };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " R@0@ = ", " (R@t@^2^ + R@v@^2^)^0.5^ = ", per, cm.Format0(R0, 2), " kips/in.");
        Alpha = Mathf.Atan(Rtn / Rvn) * 180 / 3.14159f;
        eqn = " tan^-1^(Rt / Rv) =";
        symbols = new string[] { "Rt", "Rv" };
        values = new float[] { Rtn, Rvn };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, "  !a! = ", " tan^-1^(R@t@ / R@v@) = ", per, cm.Format0(Alpha, 1));

        // Vc1 
        Vc1 = 0.75f * 0.6f * 0.707f * w0 * Fexx;
        eqn = " 0.75 x 0.6 x (0.707 x w0) x Fexx =";
        symbols = new string[] { "Fexx", "w0" };
        values = new float[] { Fexx, w0 };
        decimals = new int[] { 1, 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " V@c1@ = ", " !f! (0.6) (0.707 w@0@). F@Exx@  = ", per, cm.Format0(Vc1, 2), " kips/in., *J2-4, J2-5*");
        // Vc2
        Vc2 = 0.75f * 0.6f * w0 * 65f;
        eqn = " 0.75 x 0.6 x w0 x 65 =";
        symbols = new string[] { "w0" };
        values = new float[] { w0 };
        decimals = new int[] { 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 1);
        cm.FormStr0(ref n3, str3, " V@c2@ = ", " !f! (0.6) w@0@. F@u@  = ", per, cm.Format0(Vc2, 2), " kips/in., *J2-2*");
        // Vc3
        Vc3 = 0.75f * 0.6f * tb * 65f;
        eqn = " 0.75 x 0.6 x tb x 65 =";
        symbols = new string[] { "tb" };
        values = new float[] { tb };
        decimals = new int[] { 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 1);
        cm.FormStr0(ref n3, str3, " V@c3@ = ", " !f! (0.6) t@b@. F@u@  = ", per, cm.Format0(Vc3, 2), " kips/in., *J2-2*");
        // Vc4
        Vc4 = 0.75f * 0.6f * tp * 65f;
        eqn = " 0.75 x 0.6 x tp x 65 =";
        symbols = new string[] { "tp" };
        values = new float[] { tp };
        decimals = new int[] { 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 1);
        cm.FormStr0(ref n3, str3, " V@c4@ = ", " !f! (0.6) t@p@. F@u@  = ", per, cm.Format0(Vc4, 2), " kips/in., *J2-2*");

        Vc = Vc1;
        if (Vc2 < Vc) {Vc = Vc2;
}
        if (Vc3 < Vc) {Vc = Vc3;
}
        if (Vc4 < Vc) {Vc = Vc4;
}
        eqn = " Min. [ Vc1,  Vc2, Vc3, Vc4 ] = ";
        symbols = new string[] { "Vc1", "Vc2", "Vc3", "Vc4" };
        values = new float[] { Vc1, Vc2, Vc3, Vc4 };
        decimals = new int[] { 2, 2, 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 4);
        cm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@, V@c3@, V@c4@ ] = ", per, cm.Format0(Vc, 2), " kips/in.");
        cm.FormStr0(ref n3, str3, "-");
        Res = R0 / Vc;
        eqn = " R0 / Vc =";
        symbols = new string[] { "R0", "Vc" };
        values = new float[] { R0, Vc };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " R@0@ / V@c@ = ", per, cm.Format0(Res, 2));
        if (Res > Res1) {
            Res1 = Res;
        }
    }
    /// <summary>
    /// Rates the weld between a W beam and the end plate over an outline built from db, bb, tb and
    /// wb. Only bending about X enters; there is no Mfbo parameter, and Vfbo appears only in the
    /// shear term.
    /// </summary>
    void USWWeldPlate(float w0, float db, float bb, float tb, float wb, float tp, float Fexx, float Nfb, float Vfb, float Vfbo, float Mfb) {
        Commons cm = GameObject.Find("Main Camera").GetComponent<Commons>(); //return by referance
        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "# Weld Capacity between W Beam and End Plate #");
        cm.FormStr0(ref n3, str3, "-");
        //===========================================================
        // 1) Considering Moment
        float Iwx = Pow0(db - 2f * tb, 3f) / 6f + bb * db * db / 2f + 2f * (bb - wb) * Pow0(db / 2f - tb, 2f);
        // Iwx above treats the weld as lines. Two lines of length db − 2tb give (db − 2tb)³/6, two
        // of length bb at db/2 give bb·db²/2, and two of length bb − wb at db/2 − tb give the last
        // term. Example db = 12, bb = 6, tb = 0.5, wb = 0.3: 221.83 + 432 + 344.85 = 998.68.
        string eqn = " (db - 2 x tb)^3^ / 6 + bb x db^2^/2 + 2 x (bb - wb) x (db/2 - tb)^2^ =";
        string[] symbols = { "db", "bb", "tb", "wb" };
        float[] values = { db, bb, tb, wb };
        int[] decimals = { 2, 2, 3, 3 };
        string per = cm.StrFormu(eqn, symbols, values, decimals, 4);
        cm.FormStr0(ref n3, str3, " moment inertia for X axis: I@x@ = ", " (d@b@ -2t@b@)^3^/6 + b@b@. d@b@^2^/2 + 2(b@b@ - w@b@).(d@b@/2 - t@b@)^2^ = ", per, cm.Format0(Iwx, 1), " in.^3^");
        // Sx divides Iwx by the half depth db/2; the example gives 2 · 998.68 / 12 = 166.45.
        float Sx = 2f * Iwx / db;
        eqn = " 2 x Ix / db =";
        symbols = new string[] { "db", "Ix" };
        values = new float[] { db, Iwx };
        decimals = new int[] { 2, 1 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " Section modulus about X axis:  S@x@ = ", " 2 I@x@ / d@b@ = ", per, cm.Format0(Sx, 1), " in.^2^");
        // L sums the same lines used in Iwx: 2bb + 2(bb − wb) + 2(db − 2tb) = 12 + 11.4 + 22 =
        // 45.4 in the example.
        float L1 = 2 * bb + 2f * (bb - wb) + 2f * (db - 2f * tb);
        eqn = " 2 x bb + 2 x (bb - wb) + 2 x (db - 2 x tb) =";
        symbols = new string[] { "db", "bb", "tb", "wb" };
        values = new float[] { db, bb, tb, wb };
        decimals = new int[] { 2, 2, 3, 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 4);
        cm.FormStr0(ref n3, str3, " Total length: L = ", " 2 b@b@ + 2 (b@b@ - w@b@) + 2 (d@b@ - 2t@b@) = ", per, cm.Format0(L1, 2), " in.");
        // Only the X-axis moment contributes here, whereas the rectangular checks also add Mfbo /
        // Sy.
        float Rtn = (Mathf.Abs(Nfb) / L1 + Mfb / Sx); //this Rt is per weld length
        eqn = " |Nfb| / L + Mfb / Sx =";
        symbols = new string[] { "Mfb", "Sx", "Nfb", "L" };
        values = new float[] { Mfb, Sx, Nfb, L1 };
        decimals = new int[] { 1, 1, 1, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 4);
        cm.FormStr0(ref n3, str3, " Linear tension: R@t@ = ", " |N@f@| / L + M@fb@ / S@x@ = ", per, cm.Format0(Rtn, 2), " kips/in.");
        // Vfbo is spread over the horizontal lines, 4bb − 2wb = 23.4 in the example, and Vfb over
        // the vertical lines, 2db − 4tb = 22; the two are then combined as a vector sum.
        float Rvn = Pow0(Pow0(Vfbo / (4 * bb - 2 * wb), 2f) + Pow0(Vfb / (2f * db - 4f * tb), 2f), 0.5f);
        eqn = "{[Vfbo / (4 x bb - 2 x wb)]^2^ + [Vfb / (2 x db - 4 x tb)]^2^}^0.5^  =";
        symbols = new string[] { "Vfbo", "Vfb", "db", "bb", "tb", "wb" };
        values = new float[] { Vfbo, Vfb, db, bb, tb, wb };
        decimals = new int[] { 1, 1, 2, 2, 3, 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 6);
        cm.FormStr0(ref n3, str3, " Linear shear:  R@v@ = ", " {[V@fbo@ / (4b@b@ - 2w@b@)]^2^ + [V@fb@ / (2d@b@ - 4t@b@)]^2^}^0.5^ = ", per, cm.Format0(Rvn, 2), " kips/in.");

        cm.FormStr0(ref n3, str3, "-");
        cm.FormStr0(ref n3, str3, "   * Resultant Force for Welding *");
        // From here the resultant, angle, capacities and ratio follow the same steps as the
        // rectangular methods.
        float R0, Vc1, Vc2, Vc3, Vc4, Vc, Res, Alpha;
        R0 = Pow0(Rtn * Rtn + Rvn * Rvn, 0.5f);
        eqn = "(Rt^2^ + Rv^2^)^0.5^ =";
        symbols = new string[] { "Rt", "Rv" };
        values = new float[] { Rtn, Rvn };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " R@0@ = ", " (R@t@^2^ + R@v@^2^)^0.5^ = ", per, cm.Format0(R0, 2), " kips/in.");
        Alpha = Mathf.Atan(Rtn / Rvn) * 180 / 3.14159f;
        eqn = " tan^-1^(Rt / Rv) =";
        symbols = new string[] { "Rt", "Rv" };
        values = new float[] { Rtn, Rvn };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, "  !a! = ", " tan^-1^(R@t@ / R@v@) = ", per, cm.Format0(Alpha, 1));

        // Vc1 
        Vc1 = 0.75f * 0.6f * 0.707f * w0 * Fexx;
        eqn = " 0.75 x 0.6 x (0.707 x w0) x Fexx =";
        symbols = new string[] { "Fexx", "w0" };
        values = new float[] { Fexx, w0 };
        decimals = new int[] { 1, 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " V@c1@ = ", " !f! (0.6) (0.707 w@0@). F@Exx@  = ", per, cm.Format0(Vc1, 2), " kips/in., *J2-4, J2-5*");
        // Vc2
        Vc2 = 0.75f * 0.6f * w0 * 65f;
        eqn = " 0.75 x 0.6 x w0 x 65 =";
        symbols = new string[] { "w0" };
        values = new float[] { w0 };
        decimals = new int[] { 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 1);
        cm.FormStr0(ref n3, str3, " V@c2@ = ", " !f! (0.6) w@0@. F@u@  = ", per, cm.Format0(Vc2, 2), " kips/in., *J2-2*");
        // Vc3
        Vc3 = 0.75f * 0.6f * tb / 2f * 65f;
        // Vc3 here uses half of tb, so tb = 0.5 gives 0.45 · 0.25 · 65 = 7.31 kips/in., half what
        // the full thickness would give.
        eqn = " 0.75 x 0.6 x tb/2 x 65 =";
        symbols = new string[] { "tb" };
        values = new float[] { tb };
        decimals = new int[] { 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 1);
        cm.FormStr0(ref n3, str3, " V@c3@ = ", " !f! (0.6) t@b@/2. F@u@  = ", per, cm.Format0(Vc3, 2), " kips/in., *J2-2*");
        // Vc4
        Vc4 = 0.75f * 0.6f * tp * 65f;
        eqn = " 0.75 x 0.6 x tp x 65 =";
        symbols = new string[] { "tp" };
        values = new float[] { tp };
        decimals = new int[] { 3 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 1);
        cm.FormStr0(ref n3, str3, " V@c4@ = ", " !f! (0.6) t@p@. F@u@  = ", per, cm.Format0(Vc4, 2), " kips/in., *J2-2*");

        Vc = Vc1;
        if (Vc2 < Vc) {Vc = Vc2;
}
        if (Vc3 < Vc) {Vc = Vc3;
}
        if (Vc4 < Vc) {Vc = Vc4;
}
        eqn = " Min. [ Vc1,  Vc2, Vc3, Vc4 ] = ";
        symbols = new string[] { "Vc1", "Vc2", "Vc3", "Vc4" };
        values = new float[] { Vc1, Vc2, Vc3, Vc4 };
        decimals = new int[] { 2, 2, 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 4);
        cm.FormStr0(ref n3, str3, " V@c@ = ", " Min. [ V@c1@,  V@c2@, V@c3@, V@c4@ ] = ", per, cm.Format0(Vc, 2), " kips/in.");
        cm.FormStr0(ref n3, str3, "-");
        Res = R0 / Vc;
        eqn = " R0 / Vc =";
        symbols = new string[] { "R0", "Vc" };
        values = new float[] { R0, Vc };
        decimals = new int[] { 2, 2 };
        per = cm.StrFormu(eqn, symbols, values, decimals, 2);
        cm.FormStr0(ref n3, str3, " R@0@ / V@c@ = ", per, cm.Format0(Res, 2));
        // Res1 is raised only when this ratio is larger, so the X-bending check of the W beam
        // competes with the rectangular checks through the same field.
        if (Res > Res1) {
            Res1 = Res;
        }
    }
}
