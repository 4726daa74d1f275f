/*
 * Runs the strength checks on a coped beam web in a clip angle connection and writes each one to a
 * report as a formula, the same formula with numbers filled in, and the result. TBCopes0 covers a
 * web coped at top and bottom. TopCope0 covers a web coped at the top only. Both get a Commons
 * helper from the "Main Camera" object and send every report line through FormStr0, using the
 * class fields n3 and str3. After each demand over capacity ratio is found, Res1 is raised to it
 * if the ratio is larger, and nothing here ever lowers Res1.
 */
using UnityEngine;

public partial class ClipAngle : MonoBehaviour {

	/// <summary>
	/// Checks a web coped at both flanges: block shear (only when bw1 is 1), net shear rupture,
	/// gross shear yielding, flexural rupture, cope buckling, and flexure with a shear reduction.
	/// Lengths are in mm, stresses in MPa, and Vfy in kN.
	/// </summary>
	void TBCopes0(int bw1,float d2,float s,float dc1,float dc2,int n,float w2,float g2,float tp,float dh,float Fy,float Fu,float Vfy,float Lc1,float hb0,float Pf,float t2){
		float c1,t1,c2,c3,c4,c5,c6,c8,PA,Qh1,Q1,Q,Q2;
		// The lookup runs on every call. If no object is named "Main Camera", GameObject.Find
		// returns null and GetComponent throws.
		Commons F03=GameObject.Find("Main Camera").GetComponent<Commons>();
		string[] Q5;
		float[] Q3;
		int[] Q8;
		string Qa,Q9;
		
			if( bw1==1){
				F03.FormStr0(ref n3,str3,"-");
				F03.FormStr0(ref n3,str3,"  #Beam Web Block Shear Rupture Unity Check:# *Cl. 13.11(b)* ");
				// The bolt group is centred in the web left between the copes, so half of what
				// remains is the end distance. Example: d2=400, dc1=dc2=30, n=3, s=75 gives
				// (400-60-150)/2 = 95 mm.
				Q1 = (d2-dc1-dc2-(n-1)*s)/2.0f;
				Qa="" + " [d2 - dc1 - dc2 -(n-1) x s] / 2 =";
				Q5=new string[]{"d2","dc1","dc2","s","n"};
				Q3=new float[]{d2,dc1,dc2,s,n};
				Q8=new int[] {0,1,1,1,0};
				// Q5, Q3 and Q8 are parallel by position (name, value, per-value format code), and
				// the last argument is their count, so all three must change together.
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,5);
				F03.FormStr0(ref n3,str3," L@et1@ = "," [d@2@ - d@c1@ - d@c2@ - (n-1).s ] /2 = ",Q9,F03.Format0(Q1,1)," mm");
				// The shear path runs from the cope edge through the end distance and every bolt
				// spacing. Example with w2=8: (95+150)x8 = 1960 mm².
				c1 = Q1*w2+(n-1)*s*w2;
				Qa="" + " Let1 x w2 + (n-1) x s x w2 =";
				Q5=new string[]{"Let1","s","w2","n"};
				Q3=new float[]{Q1,s,w2,n};
				Q8=new int[] {1,1,1,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,4);
				F03.FormStr0(ref n3,str3," Gross area in shear for block failure:  A@gv@ = "," L@et1@ . w@2@ + (n-1).s . w@2@ = ",Q9,F03.Format0(c1,1)," mm^2^");
				// Half a hole diameter comes off the tension leg.
				c2 = (g2-tp)*w2-dh*w2/2.0f;
				Qa="" + " (g2 - tp) x w2 - dh x w2 / 2 =";
				Q5=new string[]{"tp","g2","dh","w2"};
				Q3=new float[]{tp,g2,dh,w2};
				Q8=new int[] {1,1,1,1};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,4);
				F03.FormStr0(ref n3,str3," Net area in tension for block failure:  A@nt@ = "," (g@2@ - t@p@) . w@2@ - d@h@ . w@2@ / 2 = ",Q9,F03.Format0(c2,1)," mm^2^");
				// Tension rupture uses 0.9, shown as Ut in the report, plus shear on the mean of
				// Fy and Fu. The factor 0.75 is applied, and dividing by 1000 turns N into kN.
				c3=0.75f*(0.9f*c2*Fu+0.6f*c1*(Fy+Fu)/2.0f)/1000;
				Qa="" + " 0.75 x [0.9 x Ant x Fu + 0.6 x Agv x (Fy + Fu)/2 ] / 1,000 =";
				Q5=new string[]{"Ant","Fu","Agv","Fy"};
				Q3=new float[]{c2,Fu,c1,Fy};
				Q8=new int[] {1,0,1,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,4);
				F03.FormStr0(ref n3,str3," V@r@ = "," !f!@u@ . [U@t@ A@nt@ . F@u@ + 0.6 A@gv@ . (F@y@ + F@u@)/2 ] = ",Q9,F03.Format0(c3,1)," kN");
				// Float division does not throw: if c3 is 0 the ratio becomes Infinity, and that
				// goes into Res1.
				Q=Vfy/c3;
				Qa="" + "  Vfy / Vr =";
				Q5=new string[]{"Vfy","Vr"};
				Q3=new float[]{Vfy,c3};
				Q8=new int[] {1,1};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
				F03.FormStr0(ref n3,str3," V@fy@ / V@r@ = ",Q9,F03.Format0(Q,2));
				if(Q>Res1)Res1=Q;
			}
			F03.FormStr0(ref n3,str3,"  #Beam Web Line Shear Rupture Unity Check:#");
			// With the beam leg bolted (bw1 == 1) the n bolt holes come off the web depth.
			if( bw1==1){
				c4=(d2-dc1-dc2-n*dh)*w2;
				Qa="" + " (d2 - dc1 - dc2 - n x dh) x w2 =";
				Q5=new string[]{"d2","dc1","dc2","dh","w2","n"};
				Q3=new float[]{d2,dc1,dc2,dh,w2,n};
				Q8=new int[] {0,1,1,1,1,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,6);
				F03.FormStr0(ref n3,str3," A@nv@ = "," (d@2@ - d@c1@ - d@c2@ - n . d@h@) . w@2@ = ",Q9,F03.Format0(c4,1)," mm^2^");
			}else{
				c4=(d2-dc1-dc2)*w2;
				Qa="" + " (d2 - dc1 - dc2) x w2 =";
				Q5=new string[]{"d2","dc1","dc2","w2"};
				Q3=new float[]{d2,dc1,dc2,w2};
				Q8=new int[] {0,1,1,1};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,4);
				F03.FormStr0(ref n3,str3," A@nv@ = "," (d@2@ - d@c1@ - d@c2@) . w@2@ = ",Q9,F03.Format0(c4,1)," mm^2^");
			}
			// c3 uses c4 from the lines above, so they must come first.
			c3=0.6f*0.9f*c4*Fu/1000;
				Qa="" + " 0.6 x 0.9 x Anv x Fu / 1,000 =";
				Q5=new string[]{"Fu","Anv"};
				Q3=new float[]{Fu,c4};
				Q8=new int[] {0,1};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," V@r@ = "," 0.6 !f! . A@nv@ . F@u@ = ",Q9,F03.Format0(c3,1)," kN, *Cl. 13.4.1.2* ");
			Q=Vfy/c3;
			Qa="" + "  Vfy / Vr =";
			Q5=new string[]{"Vfy","Vr"};
			Q3=new float[]{Vfy,c3};
			Q8=new int[] {1,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," V@fy@ / V@r@ = ",Q9,F03.Format0(Q,2));
			if(Q>Res1)Res1=Q;
			F03.FormStr0(ref n3,str3,"-");
			
			F03.FormStr0(ref n3,str3,"  #Beam Web Line Shear Yielding Unity Check:#");
			// The gross area has no hole deduction, even when bw1 is 1.
			c5=(d2-dc1-dc2)*w2;
			// Dividing by 2000 does both jobs at once: averaging Fy and Fu, and turning N into kN.
			// Example: Fy=350, Fu=450, Agv=340x8=2720 gives 0.45x2720x800/2000 = 489.6 kN.
			c3=0.6f*0.75f*c5*(Fy+Fu)/2000;
	        
			Qa="" + " (d2 - dc1 - dc2) x w2 =";
			Q5=new string[]{"d2","dc1","dc2","w2"};
			Q3=new float[]{d2,dc1,dc2,w2};
			Q8=new int[] {0,1,1,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,4);
			F03.FormStr0(ref n3,str3," A@gv@ = "," (d@2@ - d@c1@ - d@c2@) . w@2@ = ",Q9,F03.Format0(c5,1)," mm^2^");
			Qa="" + " 0.6 x 0.75 x Agv x (Fy + Fu) / 2,000 =";
			Q5=new string[]{"Fy","Agv","Fu"};
			Q3=new float[]{Fy,c5,Fu};
			Q8=new int[] {0,1,0};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,3);
			F03.FormStr0(ref n3,str3," V@r@ = "," 0.6 !f!@u@ . A@gv@ . (F@y@ + F@u@)/2 = ",Q9,F03.Format0(c3,1)," kN, *Cl. 13.11* ");
			Q=Vfy/c3;
			Qa="" + "  Vfy / Vr =";
			Q5=new string[]{"Vfy","Vr"};
			Q3=new float[]{Vfy,c3};
			Q8=new int[] {1,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3,"    V@fy@ / V@r@ = ",Q9,F03.Format0(Q,2));
			if(Q>Res1)Res1=Q;
			
			F03.FormStr0(ref n3,str3,"-");
			F03.FormStr0(ref n3,str3,"  #Beam With Top and Bottom Cope Web Buckling Unity Check:  AISC 14th Edition, P9-8  #");
			if(bw1==1){
				// When bw1 is 1, c is measured to the bolt line. Otherwise it is the absolute gap,
				// so the order of Lc1 and hb0 does not matter.
				c1=Lc1-g2;
				Qa="" + "  Lc1 - g2 =";
				Q5=new string[]{"Lc1","g2"};
				Q3=new float[]{Lc1,g2};
				Q8=new int[] {0,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
				F03.FormStr0(ref n3,str3," Unsupported length if coped web: c = "," L@c1@ - g@2@ = ",F03.Format0(c1,0)," mm");
			}else{
				c1=Mathf.Abs(Lc1-hb0);
				Qa="" + "  |Lc1 - hb0| =";
				Q5=new string[]{"Lc1","hb0"};
				Q3=new float[]{Lc1,hb0};
				Q8=new int[] {0,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
				F03.FormStr0(ref n3,str3," Unsupported length if coped web: c = "," |L@c1@ - h@b0@| = ",F03.Format0(c1,0)," mm");
			}
			// h0 is the web left after both copes. The buckling and von Mises steps below all use
			// it as t1.
			t1=d2-dc1-dc2;
			Qa="" + "  d2 - dc1 - dc2 =";
			Q5=new string[]{"dc1","d2","dc2"};
			Q3=new float[]{dc1,d2,dc2};
			Q8=new int[] {0,0,0};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,3);
			F03.FormStr0(ref n3,str3," Height of the web:  h@0@ = "," d@2@ - d@c1@ - d@c2@ = ",Q9,F03.Format0(t1,0)," mm");
			// This is the elastic modulus of a w2 by h0 rectangle. Example: 8x340²/6 ≈ 154133 mm³.
			c2=w2*t1*t1/6.0f;
			Qa="" + " w2 x h0^2^ / 6 =";
			Q5=new string[]{"w2","h0"};
			Q3=new float[]{w2,t1};
			Q8=new int[] {1,0};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," S@x@ ="," w@2@ . h@0@^2^ / 6 = ",Q9,F03.Format0(c2,1)," mm^3^");
			// Mf is the shear times the cope length, in kN.mm. The two flexure checks and the von
			// Mises check that follow all reuse c6.
			c6=Vfy*c1;
			Qa="" + " Vfy x c  =";
			Q5=new string[]{"Vfy","c"};
			Q3=new float[]{Vfy,c1};
			Q8=new int[] {1,0};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," M@f@ = "," V@fy@ . c = ",Q9,F03.Format0(c6,1)," kN.mm");
			F03.FormStr0(ref n3,str3,"-");
			F03.FormStr0(ref n3,str3," * Flexural Rupture Strength *");
			c8=Fu*c2/1000;
			Qa="" + " Fu x Sx /1,000 =";
			Q5=new string[]{"Fu","Sx"};
			Q3=new float[]{Fu,c2};
			Q8=new int[] {0,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," M@n@ ="," F@u@ . S@x@ = ",Q9,F03.Format0(c8,1)," kN.mm");
			// The rupture check uses the factor 0.75 on Fu times Sx.
			Q=c6/(0.75f*c8);
			Qa="" + "  Mf / (0.75 x Mn) =";
			Q5=new string[]{"Mf","Mn"};
			Q3=new float[]{c6,c8};
			Q8=new int[] {1,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," M@f@ / (!f!. M@n@) = ",Q9,F03.Format0(Q,2));
			if(Q>Res1)Res1=Q;
			F03.FormStr0(ref n3,str3,"-");
			F03.FormStr0(ref n3,str3," * Flexural Rupture Strength *");
			// A top cope deeper than 0.2 d2 takes the slenderness path, which gives Q. A shallower
			// cope takes the fd plate-buckling path. Both paths set PA, which is the Fcr used just
			// after them.
			if (dc1>0.2f*d2){
				// Fy times 0.145 turns MPa into ksi, the unit the 475 and 280 constants expect.
				// This step needs w2 and c to be non-zero.
				Q2=t1*Pow0(Fy*0.145f,0.5f)/(10.0f*w2*Pow0(475.0f+280*Pow0(t1/c1,2.0f),0.5f));
				Qa="" + " h0 x (Fy x 0.145)^0.5^ / {10 x w2 x [475 + 280 x (h0 / c)^2^]^0.5^} =";
				Q5=new string[]{"h0","Fy","w2","c"};
				Q3=new float[]{t1,Fy,w2,c1};
				Q8=new int[] {0,0,1,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,4);
				F03.FormStr0(ref n3,str3," !l! ="," h@0@ .F@y@^0.5^ / {10 w@2@ [475 + 280 (h@0@ / c)^2^]^0.5^} = ",Q9,F03.Format0(Q2,2));
				// The three ranges of lambda meet almost smoothly. At 0.7 the middle formula gives
				// 0.9998, and at 1.41 it gives 0.655, against 1.3/1.41² ≈ 0.654.
				if (Q2 <=0.7f) {Qh1=1.0f;
					F03.FormStr0(ref n3,str3," !l! &le; 0.7,  Q = 1.0");}
				else if(Q2>0.7f && Q2<=1.41f) {
					F03.FormStr0(ref n3,str3," 0.7 &lt; !l! &le; 1.41 ");
					Qh1=1.34f-0.486f*Q2;
					Qa="" + " 1.34 - 0.486 x lam =";
					Q5=new string[]{"lam"};
					Q3=new float[]{Q2};
					Q8=new int[] {2};
					Q9=F03.StrFormu(Qa,Q5,Q3,Q8,1);
					F03.FormStr0(ref n3,str3," Q ="," 1.34 - 0.486 !l! = ",Q9,F03.Format0(Qh1,2));
				}else{
					F03.FormStr0(ref n3,str3," !l! &gt; 1.41 ");
					Qh1=1.3f/Pow0(Q2,2.0f);
					Qa="" + " 1.3 / lam^2^ =";
					Q5=new string[]{"lam"};
					Q3=new float[]{Q2};
					Q8=new int[] {2};
					Q9=F03.StrFormu(Qa,Q5,Q3,Q8,1);
					F03.FormStr0(ref n3,str3," Q =", " 1.3 / !l!^2^ = ",Q9,F03.Format0(Qh1,2));}
				PA=Fy*Qh1;
				Qa="" + " Fy x Q =";
				Q5=new string[]{"Fy","Q"};
				Q3=new float[]{Fy,Qh1};
				Q8=new int[] {0,2};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
				F03.FormStr0(ref n3,str3," F@cr@ ="," F@y@ . Q = ",Q9,F03.Format0(PA,1)," MPa");
			}else{
				// With dc1 at or below 0.2 d2, fd ranges from 2.0 up to 3.5 (3.5 when there is no
				// cope).
				Qh1=3.5f-7.5f*dc1/d2;
				Qa="" + " 3.5 - 7.5 x dc1 / d2  =";
				Q5=new string[]{"dc1","d2"};
				Q3=new float[]{dc1,d2};
				Q8=new int[] {0,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
				F03.FormStr0(ref n3,str3," f@d@ = "," 3.5 - 7.5 d@c1@ / d@2@ = ",Q9,F03.Format0(Qh1,2));
				// Here E is written as 2.0 x 100000 MPa. If c or h0 is 0, the float result becomes
				// Infinity, and the cap below brings it down to Fy.
				PA=0.62f*Mathf.PI*2.0f*100000.0f*w2*w2*Qh1/(c1*t1);
				Qa="" + " 0.62 x 3.14 x 2x10^5^ x w2^2^ x fd / (c x h0) =";
				Q5=new string[]{"w2","fd","h0","c"};
				Q3=new float[]{w2,Qh1,t1,c1};
				Q8=new int[] {1,2,0,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,4);
				F03.FormStr0(ref n3,str3," F@cr@ ="," 0.62 !p!. E . w@2@^2^ .f@d@ / (c . h@0@) = ",Q9,F03.Format0(PA,1)," MPa");
				// Fcr is never allowed above Fy, so Mn cannot be larger than the yield moment.
				if(PA>Fy){PA=Fy;
					F03.FormStr0(ref n3,str3," F@cr@ &gt; F@y@, F@cr@ = F@y@ = ",F03.Format0(Fy,0)," MPa");}
			}
			// Both buckling paths end here. Sx is the rectangle modulus from above, and the
			// resistance factor is 0.9.
			c8=PA*c2/1000;
			Qa="" + " Fcr x Sx / 1,000 =";
			Q5=new string[]{"Fcr","Sx"};
			Q3=new float[]{PA,c2};
			Q8=new int[] {1,2};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," M@n@ ="," F@cr@ . S@x@ = ",Q9,F03.Format0(c8,1)," kN.mm ");
			Q=c6/(0.9f*c8);
			Qa="" + "  Mf / (0.9 x Mn) =";
			Q5=new string[]{"Mf","Mn"};
			Q3=new float[]{c6,c8};
			Q8=new int[] {1,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," M@f@ / (!f!. M@n@) = ",Q9,F03.Format0(Q,2));
			if(Q>Res1)Res1=Q;
F03.FormStr0(ref n3,str3,"-");
F03.FormStr0(ref n3,str3,"  #Flexure with the Von-Mises Shear Reduction:  AISC 13th Edition P10-103  #");
// The stress comes out in MPa because kN is multiplied by 1000 and divided by the web area in mm².
// The 0.9 sits inside the stress, not on the moment.
float PAsv=Vfy*1000.0f/(0.9f*t1*w2);
Qa="" + " Vfy x 1,000 / (0.9 x h0 x w2) =";
Q5=new string[]{"Vfy","h0","w2"};
Q3=new float[]{Vfy,t1,w2};
Q8=new int[] {1,0,1};
Q9=F03.StrFormu(Qa,Q5,Q3,Q8,3);
F03.FormStr0(ref n3,str3," f@v@ ="," V@fy@ / (!f!. h@0@ . w@2@)= ",Q9,F03.Format0(PAsv,1)," MPa ");
// Taking the absolute value makes tension and compression in Pf reduce the bending stress the same
// way.
float PAtt=Mathf.Abs(Pf)*1000/(0.9f*t1*w2);
Qa="" + " |Pf| x 1,000 / (0.9 x h0 x w2) =";
Q5=new string[]{"Pf","h0","w2"};
Q3=new float[]{Pf,t1,w2};
Q8=new int[] {1,0,1};
Q9=F03.StrFormu(Qa,Q5,Q3,Q8,3);
F03.FormStr0(ref n3,str3," f@t@ ="," P@f@ / (!f!. h@0@ . w@2@)= ",Q9,F03.Format0(PAtt,1)," MPa ");
// If shear and axial stress use up all of Fy, no bending capacity is left. The ratio is then set
// to 9999 so Res1 fails, and the method returns early. Example: Fy=350 and ft=0 fail once fv is
// above 350/√3 ≈ 202 MPa.
if (Pow0(Fy-PAtt,2.0f)-3.0f*PAsv*PAsv <=0.0f){Q=9999.0f;
	if(Q>Res1)Res1=Q;
	F03.FormStr0(ref n3,str3," (F@y@ - f@t@)^2^ - 3 f@v@^2^ &le; 0, #NO# ");
	return;}
// The square root is only taken after the check above has made the radicand positive.
PA=Pow0(Pow0(Fy-PAtt,2.0f)-3.0f*PAsv*PAsv,0.5f);
Qa="" + " [(Fy - ft)^2^ - 3 x fv^2^]^0.5^ =";
Q5=new string[]{"Fy","fv","ft"};
Q3=new float[]{Fy,PAsv,PAtt};
Q8=new int[] {0,1,1};
Q9=F03.StrFormu(Qa,Q5,Q3,Q8,3);
F03.FormStr0(ref n3,str3," F@cr@ ="," [(F@y@ - f@t@)^2^ - 3 f@v@^2^]^0.5^ = ",Q9,F03.Format0(PA,1)," MPa ");
// w2 h0²/4 is the plastic modulus of the rectangle, and the 4000 also turns N into kN. Example:
// 8x340²/4000 = 231.2, then multiplied by Fcr.
c8=PA*(w2*t1*t1/4000);
Qa="" + " Fcr x (w2 x h0^2^ / 4,000) =";
Q5=new string[]{"Fcr","h0","w2"};
Q3=new float[]{PA,t1,w2};
Q8=new int[] {1,0,1};
Q9=F03.StrFormu(Qa,Q5,Q3,Q8,3);
F03.FormStr0(ref n3,str3," M@n@ ="," F@cr@ . (w@2@ . h@0@^2^ / 4) = ",Q9,F03.Format0(c8,1)," kN.mm ");
Q=c6/(0.9f*c8);
Qa="" + "  Mf / (0.9 x Mn) =";
Q5=new string[]{"Mf","Mn"};
Q3=new float[]{c6,c8};
Q8=new int[] {1,1};
Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
F03.FormStr0(ref n3,str3," M@f@ / (!f!. M@n@) = ",Q9,F03.Format0(Q,2));
if(Q>Res1)Res1=Q;
Q5=null;
Q3=null;
Q8=null;
F03=null;
}
	
	/// <summary>
	/// Checks a web coped only at the top, where the section left is a tee: a web of height h2 on
	/// the bottom flange b2 by t2. It works out the tee's neutral axis and Sx, then a rupture check
	/// and a buckling check that both use Mf = Vfy times c.
	/// </summary>
	void TopCope0(int bw1,float Lc1,float g2,float hb0,float d2,float b2,float t2,float w2,float dc1,float Fy,float Fu,float Vfy){
		float c1,t1,c2,c3,c4,c5,c6,c7,c8,c9,PA;
		Commons F03=GameObject.Find("Main Camera").GetComponent<Commons>();
				F03.FormStr0(ref n3,str3,"-");
			F03.FormStr0(ref n3,str3,"  # Web Buckling Unity Check (Beam With Top Cope without Bottom Cope):  AISC 14th Edition P9-7  #");
			string[] Q5;
			float[] Q3;
			int[] Q8;
			string Qa,Q9;
			// Same choice of c as in TBCopes0: Lc1 - g2 when bw1 is 1, otherwise |Lc1 - hb0|.
			if(bw1==1){
				c1=Lc1-g2;
				Qa="" + "  Lc1 - g2 =";
				Q5=new string[]{"Lc1","g2"};
				Q3=new float[]{Lc1,g2};
				Q8=new int[] {0,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
				F03.FormStr0(ref n3,str3," Unsupported length if coped web: c = "," L@c1@ - g@2@ = ",F03.Format0(c1,0)," mm");
			}else{
				c1=Mathf.Abs(Lc1-hb0);
				Qa="" + "  |Lc1 - hb0| =";
				Q5=new string[]{"Lc1","hb0"};
				Q3=new float[]{Lc1,hb0};
				Q8=new int[] {0,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
				F03.FormStr0(ref n3,str3," Unsupported length if coped web: c = "," |L@c1@ - h@b0@| = ",F03.Format0(c1,0)," mm");
			}
			// The flange thickness is taken out here because the flange is counted separately as
			// Af.
			t1=d2-dc1-t2;
			Qa="" + "  d2 - dc1 - t2 =";
			Q5=new string[]{"dc1","d2","t2"};
			Q3=new float[]{dc1,d2,t2};
			Q8=new int[] {0,0,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,3);
			F03.FormStr0(ref n3,str3," Length of the web:  h@2@ = "," d@2@ - d@c1@ - t@2@ = ",Q9,F03.Format0(t1,1)," mm");
			c2=t1*w2;
			Qa="" + "  h2 x w2 =";
			Q5=new string[]{"h2","w2"};
			Q3=new float[]{t1,w2};
			Q8=new int[] {0,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," Web area:  A@w@ = "," h@2@ . w@2@ = ",Q9,F03.Format0(c2,1)," mm^2^");
			c3=t2*b2;
			Qa="" + "  b2 x t2 =";
			Q5=new string[]{"b2","t2"};
			Q3=new float[]{b2,t2};
			Q8=new int[] {0,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," Flange area:  A@f@ = "," b@2@ . t@2@ = ",Q9,F03.Format0(c3,1)," mm^2^");
			c5=c2+c3;
			Qa="" + "  Aw + Af =";
			Q5=new string[]{"Aw","Af"};
			Q3=new float[]{c2,c3};
			Q8=new int[] {1,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," Total area:  A@g@ = "," A@w@ + A@f@ = ",Q9,F03.Format0(c5,1)," mm^2^");
			// Measured from the top of the cut web, the web's centroid is at h2/2 and the flange's
			// at h2 + t2/2. Example: h2=350, w2=8, b2=180, t2=12 gives Aw=2800, Af=2160 and h1 =
			// 1258960/4960 ≈ 253.8 mm.
			c6=(c2*t1/2.0f+c3*(t1+t2/2.0f))/c5;
			Qa="" + " [Aw x h2 / 2 + Af x (h2 + t2 / 2)] / Ag =";
			Q5=new string[]{"Aw","Af","Ag","h2","t2"};
			Q3=new float[]{c2,c3,c5,t1,t2};
			Q8=new int[] {1,1,1,0,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,5);
			F03.FormStr0(ref n3,str3," Neutral axis from the top:  h@1@ = "," [A@w@ . h@2@ / 2 + A@f@ . (h@2@ + t@2@ / 2)] / A@g@ = ",Q9,F03.Format0(c6,1)," mm");
			// The web is split at the neutral axis into two rectangles taken about their edge (w
			// h³/3). The flange adds its own inertia plus Af times its offset squared. Dividing by
			// h1 gives the modulus at the top fibre, so h1 must not be 0.
			c7=(w2*Pow0(c6,3.0f)/3.0f+w2*Pow0(t1-c6,3.0f)/3.0f+b2*Pow0(t2,3.0f)/12.0f+c3*Pow0(t1-c6+t2/2.0f,2.0f))/c6;
			Qa="" + " [w2 x h1^3^ / 3 + w2 x (h2 - h1)^3^ / 3 + b2 x t2^3^ / 12 + Af x (h2 - h1 + t2 / 2)^2^] / h1 =";
			Q5=new string[]{"w2","h1","h2","b2","t2","Af"};
			Q3=new float[]{w2,c6,t1,b2,t2,c3};
			Q8=new int[] {1,0,0,0,1,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,6);
			F03.FormStr0(ref n3,str3," S@x@ = "," [w@2@ . h@1@^3^ / 3 + w@2@ . (h@2@ - h@1@)^3^ / 3 + b@2@ . t@2@^3^ / 12 + A@f@ . (h@2@ - h@1@ + t@2@ / 2)^2^] / h@1@ = ",Q9,F03.Format0(c7,1)," mm^3^");
			c4=Vfy*c1;
			Qa="" + " Vfy x c =";
			Q5=new string[]{"Vfy","c"};
			Q3=new float[]{Vfy,c1};
			Q8=new int[] {1,0};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," M@f@ = "," V@fy@ . c = ",Q9,F03.Format0(c4,1)," kN.mm ");
			F03.FormStr0(ref n3,str3,"-");
			F03.FormStr0(ref n3,str3," * Flexural Rupture Strength *");
			c8=Fu*c7/1000;
			Qa="" + " Fu x Sx /1,000 =";
			Q5=new string[]{"Fu","Sx"};
			Q3=new float[]{Fu,c7};
			Q8=new int[] {0,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," M@n@ ="," F@u@ . S@x@ = ",Q9,F03.Format0(c8,1)," kN.mm ");
			// The rupture check uses the tee Sx with the factor 0.75.
			c9=c4/(0.75f*c8);
			Qa="" + "  Mf / (0.75 x Mn) =";
			Q5=new string[]{"Mf","Mn"};
			Q3=new float[]{c4,c8};
			Q8=new int[] {1,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," M@f@ / (!f!. M@n@) = ",Q9,F03.Format0(c9,2));
			if(c9>Res1)Res1=c9;
F03.FormStr0(ref n3,str3,"-");
F03.FormStr0(ref n3,str3," * Flexural Rupture Strength *");
			// From here on, t1 is h0 (the full depth below the cope, flange included), and c2 and
			// c3 are reused as f and k. The earlier h2, Aw and Af values are no longer in them.
			t1=d2-dc1;
			Qa="" + "  d2 - dc1 =";
			Q5=new string[]{"dc1","d2"};
			Q3=new float[]{dc1,d2};
			Q8=new int[] {0,0};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3,"  Height of the web:  h@0@ = "," d@2@ - d@c1@ = ",Q9,F03.Format0(t1,0)," mm");
			// f is continuous at c/d2 = 1, where both formulas give 2. Example: c=150, d2=400
			// gives f = 0.75.
			if(c1/d2<=1){
				c2=2.0f*c1/d2;
				Qa="" + " 2 x c / d2 =";
				Q5=new string[]{"c","d2"};
				Q3=new float[]{c1,d2};
				Q8=new int[] {0,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
				F03.FormStr0(ref n3,str3," c / d@2@ &le; 1:     f = "," 2 c / d@2@ = ",Q9,F03.Format0(c2,2));
			}else{
				c2=1.0f+c1/d2;
				Qa="" + " 1 + c / d2 =";
				Q5=new string[]{"c","d2"};
				Q3=new float[]{c1,d2};
				Q8=new int[] {0,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
				F03.FormStr0(ref n3,str3,"   c / d@2@ &gt; 1:     f = "," 1 + c / d@2@ = ",Q9,F03.Format0(c2,2));
			}
			// k is continuous at c/h0 = 1, where both formulas give 2.2. Example: c=150, h0=370
			// gives 2.2 x 2.467^1.65 ≈ 9.77.
			if(c1/t1<=1){
				c3=2.2f*Pow0(t1/c1,1.65f);
				Qa="" + " 2.2 x (h0 / c)^1.65^ =";
				Q5=new string[]{"c","h0"};
				Q3=new float[]{c1,t1};
				Q8=new int[] {0,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
				F03.FormStr0(ref n3,str3," c / h@0@ &le; 1:    k = "," 2.2(h@0@ / c)^1.65^ = ",Q9,F03.Format0(c3,2));
			}else{
				c3=2.2f*t1/c1;
				Qa="" + " 2.2 x h0 / c =";
				Q5=new string[]{"c","h0"};
				Q3=new float[]{c1,t1};
				Q8=new int[] {0,0};
				Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
				F03.FormStr0(ref n3,str3," c / h@0@ &gt; 1:    k = "," 2.2 h@0@ / c = ",Q9,F03.Format0(c3,2));
			}
			// Example: w2=8, h0=370, f=0.75, k=9.77 gives 0.9 x 200000 x 0.000467 x 0.75 x 9.77 ≈
			// 617 MPa, which the next step caps at Fy.
			PA=0.9f*2.0f*100000.0f*Pow0(w2/t1,2.0f)*c2*c3;
			Qa="" + "  0.9 x 2x10^5^ x (w2 / h0)^2^ x f x k =";
			Q5=new string[]{"w2","k","h0","f"};
			Q3=new float[]{w2,c3,t1,c2};
			Q8=new int[] {1,2,0,2};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,4);
			F03.FormStr0(ref n3,str3," F@cr@ ="," 0.9 E (w@2@ / h@0@)^2^ . f . k = ",Q9,F03.Format0(PA,1)," MPa");
			if(PA>Fy){
				PA=Fy;
				F03.FormStr0(ref n3,str3," F@cr@ &gt; F@y@, F@cr@ = F@y@ = ",F03.Format0(Fy,0)," MPa");}
			// Mn uses the tee modulus c7 from above, not a rectangle, with the factor 0.9.
			c8=PA*c7/1000.0f;
			Qa="" + " Fcr x Sx / 1,000 =";
			Q5=new string[]{"Fcr","Sx"};
			Q3=new float[]{PA,c7};
			Q8=new int[] {1,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," M@n@ ="," F@cr@ . S@x@ = ",Q9,F03.Format0(c8,1)," kN.mm ");
			c9=c4/(0.9f*c8);
			Qa="" + "  Mf / (0.9 x Mn) =";
			Q5=new string[]{"Mf","Mn"};
			Q3=new float[]{c4,c8};
			Q8=new int[] {1,1};
			Q9=F03.StrFormu(Qa,Q5,Q3,Q8,2);
			F03.FormStr0(ref n3,str3," M@f@ / (!f!. M@n@) = ",Q9,F03.Format0(c9,2));
			if(c9>Res1)Res1=c9;
Q5=null;
Q3=null;
Q8=null;
F03=null;
}
	
}
