/*
 * Works through a set of steel checks for a bracing member joined by claw angles: the welds of the
 * angles, the angle tension or compression and block-shear capacity, block shear of the bracing
 * web and flanges, and the bolts through the web. Each method looks up the Commons component on
 * "Main Camera", computes resistances in mm, MPa and kN, and writes labelled formula lines through
 * cs.FormStr0, passing str3 and the counter n3 by reference. Each demand-to-resistance ratio can
 * only raise the shared field Res0, so after any sequence of calls Res0 holds the largest ratio
 * found. The methods do not call one another; call order only sets the order of report lines.
 */
using UnityEngine;
using UnityEngine.UI;                //Canvas UI

public partial class WrapPL : MonoBehaviour
{
	/// <summary>
	/// Checks the fillet welds joining one claw angle to the bracing or gusset under the force Pf
	/// (kN), taken in absolute value. Dca is the weld size in the printed formulas, and Xu and Fua
	/// are in MPa.
	/// </summary>
	public void CAWeldTension(float dca, float tca, float Dca, float Xu, float Lca, float Pf, float Fya, float Fua)
	{
		float y1, Lca2, Lw, Vf, Fr1, Fr2, Fr3, Fr, Qwca; string formu;

		// GameObject.Find returns null when no object has this name, and the chained GetComponent
		// call would then throw before any line is written.
		string[] SA; float[] SB; int[] SC; Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();     // Declear internal class "Commons"
		
		// y1 is the centroid distance from the heel of an equal-leg angle, with area t(2d − t).
		// For example, dca = 100 and tca = 10 give (10000 + 900) / (2 × 190) = 28.68 mm.
		y1 = (dca * dca + (dca - tca) * tca) / (2 * (dca + dca - tca));

		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, " * Welding between Claw Angles and Bracing or Gusset Plate*");

		// Sizes the tip weld so the two weld lines balance about the angle centroid: Lca × y1 =
		// Lca2 × (dca − y1). With Lca = 150 and y1 = 28.68, Lca2 = 150 × 28.68 / 71.32 = 60.3 mm.
		Lca2 = Lca * y1 / (dca - y1);
		// SA, SB and SC are parallel arrays of labels, values and digit settings, and the last
		// StrFormu argument is always their length.
		SA = new string[] { "Lca", "dca", "y1" }; SB = new float[] { Lca, dca, y1 }; SC = new int[] { 0, 0, 0 };
		formu  = " Lca x y1 / (dca - y1) =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 3);
		cs.FormStr0(ref n3, str3, " *weld length along angle tip:*  L@ca2@ = ", " L@ca@ . y@1@ / (d@ca@ - y@1@) = ", formu, cs.Format0(Lca2, 1), " mm");

		// A zero Lca makes Lca2 and Lw zero, and the float division below then yields Infinity, or
		// NaN when Pf is also zero.
		Lw = Lca + Lca2;
		SA = new string[] { "Lca2", "Lca" }; SB = new float[] { Lca2, Lca }; SC = new int[] { 0, 0 };
		formu  = " Lca + Lca2 =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 2);
		cs.FormStr0(ref n3, str3, "  Effective toal weld length:  L@w@ = ", " L@Dca@ + L@Dca2@) = ", formu, cs.Format0(Lw, 1), " mm");

		// Pf is converted from kN to N and shared equally by four angles, giving a line load in
		// N/mm. For example, Pf = 300 and Lw = 210.3 give 300000 / 4 / 210.3 = 356.6 N/mm.
		Vf = Mathf.Abs(Pf) * 1000 / 4 / Lw;
		SA = new string[] { "Lwca", "Pf" }; SB = new float[] { Lw, Pf }; SC = new int[] { 0, 0 };
		SC[1] = 1; // control no. of digits after point
		formu  = " |Pf| x 1000 / (4 x Lwca) =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 2);
		cs.FormStr0(ref n3, str3, " loading on welding:   V@f@ = ", " P@f@ / (4 L@wca@) = ", formu, cs.Format0(Vf, 1), " N/mm");

		// Base-metal fusion-face resistance per mm of weld. It uses the 0.67 factor twice and
		// takes the leg size Dca as the fusion width.
		Fr1 = 0.67f * 0.67f * Dca * Fua  ;
		SA = new string[] { "Dca", "Fua" }; SB = new float[] { Dca, Fua }; SC = new int[] { 0, 0 };
		formu  = " 0.67 x 0.67 x Dca x Fua =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 2);
		cs.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r1@ = ", " 0.67 !f!@w@. D@ca@. F@ua@ = ", formu, cs.Format0(Fr1, 1), " N/mm, *Cl. 13.13.2.2* ");

		// Weld-metal resistance works on the throat, 0.707 × Dca, with the electrode strength Xu.
		Fr2 = 0.67f * 0.67f * 0.707f * Dca * Xu;
		SA = new string[] { "Dca", "Xu" }; SB = new float[] { Dca, Xu }; SC = new int[] { 0, 0 };
		formu  = " 0.67 x 0.67 x (0.707 x Dca) x Xu =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 2);
		cs.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 0.67 !f!@w@ .(0.707 D@ca@).X@u@ = ", formu, cs.Format0(Fr2, 1), " N/mm, *Cl. 13.13.2.2* ");

		// Shear rupture of the angle leg uses the mean of Fya and Fua over the thickness tca, so
		// it does not depend on the weld size.
		Fr3 = 0.75f * 0.6f * tca * (Fya + Fua) / 2;
		SA = new string[] { "tca", "Fua", "Fya" }; SB = new float[] { tca, Fua, Fya }; SC = new int[] { 0, 0, 0 };
		formu  = " 0.75 x 0.6 x tca x (Fya + Fua) / 2 =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 3);
		cs.FormStr0(ref n3, str3, " Resistance for shear rupture of base metal:   V@r3@ = ", " !f!@u@ (0.6). t@ca@. (F@ya@ + F@ua@)/ 2 = ", formu, cs.Format0(Fr3, 1), " N/mm, *Cl. 13.11* ");

		// The governing weld resistance is the smallest of the three; ties keep the earlier value,
		// which is the same number.
		Fr = Fr1;
		if (Fr2 < Fr) { Fr = Fr2; }
		if (Fr3 < Fr) { Fr = Fr3; }

		SA = new string[] { "Vr1",  "Vr2",   "Vr3" }; SB = new float[] { Fr1, Fr2, Fr3}; SC = new int[] { 1, 1, 1 }; 
		formu  = " Min. [ Vr1,  Vr2,  Vr3 ] = ";
		formu  = cs.StrFormu(formu, SA, SB, SC, 3);
		cs.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@] = ", formu, cs.Format0(Fr, 2), " N/mm");

		// A ratio above 1 means the line load exceeds the weld resistance; Fr of zero gives
		// Infinity here.
		Qwca = Vf / Fr;
		SA = new string[] { "Vf", "Vr" }; SB = new float[] { Vf, Fr }; SC = new int[] { 1, 1 }; //SC[1:5] =1 control no. of digits after decimal	, pre-set SC[0] = '0'=integer
		formu  = " Vf / Vr =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 2);
		cs.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", formu, cs.Format0(Qwca, 2) );
		if (Qwca > Res0) { Res0 = Qwca; }

	}

	/// <summary>
	/// Checks one claw angle for axial capacity, tension when Pf &gt; 0 and compression otherwise,
	/// including Pf = 0. When bolt1 &gt; 0 it then checks angle block shear. Each check derives its
	/// own ratio and offers it to Res0 separately.
	/// </summary>
	void ClawAngle(float dca, float tca, float gca, float pca, float ea, int nca, float dh, float Fya, float Fua, float b1, float t1, float A0, string strNormal0, float Pf, int bolt1) 
	{
		float Qca, An, Ae, Pn, Pu, QctP, rca, Laca, Slend, fs, QctC;
		string formu;

		string[] SA; float[] SB; int[] SC; 
		Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

		// Gross area of an equal-leg angle: two legs dca × tca less the overlapping tca² corner.
		// For example, 100 × 10 gives 1900 mm². The printed label calls this Aca.
		An = 2 * dca * tca - tca * tca  ;
		rca = cs.ry0_Angle(dca, dca, tca);

		if (Pf > 0)     // Tension
		{
			cs.FormStr0(ref n3, str3, "-");
			cs.FormStr0(ref n3, str3, "  # Claw Angle Tension Capacity:# *Cl. 13.2* ");

			SA = new string[] { "tca", "dca"}; SB = new float[] { tca, dca}; SC = new int[] { 2,0 };
			formu  = " 2 x dca x tca - tca x tca =";
			formu  = cs.StrFormu(formu, SA, SB, SC, 2);
			cs.FormStr0(ref n3, str3, " gross area:  A@ca@ = ", " 2 d@ca@ .t@ca@ - t@ca@. t@ca@ = ", formu, cs.Format0(An, 0), " mm^2^" );

			// Net area deducts one hole of diameter dh through the thickness, then takes 60% as
			// effective. For example, (1900 − 10 × 22) × 0.6 = 1008 mm².
			Ae = .6f * (An - tca * dh);
			SA = new string[] { "tca", "Aca", "dh"}; SB = new float[] { tca, An, dh}; SC = new int[] { 2,0,1 };
			formu  = " 0.6 x (Aca - tca x dh) =";
			formu  = cs.StrFormu(formu, SA, SB, SC, 3);
			cs.FormStr0(ref n3, str3, " Effective net area:  A@e@ = ", " 0.6 (A@ca@ -  t@ca@ . d@h@) = ", formu, cs.Format0(Ae, 0), " mm^2^" );

			// Gross-section yielding in kN. For example, 0.9 × 1900 × 350 / 1000 = 598.5.
			Pn = .9f * An * Fya / 1000;
			SA = new string[] { "Aca", "Fya"}; SB = new float[] { An, Fya}; SC = new int[] { 0,0 };
			formu  = " 0.9 x Aca x Fya / 1,000 =";
			formu  = cs.StrFormu(formu, SA, SB, SC, 2);
			cs.FormStr0(ref n3, str3, " Yielding strength:  T@r1@ = ", " !f! . A@ca@ . F@ya@ = ", formu, cs.Format0(Pn, 0), " kN" );

			// Net-section fracture in kN. For example, 0.75 × 1008 × 450 / 1000 = 340.2, which
			// would then govern over 598.5.
			Pu = .75f * Ae * Fua / 1000;
			SA = new string[] { "Ae", "Fua"}; SB = new float[] { Ae, Fua}; SC = new int[] { 0,0 };
			formu  = " 0.75 x Ae x Fua / 1,000 =";
			formu  = cs.StrFormu(formu, SA, SB, SC, 2);
			cs.FormStr0(ref n3, str3, " Fracture strength:  T@r2@ = ", " !f!@u@ . A@e@ . F@ua@ = ", formu, cs.Format0(Pu, 0), " kN" );

			QctP = Pn;
			if (Pu < QctP){ QctP = Pu; }
			SA = new string[] { "Tr1",    "Tr2"    }; SB = new float[] { Pn, Pu       }; SC = new int[] { 0,0 };
			formu  = " Min. [ Tr1,  Tr2] =";
			formu  = cs.StrFormu(formu, SA, SB, SC, 2);
			cs.FormStr0(ref n3, str3, " Factored tensile strength of bracing:  T@r@ = ", " Min. [ T@r1@,  T@r2@] = ", formu, cs.Format0(QctP, 0), " kN" );

			// For "X" the force on one angle is |Pf| scaled by b1·t1/A0 and split over two angles.
			// Any other string splits |Pf| equally over four angles. The same two rules recur in
			// the compression and block-shear sections.
			if (strNormal0 == "X")
			{ 
				Qca = Mathf.Abs(Pf) * b1 * t1 / A0 / 2 / QctP;
				SA = new string[] { "Pf",    "Tr",   "A0", "b1", "t1" }; SB = new float[] { Pf, QctP,   A0, b1, t1 }; SC = new int[] { 1,1,1,1,1 };
				formu  = " |Pf| x b1 x t1 / (2 x A0 x Tr) =";
				formu  = cs.StrFormu(formu, SA, SB, SC, 5);
				cs.FormStr0(ref n3, str3, "  P@f@ . b@1@. t@1@ / (2 A@0@. T@r@) = ", formu, cs.Format0(Qca, 2) );
			}
			else
			{ 
				Qca = Mathf.Abs(Pf) / 4 / QctP;
				SA = new string[] { "Pf",     "Tr"     }; SB = new float[] { Pf, QctP }; SC = new int[] { 1,1 };
				formu  = " |Pf| / (4 x Tr) =";
				formu  = cs.StrFormu(formu, SA, SB, SC, 2);
				cs.FormStr0(ref n3, str3, "  P@f@ / (4 T@r@) = ", formu, cs.Format0(Qca, 2) );
			}

			if (Qca > Res0) { Res0 = Qca; }
		}
		else
		{
			cs.FormStr0(ref n3, str3, "-");
			cs.FormStr0(ref n3, str3, "  # Claw Angle Compressive Capacity:#" );

			// Effective length grows with the bolt count along the angle. For example, nca = 3 and
			// pca = 75 give 10 + 2 × 2 × 75 = 310 mm. With nca = 1 it is 10 mm.
			Laca = 10 + 2 * (nca - 1) * pca;
			SA = new string[] { "nca",    "pca"    }; SB = new float[] { nca, pca       }; SC = new int[] { 0,0 };
			formu  = " 10 + 2 x (nca - 1) x pca = ";
			formu  = cs.StrFormu(formu, SA, SB, SC, 2);
			cs.FormStr0(ref n3, str3, " Effective length for compression: L@a@ = ", " 10 + 2 (n@ca@ - 1). p@ca@ = ", formu, cs.Format0(Laca, 0), " mm");

			// Slenderness uses k = 0.75 and the radius rca from cs.ry0_Angle. An rca of zero would
			// make this Infinity.
			Slend = 0.75f * Laca / rca;
			SA = new string[] { "La",      "rca"    }; SB = new float[] { Laca, rca       }; SC = new int[] { 0, 1 };
			formu  = " 0.75 x La / rca = ";
			formu  = cs.StrFormu(formu, SA, SB, SC, 2);
			cs.FormStr0(ref n3, str3, " !r! = ", " k . L@a@ / r@ca@ = ", formu, cs.Format0(Slend, 1), "  ,   Assume:  k = 0.75 ");

			float Es0;
			Es0 = 200000;
			// Non-dimensional slenderness with E = 200000 MPa, taking Pow0 as the power shown in
			// the printed formula. For example, Slend = 50 and Fya = 350 give 50 × (350 /
			// 1973921)^0.5 ≈ 0.666.
			float la0 = Slend * Pow0((Fya / (Mathf.PI * Mathf.PI * Es0)), 0.5f);
			SA = new string[] { "Slend",   "Fya",   "Es0"    }; SB = new float[] { Slend, Fya, Es0       }; SC = new int[] { 1,0,0 };
			formu  = " Slend x [Fya / (3.14^2^ x Es0)]^0.5^ =";
			formu  = cs.StrFormu(formu, SA, SB, SC, 3);
			cs.FormStr0(ref n3, str3, " !l! = ", " !r!. [F@ya@ / (!p!^2^.E) ]^0.5^ = ", formu, cs.Format0(la0, 2) );

			// Compressive stress with n = 1.34. Continuing the example, 0.666^2.68 ≈ 0.337, and
			// 1.337^(−1/1.34) ≈ 0.805, so fs ≈ 282 MPa. As λ goes to 0, fs approaches Fya.
			fs = Fya * Pow0(1.0f + Pow0(la0, 2 * 1.34f), (-1.0f / 1.34f));
			SA = new string[] { "Fya", "la0"    }; SB = new float[] { Fya, la0}; SC = new int[] { 0,2 };
			formu  = " Fya x [1 + la0^(2 x 1.34)^ ]^(-1/1.34)^ =";
			formu  = cs.StrFormu(formu, SA, SB, SC, 2);
			cs.FormStr0(ref n3, str3, " f@s@ = ", " F@ya@. [ 1 + !l!^2n^ ]^-1/n^ = ", formu, cs.Format0(fs, 1), " MPa" );

			// Like the yielding check, this uses the gross area, here with the reduced stress fs.
			QctC = .9f * An * fs / 1000;
			SA = new string[] { "Aca",    "fs"     }; SB = new float[] { An, fs        }; SC = new int[] { 0,1 };
			formu  = " 0.9 x Aca x fs /1,000 =";
			formu  = cs.StrFormu(formu, SA, SB, SC, 2);
			cs.FormStr0(ref n3, str3, " C@r@ = ", " !f! . A@ca@ .f@s@ = ", formu, cs.Format0(QctC, 1), " kN, *Cl. 13.3.1* " );

			if (strNormal0 == "X")
			{
				Qca = Mathf.Abs(Pf) * b1 * t1 / A0 / 2 / QctC;
				SA = new string[] { "Pf",    "Cr",   "A0", "b1", "t1" }; SB = new float[] { Pf, QctC,   A0, b1, t1 }; SC = new int[] { 1,1,1,1,1 };
				formu  = " |Pf| x b1 x t1 / (2 x A0 x Cr) =";
				formu  = cs.StrFormu(formu, SA, SB, SC, 5);
				cs.FormStr0(ref n3, str3, "  P@f@ . b@1@. t@1@ / (2 A@0@. C@r@) = ", formu, cs.Format0(Qca, 2) );
			}
			else
			{
				Qca = Mathf.Abs(Pf) / 4 / QctC;
				SA = new string[] { "Pf",     "Cr"     }; SB = new float[] { Pf, QctC }; SC = new int[] { 1,1 };
				formu  = " |Pf| / (4 x Cr) =";
				formu  = cs.StrFormu(formu, SA, SB, SC, 2);
				cs.FormStr0(ref n3, str3, "  P@f@ / (4 C@r@) = ", formu, cs.Format0(Qca, 2) );
			}

			if (Qca > Res0) { Res0 = Qca; }
		}

		// Block shear runs only when bolt1 is positive, so for zero or negative bolt1 no
		// block-shear lines are written and Res0 is not touched by this part.
		if (bolt1 > 0)
		{
			cs.FormStr0(ref n3, str3, "-");
			cs.FormStr0(ref n3, str3, "  # Claw Angle Block Shear # *Cl. 13.11(a)* "); 

			// Shear path along one bolt line: the pitch spans between nca bolts plus the end
			// distance ea, times the thickness.
			float Agv = ((nca - 1) * pca + ea) * tca;
			SA = new string[] { "nca",  "pca",  "ea", "tca" }; SB = new float[] { nca, pca,  ea, tca }; SC = new int[] { 0,0,1,2 };
			formu  = " [(nca - 1) x pca + ea] x tca = ";
			formu  = cs.StrFormu(formu, SA, SB, SC, 4);
			cs.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " [(n@ca@ - 1). p@ca@ + e@a@] . t@ca@  = ", formu, cs.Format0(Agv, 1), " mm^2^" );

			float Ant;
			// Tension path from the bolt gauge line to the leg tip, less half a hole.
			Ant = (dca - gca - dh / 2) * tca;
			SA = new string[] { "dca",  "dh",  "tca", "gca" }; SB = new float[] { dca, dh,  tca, gca }; SC = new int[] { 0,1,2,0 };
			formu  = " (dca - gca - dh/2) x tca =";
			formu  = cs.StrFormu(formu, SA, SB, SC, 4);
			cs.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (d@ca@ - g@ca@ - d@h@/2) . t@ca@ = ", formu, cs.Format0(Ant, 1), " mm^2^" );

			float QrClaw;
			// The tension term here carries a factor of 0.6, while the web and flange block-shear
			// checks below use 1.0. Both shear terms use the mean of yield and ultimate strength.
			// The result is in kN.
			QrClaw = .75f * (0.6f * Ant * Fua + 0.6f * Agv * (Fya + Fua) / 2) / 1000;
			SA = new string[] { "Ant",  "Fua",  "Agv", "Fya" }; SB = new float[] { Ant, Fua,  Agv, Fya }; SC = new int[] { 1,0,1,0 };
			formu  = " 0.75 x [0.6 x Ant x Fua + 0.6 x Agv x (Fya + Fua)/2 ] / 1,000 =";
			formu  = cs.StrFormu(formu, SA, SB, SC, 4);
			cs.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@. [U@t@. A@nt@ . F@ua@ + 0.6 A@gv@ . (F@ya@ + F@ua)/2 ] = ", formu, cs.Format0(QrClaw, 1), " kN" );

			if (strNormal0 == "X")
			{
				Qca = Mathf.Abs(Pf) * b1 * t1 / A0 / 2 / QrClaw;
				SA = new string[] { "Pf",    "Vr",   "A0", "b1", "t1" }; SB = new float[] { Pf, QrClaw,   A0, b1, t1 }; SC = new int[] { 1,1,1,1,1 };
				formu  = " |Pf| x b1 x t1 / (2 x A0 x Vr) =";
				formu  = cs.StrFormu(formu, SA, SB, SC, 5);
				cs.FormStr0(ref n3, str3, "  P@f@ . b@1@. t@1@ / (2 A@0@. V@r@) = ", formu, cs.Format0(Qca, 2) );
			}
			else
			{
				Qca = Mathf.Abs(Pf) / 4 / QrClaw;
				SA = new string[] { "Pf",     "Vr"     }; SB = new float[] { Pf, QrClaw }; SC = new int[] { 1,1 };
				formu  = " |Pf| / (4 x Vr) =";
				formu  = cs.StrFormu(formu, SA, SB, SC, 2);
				cs.FormStr0(ref n3, str3, "  P@f@ / (4 V@r@) = ", formu, cs.Format0(Qca, 2) );
			}

			if (Qca > Res0) { Res0 = Qca; }
		}		
	}

	/// <summary>
	/// Block shear of the bracing web taken by the bolts of both claw angles. The full |Pf| is
	/// compared to the web resistance, with no split among angles.
	/// </summary>
	void CAWebBlockShear(int nca, float gca, float pca, float tp, float eb, float b1, float w1, float dh, float Fy, float Fu, float Pf)
	{
		///////////////////////////////////////////
		//	Bracing Web Block Shear					 //
		///////////////////////////////////////////
		float Agv_web, Ant_web, QrWeb, Qca;
		string formu;

		string[] SA; float[] SB; int[] SC; Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, "  # Block Shear for Bracing Web with Claw Angles:#  *Cl. 13.11* ");

		// Two shear planes, one per bolt line, each running over nca − 1 pitches plus the end
		// distance eb, through web thickness w1. For example, nca = 3, pca = 75, eb = 40 and w1 =
		// 8 give 2 × 190 × 8 = 3040 mm².
		Agv_web = 2 * ((nca - 1) * pca + eb) * w1;
		SA = new string[] { "nca",  "pca",  "eb", "w1" }; SB = new float[] { nca, pca,  eb, w1 }; SC = new int[] { 0,0,0,1 };
		formu  = "  2 x [(nca - 1) x pca + eb] x w1 = ";
		formu  = cs.StrFormu(formu, SA, SB, SC, 4);
		cs.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@ca@ - 1). p@ca@ + e@b@] . w@1@  = ", formu, cs.Format0(Agv_web, 1), " mm^2^" );

		// The tension width spans the two bolt gauge lines on either side of the gusset, tp + 2
		// gca, less two half holes. For example, (12 + 110 − 22) × 8 = 800 mm².
		Ant_web = (tp + 2 * gca - dh) * w1;
		SA = new string[] { "dh", "w1", "gca" , "tp"}; SB = new float[] { dh, w1, gca, tp}; SC = new int[] { 1,1,0,0 };
		formu  = " (tp + 2 x gca - dh) x w1 =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 4);
		cs.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (t@p@ + 2g@ca@ - d@h@). w@1@ = ", formu, cs.Format0(Ant_web, 1), " mm^2^" );

		// With Fy = 350 and Fu = 450 the example gives 0.75 × (800 × 450 + 0.6 × 3040 × 400) /
		// 1000 = 817.2 kN.
		QrWeb = .75f * (1.0f * Ant_web * Fu + 0.6f * Agv_web * (Fy + Fu) / 2) / 1000;
		SA = new string[] { "Ant",  "Fu",  "Agv", "Fy" }; SB = new float[] { Ant_web, Fu,  Agv_web, Fy }; SC = new int[] { 1,0,1,0 };
		formu  = " 0.75 x [1.0 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 4);
		cs.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@ . [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", formu, cs.Format0(QrWeb, 1), " kN" );

		Qca = Mathf.Abs(Pf) / QrWeb;
		SA = new string[] { "Pf",     "Vr"     }; SB = new float[] { Pf, QrWeb     }; SC = new int[] { 1,1 };
		formu  = " |Pf| / Vr =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 2);
		cs.FormStr0(ref n3, str3, " P@f@ / V@r@ = ", formu, cs.Format0(Qca, 2) );

		if (Qca > Res0) { Res0 = Qca; }
	}

	/// <summary>
	/// Block shear of the bracing flanges beside the claw angles. The structure is the same as the
	/// web check, with flange thickness t1 and the flange share of the force.
	/// </summary>
	void CAFlangeBlockShear(int nca, float gca, float pca, float tp, float eb, float b1, float t1, float dh, float Fy, float Fu, float A0, float Pf)
	{
		///////////////////////////////////////////
		//	Bracing Flange Block Shear					 //
		///////////////////////////////////////////

		float Agv_Flange, Ant_Flange, QrFlange, Qca; string formu;

		string[] SA; float[] SB; int[] SC; Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, "  # Block Shear for Bracing Flanges with Claw Angles:#  *Cl. 13.11* ");

		Agv_Flange = 2 * ((nca - 1) * pca + eb) * t1;
		SA = new string[] { "nca",  "pca",  "eb", "t1" }; SB = new float[] { nca, pca,  eb, t1 }; SC = new int[] { 0,0,0,1 };
		formu  = "  2 x [(nca - 1) x pca + eb] x t1 = ";
		formu  = cs.StrFormu(formu, SA, SB, SC, 4);
		cs.FormStr0(ref n3, str3, " Gross area in shear for block failure:   A@gv@ = ", " 2[(n@ca@ - 1). p@ca@ + e@b@] . t@1@  = ", formu, cs.Format0(Agv_Flange, 1), " mm^2^" );

		// The tension width is the flange width left outside the two gauge lines, b1 − tp − 2 gca,
		// less one hole. A narrow flange can make this negative, which lowers QrFlange.
		Ant_Flange = (b1 - tp - 2 * gca - dh) * t1;
		SA = new string[] { "dh", "t1", "gca" , "b1", "tp"}; SB = new float[] { dh, t1, gca, b1, tp }; SC = new int[] { 1,1,0,0,1 };
		formu  = " (b1 - tp - 2 x gca - dh) x t1 =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 5);
		cs.FormStr0(ref n3, str3, " Net area in tension for block failure:  A@nt@ = ", " (b@1@ - t@p@ -2g@ca@ - d@h@). t@1@ = ", formu, cs.Format0(Ant_Flange, 1), " mm^2^" );

		QrFlange = .75f * (1.0f * Ant_Flange * Fu + 0.6f * Agv_Flange * (Fy + Fu) / 2) / 1000;
		SA = new string[] { "Ant",  "Fu",  "Agv", "Fy" }; SB = new float[] { Ant_Flange, Fu,  Agv_Flange, Fy }; SC = new int[] { 1,0,1,0 };
		formu  = " 0.75 x [1.0 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 4);
		cs.FormStr0(ref n3, str3, " V@r@ = ", " !f!@u@ . [U@t@. A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ", formu, cs.Format0(QrFlange, 1), " kN" );

		// Unlike ClawAngle, the flange share b1·t1/A0 of |Pf| is neither halved nor quartered
		// here.
		Qca = Mathf.Abs(Pf) * b1 * t1 / A0 / QrFlange;
		SA = new string[] { "Pf",    "Vr",   "A0", "b1", "t1" }; SB = new float[] { Pf, QrFlange,   A0, b1, t1 }; SC = new int[] { 1,1,1,1,1 };
		formu  = " |Pf| x b1 x t1 / (A0 x Vr) =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 5);
		cs.FormStr0(ref n3, str3, " P@f@. b@1@ .t@1@ / (A@0@ . V@r@) = ", formu, cs.Format0(Qca, 2) );

		if (Qca > Res0) { Res0 = Qca; }
	}

	/// <summary>
	/// Checks one bolt through the claw angles and bracing web. It compares the bolt's share of
	/// |Pf| with the smallest of seven per-bolt resistances in kN.
	/// </summary>
	void CAWebBolt(float tca, float ea, float w1, int nca, float d0, float tp, float Fyp, float Fup, float Fy, float Fu, float Fya, float Fua, float Fub, float Pf)
	{
		float Qbolt, Qca; string formu;

		string[] SA; float[] SB; int[] SC; Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, "  # Check Bolts between Claw Angles and Bracing Web#");

		float Vfb;
		// |Pf| is spread over 2·nca bolts. For example, Pf = 300 and nca = 3 give 50 kN per bolt.
		// A zero nca makes this Infinity.
		Vfb = Mathf.Abs(Pf) / nca / 2;
		SA = new string[] { "Pf", "nca" }; SB = new float[] { Pf, nca }; SC = new int[] { 1,0 };
		formu  = " |Pf| / (2 x nca) = ";
		formu  = cs.StrFormu(formu, SA, SB, SC, 2);
		cs.FormStr0(ref n3, str3, " V@fb@ = ", " P@f@ / (2 n@ca@) = ", formu, cs.Format0(Vfb, 1), " kN");

		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, "  * Bolt Shear Resistance * ");

		float Pbolt;
		// The factors follow the printed label in order: 2, 0.6, φb = 0.8, 1 and 0.7. The bolt
		// area uses π·d0²/4, and /1000 gives kN. For example, d0 = 20 and Fub = 825 give 0.672 ×
		// 825 × 314.16 / 1000 = 174.2 kN.
		Pbolt = 2 * 0.6f * 0.8f * 1f * 0.7f * Fub * Mathf.PI * d0 * d0 / 4000;
		SA = new string[] { "Fub", "d0" }; SB = new float[] { Fub, d0 }; SC = new int[] { 0,1 };
		formu  = " 2 x 0.6 x 0.8 x 1 x 0.7 x Fub x 3.14 x d0^2^ / 4 x 0.001 =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 2);
		cs.FormStr0(ref n3, str3, " V@rb1@ = ", " 2 (0.6) !f!@b@ (1)(0.7) F@ub@.!p!.d@0@^2^ / 4 = ", formu, cs.Format0( Pbolt, 0), " kN, *Cl. 13.12.1.2* ");

		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, "  * Angle Bearing Resistance * ");

		float Pca_bearing;	
		// Bearing on the angles is twice the single-plate bearing 3 φbr t d Fu, matching the
		// leading 2 in the printed formula.
		Pca_bearing = 2 * 3 * 0.8f * tca * d0 * Fua / 1000;
		SA = new string[] { "tca", "d0", "Fua" }; SB = new float[] { tca, d0, Fua }; SC = new int[] { 2,1,0 };
		formu  = " 2 x 3  x 0.8 x tca x d0 x Fua /1,000 = ";
		formu  = cs.StrFormu(formu, SA, SB, SC, 3);
		cs.FormStr0(ref n3, str3, " V@rb2@ = ", " 2 (3) !f!@br@. t@ca@. d@0@. F@ua@  = ", formu, cs.Format0(Pca_bearing, 0), " kN, *Cl. 13.12.1.2* ");

		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, "  * Bracing Bearing Resistance * ");

		float Pb_bearing;
		// Bearing on the web uses a single thickness w1 and the bracing Fu.
		Pb_bearing = 3 * 0.8f * w1 * d0 * Fu / 1000;
		SA = new string[] { "w1", "d0", "Fu" }; SB = new float[] { w1, d0, Fu }; SC = new int[] { 1,1,0 };
		formu  = " 3 x 0.8 x w1 x d0 x Fu /1,000 = ";
		formu  = cs.StrFormu(formu, SA, SB, SC, 3);
		cs.FormStr0(ref n3, str3, " V@rb3@ = ", " 3!f!@br@. w@1@. d@0@. F@u@  = ", formu, cs.Format0(Pb_bearing, 0), " kN, *Cl. 13.12.1.2* ");

		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Angle Edge * ");

		float Pa_tearout;
		// The divisor 2000 combines the mean (Fya + Fua)/2 with the N-to-kN conversion. The extra
		// leading 2 relative to the bracing tear-out below matches the doubling used in angle
		// bearing.
		Pa_tearout = 2 * 2 * 0.6f * 0.75f * ea * tca * (Fya + Fua) / 2000;
		SA = new string[] { "tca",  "Fya",  "Fua", "ea" }; SB = new float[] { tca, Fya,  Fua, ea }; SC = new int[] { 2,0,0,1 };
		formu  = " 2 x 2 x 0.6 x 0.75 x ea x tca x (Fya + Fua) / 2,000 = ";
		formu  = cs.StrFormu(formu, SA, SB, SC, 4);
		cs.FormStr0(ref n3, str3, " V@rb4@ = ", " 2 (2) (0.6)!f!@u@ . e@a@ . t@ca@. (F@ya@ + F@ua@)/2 = ", formu, cs.Format0(Pa_tearout, 0), " kN, *Cl. 13.11* ");

		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");

		float Pb_tearout;
		// Bracing tear-out uses the same end distance ea as the angle check, with web thickness
		// w1.
		Pb_tearout = 2 * 0.6f * 0.75f * ea * w1 * (Fy + Fu) / 2000;
		SA = new string[] { "w1",  "Fy",  "Fu", "ea" }; SB = new float[] { w1, Fy,  Fu, ea }; SC = new int[] { 1,0,0,1 };
		formu  = " 2 x 0.6 x 0.75 x ea x w1 x (Fy + Fu) / 2,000 = ";
		formu  = cs.StrFormu(formu, SA, SB, SC, 4);
		cs.FormStr0(ref n3, str3, " V@rb5@ = ", " 2(0.6).!f!@u@. e@a@ . w@1@. (F@y@ + F@u@)/2 = ", formu, cs.Format0(Pb_tearout, 0), " kN, *Cl. 13.11*");

		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, "  * Gusset Plate Bearing Resistance * ");

		float P_tp_bearing;
		// Gusset bearing uses the plate thickness tp and plate ultimate strength Fup.
		P_tp_bearing = 3 * 0.8f * tp * d0 * Fup / 1000;
		SA = new string[] { "tp", "d0", "Fup" }; SB = new float[] { tp, d0, Fup }; SC = new int[] { 1,1,0 };
		formu  = " 3 x 0.8 x tp x d0 x Fup /1,000 = ";
		formu  = cs.StrFormu(formu, SA, SB, SC, 3);
		cs.FormStr0(ref n3, str3, " V@rb6@ = ", " 3!f!@br@. t@p@. d@0@. F@up@  = ", formu, cs.Format0(P_tp_bearing, 0), " kN, *Cl. 13.12.1.2* ");

		cs.FormStr0(ref n3, str3, "-");
		cs.FormStr0(ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");

		float P_tp_tearout;
		// Gusset tear-out uses the plate strengths Fyp and Fup, with the same end distance ea.
		P_tp_tearout = 2 * 0.6f * 0.75f * ea * tp * (Fyp + Fup) / 2000;
		SA = new string[] { "tp",  "Fyp",  "Fup", "ea" }; SB = new float[] { tp, Fyp,  Fup, ea }; SC = new int[] { 1,0,0,1 };
		formu  = " 2 x 0.6 x 0.75 x ea x tp x (Fyp + Fup) / 2,000 = ";
		formu  = cs.StrFormu(formu, SA, SB, SC, 4);
		cs.FormStr0(ref n3, str3, " V@rb7@ = ", " 2(0.6).!f!@u@. e@a@ . t@p@. (F@yp@ + F@up@)/2 = ", formu, cs.Format0(P_tp_tearout, 0), " kN, *Cl. 13.11*");
		cs.FormStr0(ref n3, str3, "-");

		// The running minimum keeps the lowest of the seven resistances. It is printed alongside
		// all seven so the governing mode can be read off the report.
		Qbolt = Pbolt;
		if (Pca_bearing < Qbolt) { Qbolt = Pca_bearing; }
		if (Pb_bearing < Qbolt) { Qbolt  = Pb_bearing;}
		if (Pa_tearout < Qbolt) { Qbolt = Pa_tearout;}
		if (Pb_tearout < Qbolt) { Qbolt = Pb_tearout;}
		if (P_tp_bearing < Qbolt) { Qbolt = P_tp_bearing;}
		if (P_tp_tearout < Qbolt) { Qbolt = P_tp_tearout; }
		SA = new string[] { "Vrb1",    "Vrb2",    "Vrb3", "Vrb4",   "Vrb5", "Vrb6",    "Vrb7"    }; SB = new float[] { Pbolt, Pca_bearing, Pb_bearing, Pa_tearout, Pb_tearout, P_tp_bearing, P_tp_tearout }; SC = new int[] { 0,0,0,0,0,0,0 };
		formu  = " Min. [ Vrb1,  Vrb2, Vrb3,  Vrb4,  Vrb5, Vrb6, Vrb7] =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 7);
		cs.FormStr0(ref n3, str3, " Shear resistance for one bolt:  V@rb@ = ", " Min. [V@rb1@,  V@rb2@,  V@rb3@,  V@rb4@, V@rb5@,  V@rb6@, V@rb7@ ] = ", formu, cs.Format0(Qbolt, 1), " kN" );

		cs.FormStr0(ref n3, str3, "-");
		// A ratio above 1 means the per-bolt force exceeds the governing resistance. Like every
		// other check, it only replaces Res0 when it is larger.
		Qca = Vfb / Qbolt;
		SA = new string[] { "Vfb",    "Vrb"    }; SB = new float[] { Vfb, Qbolt    }; SC = new int[] { 1,1 };
		formu  = " Vfb / Vrb =";
		formu  = cs.StrFormu(formu, SA, SB, SC, 2);
		cs.FormStr0(ref n3, str3, " C@fb@ / V@rb@ = ", formu, cs.Format0(Qca, 2) );
		if (Qca > Res0) { Res0 = Qca; }
	}
}
