using UnityEngine;

public partial class ClipAngle : MonoBehaviour {

	/// <summary>
	/// Tops the bottom cope side web.
	/// </summary>
	/// <param name="optLRFD">If set to <c>true</c> opt lrfd.</param>
	/// <param name="bw1">Bw1.</param>
	/// <param name="d2">D2.</param>
	/// <param name="dc1">Dc1.</param>
	/// <param name="dc2">Dc2.</param>
	/// <param name="n">N.</param>
	/// <param name="s">S.</param>
	/// <param name="w2">W2.</param>
	/// <param name="d0">D0.</param>
	/// <param name="g2">G2.</param>
	/// <param name="tp">Tp.</param>
	/// <param name="Fy">F y.</param>
	/// <param name="Fu">F u.</param>
	/// <param name="Vuy">Vuy.</param>
	/// <param name="Lc1">Lc1.</param>
	/// <param name="hb0">Hb0.</param>
	/// <param name="t2">T2.</param>
	/// <param name="Pu">Pu.</param>
	void TBCopes2(bool optLRFD,int bw1,float d2,float dc1,float dc2,int n,float s,float w2,float d0,float g2,float tp,float Fy,float Fu,float Vuy,float Lc1,float hb0,float t2,float Pu){
		// The single-letter locals are reused from check to check. In particular f, i, u and x are
		// overwritten by each section, so the value a step reads is always the one set in its own
		// section.
		float a,b,c,d,e,f,g,i,j,k,p,t,u,v,w,x,y;
		// This looks up the Commons component on "Main Camera" by name on every call. If that
		// object or component is absent, cs is null and the first report call throws.
		Commons cs = GameObject.Find("Main Camera").GetComponent<Commons>();

		string[] sa1;float[] va1;int[] ia1; string sb,sc;
		float E = 29000f;// ksi
		
		// For example, d0 = 0.75 gives bw = 0.8125. This value is used as dh in the hole
		// deductions below.
		float bw = d0 + 0.0625f;// Beam cope width is 1/16 of an inch greater than web thickness
		// The block shear check only runs when bw1 == 1. Any other value skips straight to the web
		// shear yielding check.
		if(bw1 == 1)//Beam coped on one side
		{
			cs.FormStr0(ref n3, str3, "-");//
			cs.FormStr0(ref n3, str3, "  #Beam Web Block Shear Rupture Unity Check:#");//
			// The edge distance is half of what the bolt group leaves of the web. For example, d2
			// = 24, dc1 = 6, dc2 = 0, n = 4, s = 3 gives g = (18 - 9) / 2 = 4.5 in. A negative
			// result means the bolt group does not fit.
			g = (d2 - dc1 - dc2 - (n - 1) * s) / 2;// Calculation of Lev, distance from last bolt hole to the end of the web
			sb = " [d2 - dc1 - dc2 -(n-1) x s] / 2 =";
			sa1 = new string[]{"d2","dc1","dc2","s","n"};
			va1 = new float[]{d2,dc1,dc2,s,n};
			ia1 = new int[]{2,2,2,2,0};
			sc = cs.StrFormu(sb,sa1,va1,ia1,5);
			cs.FormStr0(ref n3, str3," L@et1@ = "," [d@2@ - d@c1@ - d@c2@ - (n-1).s ] /2 = ",sc,cs.Format0(g,2)," in.");// Shear length
			a = (g * w2) + ((n - 1) * s * w2);// Block shear area
			//w2:Width of the Clip Angle
			sb = " Let1 x w2 + (n-1) x s x w2 =";
			sa1 = new string[]{"Let1","s","w2","n"};
			va1 = new float[]{g,s,w2,n};
			ia1 = new int[]{2,2,3,0};
			sc = cs.StrFormu(sb,sa1,va1,ia1,4);
			cs.FormStr0(ref n3, str3," Gross area in shear for block failure:  A@gv@ = "," L@et1@ . w@2@ + (n-1).s . w@2@ = ",sc,cs.Format0(a,2)," in.^2^");// Block shear area
			//J4-5
			b = a - ((bw * (n - 0.5f)) * w2);// Block shear area - Area of holes
			//dh:d0+0.0625=Diameter of Bolt Hole
			sb = " Agv - dh x (n - 0.5) x w2 =";
			sa1 = new string[]{"Agv","dh","w2","n"};
			va1 = new float[]{a,bw,w2,n};
			ia1 = new int[]{2,3,3,0};
			sc = cs.StrFormu(sb,sa1,va1,ia1,4);
			cs.FormStr0(ref n3, str3," Net area in shear for block failure:  A@nv@ = "," A@gv@ - d@h@ . (n - 0.5) . w@2@ = ",sc,cs.Format0(b,2)," in.^2^");// Block shear area- Area of holes
			//J4-4
			c = ((g2 - tp) * w2) - ((bw * w2) / 2);// Area of holes - Block tension area
			//tp=Distance from Top of th Clip to 3 1/8 Vertical Hole Spacing,g2 = 1 7/8 in.Horiz Hole Spacing 
			sb = " (g2 - tp) x w2 - dh x w2 / 2 =";
			sa1 = new string[]{"tp","g2","dh","w2"};
			va1 = new float[]{tp,g2,bw,w2};
			ia1 = new int[]{3,2,3,3};
			sc = cs.StrFormu(sb,sa1,va1,ia1,4);
			cs.FormStr0(ref n3, str3," Net area in tension for block failure:  A@nt@ = "," (g@2@ - t@p@) . w@2@ - d@h@ . w@2@ / 2 = ",sc,cs.Format0(c,2)," in.^2^");// Block tension area
			if(optLRFD)//LRFD
			{
				// The LRFD factor is 0.75. The ASD branch divides by 2 instead, which is the
				// matching Omega. Both formulas must change together to keep the two modes
				// consistent.
				d = 0.75f * ((c * Fu) + (0.6f * a * Fy));
				sb = " 0.75 x (Ant x Fu + 0.6 x Agv x Fy) =";
				sa1 = new string[]{"Ant","Fy","Agv","Fu"};
				va1 = new float[]{c,Fy,a,Fu};
				ia1 = new int[]{2,0,2,0};
				sc = cs.StrFormu(sb,sa1,va1,ia1,4);
				cs.FormStr0(ref n3, str3," V@c1@ = "," !f!. (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) = ",sc,cs.Format0(d,1)," kips, *J4-5* ");// Shear capacity - rupture/yielding
				e = 0.75f * ((c * Fu) + (0.6f * b * Fu));
				sb = " 0.75 x (Ant x Fu + 0.6 x Anv x Fu) =";
				sa1 = new string[]{"Ant","Fu","Anv"};
				va1 = new float[]{c,Fu,b};
				ia1 = new int[]{2,0,2};
				sc = cs.StrFormu(sb,sa1,va1,ia1,3);
				cs.FormStr0(ref n3, str3," V@c2@ = "," !f!. (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) = ",sc,cs.Format0(e,1)," kips, *J4-5* ");// Shear capacity - rupture/rupture
			}
			else//ASD
			{
				d = ((c * Fu) + (0.6f * a * Fy)) / 2;// Shear capacity - rupture/yielding
				sb = " (Ant x Fu + 0.6 x Agv x Fy) / 2.0 =";
				sa1 = new string[]{"Ant","Fy","Agv","Fu"};
				va1 = new float[]{c,Fy,a,Fu};
				ia1 = new int[]{2,0,2,0};
				sc = cs.StrFormu(sb,sa1,va1,ia1,4);
				cs.FormStr0(ref n3, str3," V@c1@ = "," (A@nt@ . F@u@ + 0.6 A@gv@ . F@y@) / &Omega; = ",sc,cs.Format0(d,1)," kips, *J4-5* ");// Shear capacity - rupture/yielding
				e = ((c * Fu) + (0.6f * b * Fu)) / 2;// Shear capacity - rupture/rupture
				sb = " (Ant x Fu + 0.6 x Anv x Fu) / 2.0 =";
				sa1 = new string[]{"Ant","Fu","Anv"};
				va1 = new float[]{c,Fu,b};
				ia1 = new int[]{2,0,2};
				sc = cs.StrFormu(sb,sa1,va1,ia1,3);
				cs.FormStr0(ref n3, str3," V@c2@ = "," (A@nt@ . F@u@ + 0.6 A@nv@ . F@u@) / &Omega; = ",sc,cs.Format0(e,1)," kips, *J4-5* ");// Shear capacity - rupture/rupture
			}

			// Vc is the smaller of the yielding-path and rupture-path capacities.
			f = d;// Initially set Vc = Vc1
			if(f > e){ 
				f = e;//Then compares Vc1 and Vc2, whoever smaller then gets to be Vc
			}
			sb = " Min. [ Vc1,  Vc2] =";
			sa1 = new string[]{"Vc1","Vc2"};
			va1 = new float[]{d,e};
			ia1 = new int[]{1,1};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," V@c@ = "," Min. [ V@c1@,  V@c2@ ] = ",sc,cs.Format0(f,1)," kips");// Vc
			// If f is zero or negative, this ratio becomes infinite or negative. A negative ratio
			// never raises Res1, so the check is silently passed.
			i = Vuy / f;// DCR of Vc and Vuy
			sb = "  Vuy / Vc =";
			sa1 = new string[]{"Vuy","Vc"};
			va1 = new float[]{Vuy,f};
			ia1 = new int[]{1,1};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			if(optLRFD)//LRFD
			{
				cs.FormStr0(ref n3, str3,"    V@uy@ / V@c@ = ",sc,cs.Format0(i,2));// Unity check
			}
			else//ASD
			{
				cs.FormStr0(ref n3, str3,"    V@ay@ / V@c@ = ",sc,cs.Format0(i,2));// Unity check
			}
			// Res1 holds the largest unity ratio found so far. Each check only raises it and never
			// resets it. The caller must clear it before a run if it is to reflect just this
			// connection.
			if(i > Res1){
				Res1 = i;
			}
		}
		//
		cs.FormStr0(ref n3, str3, "-");//
		cs.FormStr0(ref n3, str3, "  #Beam Web Shear Yielding Check:#");//
		// The web height h0 is recomputed here because j is not reused from the block shear
		// section, which may have been skipped.
		j = d2 - dc1 - dc2;// Length of the web
		sb = "  d2 - dc1 - dc2 =";
		sa1 = new string[]{"dc1","d2","dc2"};
		va1 = new float[]{dc1,d2,dc2};
		ia1 = new int[]{2,2,2};
		sc = cs.StrFormu(sb,sa1,va1,ia1,3);
		cs.FormStr0(ref n3, str3," Length of the web:  h@0@ = "," d@2@ - d@c1@ - d@c2@ = ", sc,cs.Format0(j,2)," in.");// Length of the web
		if(optLRFD)//LRFD
		{
			// Here phi = 1.0 and Omega = 1.5 for shear yielding, unlike the 0.75 and 2.0 used for
			// rupture.
			f = 1.0f * j * w2 * 0.6f * Fy;// Computation of Vc
			sb = "  1.0 x h0 x w2 x 0.6 x Fy =";
			sa1 = new string[]{"h0","w2","Fy"};
			va1 = new float[]{j,w2,Fy};
			ia1 = new int[]{2,3,0};
			sc = cs.StrFormu(sb,sa1,va1,ia1,3);
			cs.FormStr0(ref n3, str3," V@c@ = "," !f!. h@0@ . w@2@ . (0.6 F@y@) = ",sc,cs.Format0(f,1)," kips, *J4-3*");// Shear capacity at the coped end - yielding
			i = Vuy / f;// DCR of Vc and Vuy
			sb = "  Vuy / Vc =";
			sa1 = new string[]{"Vuy","Vc"};
			va1 = new float[]{Vuy,f};
			ia1 = new int[]{1,1};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," V@uy@ / V@c@ = ",sc,cs.Format0(i,2));// Unity check
		}
		else//ASD
		{
			// Omega is 1.5 for shear yielding.
			f = (j * w2 * 0.6f * Fy) / 1.5f;// Computation of Vc
			sb = " h0 x w2 x 0.6 x Fy / 1.5 =";
			sa1 = new string[]{"h0","w2","Fy"};
			va1 = new float[]{j,w2,Fy};
			ia1 = new int[]{2,3,0};
			sc = cs.StrFormu(sb,sa1,va1,ia1,3);
			cs.FormStr0(ref n3, str3," V@c@ = "," h@0@ . w@2@ . (0.6 F@y@) / &Omega; = ",sc,cs.Format0(f,1)," kips, *J4-3*");// Shear capacity at the coped end - yielding
			i = Vuy / f;// DCR of Vc and Vuy
			sb = "  Vuy / Vc =";
			sa1 = new string[]{"Vuy","Vc"};
			va1 = new float[]{Vuy,f};
			ia1 = new int[]{1,1};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," V@ay@ / V@c@ = ",sc,cs.Format0(i,2));// Unity check
		}
		if(i > Res1){
			Res1 = i;
		}
		//
		cs.FormStr0(ref n3, str3, "  #Beam Web Line Shear Rupture Unity Check:#");//
		// With the beam leg bolted (bw1 == 1) the web depth less the n bolt holes is used as Anv;
		// a welded beam leg has no holes in the web.
		if(bw1 == 1)
		{
			b = (d2 - dc1 - dc2 - n * bw) * w2;// Computation of Anv, netwide shear area
			sb = " (d2 - dc1 - dc2 - n x dh) x w2 =";
			sa1 = new string[]{"d2","dc1","dc2","dh","w2","n"};
			va1 = new float[]{d2,dc1,dc2,bw,w2,n};
			ia1 = new int[]{2,2,2,3,3,0};
			sc = cs.StrFormu(sb,sa1,va1,ia1,6);
			cs.FormStr0(ref n3, str3," A@nv@ = "," (d@2@ - d@c1@ - d@c2@ - n . d@h@) . w@2@ = ",sc,cs.Format0(b,2)," in.^2^");// Net shear area
		}
		else
		{
			b = (d2 - dc1 - dc2) * w2;// Computation of Anv, netwide shear area
			sb = " (d2 - dc1 - dc2) x w2 =";
			sa1 = new string[]{"d2","dc1","dc2","w2"};
			va1 = new float[]{d2,dc1,dc2,w2};
			ia1 = new int[]{2,2,2,3};
			sc = cs.StrFormu(sb,sa1,va1,ia1,4);
			cs.FormStr0(ref n3, str3," A@nv@ = "," (d@2@ - d@c1@ - d@c2@) . w@2@ = ",sc,cs.Format0(b,2)," in.^2^");// Net shear area
		}
		if(optLRFD)//LRFD
		{//J4-2
			// For example, b = 4.5 and Fu = 65 gives 0.6 x 0.75 x 4.5 x 65 = 131.6 kips.
			f = 0.6f * 0.75f * b * Fu;// Computation of Vc
			sb = " 0.6 x 0.75 x Anv x Fu =";
			sa1 = new string[]{"Fu","Anv"};
			va1 = new float[]{Fu,b};
			ia1 = new int[]{0,2};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," V@c@ = "," 0.6 !f! . A@nv@ . F@u@ = ",sc,cs.Format0(f,1)," kips, *J4-4* ");// Shear capacity at the coped end - rupture
			i = Vuy / f;// DCR of Vc and Vuy
			sb = "  Vuy / Vc =";
			sa1 = new string[]{"Vuy","Vc"};
			va1 = new float[]{Vuy,f};
			ia1 = new int[]{1,1};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," V@uy@ / V@c@ = ",sc,cs.Format0(i,2));// Unity check
		}
		else//ASD
		{
			f = 0.6f * b * Fu / 2;// Computation of Vc
			sb = " 0.6 x Anv x Fu / 2.0 =";
			sa1 = new string[]{"Fu","Anv"};
			va1 = new float[]{Fu,b};
			ia1 = new int[]{0,2};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," V@c@ = "," 0.6 A@nv@ . F@u@ / &Omega; = ",sc,cs.Format0(f,1)," kips, *J4-4* ");// Shear capacity at the coped end - rupture
			i = Vuy / f;// DCR of Vc and Vuy
			sb = "  Vuy / Vc =";
			sa1 = new string[]{"Vuy","Vc"};
			va1 = new float[]{Vuy,f};
			ia1 = new int[]{1,1};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3,"    V@ay@ / V@c@ = ",sc,cs.Format0(i,2));// Unity check
		}
		if(i > Res1){
			Res1 = i;
		}
		//
		cs.FormStr0(ref n3, str3, "-");//
		cs.FormStr0(ref n3, str3, "  #Beam With Top and Bottom Cope Web Buckling Unity Check:  AISC 14th Edition, P9-8  #");//
		//Computation of c, the unbraced length of the coped web
		if(bw1 == 1)//Top cope
		{
			p = Lc1 - g2;// Length from the top of the end clip to the end of the web, Lev- length of end vertical(y-direction) distance
			sb = "  Lc1 - g2 =";
			sa1 = new string[]{"Lc1","g2"};
			va1 = new float[]{Lc1,g2};
			ia1 = new int[]{2,2};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3,"   Unsupported length if coped web: c = "," L@c1@ - g@2@ = ",cs.Format0(p,2)," in.");//
		}
		else//Bottom cope
		{
			// Abs keeps c positive whichever of Lc1 and hb0 is larger.
			p = Mathf.Abs(Lc1 - hb0);// Length from the top of the end clip to the end of the web, Lev- length of end vertical distance
			sb = "  |Lc1 - hb0| =";
			sa1 = new string[]{"Lc1","hb0"};
			va1 = new float[]{Lc1,hb0};
			ia1 = new int[]{2,2};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3,"   Unsupported length if coped web: c = "," |L@c1@ - h@b0@| = ",cs.Format0(p,2)," in.");//
		}
		//
		j = d2 - dc1 - dc2;// Length of the web
		sb = "  d2 - dc1 - dc2 =";
		sa1 = new string[]{"dc1","d2","dc2"};
		va1 = new float[]{dc1,d2,dc2};
		ia1 = new int[]{2,2,2};
		sc = cs.StrFormu(sb,sa1,va1,ia1,3);
		cs.FormStr0(ref n3, str3,"    Height of the web:  h@0@ = "," d@2@ - d@c1@ - d@c2@ = ", sc,cs.Format0(j,2)," in.");// Length of the web
		//Sx for Fy and Fu
		y = (w2 * j * j) / 6;// Calculation of Sx
		sb = " w2 x h0^2^ / 6 =";
		sa1 = new string[]{"w2","h0"};
		va1 = new float[]{w2,j};
		ia1 = new int[]{3,2};
		sc = cs.StrFormu(sb,sa1,va1,ia1,2);
		cs.FormStr0(ref n3, str3," S@x@ ="," w@2@ . h@0@^2^ / 6 = ",sc,cs.Format0(y,2)," in.^3^");// Elastic section modulus of the section
		// Mr is the shear times its lever arm c. The same Vuy is used in both modes, and the
		// report only changes the symbol it prints.
		t = Vuy * p;//
		sb = " Vuy x c  =";
		sa1 = new string[]{"Vuy","c"};
		va1 = new float[]{Vuy,p};
		ia1 = new int[]{1,2};
		sc = cs.StrFormu(sb,sa1,va1,ia1,2);
		if(optLRFD)//LRFD
		{
			cs.FormStr0(ref n3, str3," M@r@ = "," V@uy@ . c = ",sc,cs.Format0(t,1)," kips-in.");//
		}
		else//ASD
		{
			cs.FormStr0(ref n3, str3," M@r@ = "," V@ay@ . c = ",sc,cs.Format0(t,1)," kips-in.");//
		}
		//
		cs.FormStr0(ref n3, str3, "-");//
		cs.FormStr0(ref n3, str3, " * Flexural Rupture Strength *");//
		u = Fu * y;// Mn
		sb = " Fu x Sx =";
		sa1 = new string[]{"Fu","Sx"};
		va1 = new float[]{Fu,y};
		ia1 = new int[]{0,2};
		sc = cs.StrFormu(sb,sa1,va1,ia1,2);
		cs.FormStr0(ref n3, str3," M@n@ ="," F@u@ . S@x@ = ",sc,cs.Format0(u,1)," kips-in.");//
		//
		if(optLRFD)//LRFD
		{//DCR
			// The LRFD rupture factor is 0.75. The ASD branch uses 2 x Mr / Mn, the matching Omega
			// of 2.0.
			i = t / (0.75f * u);//
			sb = "  Mr / (0.75 x Mn) =";
			sa1 = new string[]{"Mr","Mn"};
			va1 = new float[]{t,u};
			ia1 = new int[]{1,1};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," M@r@ / (!f!. M@n@) = ",sc,cs.Format0(i,2));//
		}
		else//ASD
		{
			i = (2 * t) / u;//
			sb = "  2 x Mr / Mn =";
			sa1 = new string[]{"Mr","Mn"};
			va1 = new float[]{t,u};
			ia1 = new int[]{1,1};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," &Omega; . M@r@ / M@n@ = ",sc,cs.Format0(i,2));//
		}
		if(i > Res1) {
			Res1 = i;
		}
		//
		cs.FormStr0(ref n3, str3, "-");//
		cs.FormStr0(ref n3, str3, " * Flexural Rupture Strength *");//
		//
		if(dc1 > 0.2f * d2)// Cope Depth is greater than 20% of the beam height
		{
			// For example, h0 = 18, Fy = 50, w2 = 0.25, c = 4.5 gives 18 x 7.07 / (2.5 x (475 +
			// 280 x 16)^0.5), which is about 0.72. A value of c = 0 divides by zero inside (j /
			// p).
			v = (j * Pow0(Fy,0.5f)) / (10 * w2 * Pow0(475 + 280 * Pow0((j / p),2),0.5f));// 10.3-1
			//h0:length of web=d2 - dc1 - dc2=24-6-0=18 in.(if no top cope)
			sb = " h0 x Fy^0.5^ / {10 x w2 x [475 + 280 x (h0 / c)^2^]^0.5^} =";
			sa1 = new string[]{"h0","Fy","w2","c"};
			va1 = new float[]{j,Fy,w2,p};
			ia1 = new int[]{2,0,3,2};
			sc = cs.StrFormu(sb,sa1,va1,ia1,4);
			cs.FormStr0(ref n3, str3," !l! =", " h@0@ .F@y@^0.5^ / {10 w@2@ [475 + 280 (h@0@ / c)^2^]^0.5^} = ",sc,cs.Format0(v,2));//
			// The Q branches meet at their boundaries. At lambda = 0.7, 1.34 - 0.486 x 0.7 is
			// about 1.0. At lambda = 1.41, 1.3 / 1.41^2 and 1.34 - 0.486 x 1.41 are both about
			// 0.65.
			if(v <= 0.7f)
			{
				w = 1;
				cs.FormStr0(ref n3, str3," !l! &le; 0.7,  Q = 1.0");//
			}
			else if(v > 0.7f && v <= 1.41f)
			{
				cs.FormStr0(ref n3, str3," 0.7 &lt; !l! &le; 1.41 ");
				w = 1.34f - 0.486f * v;//10.3-2
				sb = " 1.34 - 0.486 x lam =";
				sa1 = new string[]{"lam"};
				va1 = new float[]{v};
				ia1 = new int[]{2};
				sc = cs.StrFormu(sb,sa1,va1,ia1,1);
				cs.FormStr0(ref n3, str3," Q ="," 1.34 - 0.486 !l! = ",sc,cs.Format0(w,2));//
			}
			else
			{
				cs.FormStr0(ref n3, str3," !l! &gt; 1.41 ");
				w = 1.3f / Pow0(v,2);//10.3-3
				sb = " 1.3 / lam^2^ =";
				sa1 = new string[]{"lam"};
				va1 = new float[]{v};
				ia1 = new int[]{2};
				sc = cs.StrFormu(sb,sa1,va1,ia1,1);
				cs.FormStr0(ref n3, str3," Q ="," 1.3 / !l!^2^ = ",sc,cs.Format0(w,2));//
			}
			x = (Fy * w);// 10.3-4  p.16.1-508
			sb = " Fy x Q =";
			sa1 = new string[]{"Fy","Q"};
			va1 = new float[]{Fy,w};
			ia1 = new int[]{0,2};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," F@cr@ ="," F@y@ . Q = ",sc,cs.Format0(x,1)," ksi");//16.1-508
		}
		else
		{
			// fd falls as the cope deepens. For example, dc1 = 2 and d2 = 24 gives 3.5 - 0.625 =
			// 2.875.
			k = 3.5f - (7.5f * dc1) / d2;// 10.4
			sb = " 3.5 - 7.5 x dc1 / d2  =";
			sa1 = new string[]{"dc1","d2"};
			va1 = new float[]{dc1,d2};
			ia1 = new int[]{2,2};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," f@d@ = "," 3.5 - 7.5 d@c1@ / d@2@ = ",sc,cs.Format0(k,2));//10.4
			//h0:length of web=d2 - dc1 - dc2=24-6-0=18 in.(if no top cope)
			x = (0.62f * Mathf.PI * E * w2 * w2 * k) / (p * j);// Buckling stress
			sb = " 0.62 x 3.14 x 29,000 x w2^2^ x fd / (c x h0) =";
			sa1 = new string[]{"w2","fd","h0","c"};
			va1 = new float[]{w2,k,j,p};
			ia1 = new int[]{3,2,2,2};
			sc = cs.StrFormu(sb,sa1,va1,ia1,4);
			cs.FormStr0(ref n3, str3," F@cr@ ="," 0.62 !p!. E . w@2@^2^ .f@d@ / (c . h@0@) = ",sc,cs.Format0(x,1)," ksi");//10.2-15
			// Fcr is capped at Fy only on this route. The Q route already gives at most Fy,
			// because Q is never above 1.
			if(x > Fy)
			{
				x = Fy;
				cs.FormStr0(ref n3, str3," F@cr@ &gt; F@y@, F@cr@ = F@y@ = ", cs.Format0(Fy,0)," ksi");//
			}
		}
		// Mn reuses y, the Sx computed above. It must not be recomputed after j changes.
		u = x * y;// Computation of Mn
		sb = " Fcr x Sx =";
		sa1 = new string[]{"Fcr","Sx"};
		va1 = new float[]{x,y};
		ia1 = new int[]{1,2};
		sc = cs.StrFormu(sb,sa1,va1,ia1,2);
		cs.FormStr0(ref n3, str3," M@n@ ="," F@cr@ . S@x@ = ",sc,cs.Format0(u,1)," kips-in.");//16.1-505
		//
		if(optLRFD)//LRFD
		{
			i = t / (0.9f * u);// DCR
			sb = "  Mr / (0.9 x Mn) =";
			sa1 = new string[]{"Mr","Mn"};
			va1 = new float[]{t,u};
			ia1 = new int[]{1,1};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," M@r@ / (!f!. M@n@) = ",sc,cs.Format0(i,2));//
		}
		else // ASD
		{
			// Omega is 1.67 here, paired with phi = 0.9.
			i = (1.67f * t) / u;// DCR
			sb = " 1.67 x Mr / Mn =";
			sa1 = new string[]{"Mr","Mn"};
			va1 = new float[]{t,u};
			ia1 = new int[]{1,1};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," &Omega; . M@r@ / M@n@ = ",sc,cs.Format0(i,2));//
		}
		if(i > Res1){
			Res1 = i;
		}
		//
		cs.FormStr0(ref n3, str3, "-");//
		cs.FormStr0(ref n3, str3, "  #Flexure with the Von-Mises Shear Reduction:  AISC 13th Edition P10-103  #");//
		//
		float fv ;
		float ft;
		if(optLRFD)//LRFD
		{
			// The shear stress is divided by 0.9 x h0 x w2 in LRFD but multiplied by 1.67 in ASD,
			// so fv and ft are already factored before they meet Fy.
			fv = Vuy / (0.9f * j * w2);
			sb = " Vuy / (0.9 x h0 x w2) =";
			sa1 = new string[]{"Vuy","h0","w2"};
			va1 = new float[]{Vuy,j,w2};
			ia1 = new int[]{1,2,3};
			sc = cs.StrFormu(sb,sa1,va1,ia1,3);
			cs.FormStr0(ref n3, str3," f@v@ ="," V@uy@ / (!f!. h@0@ . w@2@)= ",sc,cs.Format0(fv,1)," ksi ");//
			// The absolute value is taken so that compression and tension in Pu reduce Fcr alike.
			ft = Mathf.Abs(Pu) / (0.9f * j * w2);
			sb = " |Pu| / (0.9 x h0 x w2) =";
			sa1 = new string[]{"Pu","h0","w2"};
			va1 = new float[]{Pu,j,w2};
			ia1 = new int[]{1,2,3};
			sc = cs.StrFormu(sb,sa1,va1,ia1,3);
			cs.FormStr0(ref n3, str3," f@t@ ="," P@u@ / (!f!. h@0@ . w@2@)= ",sc,cs.Format0(ft,1)," ksi ");//
		}
		else//ASD
		{
			fv = (1.67f * Vuy) / (j * w2);
			sb = " 1.67 x Vuy / (h0 x w2) =";
			sa1 = new string[]{"Vuy","h0","w2"};
			va1 = new float[]{Vuy,j,w2};
			ia1 = new int[]{1,2,3};
			sc = cs.StrFormu(sb,sa1,va1,ia1,3);
			cs.FormStr0(ref n3, str3," f@v@ ="," &Omega; . V@ay@ / (h@0@ . w@2@)= ",sc,cs.Format0(fv,1)," ksi ");//
			ft = (1.67f * Mathf.Abs(Pu)) / (j * w2);
			sb = " 1.67 x |Pu| / (h0 x w2) =";
			sa1 = new string[]{"Pu","h0","w2"};
			va1 = new float[]{Pu,j,w2};
			ia1 = new int[]{1,2,3};
			sc = cs.StrFormu(sb,sa1,va1,ia1,3);
			cs.FormStr0(ref n3, str3," f@t@ ="," &Omega; . P@a@ / (h@0@ . w@2@)= ",sc,cs.Format0(ft,1)," ksi ");//
		}
		// If (Fy - ft)^2 is no larger than 3 fv^2 there is no real root for Fcr, so the check is
		// failed outright: 9999 is pushed into Res1 and the method returns before the later steps
		// run.
		if(Pow0(Fy - ft,2) - 3 * fv * fv <= 0)
		{
			i = 9999;// DCR
			if(i > Res1) {
				Res1 = i;
			}
			cs.FormStr0(ref n3, str3," (F@y@ - f@t@)^2^ - 3 f@v@^2^ &le; 0, #NO# ");//Re-size for higher Vuy
			return;
		}
		x = (Pow0(Pow0(Fy - ft,2) - 3 * fv * fv,0.5f));
		sb = " [(Fy - ft)^2^ - 3 x fv^2^]^0.5^ =";
		sa1 = new string[]{"Fy","fv","ft"};
		va1 = new float[]{Fy,fv,ft};
		ia1 = new int[]{0,1,1};
		sc = cs.StrFormu(sb,sa1,va1,ia1,3);
		cs.FormStr0(ref n3, str3," F@cr@ ="," [(F@y@ - f@t@)^2^ - 3 f@v@^2^]^0.5^ = ",sc,cs.Format0(x,1)," ksi ");//
		// The plastic modulus w2 x h0^2 / 4 is used here, not the elastic Sx, so Mn is 1.5 times
		// Fcr x Sx.
		u = x * (w2 * j * j / 4.0f);// Computation of Mn
		sb = " Fcr x (w2 x h0^2^ / 4) =";
		sa1 = new string[]{"Fcr","h0","w2"};
		va1 = new float[]{x,j,w2};
		ia1 = new int[]{1,2,3};
		sc = cs.StrFormu(sb,sa1,va1,ia1,3);
		cs.FormStr0(ref n3, str3," M@n@ ="," F@cr@ . (w@2@ . h@0@^2^ / 4) = ",sc,cs.Format0(u,1)," kips-in. ");//
		if(optLRFD)//LRFD
		{
			i = t / (0.9f * u);// DCR
			sb = "  Mr / (0.9 x Mn) =";
			sa1 = new string[]{"Mr","Mn"};
			va1 = new float[]{t,u};
			ia1 = new int[]{1,1};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," M@r@ / (!f!. M@n@) = ",sc,cs.Format0(i,2));//
		}
		else // ASD
		{
			i = (1.67f * t) / u;// DCR
			sb = " 1.67 x Mr / Mn =";
			sa1 = new string[]{"Mr","Mn"};
			va1 = new float[]{t,u};
			ia1 = new int[]{1,1};
			sc = cs.StrFormu(sb,sa1,va1,ia1,2);
			cs.FormStr0(ref n3, str3," &Omega; . M@r@ / M@n@ = ",sc,cs.Format0(i,2));//
		}
		if(i > Res1){
			Res1 = i;
		}
		// Clearing these references has no effect on the results and is not required for
		// correctness.
		sa1 = null;
		va1 = null;
		ia1 = null;
		cs = null;
	}
}
