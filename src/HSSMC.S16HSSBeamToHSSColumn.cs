/*
 * Checks a joint where a hollow-section beam frames into a hollow-section column: it works out the
 * joint's axial capacity, its in-plane and out-of-plane bending capacities, and a combined
 * utilisation ratio for the beam forces. Each step computes a value and also writes a formula line
 * to the report. To do that it builds a symbolic formula string plus parallel name/value arrays,
 * has StrFormu substitute them, and has FormStr0 append the result through the n3 and str3
 * members. Results flow forward in order: Fk from the side-wall check and be from the
 * effective-width check are reused by the out-of-plane moments. The final ratio can only raise the
 * shared Res1.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class HSSMC : MonoBehaviour {
    /// <summary>
    /// Units follow the report text: forces in kN, moments in kN.m (scaled by 1000 and 10^6 below
    /// to N and N.mm), lengths in mm and stresses in MPa. A negative Nfc means column compression.
    /// Beta picks the branches at 0.85, 1 and 1 - 1/Gama, so Gama must be non-zero. Beta must also
    /// be non-zero whenever the column is in compression.
    /// </summary>
    void HSStoHSS(float Beta, float Gama, float Fyc, float d0, float b0, float tc, float Ac, float Sc,
				  float Fyb, float d1, float b1, float tb, float Zx, float Zy,
                  float Nfc, float Mfc, float Nfb, float Mfb, float Mfbo)
	{
		// The scene must contain an object named "Main Camera" carrying a Commons component;
		// otherwise Find returns null and GetComponent throws before any report line is written.
		Commons c23= GameObject.Find ("Main Camera").GetComponent<Commons>();

		c23.FormStr0 (ref n3, str3, "-");
		c23.FormStr0 (ref n3, str3, "# Axial Capacity of Beam #");
		c23.FormStr0 (ref n3, str3, "-");
		
		c23.FormStr0 (ref n3, str3, " *  Factor of Forces in Column: f(n) * ");
		string[] Dstring0;
		float[] Dvalue0;
		int[] DSvalue0;
		string strFunction0;
		string StrOut0;
		float n;
		float Pry;
		// Compression uses the reduction factor below; tension (Nfc >= 0) fixes f(n) at 1 with no
		// calculation.
		if (Nfc < 0) {
			c23.FormStr0 (ref n3, str3, " Column in Compression ");
			// Both terms are normalised by yield: the axial force goes from kN to N, and the
			// moment from kN.m to N.mm. Example: Nfc = -500, Ac = 4000, Fyc = 350 gives -0.357.
			// Mfc = 10, Sc = 200000 gives 0.143, so n = -0.357 - 0.143 = -0.50. A positive column
			// moment makes n more negative.
			float Nc = Nfc * 1000 / (Ac * Fyc) - Mfc * Mathf.Pow (10, 6) / (Sc * Fyc);
			strFunction0 = " Nfc x 1000 / (Ac x Fyc) - Mfc x 10^6^ / (Sc x Fyc) =";
			Dstring0 = new string[]{ "Nfc", "Mfc", "Fyc", "Ac", "Sc" };
			Dvalue0 = new float[]{ Nfc, Mfc, Fyc, Ac, Sc };
			DSvalue0 = new int[]{ 1, 1, 0, 0, 0 };
			// The three arrays are matched by position, and the count passed last equals their
			// length. Every StrFormu call below follows this pattern.
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,5);
			c23.FormStr0(ref n3,str3," n = "," N@fc@ / (A@c@ . F@yc@) - M@fc@ / (S@c@. F@yc@) = ",StrOut0, c23.Format0(Nc,2)," ,Table 3.3");
			
			// Example: n = -0.5 and Beta = 0.5 give 1.3 - 0.4 = 0.90. A small n such as -0.1 gives
			// 1.22, which the cap below brings down to 1.0.
			Pry = 1.3f + 0.4f * Nc / Beta;
			strFunction0 = " 1.3 + 0.4 x n / Beta =";
			Dstring0 = new string[]{ "n", "Beta" };
			Dvalue0 = new float[]{ Nc, Beta };
			DSvalue0 = new int[]{ 2, 2 };
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,2);
			c23.FormStr0(ref n3,str3," f(n) = "," 1.3 + 0.4 n / !b! = ",StrOut0, c23.Format0(Pry,2)," ,Table 3.3");
			if (Pry > 1) {
				Pry = 1;
				c23.FormStr0 (ref n3, str3, " f(n) <= 1.0,  then, f(n)= 1.0 ");
			}
		} else {
			c23.FormStr0 (ref n3, str3, " Column in Tension, f(n)= 1.0 ");
			Pry = 1;
		}
		
		
		c23.FormStr0 (ref n3, str3, "-");
		float h, Nry1, Da, Ny2, DM1, MNb1, My1, MDy1, Nr1, Res3;
		// The ratio d1/b0 is used only in the Nr11 face-yielding formulas.
		float hnn = d1 / b0;
		strFunction0 = " d1 / b0 ="; 
		Dstring0 = new string[]{ "d1", "b0" }; 
		Dvalue0 = new float[]{ d1, b0 }; 
		DSvalue0 = new int[]{ 2, 2 };
		StrOut0 = c23.StrFormu (strFunction0, Dstring0, Dvalue0, DSvalue0, 2);
		c23.FormStr0 (ref n3, str3, " !h! = ", " d@1@ / b@0@ = ", StrOut0, c23.Format0 (hnn, 2));
		if (Beta <= 0.85f) {
			c23.FormStr0(ref n3,str3," * Column Face Yielding * (!b!<= 0.85) ");
			// Mathf.Sin(Mathf.PI / 2) is 1, so the sin(90) divisions leave the value unchanged and
			// only mirror the printed formula. Dividing by 1000 turns N into kN.
			h = Fyc * tc * tc * (2 * hnn / Mathf.Sin (Mathf.PI / 2) + 4 * Pow0 (1 - Beta, 0.5f))
					* Pry / Mathf.Sin (Mathf.PI / 2) / (1 - Beta) / 1000;
			strFunction0 = " Fyc  x tc^2^ x [2 x Ata / sin(90) + 4 x (1 - Beta)^0.5^] x fn / [ sin(90) x (1- Beta) x 1000] =";
			Dstring0 = new string[]{ "Fyc", "tc", "Beta", "fn", "Ata" }; 
			Dvalue0 = new float[]{ Fyc, tc, Beta, Pry, hnn }; 
			DSvalue0 = new int[]{ 0, 1, 2, 2, 2 };
			StrOut0 = c23.StrFormu (strFunction0, Dstring0, Dvalue0, DSvalue0, 5);
			c23.FormStr0(ref n3,str3," N@r11@ = "," F@yc@ .t@c@^2^ .[2!h! / sin(90) + 4(1 - !b!)^0.5^] . f(n) / [ sin(90) .(1- !b!)] = ",StrOut0,c23.Format0(h,0)," kN, Table 3.3");
		} else {
			c23.FormStr0(ref n3,str3," * Column Face Yielding * (!b! > 0.85) ");
			// Above 0.85, Beta is held at 0.85 in this formula, so the 1 - Beta divisor stays at
			// 0.15 instead of falling towards zero as Beta nears 1.
			h = Fyc * tc * tc * (2 * hnn / Mathf.Sin (Mathf.PI / 2) + 4 * Pow0 (1 - 0.85f, 0.5f))
					* Pry / Mathf.Sin (Mathf.PI / 2) / (1-0.85f) / 1000;
			strFunction0 = " Fyc  x tc^2^ x [2 x Ata / sin(90) + 4 x (1 - 0.85)^0.5^] x fn / [ sin(90) x (1- 0.85) x 1000] =";
			Dstring0 = new string[]{ "Fyc", "tc", "fn", "Ata" }; 
			Dvalue0 = new float[]{ Fyc, tc, Pry, hnn }; 
			DSvalue0 = new int[]{ 0, 1, 2, 2 };
			StrOut0 = c23.StrFormu (strFunction0, Dstring0, Dvalue0, DSvalue0, 4);
			c23.FormStr0(ref n3,str3," N@r11@ = "," F@yc@ .t@c@^2^ .[2!h! / sin(90) + 4(1 - !b!)^0.5^] . f(n) / [ sin(90) .(1- !b!)] = ",StrOut0,c23.Format0(h,0)," kN, Table 3.3");
		}
		c23.FormStr0(ref n3,str3," * Column Side WAll Failure * ");
		// The modulus in MPa is used only in the slenderness term for a compressed column.
		float Es = 200000;
		// The Fk value stored in n is reused later by the out-of-plane side-wall moment Ro3, so
		// both paths must set it.
		if (Nfc >= 0) {
			n = Fyc;
			c23.FormStr0(ref n3,str3," F@k@ = F@yc@ = ",Fyc.ToString());
		} else {
			// Example: d0 = 200 and tc = 10 give 3.46 x (20 - 2) = 62.28, because the sin(90) root
			// is 1.
			Nry1 = 3.46f * (d0 / tc - 2) / Pow0 (Mathf.Sin (Mathf.PI / 2), 0.5f);
			strFunction0 = " 3.46 x (d0 / tc - 2) / sin^0.5^(90) ="; 
			Dstring0 = new string[]{ "tc", "d0" }; 
			Dvalue0 = new float[]{ tc, d0 }; 
			DSvalue0 = new int[]{ 1, 0 };
			StrOut0 = c23.StrFormu (strFunction0, Dstring0, Dvalue0, DSvalue0, 2);
			c23.FormStr0 (ref n3, str3, " K@rL@ = ", " 3.46 (d@0@/t@c@ - 2) / sin^0.5^(90) = ", StrOut0, c23.Format0 (Nry1, 2), " , Table 3.3");
			
			// Continuing the example with Fyc = 350: 62.28 / pi x (350 / 200000)^0.5 = 19.82 x
			// 0.0418, about 0.83.
			Da = Nry1 / Mathf.PI * Pow0 (Fyc / Es, 0.5f);
			strFunction0 = " (krL / 3.14) x (Fyc / 2x10^5^)^0.5^ =";
			Dstring0 = new string[]{ "krL", "Fyc" };
			Dvalue0 = new float[]{ Nry1, Fyc };
			DSvalue0 = new int[]{ 2, 0};
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,2);
			c23.FormStr0(ref n3,str3," !l! = "," (K@rL@ / !p!) .(F@yc@ / E@s@)^0.5^ = ",StrOut0, c23.Format0(Da,2)," , S16.1, Cl. 13.3.1");

			// The exponent -1/1.34f is computed in float arithmetic. Example: lambda = 1 gives (1
			// + 1)^(-0.746), about 0.596, so Fyc = 350 gives Fk of about 209 MPa.
			n = Fyc * Pow0 (1+Pow0 (Da, 2.68f), -1/1.34f);
			strFunction0 = " Fyc x [1 + Lamda^2.68^]^(-1/1.34)^ =";
			Dstring0 = new string[]{ "Lamda", "Fyc" };
			Dvalue0 = new float[]{ Da, Fyc };
			DSvalue0 = new int[]{ 2, 0};
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,2);
			c23.FormStr0(ref n3,str3," F@k@ = "," F@yc@ . [1 + !l!^2.68^]^(-1/1.34)^ = ",StrOut0, c23.Format0(n,0)," MPa, S16.1, Cl. 13.3.1, Table 3.3");
		}
		
		// Side-wall capacity from Fk over a bearing length of d1 plus 5 tc on each of the two
		// walls, converted to kN.
		Ny2 = 2 * n * tc * (d1 / Mathf.Sin(Mathf.PI/ 2) + 5 * tc ) / Mathf.Sin(Mathf.PI/ 2) /1000;
		strFunction0 = " 2 x Fk  x tc x [d1 / sin(90) + 5 x tc] / [ sin(90) x 1000] =";
		Dstring0 = new string[]{ "Fk", "tc", "d1" }; 
		Dvalue0 = new float[]{ n, tc, d1 }; 
		DSvalue0 = new int[]{ 0, 1,0 };
		StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,3);
		c23.FormStr0(ref n3,str3," N@r12@ = "," 2 F@k@ .t@c@ .[d@1@ / sin(90) + 4 t@c@] / sin(90) = ",StrOut0, c23.Format0(Ny2,0)," kN, Table 3.3");
		
		
		// Nr1 blends the two limits. It is face yielding up to Beta 0.85, side wall from 1, and
		// linear between them. Example: Beta = 0.9, Nr11 = 200 and Nr12 = 500 give 200 + 300 x
		// 0.05 / 0.15 = 300 kN.
		if (Beta <= 0.85f) {
			Nr1 = h;
			c23.FormStr0 (ref n3, str3, " !b!<= 0.85:  N@r1@ = ", " N@r11@ = ", c23.Format0 (Nr1, 0), " kN");
		} else if (Beta >= 1) {
			Nr1 = Ny2;
			c23.FormStr0 (ref n3, str3, " !b! >= 1:  N@r1@ = ", " N@r12@ = ", c23.Format0 (Nr1, 0), " kN");
		} else {
			
			Nr1 = h + (Ny2 - h) * (Beta - 0.85f) / (1 - 0.85f);
			strFunction0 = " Nr11 + (Nr12 - Nr11) x (Beta - 0.85) / (1 - 0.85) ="; 
			Dstring0 = new string[]{ "Nr11", "Nr12", "Beta" }; 
			Dvalue0 = new float[]{ h, Ny2, Beta }; 
			DSvalue0 = new int[]{ 0, 0, 2 };
			StrOut0 = c23.StrFormu (strFunction0, Dstring0, Dvalue0, DSvalue0, 3);
			c23.FormStr0 (ref n3, str3, " 0.85 < !b! < 1:  N@r1@ = ", " N@r11@ + (N@r12@ - N@r11@).(!b! - 0.85) / (1 - 0.85) = ", StrOut0, c23.Format0 (Nr1, 0), " kN");
		}
		
		if (Beta > 0.85f) {
			c23.FormStr0(ref n3,str3," * Basis:  Effective Width *  (!b! > 0.85) ");
			// Example: b0 = 200, tc = 10, Fyc = Fyb = 350, tb = 10 and b1 = 150 give 0.5 x 1 x 150
			// = 75 mm. The width is then capped at b1.
			DM1 = 10 / (b0 / tc) * (Fyc * tc) / (Fyb * tb) * b1;
			strFunction0 = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb x tb) x b1 ="; 
			Dstring0 = new string[]{ "b0", "tc", "tb", "b1", "Fyc", "Fyb" }; 
			Dvalue0 = new float[]{ b0, tc, tb, b1, Fyc, Fyb }; DSvalue0 = new int[]{ 0, 1,1, 0, 0,0 };
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,6);
			c23.FormStr0(ref n3,str3," b@e@ = "," 10 / (b@0@ / t@c@) .(F@yc@ .t@c@) / (F@yb@ .t@b@) .b@1@ = ",StrOut0, c23.Format0(DM1,0)," mm,Table 3.3");
			if (DM1 > b1) {
				DM1 = b1;
				c23.FormStr0(ref n3,str3," b@e@ <= b@1@,  then, b@e@ = b@1@ ");
			}
			
			My1 = Fyb * tb * (2 * d1 - 4 * tb + 2 * DM1) / 1000;
			strFunction0 = " Fyb x tb x [2 x d1 - 4 x tb + 2 x be] / 1000 ="; 
			Dstring0 = new string[]{ "Fyb", "tb", "d1", "be" }; Dvalue0 = new float[]{ Fyb, tb, d1, DM1 }; 
			DSvalue0 = new int[]{ 0, 1,0,0 };
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,4);
			c23.FormStr0(ref n3,str3,"   N@r2@ = "," F@yb@. t@b@ .[2 d@1@ - 4 t@b@ + 2 b@e@] = ",StrOut0, c23.Format0(My1,0)," kN, Table 3.3");
			
		} else {
			// This zero is never read as a capacity, because the Beta <= 0.85 branch of the final
			// selection uses Nr1 alone.
			My1 = 0;
		}
		
		// Example: Gama = 10 gives 1 - 1/10 = 0.9, so punching shear is checked only for 0.85 <
		// Beta <= 0.9.
		if (Beta <= (1 - 1 / Gama) && Beta > 0.85f) {
			c23.FormStr0(ref n3,str3," * Punching Shear * ( 0.85 < !b! <= 1 - 1/!g!@c@) ");
			MNb1 = 10 / (b0 / tc) * b1;
			strFunction0 = " 10 / (b0 / tc) x b1 ="; 
			Dstring0 = new string[]{ "b0", "tc", "b1" }; Dvalue0 = new float[]{ b0, tc, b1 }; DSvalue0 = new int[]{ 0, 1 , 0};
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,3);
			c23.FormStr0(ref n3,str3," b@ep@ = "," 10 / (b@0@ / t@c@) .b@1@ = ",StrOut0, c23.Format0(MNb1,1)," mm,Table 3.3");
			if (MNb1 > b1) {
				MNb1 = b1;
				c23.FormStr0(ref n3,str3," b@ep@ <= b@1@,  then, b@ep@ = b@1@ ");
			}
			
			MDy1 = Fyc / Pow0 (3f, 0.5f) * tc * (2 * d1 / Mathf.Sin (Mathf.PI / 2) + 2 * MNb1)
						/ Mathf.Sin (Mathf.PI / 2) / 1000;
			strFunction0 = " Fyc / 3^0.5^ x tc x [2 x d1 / sin(90) + 2 x bep] / [sin(90) x 1000] ="; 
			Dstring0 = new string[]{ "Fyc", "tc", "d1", "bep" }; Dvalue0 = new float[]{ Fyc, tc, d1, MNb1 }; DSvalue0 = new int[]{ 0, 1,0,0 };
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,4);
			c23.FormStr0(ref n3,str3," N@r3@ = "," F@yc@ / 3^0.5^ . t@c@ .[2 d@1@ /sin(90) + 2 b@ep@] / sin(90) = ",StrOut0, c23.Format0(MDy1,0)," kN, Table 3.3");
			
		} else {
			// This zero is never read, because the three-way minimum below uses exactly the same
			// condition as the punching-shear check.
			MDy1 = 0;
		}
		

		// The axial resistance Res3 is the smallest governing capacity for the Beta range. Beyond
		// 1 - 1/Gama, punching shear drops out of the minimum.
		if (Beta <= 0.85f) {
			Res3 = Nr1;
			c23.FormStr0 (ref n3, str3, " N@r@ = ", " N@r1@ = ", c23.Format0 (Res3, 0), " kN");
		} else if (Beta <= 1 - 1 / Gama) {
			Res3 = Nr1;
			if (Res3 > My1) {Res3 = My1;}
			if (Res3 > MDy1) {Res3 = MDy1;}
			strFunction0 = " Min.[Nr1, Nr2, Nr3] ="; 
			Dstring0 = new string[]{ "Nr1", "Nr2", "Nr3" }; Dvalue0 = new float[]{ Nr1, My1, MDy1 }; DSvalue0 = new int[]{ 0, 0, 0};
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,3);
			c23.FormStr0 (ref n3, str3, " N@r@ = ", " Min.[N@r1@, N@r2@, N@r3@] = ", StrOut0, c23.Format0 (Res3, 0), " kN");
		} else {
			Res3 = Nr1;
			if (Res3 > My1) {Res3 = My1;}
			strFunction0 = " Min.[Nr1, Nr2] ="; 
			Dstring0 = new string[]{ "Nr1", "Nr2" }; Dvalue0 = new float[]{ Nr1, My1 }; DSvalue0 = new int[]{ 0, 0 };
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,2);
			c23.FormStr0 (ref n3, str3, " N@r@ = ", " Min.[N@r1@, N@r2@] = ", StrOut0, c23.Format0 (Res3, 0), " kN");
		}
		
		c23.FormStr0 (ref n3, str3, "-");
		c23.FormStr0 (ref n3, str3, "# In-Plane Bending Moment #");
		c23.FormStr0 (ref n3, str3, "-");
		c23.FormStr0 (ref n3, str3, " *  Factor of Forces in Column: f<sub>2</sub>(n) * ");
		float Pry1;
		if (Nfc < 0) {
			c23.FormStr0 (ref n3, str3, " Column in Compression ");
			// Unlike the axial section, this n ignores the column moment Mfc and uses only the
			// axial force.
			float Nc = Nfc * 1000 / (Ac * Fyc);
			strFunction0 = " Nfc x 1000 / (Ac x Fyc) ="; 
			Dstring0 = new string[]{ "Nfc", "Fyc", "Ac"}; Dvalue0 = new float[]{ Nfc, Fyc, Ac }; 
			DSvalue0 = new int[]{ 1, 0, 0};
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,3);
			c23.FormStr0(ref n3,str3," n = "," N@fc@ / (A@c@ . F@yc@) = ",StrOut0, c23.Format0(Nc,2));
			
			// Example: n = -0.3 and Beta = 0.6 give 1.2 - 0.25 = 0.95. Values above 1 are capped.
			Pry1 = 1.2f + 0.5f * Nc / Beta;
			strFunction0 = " 1.2 + 0.5 x (n) / Beta ="; 
			Dstring0 = new string[]{ "n", "Beta" }; Dvalue0 = new float[]{ Nc, Beta }; DSvalue0 = new int[]{ 2, 2 };
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,2);
			c23.FormStr0(ref n3,str3," f@2@(n) = "," 1.2 + 0.5 n / !b! = ",StrOut0, c23.Format0(Pry1,2)," ,Eq 6-1a");
			if (Pry1 > 1) {
				Pry1 = 1;
				c23.FormStr0 (ref n3, str3, " f@2@(n) <= 1.0,  then, f@2@(n)= 1.0 ");
			}
		} else {
			c23.FormStr0 (ref n3, str3, " Column in Tension, f@2@(n)= 1.0 ");
			Pry1 = 1;
		}
		
		c23.FormStr0 (ref n3, str3, "-");
		
		// The plastic modulus in mm^3 times the stress in MPa gives N.mm, and dividing by 10^6
		// gives kN.m.
		float hx = 0.9f * Zx * Fyb / Mathf.Pow (10, 6);
		strFunction0 = " 0.9 x Zx x Fyb /10^6^ ="; 
		Dstring0 = new string[]{ "Zx", "Fyb" }; Dvalue0 = new float[]{ Zx, Fyb }; DSvalue0 = new int[]{ 0, 0 };
		StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,2);
		c23.FormStr0(ref n3,str3," M@rx@ = "," 0.9 Z@x@ .F@yb@ = ",StrOut0, c23.Format0(hx,0)," kN.m");
		
		float M1;
		if (Beta <= 0.85f) {
			c23.FormStr0(ref n3,str3," * Column Face Yielding * (!b!<= 0.85) ");
			// This branch divides by (1 - Beta), so it runs only up to 0.85. Above that, the
			// beam's own factored moment hx takes its place.
			M1 = Fyc * tc * tc * d1 * (b0 / (2 * d1) + 2 / Pow0 (1 - Beta, 0.5f) + d1 / b0 / (1 - Beta)) * Pry1 / Mathf.Pow (10, 6);
			strFunction0 = " Fyc x tc^2^ x d1 x [b0/(2 x d1) + 2 / (1 - Beta)^0.5^ + (d1/b0) / (1 - Beta)] x f2n  / 10^6^ ="; 
			Dstring0 = new string[]{ "Fyc", "tc", "Beta", "f2n", "d1", "b0" }; Dvalue0 = new float[]{ Fyc, tc, Beta, Pry1, d1, b0 }; DSvalue0 = new int[]{ 0, 1, 2, 2, 0, 0};
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,6);
			c23.FormStr0(ref n3,str3," M@r1@ = "," F@yc@ .t@c@^2^ .d@1@ .[b@0@/(2 d@1@) + 2/(1 - !b!)^0.5^ + (d@1@/b@0@)/(1 - !b!)]. f@2@(n)  = ",StrOut0, c23.Format0(M1,0)," kN.m, Eq. 6-2");
			
		} else {
			c23.FormStr0(ref n3,str3," * Column Face Yielding * (!b!> 0.85) ");
			M1 = hx;
			c23.FormStr0(ref n3,str3," M@r1@ = M@rx@ = ",c23.Format0(M1,0)," kN.m");
		}
		c23.FormStr0(ref n3,str3,"-");
		c23.FormStr0(ref n3,str3," * Basis:  Effective Width of Beam * ");
		// The effective width is recomputed here for every Beta, because the axial section set DM1
		// only when Beta > 0.85. This value is also used by Ro2.
		DM1 = 10 / (b0 / tc) * (Fyc * tc) / (Fyb * tb) * b1;
		strFunction0 = " 10 / (b0 / tc) x (Fyc x tc) / (Fyb x tb) x b1 ="; 
		Dstring0 = new string[]{ "b0", "tc", "tb", "b1", "Fyc", "Fyb" }; Dvalue0 = new float[]{ b0, tc, tb, b1, Fyc, Fyb }; DSvalue0 = new int[]{ 0, 1,1, 0, 0,0 };
		StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,6);
		c23.FormStr0(ref n3,str3," b@e@ = "," 10 / (b@0@/t@c@) .(F@yc@ .t@c@) / (F@yb@ .t@b@) .b@1@ = ",StrOut0, c23.Format0(DM1,0)," mm, Eq. 6-4");
		if (DM1 > b1) {
			DM1 = b1;
			c23.FormStr0(ref n3,str3," b@e@ <= b@1@,  then, b@e@ = b@1@ ");
		}
		// When be reaches b1 the subtracted flange term is zero, and M2 becomes Fyb x Zx / 10^6
		// with no 0.9 factor. With be = 75 and b1 = 150, half the flange area b1 x tb acting at
		// arm d1 - tb is removed from Zx.
		float M2 = Fyb * (Zx - (1 - DM1 / b1) * b1 * tb * (d1 - tb)) / Mathf.Pow (10, 6);
		strFunction0 = "  Fyb x [ Zx - (1 - be/b1) x b1 x tb x (d1 - tb) ] / 10^6^ ="; 
		Dstring0 = new string[]{ "Fyb", "tb", "be", "b1", "Zx", "d1" }; Dvalue0 = new float[]{ Fyb, tb, DM1, b1, Zx, d1 }; DSvalue0 = new int[]{ 0, 1,0,0,1,0 };
		StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,6);
		c23.FormStr0(ref n3,str3," M@r2@ = "," F@yb@.[ Z@x@ - (1 - b@e@/b@1@). b@1@. t@b@ .(d@1@ - t@b@) ]  = ",StrOut0, c23.Format0(M2,0)," kN.m, Eq. 6-3");
		c23.FormStr0(ref n3,str3,"-");
		c23.FormStr0(ref n3,str3," * Column Side Wall Buckling * ");
		float M3 = 0.5f * Fyc * tc * Pow0(d1 + 5 * tc, 2) / Mathf.Pow (10, 6);
		strFunction0 = " 0.5 x Fyc x tc x (d1 + 5 x tc)^2^ / 10^6^ ="; 
		Dstring0 = new string[]{ "Fyc", "tc", "d1"}; Dvalue0 = new float[]{ Fyc, tc, d1}; DSvalue0 = new int[]{ 0, 1,0};
		StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,3);
		c23.FormStr0(ref n3,str3,"   M@r3@ = "," 0.5 F@yc@ . t@c@. (d@1@ + 5 t@c@)^2^ = ",StrOut0, c23.Format0(M3,0)," kN.m, Eq. 6.5");
		
		// The smallest of the three in-plane limits governs and becomes Mrin in the ratio.
		float Mr = M1;
		if (Mr > M2) {Mr = M2;}
		if (Mr > M3) {Mr = M3;}
		strFunction0 = " Min.[Mr1, Mr2, Mr3] ="; 
		Dstring0 = new string[]{ "Mr1", "Mr2", "Mr3" }; Dvalue0 = new float[]{ M1, M2, M3 }; DSvalue0 = new int[]{ 0, 0,0 };
		StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,3);
		c23.FormStr0 (ref n3, str3, " M@rin@ = ", " Min.[M@r1@, M@r2@, M@r3@] = ",StrOut0, c23.Format0(Mr,0)," kN.m");
		
		c23.FormStr0 (ref n3, str3, "-");
		c23.FormStr0 (ref n3, str3, "# Out-of-Plane Bending Moment #");
		c23.FormStr0 (ref n3, str3, "-");
		float Mry = 0.9f * Zy * Fyb / Mathf.Pow (10, 6);
		strFunction0 = " 0.9 x Zy x Fyb /10^6^ ="; 
		Dstring0 = new string[]{ "Zy", "Fyb"}; Dvalue0 = new float[]{ Zy, Fyb }; DSvalue0 = new int[]{ 0, 0 };
		StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,2);
		c23.FormStr0 (ref n3, str3, " M@ry@ = ", " 0.9 Z@y@ .F@yb@ = ",StrOut0, c23.Format0 (Mry, 0), " kN.m");
		
		float Ro1;
		if (Beta <= 0.85f) {
			c23.FormStr0(ref n3,str3," * Column Face Yielding * (!b!<= 0.85) ");
			// Uses the same f2(n) factor as the in-plane face yielding. It also has the (1 - Beta)
			// divisor, so the Beta > 0.85 case falls back to Mry.
			Ro1 = Fyc * tc * tc * (0.5f * d1 * (1 + Beta) / (1 - Beta) + Pow0(2 * b0 * b1 * (1 + Beta) / (1 - Beta), 0.5f))
			* Pry1 / Mathf.Pow (10, 6);
			strFunction0 = " Fyc x tc^2^ x {0.5 x d1 x (1 + Beta) / (1 - Beta) + [2 x b0 x b1 x (1 + Beta) / (1 - Beta) ]^0.5^} x f2n  / 10^6^ ="; 
			Dstring0 = new string[]{ "Fyc", "tc", "Beta", "f2n", "d1", "b0", "b1" }; 
			Dvalue0 = new float[]{ Fyc, tc, Beta, Pry1, d1, b0, b1 }; DSvalue0 = new int[]{ 0, 1, 2, 2, 0, 0, 0};
			StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,7);
			c23.FormStr0(ref n3,str3," M@ro1@ = "," F@yc@ .t@c@^2^ . {0.5 d@1@ .(1 + !b!)/(1 - !b!) + [2 b@0@ .b@1@ .(1 + !b!)/(1 - !b!) ]^0.5^}. f@2n@  = ",StrOut0, c23.Format0(Ro1,0)," kN.m, Eq. 6-19");
		} else {
			c23.FormStr0(ref n3,str3," * Column Face Yielding * (!b!> 0.85) ");
			Ro1 = Mry;
			c23.FormStr0(ref n3,str3," M@ro1@ = M@ry@ = ",c23.Format0(Ro1,0)," kN.m");
		}
		
		c23.FormStr0(ref n3,str3,"-");
		c23.FormStr0(ref n3,str3," * Basis:  Effective Width of Beam * ");
		
		// This reuses the effective width from the in-plane section. A width equal to b1 leaves
		// the full Zy.
		float Ro2 = Fyb * (Zy - 0.5f * tb * Pow0 (b1 - DM1, 2)) / Mathf.Pow (10, 6);
		strFunction0 = "  Fyb x [ Zy - 0.5 x tb x (b1 - be)^2^ ] / 10^6^ ="; 
		Dstring0 = new string[]{ "Fyb", "tb", "be", "b1", "Zy"}; Dvalue0 = new float[]{ Fyb, tb, DM1, b1, Zy }; DSvalue0 = new int[]{ 0, 1,0,0,1 };
		StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,5);
		c23.FormStr0(ref n3,str3," M@ro2@ = "," F@yb@.[ Z@y@ - 0.5 t@b@ .(b@1@ - b@e@)^2^ ]  = ",StrOut0, c23.Format0(Ro2,0)," kN.m, Eq. 6-20");
		
		c23.FormStr0(ref n3,str3,"-");
		c23.FormStr0(ref n3,str3," * Column Side Wall Buckling * ");
		// The n used here is the Fk set in the axial side-wall check: Fyc in tension, or the
		// buckling stress in compression.
		float Ro3 = n * tc * (d1 + 5 * tc) * (b0 - tc) / Mathf.Pow (10, 6);
		strFunction0 = " Fk x tc x (d1 + 5 x tc) x (b0 - tc) / 10^6^ ="; 
		Dstring0 = new string[]{ "Fk", "tc", "d1", "b0" }; Dvalue0 = new float[]{ n, tc, d1, b0 }; DSvalue0 = new int[]{ 0, 1,0,0 };
		StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,4);
		c23.FormStr0(ref n3,str3,"   M@ro3@ = "," F@k@ . t@c@. (d@1@ + 5 t@c@) (b@0@ - t@c@) = ",StrOut0, c23.Format0(Ro3,0)," kN.m, Eq. 6.21");
		
		float Mro = Ro1;
		if (Mro > Ro2) {Mro = Ro2;}
		if (Mro > Ro3) {Mro = Ro3;}
		strFunction0 = " Min.[Mro1, Mro2, Mro3] ="; 
		Dstring0 = new string[]{ "Mro1", "Mro2", "Mro3" }; Dvalue0 = new float[]{ Ro1, Ro2, Ro3 }; DSvalue0 = new int[]{ 0, 0,0 };
		StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,3);
		c23.FormStr0 (ref n3, str3, " M@rout@ = ", " Min.[M@ro1@, M@ro2@, M@ro3@] = ",StrOut0, c23.Format0(Mro,0)," kN.m");
		
		c23.FormStr0 (ref n3, str3, "-");
		
		// The sign of the beam axial force is dropped by the absolute value, and the square
		// removes the sign of Mfb. Example: Nfb = 100 and Nr = 400 give 0.25, Mfb/Mrin = 0.5 gives
		// 0.25, and Mfbo/Mrout = 0.2 makes 0.70 in total. A zero capacity gives a float infinity
		// or NaN rather than an exception.
		float Ratio = Mathf.Abs (Nfb) / Res3 + Pow0 (Mfb / Mr, 2) + Mfbo / Mro;
		strFunction0 = " |Nfb| / Nr + (Mfb / Mrin)^2^ + Mfbo / Mrout ="; 
		Dstring0 = new string[]{ "Nfb", "Mfbo", "Mfb", "Nr", "Mrin", "Mrout" }; Dvalue0 = new float[]{ Nfb, Mfbo, Mfb, Res3, Mr, Mro }; DSvalue0 = new int[]{ 0, 0,0,0,0,0 };
		StrOut0 = c23.StrFormu (strFunction0,Dstring0,Dvalue0,DSvalue0,6);
		c23.FormStr0 (ref n3, str3, " |N@fb@| / N@r@ + (M@fb@ / M@rin@)^2^ + M@fbo@ / M@rout@ = ", StrOut0, c23.Format0 (Ratio, 2), " ,  Eq. 6.24");
		// Res1 keeps the largest ratio across calls. This method never lowers it.
		if (Ratio > Res1) {
			Res1 = Ratio;
		}
	}
}
