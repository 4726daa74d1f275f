/*
 * Checks the gusset plate for block shear around the claw angle bolts, in two geometries, and
 * checks the fillet welds joining the claw angles to the gusset or bracing. Each check uses LRFD
 * factors or ASD factors. Each method fetches the Commons component from the Main Camera object
 * and computes areas and capacities. It formats each formula with StrFormu and appends it to str3
 * through FormStr0, which advances n3 by reference. Every method ends by dividing demand by
 * capacity and raising the shared Res0 if the new ratio is larger, so Res0 holds the highest ratio
 * of all calls; nothing here resets it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class VBracing1 : MonoBehaviour
{
    /// <summary>
    /// Two-plane block shear: the gross and net shear areas are doubled, and the tension path is
    /// 2·gca + w1 less one hole diameter. Example: nca=3, pca=3, e0=1.5, tp=0.5 gives Agv = 2·(2·3
    /// + 1.5)·0.5 = 7.5.
    /// </summary>
    public void USCAGussetBlockShear2(
        bool optLRFD, float dh, float gca, float pca, int nca,
        float tp, float e0, float w1, 
        float Fyp, float Fup, float Pu)
    {
        float V1, V2, Resu;
        float Anv, Agv, Ant;
        string fu, FC;
        string[] IN;
        float[] IV;
        int[] ND;

        // The object is looked up by name on every call. GameObject.Find returns null when no
        // object has that name, and GetComponent would then throw.
        Commons UM = GameObject.Find("Main Camera").GetComponent<Commons>();

        UM.FormStr0(ref n3, str3, @"-");
        UM.FormStr0(ref n3, str3, @"  # Gusset Plate Block Shear for Claw Angle Bolts:#");

        Agv = 2F * ((nca - 1) * pca + e0) * tp;
        FC = @" 2 x [(nca - 1) x pca + e0] x tp = ";
        IN = new string[] { "nca", "pca", "e0", "tp" };
        IV = new float[] { nca, pca, e0, tp };
        ND = new int[] { 0, 2, 2, 2 };
        // IN, IV and ND must stay index-aligned (name, value, decimal places), and the final
        // argument must equal their length, here 4.
        fu = UM.StrFormu(FC, IN, IV, ND, 4);
        UM.FormStr0(ref n3, str3,
            @" Gross area in shear for block failure:   A@gv@ = ",
            @" 2[(n@ca@ - 1).p@ca@ + e] . t@p@  = ", fu, UM.Format0(Agv, 2), " in.^2^");

        // Removes nca − 0.5 hole widths on each of the two planes. With dh=0.8125 and the example
        // above, Anv = 7.5 − 2·0.8125·2.5·0.5 ≈ 5.47.
        Anv = Agv - 2F * dh * (nca - 0.5F) * tp;
        FC = @" Agv - 2 x dh x (nca - 0.5) x tp =";
        IN = new string[] { "Agv", "dh", "tp", "nca" };
        IV = new float[] { Agv, dh, tp, nca };
        ND = new int[] { 2,3, 2, 0 };
        fu = UM.StrFormu(FC, IN, IV, ND, 4);
        UM.FormStr0(ref n3, str3,
            @" Net area in shear for block failure:  A@nv@ = ",
            @" A@gv@ - 2 x d@h@ . (n@ca@ - 0.5) . t@p@ = ", fu, UM.Format0(Anv, 2), " in.^2^");

        // Only one dh comes off the whole tension width. With gca=2.5, w1=3, dh=0.8125, tp=0.5,
        // Ant = (5 + 3 − 0.8125)·0.5 ≈ 3.59.
        Ant = (2F * gca + w1 - dh) * tp;
        FC = @" (2 x gca + w1 - dh) x tp =";
        IN = new string[] { "dh", "tp", "gca", "w1" };
        IV = new float[] { dh, tp, gca, w1 };
        ND = new int[] { 3, 2, 2, 2 };
        fu = UM.StrFormu(FC, IN, IV, ND, 4);
        UM.FormStr0(ref n3, str3,
            @" Net area in tension for block failure:  A@nt@ = ",
            @" (2 g@ca@ + w@1@ - d@h@) . t@p@ = ", fu, UM.Format0(Ant, 2), " in.^2^");

        // LRFD multiplies by φ = 0.75 and ASD divides by Ω = 2. Apart from that factor, the
        // branches differ only in printed labels.
        if (optLRFD)
        {
            // V1 pairs tension rupture with shear yield on the gross area, and V2 pairs it with
            // shear rupture on the net area. Both share Ant·Fup, so the smaller total is set by
            // the smaller shear term.
            V1 = 0.75F * (Ant * Fup + 0.6F * Agv * Fyp);
            FC = @" 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
            IN = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            IV = new float[] { Ant, Fyp, Agv, Fup };
            ND = new int[] { 2, 0, 2, 0 };
            fu = UM.StrFormu(FC, IN, IV, ND, 4);
            UM.FormStr0(ref n3, str3, @" V@c1@ = ",
                @" !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ", fu, UM.Format0(V1, 1), " kips, *J4-5*  ");

            V2 = 0.75F * (Ant * Fup + 0.6F * Anv * Fup);
            FC = @" 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
            IN = new string[] { "Ant", "Fup", "Anv" };
            IV = new float[] { Ant, Fup, Anv };
            ND = new int[] { 2, 0, 2 };
            fu = UM.StrFormu(FC, IN, IV, ND, 3);
            UM.FormStr0(ref n3, str3, @" V@c2@ = ",
                @" !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", fu, UM.Format0(V2, 1), " kips, *J4-5*  ");
        }
        else
        {
            V1 = (Ant * Fup + 0.6F * Agv * Fyp) / 2F;
            FC = @" (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
            IN = new string[] { "Ant", "Fyp", "Agv", "Fup" };
            IV = new float[] { Ant, Fyp, Agv, Fup };
            ND = new int[] { 2, 0, 2, 0 };
            fu = UM.StrFormu(FC, IN, IV, ND, 4);
            UM.FormStr0(ref n3, str3, @" V@c1@ = ",
                @" (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ", fu, UM.Format0(V1, 1), " kips, *J4-5*  ");

            V2 = (Ant * Fup + 0.6F * Anv * Fup) / 2F;
            FC = @" (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
            IN = new string[] { "Ant", "Fup", "Anv" };
            IV = new float[] { Ant, Fup, Anv };
            ND = new int[] { 2, 0, 2 };
            fu = UM.StrFormu(FC, IN, IV, ND, 3);
            UM.FormStr0(ref n3, str3, @" V@c2@ = ",
                @" (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ", fu, UM.Format0(V2, 1), " kips, *J4-5*  ");
        }

        // Capacity is the lower of V1 and V2. On a tie V1 is kept, which has the same value.
        Resu = V1;
        if (Resu > V2) Resu = V2;

        FC = @" Min. [ Vc1,  Vc2] =";
        IN = new string[] { "Vc1", "Vc2" };
        IV = new float[] { V1, V2 };
        ND = new int[] { 1, 1 };
        fu = UM.StrFormu(FC, IN, IV, ND, 2);
        UM.FormStr0(ref n3, str3,
            @" V@c@ = ",
            @" Min. [ V@c1@,  V@c2@] = ", fu, UM.Format0(Resu, 1), " kips");

        // The absolute value treats tension and compression alike. A zero Resu yields an infinite
        // float ratio rather than an exception.
        float Res1 = Mathf.Abs(Pu) / Resu;
        FC = @"  |Pu| / Vc =";
        IN = new string[] { "Pu", "Vc" };
        IV = new float[] { Pu, Resu };
        ND = new int[] { 1, 1 };
        fu = UM.StrFormu(FC, IN, IV, ND, 2);
        // Only the printed symbol changes between Pu and Pa; the same Pu value is used.
        if (optLRFD)
        {
            UM.FormStr0(ref n3, str3,
                @"   P@u@ / V@c@ = ", fu, UM.Format0(Res1, 2));
        }
        else
        {
            UM.FormStr0(ref n3, str3,
                @"   P@a@ / V@c@ = ", fu, UM.Format0(Res1, 2));
        }
        // Res0 only rises here, so after a series of checks it holds the governing ratio.
        if (Res1 > Res0) Res0 = Res1;
    }
    /// <summary>
    /// Single-plane block shear: the areas are not doubled, the tension length is dca − gca plus a
    /// constant 0.75 less half a hole, and only a scaled share of |Pu| is checked against the
    /// block.
    /// </summary>
    public void USCAGussetBlockShear1(
        bool optLRFD, float dh, float gca, float pca, int nca, float dca, 
        float tp, float e0, float b1, float t1, float A0, 
        float Fyp, float Fup, float Pu)
    {
        float V1, V2, Resu;
        float Anv,Agv,Ant;
        string fu,FC;
        string[] IN;
        float[] IV;
        int[] ND;

        Commons UM = GameObject.Find("Main Camera").GetComponent<Commons>();

        UM.FormStr0(ref n3, str3,@"-");
        UM.FormStr0(ref n3, str3,@"  # Gusset Plate Block Shear for Claw Angle Bolts:#");

        // Same example, nca=3, pca=3, e0=1.5, tp=0.5, gives Agv = 7.5·0.5 = 3.75, half the
        // two-plane value.
        Agv =((nca - 1) * pca + e0) * tp;
        FC =@" [(nca - 1) x pca + e0] x tp = ";
        IN = new string[] {"nca", "pca", "e0", "tp"};
        IV = new float[] {nca, pca, e0, tp};
        ND = new int[] {0, 2,2,2 };
        fu = UM.StrFormu(FC, IN, IV, ND, 4);
        UM.FormStr0(ref n3, str3, 
            @" Gross area in shear for block failure:   A@gv@ = ",
            @" [(n@ca@ - 1).p@ca@ + e] . t@p@  = ", fu, UM.Format0(Agv, 2), " in.^2^");

        // With dh=0.8125, Anv = 3.75 − 0.8125·2.5·0.5 ≈ 2.73.
        Anv = Agv - dh * (nca - 0.5F) * tp;
        FC =@" Agv - dh x (nca - 0.5) x tp =";
        IN = new string[] {"Agv", "dh", "tp", "nca"};
        IV = new float[] {Agv, dh, tp,nca };
        ND = new int[] {2, 3,2,0 };
        fu = UM.StrFormu(FC, IN, IV, ND, 4);
        UM.FormStr0(ref n3, str3, 
            @" Net area in shear for block failure:  A@nv@ = ", 
            @" A@gv@ - d@h@ . (n@ca@ - 0.5) . t@p@ = ", fu, UM.Format0(Anv, 2), " in.^2^");

        // Example: dca=4, gca=2.5, dh=0.8125, tp=0.5 gives (4 − 2.5 − 0.40625 + 0.75)·0.5 ≈ 0.92.
        Ant =(dca - gca - dh / 2F + 0.75F) * tp;
        FC =@" (dca - gca - dh / 2 + 0.75) x tp =";
        IN = new string[] {"dh", "tp","gca", "dca" };
        IV = new float[] {dh, tp, gca,dca };
        ND = new int[] {3,2,2,2 };
        fu = UM.StrFormu(FC, IN, IV, ND, 4);
        UM.FormStr0(ref n3, str3, 
            @" Net area in tension for block failure:  A@nt@ = ", 
            @" (d@ca@ - g@ca@ - d@h@/2 + 0.75) . t@p@ = ",fu, UM.Format0(Ant, 2), " in.^2^");

        // Factors and pairing match the two-plane check.
        if (optLRFD)
        {
            V1 = 0.75F * (Ant * Fup + 0.6F * Agv * Fyp);
            FC =@" 0.75 x (Ant x Fup + 0.6 x Agv x Fyp) =";
            IN = new string[] {"Ant", "Fyp","Agv", "Fup" };
            IV = new float[] {Ant, Fyp, Agv,Fup };
            ND = new int[] {2, 0,2, 0 };
            fu = UM.StrFormu(FC, IN, IV, ND, 4);
            UM.FormStr0(ref n3, str3,@" V@c1@ = ",
                @" !f!. (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) = ",fu, UM.Format0(V1, 1)," kips, *J4-5*  ");

            V2 = 0.75F * (Ant * Fup + 0.6F * Anv * Fup);
            FC =@" 0.75 x (Ant x Fup + 0.6 x Anv x Fup) =";
            IN = new string[] {"Ant", "Fup", "Anv" };
            IV = new float[] {Ant,Fup, Anv};
            ND = new int[] {2, 0,2 };
            fu = UM.StrFormu(FC, IN, IV, ND,3);
            UM.FormStr0(ref n3, str3,@" V@c2@ = ",
                @" !f!. (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) = ", fu, UM.Format0(V2, 1), " kips, *J4-5*  ");
        }
        else
        {
            V1 = (Ant * Fup + 0.6F * Agv * Fyp) / 2F;
            FC =@" (Ant x Fup + 0.6 x Agv x Fyp) / 2.0 =";
            IN = new string[] {"Ant", "Fyp","Agv", "Fup" };
            IV = new float[] {Ant,Fyp, Agv,Fup };
            ND = new int[] {2, 0,2, 0 };
            fu = UM.StrFormu(FC, IN, IV, ND, 4);
            UM.FormStr0(ref n3, str3, @" V@c1@ = ",
                @" (A@nt@ . F@up@ + 0.6 A@gv@ . F@yp@) / &Omega; = ",fu, UM.Format0(V1, 1), " kips, *J4-5*  ");

            V2 = (Ant * Fup + 0.6F * Anv * Fup) / 2F;
            FC =@" (Ant x Fup + 0.6 x Anv x Fup) / 2.0 =";
            IN = new string[] {"Ant","Fup", "Anv" };
            IV = new float[] {Ant,Fup, Anv};
            ND = new int[] {2,0, 2 };
            fu = UM.StrFormu(FC, IN, IV, ND, 3);
            UM.FormStr0(ref n3, str3, @" V@c2@ = ",
                @" (A@nt@ . F@up@ + 0.6 A@nv@ . F@up@) / &Omega; = ",fu, UM.Format0(V2, 1), " kips, *J4-5*  ");
        }

        Resu = V1;
        if (Resu > V2) Resu = V2;

        FC =@" Min. [ Vc1,  Vc2] =";
        IN = new string[] {"Vc1", "Vc2" };
        IV = new float[] {V1, V2 };
        ND = new int[] {1, 1 };
        fu = UM.StrFormu(FC, IN, IV, ND, 2);
        UM.FormStr0(ref n3, str3, @" V@c@ = ",
            @" Min. [ V@c1@,  V@c2@] = ", fu, UM.Format0(Resu, 1), " kips");

        // Demand is |Pu| scaled by b1·t1/A0 and halved. Pu=100, b1=4, t1=0.5, A0=8 gives 100·2/8/2
        // = 12.5 kips before dividing by Vc. Left-to-right division matches the printed
        // |Pu|·b1·t1/(2·A0·Vc).
        float Res1 = Mathf.Abs(Pu) * b1 * t1 / A0 / 2F / Resu;
        FC =@"  |Pu| x b1 x t1 / (2 x A0 x Vc) =";
        IN = new string[] {"Pu", "Vc", "A0", "b1", "t1" };
        IV = new float[] {Pu, Resu, A0, b1, t1 };
        ND = new int[] {1, 1, 2, 2, 3 };
        fu = UM.StrFormu(FC, IN, IV, ND, 5);
        if (optLRFD)
        {
            UM.FormStr0(ref n3, str3, 
                @"   P@u@ . b@1@ . t@1@ / (2 A@0@. V@c@) = ", fu, UM.Format0(Res1, 2));
        }
        else
        {
            UM.FormStr0(ref n3, str3,
                @"   P@a@ . b@1@ . t@1@ / (2 A@0@. V@c@) = ", fu, UM.Format0(Res1, 2));
        }
        if (Res1 > Res0) Res0 = Res1;
    }

/// <summary>
/// Balances the claw angle fillet welds about the angle centroid, then compares force per inch of
/// weld with the smaller of base metal and weld metal shear resistance per inch.
/// </summary>
public void USCAWeldTension(bool optLRFD, 
		float dca,float tca,float Dca,float Fexx,
		float Lca,float Pu, float Fya,float Fua)
{
	float Sresu,y1;
	string fu,FC;
	string[] IN;
	float WL,Vr,Vc;
	float[] IV;
	int[] ND;

    Commons UM = GameObject.Find("Main Camera").GetComponent<Commons>();

    // Centroid distance of an equal-leg angle from its back: the first moment t(dca² + (dca −
    // tca)·tca)/2 divided by the area t(2·dca − tca). For dca=4, tca=0.5, y1 = 17.75/15 ≈ 1.18.
    y1 = (dca * dca + (dca - tca) * tca) / (2F * (dca + dca - tca));
	UM.FormStr0 (ref n3,str3,@"-");
	UM.FormStr0 (ref n3,str3,@" * Welding between Claw Angles and Gusset Plate or Bracing*");

	// Makes Lca·y1 equal WL·(dca − y1). Since y1 never exceeds dca/2 for 0 < tca ≤ dca, the
	// divisor stays positive. Lca=6 gives WL ≈ 6·1.18/2.82 ≈ 2.52.
	WL = Lca * y1 / (dca - y1);
	FC =@" Lca x y1 / (dca - y1) =";
	IN = new string[] {"Lca", "dca", "y1" };
	IV = new float[] {Lca, dca, y1 };
	ND = new int[] {2, 2, 2 };
	fu = UM.StrFormu(FC, IN, IV, ND, 3);
	UM.FormStr0(ref n3,str3,
		@" *weld length along angle tip:*  L@w2@ = ", 
		@" L@ca@ . y@1@ / (d@ca@ - y@1@) = ", fu, UM.Format0(WL,2), " in.");

	Sresu = Lca + WL;
	// Lca2 in the formula text stands for WL.
	FC =@" Lca + Lca2 =";
	IN = new string[] {"Lca2", "Lca" };
	IV = new float[] {WL, Lca };
	ND = new int[] {2, 2 };
	fu = UM.StrFormu(FC, IN, IV, ND, 2);
	UM.FormStr0(ref n3,str3,
		@"  Effective total weld length:  L@wca@ = ", 
		@" L@ca@ + L@ca2@ = ",fu, UM.Format0(Sresu, 2), " in.");
	
	// |Pu| is divided by 4 and by the total length. Pu=100 with Lwca ≈ 8.52 gives about 2.93
	// kips/in.
	Vr = Mathf.Abs(Pu) / 4F / Sresu;
	FC =@" |Pu| / (4 x Lwca) =";
	IN = new string[] {"Lwca", "Pu" };
	IV = new float[] {Sresu, Pu };
	ND = new int[] {2, 1 };
	fu = UM.StrFormu(FC, IN, IV, ND, 2);
	UM.FormStr0(ref n3,str3,
		@" loading on welding:   V@r@ = ",
		@" P@u@ / (4 L@wca@) = ", fu, UM.Format0(Vr,2), " kips/in.");

	float V1,V2;
	// 0.707 turns the fillet leg Dca into throat thickness, and 0.6 applies to the weld metal
	// strength Fexx.
	const float CondWeld = 0.707F * 0.6F;
	if (optLRFD)
	{
		// V1 is base metal shear rupture per inch of angle and V2 is weld metal shear per inch.
		// Factor order differs from the FC text without changing the value.
		V1 = 0.6F * 0.75F  * tca * Fua;
		V2 = CondWeld * 0.75F * Dca * Fexx;
		FC =@" Min. [0.6 x 0.75 x tca x Fua, 0.6 x 0.75 x (0.707 x Dca) x Fexx]  = Min. [ Vc1, Vc2] =";
        IN = new string[] {"Dca", "Fua", "Fexx", "Vc1", "Vc2", "tca" };
        IV = new float[] {Dca, Fua, Fexx, V1, V2, tca };
        ND = new int[] {2, 0, 0, 1, 1, 3 };
        fu = UM.StrFormu(FC, IN, IV, ND, 6);
        // The smaller governs; on a tie V2 is taken, which has the same value.
        if (V1 < V2)
		    Vc = V1;
        else
		    Vc = V2;
        UM.FormStr0(ref n3, str3,
            @" Weld unit resistance:   V@c@ = ", 
            @" Min. [ 0.6 !f!. t@ca@. F@ua@ , 0.6 !f!. (0.707 D@ca@). F@exx@] = ", fu, UM.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");
	}
	else
	{
		// Same two terms, with Ω = 2 in place of φ = 0.75.
		V1 = 0.6F * tca * Fua / 2F;
		V2 = CondWeld * Dca * Fexx / 2F;
		FC =@" Min. [0.6 x tca x Fua / 2.0, 0.6 x (0.707 x Dca) x Fexx / 2.0]  = Min. [ Vc1, Vc2] =";
        IN = new string[] {"Dca", "Fua", "Fexx", "Vc1", "Vc2", "tca" };
        IV = new float[] {Dca, Fua, Fexx, V1, V2, tca };
        ND = new int[] {2, 0, 0, 1, 1, 3 };
        fu = UM.StrFormu(FC, IN, IV, ND, 6);
        if (V1 < V2)
		    Vc = V1;
        else
		    Vc = V2;
        UM.FormStr0(ref n3, str3,
            @" Weld unit resistance:   V@c@ = ", 
            @" Min. [ 0.6 t@ca@. F@ua@/&Omega; , 0.6 (0.707 D@ca@). F@exx@ /&Omega;] = ", fu, UM.Format0(Vc, 2), " kips/in. *J4-3, J2-4,5*");
	}
	
	// Both values are per inch, so the ratio is unitless; the example gives 2.93 / Vc.
	float Res1 = Vr / Vc;
	FC =@" Vr / Vc =";
	IN = new string[] {"Vr", "Vc"};
	IV = new float[] {Vr, Vc };
	ND = new int[] {2, 2 };
	fu = UM.StrFormu(FC, IN, IV, ND, 2);
	UM.FormStr0(ref n3,str3,@" V@r@ / V@c@ = ",fu, UM.Format0(Res1, 2));
	// Shares the running maximum with the block shear checks, so the worst weld or block ratio
	// ends up in Res0.
	if (Res1 > Res0) Res0 = Res1; 
}

}
