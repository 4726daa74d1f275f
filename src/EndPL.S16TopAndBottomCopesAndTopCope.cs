/*
 * Two methods check a coped beam web and write each step of the calculation into a text report.
 * Each fetches the Commons component from the "Main Camera" object. StrFormu builds each formula
 * string with the values put in, and FormStr0 appends lines to the shared str3 buffer through the
 * ref counter n3. Every unity ratio is compared with the shared field Res1, which keeps the
 * largest. TBCopes covers a web coped at top and bottom and may return early; TopCope covers a top
 * cope only. Neither method resets Res1, so it carries the maximum across calls.
 */
using UnityEngine;
using UnityEngine.UI;


//========================================
public partial class EndPL : MonoBehaviour {

	/// <summary>
	/// Lengths are in mm, stresses in MPa and forces in kN. The shear, buckling and Von Mises
	/// sections all reuse the locals a, b, f and j, so later steps depend on the order of the
	/// earlier ones.
	/// </summary>
	void TBCopes(float d2, float w2, float t2, float dc1, float dc2, 
					float Fy, float Fu, float Vfy, float Pf, float Lc1)
	{
		// GameObject.Find returns null when no object has that name, so a missing camera or
		// component ends in a NullReferenceException on the first FormStr0 call.
		Commons Cs=GameObject.Find ("Main Camera").GetComponent<Commons>(); 

		// E, in MPa, is used only in the shallow top cope buckling branch.
		float a,b,c,d,e,f,g,i,j,k,n,p,s; float E=200000;
		// Every StrFormu call passes three parallel arrays and their length as the last argument,
		// so all four must be kept in step when a formula is edited.
		string[] str4; float[] num4; int[] cnt4;
		string st1,st2;

		Cs.FormStr0(ref n3, str3, "-");
		Cs.FormStr0(ref n3, str3, " #Beam Web Line Shear Rupture Unity Check:#  ");

		// Net shear area of the web left between the two copes, for example (400 - 50 - 50) x 8 =
		// 2400 mm2. If the copes consume the whole depth, this is zero and the later float
		// divisions give infinity or NaN rather than throwing.
		d=(d2-dc1-dc2)*w2; //mm2

		// Dividing by 2000 averages Fy and Fu and converts N to kN: 0.45 x 2400 x (350 + 450) /
		// 2000 = 432 kN.
		g=0.6f*0.75f*d*(Fy+Fu)/2000;  //kN

		st1=" (d2 - dc1 - dc2) x w2 =";
		str4=new string[]{"d2","dc1","dc2","w2"};
		num4=new float[]{d2,dc1,dc2,w2};
		cnt4=new int[]{0,1,1,1};
		st2=Cs.StrFormu(st1,str4,num4, cnt4,4);
		Cs.FormStr0(ref n3, str3, 
		            " A@n@ = ",
		            " (d@2@ - d@c1@ - d@c2@) . w@2@ = ",st2,
		            Cs.Format0(d,1)," mm^2^");

		st1=" 0.6 x 0.75 x An x (Fy + Fu) / 2,000 =";
		str4=new string[]{"Fu","An","Fy"};
		num4=new float[]{Fu,d,Fy};
		cnt4=new int[]{0,1,0};
		st2=Cs.StrFormu(st1,str4,num4, cnt4,3);
		Cs.FormStr0(ref n3, str3, 
		            " V@r@ = ",
		            " 0.6 !f!@u@ . A@n@ . (F@y@ + F@u@)/2 = ",st2,
		            Cs.Format0(g,1)," kN, *Cl. 13.11* ");

		// With Vfy = 200 kN the ratio is 200 / 432 = 0.46.
		i=Vfy/g;

		st1="  Vfy / Vr =";
		str4=new string[]{"Vfy","Vr"};
		num4=new float[]{Vfy,g};
		cnt4=new int[]{1,1};
		st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
		Cs.FormStr0(ref n3, str3, " V@fy@ / V@r@ = ",st2,Cs.Format0(i,2));

		// A NaN ratio fails this comparison and leaves Res1 unchanged.
		if (i>Res1) {Res1=i;}



		Cs.FormStr0(ref n3, str3, "-");
		Cs.FormStr0(ref n3, str3, " #Beam Web Line Shear Yielding Unity Check:#");
		e=(d2-dc1-dc2)*w2; //mm2

		// 0.594 is the 0.66 x 0.9 product shown in the printed formula: 0.594 x 2400 x 350 / 1000
		// = 499 kN, a ratio of 0.40.
		g=0.594f*e*Fy/1000;  //kN

					st1=" (d2 - dc1 - dc2) x w2 =";
					str4=new string[]{"d2","dc1","dc2","w2"};
					num4=new float[]{d2,dc1,dc2,w2};
					cnt4=new int[]{0,1,1,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,4);
					Cs.FormStr0(ref n3, str3, 
					            " A@gv@ = ",
					            " (d@2@ - d@c1@ - d@c2@) . w@2@ = ",st2,
					            Cs.Format0(e,1)," mm^2^");


					st1=" 0.66 x 0.9 x Agv x Fy / 1,000 =";
					str4=new string[]{"Fy","Agv"};
					num4=new float[]{Fy,e};
					cnt4=new int[]{0,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, 
					            " V@r@ = ",
					            " 0.66 !f! . A@gv@ . F@y@ = ",st2,
					            Cs.Format0(g,1)," kN, *Cl. 13.4.1.1*");
		
		i=Vfy/g;

		st1="  Vfy / Vr =";
		str4=new string[]{"Vfy","Vr"};
		num4=new float[]{Vfy,g};
		cnt4=new int[]{1,1};
		st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
		Cs.FormStr0(ref n3, str3, " V@fy@ / V@r@ = ",st2,Cs.Format0(i,2));

		if (i>Res1) {Res1=i;}




		Cs.FormStr0(ref n3, str3, "-");
		Cs.FormStr0(ref n3, str3, "  #Beam With Top and Bottom Copes Web Buckling Unity Check:  AISC 14th Edition P9-8  #");
		// a serves as the unsupported length c in every buckling formula below, and several of
		// them divide by it.
		a=Lc1;

		Cs.FormStr0(ref n3, str3, " Unsupported length for coped web: c = L@c1@ = ",Cs.Format0(a,0)," mm");

		// b holds h0, the net web height, and every remaining check in this method reuses it.
		b=d2-dc1-dc2; // h0

					st1="  d2 - dc1 - dc2 =";
					str4=new string[]{"dc1","d2","dc2"};
					num4=new float[]{dc1,d2,dc2};
					cnt4=new int[]{0,0,0};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,3);
					Cs.FormStr0(ref n3, str3, " Height of the web:  h@0@ = ",
								" d@2@ - d@c1@ - d@c2@ = ",
								st2,Cs.Format0(b,0)," mm");
		

		// Elastic modulus of the rectangular net web: 8 x 300^2 / 6 = 120000 mm3.
		f=w2*Pow0(b,2)/6; //mm^3;  A13th-8.27

					st1=" w2 x h0^2^ / 6 =";
					str4=new string[]{"w2","h0"};
					num4=new float[]{w2,b};
					cnt4=new int[]{1,0};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " S@x@ ="," w@2@ . h@0@^2^ / 6 = ",
								st2,Cs.Format0(f,1)," mm^3^");
		


		// Moment at the cope from the end shear: 200 kN x 100 mm = 20000 kN.mm. j stays unchanged
		// for all three flexural ratios that follow.
		j=Vfy*a; //kN.mm

					st1=" Vfy x c  =";
					str4=new string[]{"Vfy","c"};
					num4=new float[]{Vfy,a};
					cnt4=new int[]{1,0};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " M@f@ = "," V@fy@ . c = ",
								st2,Cs.Format0(j,1)," kN.mm");
		

		Cs.FormStr0(ref n3, str3, "-");
		Cs.FormStr0(ref n3, str3, " * Flexural Rupture Strength *");

		// 450 x 120000 / 1000 = 54000 kN.mm, giving 20000 / (0.75 x 54000) = 0.49.
		k=Fu*f/1000; //kN.mm

					st1=" Fu x Sx /1,000 =";
					str4=new string[]{"Fu","Sx"};
					num4=new float[]{Fu,f};
					cnt4=new int[]{0,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " M@n@ ="," F@u@ . S@x@ = ",
								st2,Cs.Format0(k,1)," kN.mm");
		
		i=j/(0.75f*k)+0;

					st1="  Mf / (0.75 x Mn) =";
					str4=new string[]{"Mf","Mn"};
					num4=new float[]{j,k};
					cnt4=new int[]{1,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " M@f@ / (!f!. M@n@) = ",
							st2,
							Cs.Format0(i,2));

		if (i>Res1) {Res1=i;}



		Cs.FormStr0(ref n3, str3, "-");
		Cs.FormStr0(ref n3, str3, " * Flexural Rupture Strength *");

		// The buckling stress route depends on how deep the top cope is. With dc1 = 50 and d2 =
		// 400, 50 is not above 80, so the fd branch runs.
		if (dc1>(0.2f*d2)) {
			n=b*Pow0(Fy*0.145f,0.5f)/(10*w2*Pow0(475+280*Pow0(b/a,2),0.5f));  //lam
					st1=" h0 x (Fy x 0.145)^0.5^ / {10 x w2 x [475 + 280 x (h0 / c)^2^]^0.5^} =";
					str4=new string[]{"h0","Fy","w2","c"};
					num4=new float[]{b,Fy,w2,a};
					cnt4=new int[]{0,0,1,0};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,4);
					Cs.FormStr0(ref n3, str3, " !l! =",
								" h@0@ .F@y@^0.5^ / {10 w@2@ [475 + 280 (h@0@ / c)^2^]^0.5^} = ",
								st2,Cs.Format0(n,2));
		
			// Q is continuous across its ranges: at lambda 0.7 the middle formula gives 1.0, and
			// at 1.41 it gives 0.655 against 0.654 from 1.3 / lambda^2.
			if (n<=0.7f) {
				p=1;
			Cs.FormStr0(ref n3, str3, " !l! &le; 0.7,  Q = 1.0");
			}
			else if (n>0.7f && n<=1.41f) {
				Cs.FormStr0(ref n3, str3, " 0.7 &lt; !l! &le; 1.41 ");
				p=1.34f-0.486f*n;
					st1=" 1.34 - 0.486 x lam =";
					str4=new string[]{"lam"};
					num4=new float[]{n};
					cnt4=new int[]{2};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,1);
					Cs.FormStr0(ref n3, str3, " Q =",
								" 1.34 - 0.486 !l! = ",
								st2,Cs.Format0(p,2));
			}
			else {
				Cs.FormStr0(ref n3, str3, " !l! &gt; 1.41 ");
				p=1.3f/Pow0(n,2);
					st1=" 1.3 / lam^2^ =";
					str4=new string[]{"lam"};
					num4=new float[]{n};
					cnt4=new int[]{2};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,1);
					Cs.FormStr0(ref n3, str3, " Q =",
								" 1.3 / !l!^2^ = ",st2,Cs.Format0(p,2));
			}

			// In this branch Fcr is not capped, since Q never exceeds 1 here.
			s=Fy*p;

					st1=" Fy x Q =";
					str4=new string[]{"Fy","Q"};
					num4=new float[]{Fy,p};
					cnt4=new int[]{0,2};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " F@cr@ ="," F@y@ . Q = ",
								st2,Cs.Format0(s,1)," MPa");
		}


		else {
			// For 50 / 400 this gives 3.5 - 0.9375 = 2.56.
			c=3.5f-7.5f*dc1/d2;

					st1=" 3.5 - 7.5 x dc1 / d2  =";
					str4=new string[]{"dc1","d2"};
					num4=new float[]{dc1,d2};
					cnt4=new int[]{0,0};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " f@d@ = ",
								" 3.5 - 7.5 d@c1@ / d@2@ = ",
								st2,Cs.Format0(c,2));
		
			// With w2 = 8, fd = 2.56, c = 100 and h0 = 300 this gives about 2130 MPa, which the
			// cap below reduces to Fy.
			s=0.62f*Mathf.PI*E*Pow0(w2,2)*c/(a*b);

					st1=" 0.62 x 3.14 x 2x10^5^ x w2^2^ x fd / (c x h0) =";
					str4=new string[]{"w2","fd","h0","c"};
					num4=new float[]{w2,c,b,a};
					cnt4=new int[]{1,2,0,0};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,4);
					
					Cs.FormStr0(ref n3, str3, " F@cr@ ="," 0.62 !p!. E . w@2@^2^ .f@d@ / (c . h@0@) = ",
								st2,Cs.Format0(s,1)," MPa");
		

			// Only this branch caps Fcr at Fy.
			if ((s>Fy)) {
				s=Fy;
				Cs.FormStr0(ref n3, str3, 
				            " F@cr@ &gt; F@y@, F@cr@ = F@y@ = ",Cs.Format0(Fy,0)," MPa");
			}
		}

		// s comes from whichever branch ran: 350 x 120000 / 1000 = 42000 kN.mm, giving a ratio of
		// 20000 / (0.9 x 42000) = 0.53.
		k=s*f/1000; //18.22, kN.mm;

					st1=" Fcr x Sx / 1,000 =";
					str4=new string[]{"Fcr","Sx"};
					num4=new float[]{s,f};
					cnt4=new int[]{1,2};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " M@n@ ="," F@cr@ . S@x@ = ",
								st2,Cs.Format0(k,1)," kN.mm ");
		
		i=j/(0.9f*k); //18.25

					st1="  Mf / (0.9 x Mn) =";
					str4=new string[]{"Mf","Mn"};
					num4=new float[]{j,k};
					cnt4=new int[]{1,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " M@f@ / (!f!. M@n@) = ",
							st2,
							Cs.Format0(i,2));

		if (i>Res1) {Res1=i;}






		Cs.FormStr0(ref n3, str3, "-");
		Cs.FormStr0(ref n3, str3, "  #Flexure with the Von-Mises Shear Reduction:  AISC 13th Edition P10-103  #");

		// The resistance factor 0.9 is folded into the stress itself: 200000 / (0.9 x 2400) = 92.6
		// MPa.
		float fv=Vfy*1000/(0.9f*b*w2);

					st1=" Vfy x 1,000 / (0.9 x h0 x w2) =";
					str4=new string[]{"Vfy","h0","w2"};
					num4=new float[]{Vfy,b,w2};
					cnt4=new int[]{1,0,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,3);
					Cs.FormStr0(ref n3, str3, " f@v@ ="," V@fy@ / (!f!. h@0@ . w@2@)= ",
								st2,Cs.Format0(fv,1)," MPa ");

		// Pf is taken in kN like Vfy, so a zero axial force gives ft = 0.
		float ft=Pf*1000/(0.9f*b*w2);

					st1=" Pf x 1,000 / (0.9 x h0 x w2) =";
					str4=new string[]{"Pf","h0","w2"};
					num4=new float[]{Pf,b,w2};
					cnt4=new int[]{1,0,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,3);
					Cs.FormStr0(ref n3, str3, " f@t@ ="," P@f@ / (!f!. h@0@ . w@2@)= ",
								st2,Cs.Format0(ft,1)," MPa ");

		// When shear alone uses up the yield capacity there is no real reduced stress. The method
		// then records 9999 as a failing ratio and returns before Fcr is computed, which also
		// skips the rest of the report lines.
		if (Pow0(Fy-ft,2)-3*Pow0(fv,2)<=0) {
			p=9999;
			if (p>Res1) {Res1=p;}
			Cs.FormStr0(ref n3, str3, " (F@y@ - f@t@)^2^ - 3 f@v@^2^ &le; 0, #NO# ");
			return;
		}

		// For Fy = 350, ft = 0 and fv = 92.6, the value is sqrt(122500 - 25725) = 311 MPa.
		s=Pow0((Pow0(Fy-ft,2)-3*Pow0(fv,2)),0.5f);

					st1=" [(Fy - ft)^2^ - 3 x fv^2^]^0.5^ =";
					str4=new string[]{"Fy","fv","ft"};
					num4=new float[]{Fy,fv,ft};
					cnt4=new int[]{0,1,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,3);
					Cs.FormStr0(ref n3, str3, " F@cr@ ="," [(F@y@ - f@t@)^2^ - 3 f@v@^2^]^0.5^ = ",
								st2,Cs.Format0(s,1)," MPa ");

		// w2 x h0^2 / 4 is the plastic modulus of the net web, and the 4e3 folds in the N.mm to
		// kN.mm conversion: 311 x 8 x 90000 / 4000 = 56000 kN.mm, a ratio of 0.40.
		k=s*(w2*Pow0(b,2)/4e3f);   //kN.mm

					st1=" Fcr x (w2 x h0^2^ / 4,000) =";
					str4=new string[]{"Fcr","h0","w2"};
					num4=new float[]{s,b,w2};
					cnt4=new int[]{1,0,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,3);
					Cs.FormStr0(ref n3, str3, " M@n@ ="," F@cr@ . (w@2@ . h@0@^2^ / 4) = ",
								st2,Cs.Format0(k,1)," kN.mm ");

		i=j/(0.9f*k); //18.25

					st1="  Mf / (0.9 x Mn) =";
					str4=new string[]{"Mf","Mn"};
					num4=new float[]{j,k};
					cnt4=new int[]{1,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " M@f@ / (!f!. M@n@) = ",
							st2,
							Cs.Format0(i,2));

		if (i>Res1) {Res1=i;}
	}

	//########################################

	void TopCope(float Lc1, float dc1, float d2, float t2, float b2, float w2,
		float Vfy, float Fu, float Fy)
	{

		// This lookup has the same null behaviour as in TBCopes.
		Commons Cs=GameObject.Find ("Main Camera").GetComponent<Commons>(); 

		float a,e,f,g,h,i,j,k,m,n,p,q,r,t;
		string[] str4; float[] num4; int[] cnt4;
		string st1,st2;

		Cs.FormStr0(ref n3, str3, "-");
		Cs.FormStr0(ref n3, str3, "  #Beam With Top Cope Web Buckling Unity Check (No Bottom Cope):  AISC 14th Edition P9-7  #");

		a=Lc1;


		Cs.FormStr0(ref n3, str3, " Unsupported length if coped web: c = L@c1@ = ",Cs.Format0(a,1)," mm");

		// h2 is the web depth from the cope down to the bottom flange, for example 400 - 50 - 12 =
		// 338 mm.
		h=d2-dc1-t2; //mm
					st1="  d2 - dc1 - t2 =";
					str4=new string[]{"dc1","d2","t2"};
					num4=new float[]{dc1,d2,t2};
					cnt4=new int[]{0,0,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,3);
					Cs.FormStr0(ref n3, str3,   
								" Length of the web:  h@2@ = ",
								" d@2@ - d@c1@ - t@2@ = ",
								st2,Cs.Format0(h,1)," mm");
	

		// 338 x 8 = 2704 mm2.
		g=h*w2; //mm2
					st1="  h2 x w2 =";
					str4=new string[]{"h2","w2"};
					num4=new float[]{h,w2};
					cnt4=new int[]{0,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, 
								" Web area:  A@w@ = ",
								" h@2@ . w@2@ = ",st2,Cs.Format0(g,1)," mm^2^");
	

		// The intact bottom flange, for example 180 x 12 = 2160 mm2.
		i=t2*b2; //mm2

					st1="  b2 x t2 =";
					str4=new string[]{"b2","t2"};
					num4=new float[]{b2,t2};
					cnt4=new int[]{0,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, 
								" Flange area:  A@f@ = ",
								" b@2@ . t@2@ = ",
								st2,Cs.Format0(i,1)," mm^2^");
	
		
		j=g+i; //mm2

					st1="  Aw + Af =";
					str4=new string[]{"Aw","Af"};
					num4=new float[]{g,i};
					cnt4=new int[]{1,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " Total area:  A@g@ = ",
								" A@w@ + A@f@ = ",st2,
								Cs.Format0(j,1)," mm^2^");
	

		// Centroid of the tee measured from the cope edge: (2704 x 169 + 2160 x 344) / 4864 =
		// 246.7 mm.
		k=(g*h/2+i*(h+t2/2))/j; //mm

					st1=" [Aw x h2 / 2 + Af x (h2 + t2 / 2)] / Ag =";
					str4=new string[]{"Aw","Af","Ag","h2","t2"};
					num4=new float[]{g,i,j,h,t2};
					cnt4=new int[]{1,1,1,0,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,5);
					Cs.FormStr0(ref n3, str3,
								" Neutral axis from the top:  h@1@ = ",
								" [A@w@ . h@2@ / 2 + A@f@ . (h@2@ + t@2@ / 2)] / A@g@ = ",
								st2,Cs.Format0(k,1)," mm");
	

		// The second moment about the centroid uses the two web parts as rectangles about that
		// axis, plus the flange's own term and its parallel axis term. Dividing by h1 gives the
		// modulus at the fibre on the cope edge.
		m=(w2*Pow0(k,3)/3+w2*Pow0((h-k),3)/3+b2*Pow0(t2,3)/12+i*Pow0((h-k+t2/2),2))/k; //mm3

					st1=" [w2 x h1^3^ / 3 + w2 x (h2 - h1)^3^ / 3 + b2 x t2^3^ / 12 + Af x (h2 - h1 + t2 / 2)^2^] / h1 =";
					str4=new string[]{"w2","h1","h2","b2","t2","Af"};
					num4=new float[]{w2,k,h,b2,t2,i};
					cnt4=new int[]{1,0,0,0,1,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,6);
					Cs.FormStr0(ref n3, str3, " S@x@ = ",
								" [w@2@ . h@1@^3^ / 3 + w@2@ . (h@2@ - h@1@)^3^ / 3 + b@2@ . t@2@^3^ / 12 + A@f@ . (h@2@ - h@1@ + t@2@ / 2)^2^] / h@1@ = ",
								st2,Cs.Format0(m,1)," mm^3^");
	

		// n is the moment that the two flexural ratios below both use.
		n=Vfy*a; //kN.mm

					st1=" Vfy x c =";
					str4=new string[]{"Vfy","c"};
					num4=new float[]{Vfy,a};
					cnt4=new int[]{1,0};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " M@f@ = ",
								" V@fy@ . c = ",
								st2,Cs.Format0(n,1),
								" kN.mm ");
	

		Cs.FormStr0(ref n3, str3, "-");
		Cs.FormStr0(ref n3, str3, " * Flexural Rupture Strength *");

		p=Fu*m/1000; //kN.mm

					st1=" Fu x Sx /1,000 =";
					str4=new string[]{"Fu","Sx"};
					num4=new float[]{Fu,m};
					cnt4=new int[]{0,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " M@n@ =",
								" F@u@ . S@x@ = ",
								st2,Cs.Format0(p,1)," kN.mm ");
	

		// Rupture uses a factor of 0.75, while the buckling ratio below uses 0.9.
		q=n/(0.75f*p); //18.25

					st1="  Mf / (0.75 x Mn) =";
					str4=new string[]{"Mf","Mn"};
					num4=new float[]{n,p};
					cnt4=new int[]{1,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " M@f@ / (!f!. M@n@) = ",
							st2,Cs.Format0(q,2));

		if (q>Res1) {Res1=q;}






		Cs.FormStr0(ref n3, str3, "-");
		Cs.FormStr0(ref n3, str3, " * Flexural Rupture Strength *");

		// Unlike h2, this height includes the flange thickness, and the k and Fcr formulas use it.
		e=d2-dc1;
		st1="  d2 - dc1 =";
		str4=new string[]{"dc1","d2"};
		num4=new float[]{dc1,d2};
		cnt4=new int[]{0,0};
		st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
		Cs.FormStr0(ref n3, str3, " Height of the web:  h@0@ = ",
					" d@2@ - d@c1@ = ",st2,Cs.Format0(e,0)," mm");

		// Both pieces give 2 at c / d2 = 1. For c = 100 and d2 = 400, f = 0.5.
		if ((a/d2)<=1) {
			f=2*a/d2;

					st1=" 2 x c / d2 =";
					str4=new string[]{"c","d2"};
					num4=new float[]{a,d2};
					cnt4=new int[]{0,0};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, 
					          "  c / d@2@ &le; 1:     f = ",
					          " 2 c / d@2@ = ",st2,Cs.Format0(f,2));
		}
		else {
			f=1+a/d2;

					st1=" 1 + c / d2 =";
					str4=new string[]{"c","d2"};
					num4=new float[]{a,d2};
					cnt4=new int[]{0,0};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, 
					          " c / d@2@ &gt; 1:     f = ",
					          " 1 + c / d@2@ = ",st2,Cs.Format0(f,2));
		}

		// Both pieces give 2.2 at c = h0. For c = 100 and h0 = 350, k = 2.2 x 3.5^1.65, about
		// 17.4.
		if ((a/e)<=1) {
			r=2.2f*Pow0((e/a),1.65f);

					st1=" 2.2 x (h0 / c)^1.65^ =";
					str4=new string[]{"c","h0"};
					num4=new float[]{a,e};
					cnt4=new int[]{0,0};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, 
					          "   c / h@0@ &le; 1:    k = ",
					          " 2.2(h@0@ / c)^1.65^ = ",st2,Cs.Format0(r,2));
		}
		else {
			r=2.2f*(e/a);

					st1=" 2.2 x h0 / c =";
					str4=new string[]{"c","h0"};
					num4=new float[]{a,e};
					cnt4=new int[]{0,0};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, 
					          "   c / h@0@ &gt; 1:    k = ",
					          " 2.2 h@0@ / c = ",st2,Cs.Format0(r,2));
		}

		// 180000 is the 0.9 E shown in the printed text: 180000 x (8 / 350)^2 x 0.5 x 17.4 comes
		// to about 818 MPa.
		t=180000*Pow0((w2/e),2)*f*r;

					st1="  0.9 x 2x10^5^ x (w2 / h0)^2^ x f x k =";
					str4=new string[]{"w2","k","h0","f"};
					num4=new float[]{w2,r,e,f};
					cnt4=new int[]{1,2,0,2};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,4);
					Cs.FormStr0(ref n3, str3, 
					          " F@cr@ =",
					          " 0.9 E (w@2@ / h@0@)^2^ . f . k = ",st2,Cs.Format0(t,1)," MPa");


		// The 818 MPa example exceeds Fy = 350 and is capped here.
		if ((t>Fy)) {
			t=Fy;
			Cs.FormStr0(ref n3, str3, 
			          " F@cr@ &gt; F@y@, F@cr@ = F@y@ = ",Cs.Format0(Fy,0)," MPa");
		}

		// Uses the same tee modulus m as the rupture check, with the capped Fcr.
		p=t*m/1000; //18.22, kN.mm;

					st1=" Fcr x Sx / 1,000 =";
					str4=new string[]{"Fcr","Sx"};
					num4=new float[]{t,m};
					cnt4=new int[]{1,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " M@n@ =",
								" F@cr@ . S@x@ = ",
								st2,Cs.Format0(p,1)," kN.mm ");
		
		q=n/(0.9f*p); //18.25

					st1="  Mf / (0.9 x Mn) =";
					str4=new string[]{"Mf","Mn"};
					num4=new float[]{n,p};
					cnt4=new int[]{1,1};
					st2=Cs.StrFormu(st1,str4,num4, cnt4,2);
					Cs.FormStr0(ref n3, str3, " M@f@ / (!f!. M@n@) = ",
							st2,Cs.Format0(q,2));

		if (q>Res1) {Res1=q;}


	}
}
