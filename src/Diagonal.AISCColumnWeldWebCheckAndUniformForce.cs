/*
 * Checks a gusset-plate connection to a column and works out the forces at its beam and column
 * interfaces, writing every step of each formula as report lines. Each method looks up a Commons
 * component on the GameObject named "Main Camera" and appends through commons.FormStr0 to the
 * shared fields this.n3 and this.str3, so the report follows the order in which the methods are
 * called. USTransfer splits the brace force |Pu| into shear, tension and moment at the beam
 * interface (Vubm, Hubm, Mubm) and the column interface (Vucn, Hucn, Mucn). USWeldShear1 and
 * USWebCheck1 take column forces with those same names and compare them with a weld resistance and
 * a web resistance. All three branch between two design forms, and only the weld check writes its
 * ratio to this.Res0.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class Diagonal : MonoBehaviour
{
	/// <summary>
	/// Weld check for the gusset-to-column joint. It reduces the gusset length to an effective weld
	/// length, turns Hucn, Vucn and Mucn into per-inch weld forces shared by two weld lines, and
	/// combines them into a resultant and its angle. It then takes the smaller of a plate rupture
	/// value and a fillet weld value, with the weld value raised by the load angle. The ratio of
	/// the two is reported and kept in Res0 when it is the largest so far.
	/// </summary>
	public void USWeldShear1(bool optLRFD, int endPL1, float w0c, float Fexx, float L1, float Hucn, float Vucn, float Mucn, float tp, float Fyp, float Fup)
	{
		string[] names = null;
		float[] values = null;
		int[] digits = null;
		// If no GameObject named "Main Camera" exists, Find returns null and GetComponent throws,
		// so that object must carry a Commons component before any method here runs.
		Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();
		commons.FormStr0(ref this.n3, this.str3, "-");
		// endPL1 only changes this heading; the weld calculation below is the same in both cases.
		if (endPL1 > 0)
		{
			commons.FormStr0(ref this.n3, this.str3, " * Fillet Weld for Column End Plate with Gussert Plate*");
		}
		else
		{
			commons.FormStr0(ref this.n3, this.str3, " * Fillet Weld for Column with Gussert Plate*");
		}
		// One weld size is deducted at each end of the weld. Example: L1 = 12 in. and w0c = 0.25
		// in. give lw = 11.5 in. lw must be positive (L1 > 2·w0c). At lw = 0 the divisions below
		// give infinity.
		float lw = L1 - 2f * w0c;
		string msg = " L1 - 2 x w0c =";
		names = new string[]
		{
			"L1",
			"w0c"
		};
		values = new float[]
		{
			L1,
			w0c
		};
		digits = new int[]
		{
			1,
			2
		};
		// names, values and digits are parallel arrays, and the count passed last equals their
		// length in every StrFormu call in this file.
		string msg2 = commons.StrFormu(msg, names, values, digits, 2);
		commons.FormStr0(ref this.n3, this.str3, new string[]
		{
			" Effective weld length:  L@w@ = ",
			" L@1@ - 2 w@0@ = ",
			msg2,
			commons.Format0(lw, 2),
			" in."
		}
		);
		float fa;
		float fv;
		// fa and fv use the same formulas in both branches. The design form affects only the
		// resistance Vc further down.
		if (optLRFD)
		{
			// Two weld lines share the load. Each carries Hucn/2 as uniform force, plus Mucn/2
			// spread over a line section modulus of lw²/6. Example: Hucn = 50 kips, Mucn = 0 and
			// lw = 11.5 give fa = 50/23 ≈ 2.17 kips/in.
			fa = Hucn / 2f / lw + 6f * Mucn / (2f * lw * lw);
			msg = " Hucn / (2 x Lw) + 6 x Mucn / ( 2 x Lw^2^) =";
			names = new string[]
			{
				"Hucn",
				"Lw",
				"Mucn"
			};
			values = new float[]
			{
				Hucn,
				lw,
				Mucn
			};
			digits = new int[]
			{
				1,
				2,
				1
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 3);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Weld unit force due to tension:  F@a@ =  ",
				" H@ucn@ / (2 L@w@) + 6 M@ucn@ /(2 L@w@^2^)  = ",
				msg2,
				commons.Format0(fa, 1),
				" kips/in."
			}
			);
			// Shear is split evenly over both lines. Example: Vucn = 30 kips and lw = 11.5 give fv
			// ≈ 1.30 kips/in.
			fv = Vucn / (2f * lw);
			msg = " Vucn / (2 x Lw) =";
			names = new string[]
			{
				"Vucn",
				"Lw"
			};
			values = new float[]
			{
				Vucn,
				lw
			};
			digits = new int[]
			{
				1,
				2
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 2);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Weld unit force due to shear:  F@v@ = ",
				" V@ucn@ / (2 L@w@) = ",
				msg2,
				commons.Format0(fv, 1),
				" kips/in."
			}
			);	
		}
		else
		{
			fa = Hucn / (2f * lw) + 6f * Mucn / (2f * lw * lw);
			msg = " Hucn / (2 x Lw) + 6 x Mucn / (2 x Lw^2^) =";
			names = new string[]
			{
				"Hucn",
				"Lw",
				"Mucn"
			};
			values = new float[]
			{
				Hucn,
				lw,
				Mucn
			};
			digits = new int[]
			{
				1,
				2,
				1
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 3);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Weld unit force due to tension:  F@a@ =  ",
				" H@ucn@ / (2 L@w@) + 6 M@ucn@ / (2 L@w@^2^) = ",
				msg2,
				commons.Format0(fa, 1),
				" kips/in."
			}
			);
			fv = Vucn / (2f * lw);
			msg = " Vucn / (2 x Lw) =";
			names = new string[]
			{
				"Vucn",
				"Lw"
			};
			values = new float[]
			{
				Vucn,
				lw
			};
			digits = new int[]
			{
				1,
				2
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 2);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Weld unit force due to shear:  F@v@ = ",
				" V@ucn@ / (2 L@w@) = ",
				msg2,
				commons.Format0(fv, 1),
				" kips/in."
			}
			);
		}
		// The resultant combines the normal and shear parts as the report formula shows. With fa =
		// 2.17 and fv = 1.30, vr ≈ 2.53 kips/in.
		float vr = Diagonal.Pow0(fa * fa + fv * fv, 0.5f);
		msg = " [Fa1^2^ + Fv^2^]^0.5^ =";
		names = new string[]
		{
			"Fa1",
			"Fv"
		};
		values = new float[]
		{
			fa,
			fv
		};
		digits = new int[]
		{
			1,
			1
		};
		msg2 = commons.StrFormu(msg, names, values, digits, 2);
		commons.FormStr0(ref this.n3, this.str3, new string[]
		{
			" Resultant weld unit force:  V@r@ = ",
			" [F@a@^2^ + F@v@^2^]^0.5^ = ",
			msg2,
			commons.Format0(vr, 1),
			" kips/in."
		}
		);
		// This is the angle between the resultant and the weld axis, in degrees. With fa = 2.17
		// and fv = 1.30, theta ≈ 59°. When fv = 0 with fa > 0, fa/fv is float infinity and Atan
		// returns π/2, so theta comes out near 90°. When fa and fv are both 0 the result is NaN.
		float theta = Mathf.Atan(fa / fv) * 180f / 3.14f;
		msg = " tan^-1^[Fa1 / Fv] =";
		names = new string[]
		{
			"Fa1",
			"Fv"
		};
		values = new float[]
		{
			fa,
			fv
		};
		digits = new int[]
		{
			1,
			1
		};
		msg2 = commons.StrFormu(msg, names, values, digits, 2);
		commons.FormStr0(ref this.n3, this.str3, new string[]
		{
			" Angle of resultant relative to axis of weld:  !q! = ",
			" tan^-1^[F@a@ / F@v@] = ",
			msg2,
			commons.Format0(theta, 0),
			" ^o^"
		}
		);
		float vc;
		if (optLRFD)
		{
			// 0.45 is 0.6 × 0.75, and 0.31815 is 0.6 × 0.75 × 0.707, as the report text spells
			// out. Example: tp = 0.5 and Fup = 58 give vc1 = 13.05 kips/in.
			float vc1 = 0.45000002f * tp * Fup;
			// Theta is converted back to radians for Sin. Example: w0c = 0.25, Fexx = 70 and theta
			// ≈ 59° give sin^1.5 ≈ 0.795, a factor ≈ 1.40, and vc2 ≈ 7.78 kips/in.
			float vc2 = 0.31815f * w0c * Fexx * (1f + 0.5f * Diagonal.Pow0(Mathf.Sin(theta * 3.1415927f / 180f), 1.5f));
			msg = " Min. [0.6 x 0.75 x tp x Fup, 0.6 x 0.75 x (0.707 x w0c) x Fexx x (1 + 0.5 x sin^1.5^(z1)]  = Min. [ Vc1, Vc2] =";
			names = new string[]
			{
				"w0c",
				"Fup",
				"Fexx",
				"z1",
				"Vc1",
				"Vc2",
				"tp"
			};
			values = new float[]
			{
				w0c,
				Fup,
				Fexx,
				theta,
				vc1,
				vc2,
				tp
			};
			digits = new int[]
			{
				2,
				0,
				0,
				1,
				1,
				1,
				3
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 7);
			// The governing resistance is the smaller of the two values. On a tie vc2 is taken,
			// which gives the same number.
			if (vc1 < vc2)
			{
				vc = vc1;
			}
			else
			{
				vc = vc2;
			}
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Weld unit resistance:   V@c@ = ",
				" Min. [ 0.6 !f!. t@p@. F@up@ , 0.6 !f!. (0.707 w@0c@). F@exx@.(1 + 0.5 sin^1.5^!q!)] = ",
				msg2,
				commons.Format0(vc, 1),
				" kips/in. *J4-3, J2-4,5*"
			}
			);
		}
		else
		{
			// This is the other design form. Both terms are divided by 2 instead of using the 0.75
			// factor, and 0.4242 is 0.6 × 0.707.
			float vc1 = 0.6f * tp * Fup / 2f;
			float vc2 = 0.42420003f * w0c * Fexx * (1f + 0.5f * Diagonal.Pow0(Mathf.Sin(theta * 3.1415927f / 180f), 1.5f)) / 2f;		
			msg = " Min. [0.6 x tp x Fup / 2.0, 0.6 x (0.707 x w0c) x Fexx x (1 + 0.5 x sin^1.5^(z1) / 2.0]  = Min. [ Vc1, Vc2] =";
			names = new string[]
			{
				"w0c",
				"Fup",
				"Fexx",
				"z1",
				"Vc1",
				"Vc2",
				"tp"
			};
			values = new float[]
			{
				w0c,
				Fup,
				Fexx,
				theta,
				vc1,
				vc2,
				tp
			};
			digits = new int[]
			{
				2,
				0,
				0,
				1,
				1,
				1,
				3
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 7);
			if (vc1 < vc2)
			{
				vc = vc1;
			}
			else
			{
				vc = vc2;
			}
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Weld unit resistance:   V@c@ = ",
				" Min. [ 0.6 t@p@. F@up@/&Omega; , 0.6 (0.707 w@0c@). F@exx@.(1 + 0.5 sin^1.5^!q!)/&Omega;] = ",
				msg2,
				commons.Format0(vc, 1),
				" kips/in. *J4-3, J2-4,5*"
			}
			);

		}
		// The demand-to-capacity ratio for the weld. With vr ≈ 2.53 and vc ≈ 7.78, ratio ≈ 0.33. A
		// value above 1 means the weld is overstressed, but no message is written for that here.
		float ratio = vr / vc;
		msg = " Vr / Vc =";
		names = new string[]
		{
			"Vr",
			"Vc"
		};
		values = new float[]
		{
			vr,
			vc
		};
		digits = new int[]
		{
			1,
			1
		};
		msg2 = commons.StrFormu(msg, names, values, digits, 2);
		commons.FormStr0(ref this.n3, this.str3, new string[]
		{
			" V@r@ / V@c@ = ",
			msg2,
			commons.Format0(ratio, 2)
		}
		);
		// Res0 is only ever raised here, so after several checks it holds the largest weld ratio
		// seen.
		if (ratio > this.Res0)
		{
			this.Res0 = ratio;
		}
		names = null;
		values = null;
		digits = null;
		commons = null;
	}

	/// <summary>
	/// Out-of-plane check of the column web where the gusset is welded to it, using a yield-line
	/// capacity. It works out the yield-line dimension b, computes the web capacity Pc in one of
	/// two design forms, and compares Hucn with it. When Hucn exceeds Pc it adds a recommendation
	/// line. Unlike USWeldShear1, it does not change Res0.
	/// </summary>
	public void USWebCheck1(bool optLRFD, float Fy1, float tp, float w1, float h1, float L1, float Hucn)
	{
		Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();
		commons.FormStr0(ref this.n3, this.str3, "-");
		commons.FormStr0(ref this.n3, this.str3, "  #Column check for Web Welded with Gusset Plate (Just for reference):#");
		commons.FormStr0(ref this.n3, this.str3, " * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974)assumes the sides of the web are restrained by the flanges, * ");
		commons.FormStr0(ref this.n3, this.str3, " * the bending failure in the web is due to the out-of-plane force from the gusset. *");
		commons.FormStr0(ref this.n3, this.str3, " L@1@ is the length of gusset plate.");
		// Example: h1 = 12 in. and tp = 0.5 in. give b = 5.75 in. b must be positive (h1 > tp),
		// because L1/b and tp/(2b) divide by it.
		float yieldLine = (h1 - tp) / 2f;
		string msg = " (h1 - tp) / 2 =";
		string[] names = new string[]
		{
			"h1",
			"tp"
		};
		float[] values = new float[]
		{
			h1,
			tp
		};
		int[] digits = new int[]
		{
			2,
			3
		};
		string msg2 = commons.StrFormu(msg, names, values, digits, 2);
		commons.FormStr0(ref this.n3, this.str3, new string[]
		{
			" Yielding line dimension:  b = ",
			" (h@1@ - t@p@) / 2 = ",
			msg2,
			commons.Format0(yieldLine, 2),
			" in."
		}
		);
		float pc;
		float ratio;
		if (optLRFD)
		{
			// Example: Fy1 = 50, w1 = 0.4, L1 = 12 and b = 5.75. Then L1/b ≈ 2.087 and 4·√(1 +
			// 0.5/11.5) ≈ 4.086, so the bracket is ≈ 6.173. Pc = 0.9 × 50 × 0.16 × 6.173 ≈ 44.4
			// kips.
			pc = 0.9f * Fy1 * w1 * w1 * (L1 / yieldLine + 4f * Diagonal.Pow0(1f + tp / 2f / yieldLine, 0.5f));
			msg = " 0.9 x Fy1 x w1^2^ x {L1 / b + 4 x [1 + tp / (2 x b)]^0.5^ } =";
			names = new string[]
			{
				"Fy1",
				"tp",
				"w1",
				"L1",
				"b"
			};
			values = new float[]
			{
				Fy1,
				tp,
				w1,
				L1,
				yieldLine
			};
			digits = new int[]
			{
				0,
				2,
				2,
				1,
				2
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 5);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				"   Web resistance:  P@c@ = ",
				" !f! . F@y1@ . w@1@^2^{L@1@ / b + 4[1 + t@p@ / (2b)]^0.5^ } = ",
				msg2,
				commons.Format0(pc, 1),
				" kips"
			}
			);
			// Hucn is divided as given, without taking its absolute value. With Hucn = 30 kips and
			// Pc ≈ 44.4, the ratio is ≈ 0.68.
			ratio = Hucn / pc;
			msg = " |Hucn| / Pc =";
			names = new string[]
			{
				"Hucn",
				"Pc"
			};
			values = new float[]
			{
				Hucn,
				pc
			};
			digits = new int[]
			{
				1,
				1
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 2);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				"   H@ucn@ / P@c@ = ",
				msg2,
				commons.Format0(ratio, 2)
			}
			);
			// Only the advisory line is added. The ratio is reported but not returned or stored.
			if (ratio > 1f)
			{
				commons.FormStr0(ref this.n3, this.str3, " H@ucn@ &gt; P@c@,  # Add stiffener plates to the web of the supporting member or increase the length of gusset plate #  ");
			}
		}
		else
		{
			// The same capacity divided by 1.67. With the example above, Pc ≈ 29.6 kips.
			pc = Fy1 * w1 * w1 * (L1 / yieldLine + 4f * Diagonal.Pow0(1f + tp / 2f / yieldLine, 0.5f)) / 1.67f;		
			msg = " Fy1 x w1^2^ x {L1 / b + 4 x [1 + tp / (2 x b)]^0.5^ } / 1.67 =";
			names = new string[]
			{
				"Fy1",
				"tp",
				"w1",
				"L1",
				"b"
			};
			values = new float[]
			{
				Fy1,
				tp,
				w1,
				L1,
				yieldLine
			};
			digits = new int[]
			{
				0,
				2,
				2,
				1,
				2
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 5);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Web resistance:  P@c@ = ",
				" F@y1@ . w@1@^2^ {L@1@ / b + 4[1 + t@p@ / (2b)]^0.5^} / &Omega; = ",
				msg2,
				commons.Format0(pc, 1),
				" kips"
			}
			);
			ratio = Hucn / pc;
			msg = " |Hucn| / Pc =";
			names = new string[]
			{
				"Hucn",
				"Pc"
			};
			values = new float[]
			{
				Hucn,
				pc
			};
			digits = new int[]
			{
				1,
				1
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 2);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" |H@ucn@| / P@c@ = ",
				msg2,
				commons.Format0(ratio, 2)
			}
			);
			if (ratio > 1f)
			{
				commons.FormStr0(ref this.n3, this.str3, " H@ucn@  &gt; P@c@,  # Add stiffener plates to the web of the supporting member or increase the length of gusset plate #  ");
			}
		}
		names = null;
		values = null;
		digits = null;
		commons = null;
	}

	/// <summary>
	/// Uniform force method split of the brace force. eb comes from d2 and ec from w1 or d1, and
	/// the code tests whether the given Alfa1 and Beta1 satisfy α − β·tanφ = eb·tanφ − ec. If they
	/// do, within 0.25 in., they are used as they are and no interface moments arise. If not, new α
	/// and/or β are solved so the relation holds exactly, chosen by endPL1, endPL2 and mid2. The
	/// difference between the given and the solved value becomes a moment at the beam, at the
	/// column, or at both.
	/// </summary>
	private void USTransfer(int endPL1, int endPL2, int mid2, float Pu, float d2, float d1, float w1, string strNormal1, float a, float Alfa1, float Beta1, out float Vubm, out float Hubm, out float Mubm, out float Vucn, out float Hucn, out float Mucn)
	{
		float eb, ec, phi;	
		// Every out value starts at zero, so any force a branch does not set is returned as 0.
		Mubm = 0f;
		Mucn = 0f;
		Vubm = 0f;
		Hubm = 0f;
		Vucn = 0f;
		Hucn = 0f;
		string[] names = null;
		float[] values = null;
		int[] digits = null;
		Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();
		commons.FormStr0(ref this.n3, this.str3, "-");
		commons.FormStr0(ref this.n3, this.str3, " #Force Components on Connections for Column and Beam # *(Reference: AISC 13th Edition, P13-4 Uniform Force Method)*");
		eb = d2 / 2f;
		string msg = " d2 / 2 = ";
		names = new string[]
		{
			"d2"
		};
		values = new float[]
		{
			d2
		};
		digits = new int[]
		{
			2
		};
		string msg2 = commons.StrFormu(msg, names, values, digits, 1);
		commons.FormStr0(ref this.n3, this.str3, new string[]
		{
			" e@b@ = d@2@ / 2 =",
			msg2,
			commons.Format0(eb, 2),
			" in."
		}
		);
		// This is an exact, case-sensitive comparison. Any other value, including null, takes ec
		// from d1.
		if (strNormal1 == "Y")
		{
			ec = w1 / 2f;
			msg = " w1 / 2 = ";
			names = new string[]
			{
				"w1"
			};
			values = new float[]
			{
				w1
			};
			digits = new int[]
			{
				2
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 1);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" e@c@ = w@1@ / 2 =",
				msg2,
				commons.Format0(ec, 2),
				" in."
			}
			);
		}
		else
		{
			ec = d1 / 2f;
			msg = " d1 / 2 = ";
			names = new string[]
			{
				"d1"
			};
			values = new float[]
			{
				d1
			};
			digits = new int[]
			{
				2
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 1);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" e@c@ = d@1@ / 2 =",
				msg2,
				commons.Format0(ec, 2),
				" in."
			}
			);
		}
		// phi is in degrees and is converted to radians at each Tan call.
		phi = a;
		commons.FormStr0(ref this.n3, this.str3, " Angle between bracing and column: !f! = !a! =", commons.Format0(phi, 1));
		commons.FormStr0(ref this.n3, this.str3, " !a!@1@ =", commons.Format0(Alfa1, 2), " in.");
		commons.FormStr0(ref this.n3, this.str3, " !b!@1@ =", commons.Format0(Beta1, 2), " in.");
		// These are the two sides of the uniform force condition. Example: eb = 9, ec = 7 and φ =
		// 45° give rhs = 2. Alfa1 = 14 and Beta1 = 12 give lhs = 2, so this branch is taken.
		float lhs = Alfa1 - Beta1 * Mathf.Tan(phi * 3.14159f / 180f);
		float rhs = eb * Mathf.Tan(phi * 3.14159f / 180f) - ec;
		if (Mathf.Abs(lhs - rhs) < 0.25f)
		{
			commons.FormStr0(ref this.n3, this.str3, " !a!@1@ - !b!@1@ . tan(!f!)  = e@b@ . tan(!f!) - e@c@");
			// r is the distance used to share |Pu| among the four force components. With the
			// example above, r = √(21² + 21²) ≈ 29.70 in.
			float r = Diagonal.Pow0(Diagonal.Pow0(Alfa1 + ec, 2f) + Diagonal.Pow0(Beta1 + eb, 2f), 0.5f);
			msg = " [(Alfa1 + ec)^2^ + (Beta1 + eb)^2^]^0.5^ = ";
			names = new string[]
			{
				"Alfa1",
				"ec",
				"Beta1",
				"eb"
			};
			values = new float[]
			{
				Alfa1,
				ec,
				Beta1,
				eb
			};
			digits = new int[]
			{
				2,
				2,
				2,
				2
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 4);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" r = [(!a!@1@ + e@c@)^2^ + (!b!@1@ + e@b@)^2^]^0.5^  =",
				msg2,
				commons.Format0(r, 2),
				" in."
			}
			);
			// The sign of Pu is dropped, so the forces are non-negative whenever the lengths are.
			// Example: Pu = 100 gives Vubm ≈ 30.3 and Hubm ≈ 47.1 kips.
			Vubm = eb * Mathf.Abs(Pu) / r;
			Hubm = Alfa1 * Mathf.Abs(Pu) / r;
			msg = " eb x |Pu| / r = ";
			names = new string[]
			{
				"eb",
				"r",
				"Pu"
			};
			values = new float[]
			{
				eb,
				r,
				Pu
			};
			digits = new int[]
			{
				2,
				2,
				1
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 3);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Shear force on connection for gusset plate with beam: V@ubm@ = e@b@ . P@u@/ r =",
				msg2,
				commons.Format0(Vubm, 1),
				" kips"
			}
			);
			//(2) Tensile force
			msg = " Alfa1 x |Pu| / r = ";
			names = new string[]
			{
				"Alfa1",
				"r",
				"Pu"
			};
			values = new float[]
			{
				Alfa1,
				r,
				Pu
			};
			digits = new int[]
			{
				2,
				2,
				1
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 3);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Tensile force on connection for gusset plate with beam: H@ubm@ = !a!@1@ . P@u@/ r =",
				msg2,
				commons.Format0(Hubm, 1),
				"kips"
			}
			);
			// (3) Moment
			Mubm = 0f;
			commons.FormStr0(ref this.n3, this.str3, " Moment on connection for gusset plate with beam: M@ubm@ = 0");
			// (4) Shear forces
			Vucn = Beta1 * Mathf.Abs(Pu) / r;
			// Continuing the example, Vucn ≈ 40.4 and Hucn ≈ 23.6 kips. Mucn stays 0 because Alfa1
			// and Beta1 already satisfy the condition.
			Hucn = ec * Mathf.Abs(Pu) / r;
			msg = " |Pu| x Beta1 / r = ";
			names = new string[]
			{
				"Beta1",
				"r",
				"Pu"
			};
			values = new float[]
			{
				Beta1,
				r,
				Pu
			};
			digits = new int[]
			{
				2,
				2,
				1
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 3);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Shear force on connection for gusset plate with column: V@ucn@ = P@u@ . !b!@1@ / r =",
				msg2,
				commons.Format0(Vucn, 1),
				" kips"
			}
			);
			//  Tensile forces
			msg = " |Pu| x ec / r = ";
			names = new string[]
			{
				"ec",
				"r",
				"Pu"
			};
			values = new float[]
			{
				ec,
				r,
				Pu
			};
			digits = new int[]
			{
				2,
				2,
				1
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 3);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				"Tensile force on connction for gusset plate with column: H@ucn@ = P@u@ . e@c@ / r =",
				msg2,
				commons.Format0(Hucn, 1),
				" kips"
			}
			);
			Mucn = 0f;
			commons.FormStr0(ref this.n3, this.str3, " Moment on connection for gusset plate with column: M@ucn@ = 0");
		}
		else
		{
			commons.FormStr0(ref this.n3, this.str3, " !a!@1@ - !b!@1@ . tan(!f!)  /= e@b@ . tan(!f!) - e@c@");
			// K is the right-hand side of the condition. The solved α and β must satisfy α −
			// β·tanφ = K.
			float k = eb * Mathf.Tan(phi * 3.14f / 180f) - ec;
			msg = " eb x tan(f1) - ec = ";
			names = new string[]
			{
				"eb",
				"f1",
				"ec"
			};
			values = new float[]
			{
				eb,
				phi,
				ec
			};
			digits = new int[]
			{
				2,
				1,
				2
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 3);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" K = e@b@ .tan(!f!) - e@c@ =",
				msg2,
				commons.Format0(k, 2),
				" in."
			}
			);
			float alfa;
			float beta;
			// The three cases are chosen from the integer flags. If endPL1 ≥ 1 and mid2 < 0 or
			// endPL2 ≤ 0, β is kept and α is solved. If endPL1 ≤ 0, mid2 > 0 and endPL2 ≥ 1, α is
			// kept and β is solved. Anything else, for example endPL1 = 1, mid2 = 0 and endPL2 =
			// 1, adjusts both.
			if (endPL1 > 0 && (mid2 < 0 || endPL2 < 1))
			{
				// α is solved from the condition with β fixed at Beta1. Example: Beta1 = 12, φ =
				// 45° and K = 2 give α = 14.
				alfa = Beta1 * Mathf.Tan(phi * 3.14f / 180f) + k;
				msg = " Beta1 x tan(f1) + K = ";
				names = new string[]
				{
					"Beta1",
					"K",
					"f1"
				};
				values = new float[]
				{
					Beta1,
					k,
					phi
				};
				digits = new int[]
				{
					2,
					2,
					1
				};
			   msg2 = commons.StrFormu(msg, names, values, digits, 3);
				commons.FormStr0(ref this.n3, this.str3, new string[]
				{
			   " !a! = !b!@1@ . tan(!f!) + K =",
			   msg2,
			   commons.Format0(alfa, 2),
			   " in."
				}
				);
				beta = Beta1;
				commons.FormStr0(ref this.n3, this.str3, " !b! = !b!@1@ =", commons.Format0(beta, 2), " in.");
			}
			else if (endPL1 < 1 && mid2 > 0 && endPL2 > 0)
			{
				// β is solved from the condition with α fixed at Alfa1. tanφ must be nonzero, so φ
				// = 0 divides by zero.
				beta = (Alfa1 - k) / Mathf.Tan(phi * 3.14f / 180f);
				msg = " [Alfa1 - K] / tan(f1) = ";
				names = new string[]
				{
					"Alfa1",
					"K",
					"f1"
				};
				values = new float[]
				{
					Alfa1,
					k,
					phi
				};
				digits = new int[]
				{
					2,
					2,
					1
				};
				msg2 = commons.StrFormu(msg, names, values, digits, 3);
				commons.FormStr0(ref this.n3, this.str3, new string[]
				{
					" !b! = [!a!@1@ - K] /tan(!f!) =",
					msg2,
					commons.Format0(beta, 2),
					" in."
				}
				);
				alfa = Alfa1;
				commons.FormStr0(ref this.n3, this.str3, " !a! = !a!@1@ =", commons.Format0(alfa, 2), " in.");
			}
			else
			{
				// In the general case, α and β are the intersection of two lines. One is α −
				// β·tanφ = K. The other is α·tanφ + β·(Alfa1/Beta1)² = K1, which passes through
				// (Alfa1, Beta1). Beta1 must be nonzero.
				float k1 = Alfa1 * (Mathf.Tan(phi * 3.14f / 180f) + Alfa1 / Beta1);
				msg = " Alfa1 x (tan(f1) + Alfa1 / Beta1) = ";
				names = new string[]
				{
					"Alfa1",
					"f1",
					"Beta1"
				};
				values = new float[]
				{
					Alfa1,
					phi,
					Beta1
				};
				digits = new int[]
				{
					2,
					2,
					2
				};
				msg2 = commons.StrFormu(msg, names, values, digits, 3);
				commons.FormStr0(ref this.n3, this.str3, new string[]
				{
					" K@1@ = !a!@1@ . (tan(!f!) + !a!@1@ / !b!@1@) =",
					msg2,
					commons.Format0(k1, 2),
					" in."
				}
				);
				// D is the determinant of that pair of lines. It is never negative and is zero
				// only when tanφ and Alfa1 are both 0.
				float denom = Mathf.Tan(phi * 3.14f / 180f) * Mathf.Tan(phi * 3.14f / 180f) + Alfa1 * Alfa1 / Beta1 / Beta1;
				msg = " tan(f1)^2^ + Alfa1^2^ / Beta1^2^ = ";
				names = new string[]
				{
					"Alfa1",
					"f1",
					"Beta1"
				};
				values = new float[]
				{
					Alfa1,
					phi,
					Beta1
				};
				digits = new int[]
				{
					2,
					2,
					2
				};
				msg2 = commons.StrFormu(msg, names, values, digits, 3);
				commons.FormStr0(ref this.n3, this.str3, new string[]
				{
					" D = tan^2^(!f!) + !a!@1@^2^ / !b!@1@^2^ =",
					msg2,
					commons.Format0(denom, 2)
				}
				);
				// Substituting back gives α − β·tanφ = K·D/D = K, so the condition holds exactly
				// for this α and the β below.
				alfa = (k1 * Mathf.Tan(phi * 3.14f / 180f) + k * Alfa1 * Alfa1 / Beta1 / Beta1) / denom;
				msg = " [K1 x tan(f1) + K x (Alfa1 / Beta1)^2^] / D = ";
				names = new string[]
				{
					"Alfa1",
					"f1",
					"Beta1",
					"K1",
					"K",
					"D"
				};
				values = new float[]
				{
					Alfa1,
					phi,
					Beta1,
					k1,
					k,
					denom
				};
				digits = new int[]
				{
					2,
					2,
					2,
					2,
					2,
					2
				};
				msg2 = commons.StrFormu(msg, names, values, digits, 6);
				commons.FormStr0(ref this.n3, this.str3, new string[]
				{
					" !a! = [K@1@ . tan(!f!) + K . (!a!@1@ / !b!@1@)^2^] / D =",
					msg2,
					commons.Format0(alfa, 2),
					" in."
				}
				);
				// β comes from the same two-line solve and shares the denominator D with α.
				beta = (k1 - k * Mathf.Tan(phi * 3.14f / 180f)) / denom;
				msg = " [K1 - K x tan(f1) ] / D = ";
				names = new string[]
				{
					"f1",
					"K1",
					"K",
					"D"
				};
				values = new float[]
				{
					phi,
					k1,
					k,
					denom
				};
				digits = new int[]
				{
					2,
					2,
					2,
					2
				};
				msg2 = commons.StrFormu(msg, names, values, digits, 4);
				commons.FormStr0(ref this.n3, this.str3, new string[]
				{
					" !b! = [K@1@ - K . tan(!f!)] / D =",
					msg2,
					commons.Format0(beta, 2),
					" in."
				}
				);
			}
			// The same distance formula as the matched case, but using the solved α and β.
			float r = Diagonal.Pow0(Diagonal.Pow0(alfa + ec, 2f) + Diagonal.Pow0(beta + eb, 2f), 0.5f);
			msg = " [(Alfa + ec)^2^ + (Beta + eb)^2^]^0.5^ = ";
			names = new string[]
			{
				"Alfa",
				"ec",
				"Beta",
				"eb"
			};
			values = new float[]
			{
				alfa,
				ec,
				beta,
				eb
			};
			digits = new int[]
			{
				2,
				2,
				2,
				2
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 4);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" r = [(!a! + e@c@)^2^ + (!b! + e@b@)^2^]^0.5^  =",
				msg2,
				commons.Format0(r, 2),
				" in."
			}
			);
			// The beam shear still uses eb. Only the tension uses the solved α, and the column
			// shear below uses the solved β.
			Vubm = eb * Mathf.Abs(Pu) / r;
			Hubm = alfa * Mathf.Abs(Pu) / r;
			msg = " eb x |Pu| / r = ";
			names = new string[]
			{
				"eb",
				"r",
				"Pu"
			};
			values = new float[]
			{
				eb,
				r,
				Pu
			};
			digits = new int[]
			{
				2,
				2,
				1
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 3);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Shear force on connection for gusset plate with beam: V@ubm@ = e@b@ . P@u@/ r =",
				msg2,
				commons.Format0(Vubm, 1),
				" kips"
			}
			);
			msg = " Alfa x |Pu| / r = ";
			names = new string[]
			{
				"Alfa",
				"r",
				"Pu"
			};
			values = new float[]
			{
				alfa,
				r,
				Pu
			};
			digits = new int[]
			{
				2,
				2,
				1
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 3);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Tensile force on connection for gusset plate with beam: H@ubm@ = !a! . P@u@/ r =",
				msg2,
				commons.Format0(Hubm, 1),
				"kips"
			}
			);
			Vucn = beta * Mathf.Abs(Pu) / r;
			Hucn = ec * Mathf.Abs(Pu) / r;
			msg = " |Pu| x Beta / r = ";
			names = new string[]
			{
				"Beta",
				"r",
				"Pu"
			};
			values = new float[]
			{
				beta,
				r,
				Pu
			};
			digits = new int[]
			{
				2,
				2,
				1
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 3);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				" Shear force on connection for gusset plate with column: V@ucn@ = P@u@ . !b! / r =",
				msg2,
				commons.Format0(Vucn, 1),
				" kips"
			}
			);
			msg = " |Pu| x ec / r = ";
			names = new string[]
			{
				"ec",
				"r",
				"Pu"
			};
			values = new float[]
			{
				ec,
				r,
				Pu
			};
			digits = new int[]
			{
				2,
				2,
				1
			};
			msg2 = commons.StrFormu(msg, names, values, digits, 3);
			commons.FormStr0(ref this.n3, this.str3, new string[]
			{
				"Tensile force on connction for gusset plate with column: H@ucn@ = P@u@ . e@c@ / r =",
				msg2,
				commons.Format0(Hucn, 1),
				" kips"
			}
			);
			// This test repeats the α/β case test, so each moment matches the side whose dimension
			// was changed.
			if (endPL1 > 0 && (mid2 < 0 || endPL2 < 1))
			{
				// The moment is the shift of α from Alfa1 times the beam shear. Example: Alfa1 =
				// 15, α = 14 and Vubm = 30 give Mubm = 30 in.·kips.
				Mubm = Mathf.Abs(Alfa1 - alfa) * Vubm;
				msg = " |Alfa1 - Alfa| x (Vubm) = ";
				names = new string[]
				{
					"Alfa1",
					"Alfa",
					"Vubm"
				};
				values = new float[]
				{
					Alfa1,
					alfa,
					Vubm
				};
				digits = new int[]
				{
					2,
					2,
					1
				};
				msg2 = commons.StrFormu(msg, names, values, digits, 3);
				commons.FormStr0(ref this.n3, this.str3, new string[]
				{
					" Moment on connection for gusset plate with beam: M@ubm@ = |!a!@1@ - !a!| . V@ubm@ =",
					msg2,
					commons.Format0(Mubm, 1),
					" in.kips"
				}
				);
				Mucn = 0f;
				commons.FormStr0(ref this.n3, this.str3, " Moment on connection for gusset plate with column: M@ucn@ = 0");
			}
			else if (endPL1 < 1 && mid2 > 0 && endPL2 > 0)
			{
				// β was changed here, so the moment goes to the column: the shift of β from Beta1
				// times Hucn.
				Mubm = 0f;
				commons.FormStr0(ref this.n3, this.str3, " Moment on connection for gusset plate with beam: M@ubm@ = 0f");
				Mucn = Mathf.Abs(Beta1 - beta) * Hucn;
				msg = " |Beta1 - Beta| x Hucn = ";
				names = new string[]
				{
					"Beta1",
					"Beta",
					"Hucn"
				};
				values = new float[]
				{
					Beta1,
					beta,
					Hucn
				};
				digits = new int[]
				{
					2,
					2,
					1
				};
				msg2 = commons.StrFormu(msg, names, values, digits, 3);
				commons.FormStr0(ref this.n3, this.str3, new string[]
				{
					" Moment on connection for gusset plate with column: M@ucn@ = |!b!@1@ - !b!| . H@ucn@ =",
					msg2,
					commons.Format0(Mucn, 1),
					" in.kips"
				}
				);
			}
			else
			{
				// Both α and β were moved, so both interfaces get a moment, each the shift of its
				// dimension times the matching force.
				Mubm = Mathf.Abs(Alfa1 - alfa) * Vubm;
				msg = " |Alfa1 - Alfa| x (Vubm) = ";
				names = new string[]
				{
					"Alfa1",
					"Alfa",
					"Vubm"
				};
				values = new float[]
				{
					Alfa1,
					alfa,
					Vubm
				};
				digits = new int[]
				{
					2,
					2,
					1
				};
				msg2 = commons.StrFormu(msg, names, values, digits, 3);
				commons.FormStr0(ref this.n3, this.str3, new string[]
				{
					" Moment on connection for gusset plate with beam: M@ubm@ = |!a!@1@ - !a!| . V@ubm@ =",
					msg2,
					commons.Format0(Mubm, 1),
					" in.kips"
				}
				);
				Mucn = Mathf.Abs(Beta1 - beta) * Hucn;
				msg = " |Beta1 - Beta| x Hucn = ";
				names = new string[]
				{
					"Beta1",
					"Beta",
					"Hucn"
				};
				values = new float[]
				{
					Beta1,
					beta,
					Hucn
				};
				digits = new int[]
				{
					2,
					2,
					1
				};
				msg2 = commons.StrFormu(msg, names, values, digits, 3);
				commons.FormStr0(ref this.n3, this.str3, new string[]
				{
					" Moment on connection for gusset plate with column: M@ucn@ = |!b!@1@ - !b!| . H@ucn@ =",
					msg2,
					commons.Format0(Mucn, 1),
					" in.kips"
				}
				);
			}
		}
		commons = null;
		names = null;
		values = null;
		digits = null;
	}
}
