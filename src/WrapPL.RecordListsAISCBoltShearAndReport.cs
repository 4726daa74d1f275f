/*
 * Checks the bolt shear for a bracing connection and writes each step of the check into the report
 * table, holds per-wrap data in parallel lists, and sends the report to HTML. USBoltShear reads
 * the member's section type from the View component on "Main Camera". It works out the bolt demand
 * and up to seven limit resistances, and takes their minimum. It writes the demand-to-resistance
 * ratio into the str3 rows through Commons, advancing the shared row counter n3, and raises Res0
 * when the ratio is larger. CheckExisitingWrap searches the first NWraps entries of the lists for
 * a bracing and beam pair already recorded, so the lists must stay aligned index by index.
 */
using UnityEngine;
using UnityEngine.UI;  //GUI
using System.Collections.Generic;
using System;

public partial class WrapPL : MonoBehaviour
{
	/// <summary>
	/// The WP lists below are parallel: entry i of every list describes the same wrap, and
	/// CheckExisitingWrap relies on WPBracing, WPBeam1 and WPBeam2 sharing that index.
	/// </summary>
	public List<int> WPID = new List<int>() ;  
	public List<int> WPMatBolt = new List<int>(); 
	public List<int> WPMatPL = new List<int>(); 
	public List<int> WPMatWeld = new List<int>(); 
	public List<int> WPSection = new List<int>(); 
	public List<int> WPCorner = new List<int>(); 
	public List<int> WPFlip = new List<int>(); 
	public List<int> WPLong = new List<int>();
	public List<float> WPcw = new List<float>(); 
	public List<float> WPtp = new List<float>(); 
	public List<float> WPeg = new List<float>();
	public List<float> WPe1 = new List<float>(); 
	public List<float> WPe2 = new List<float>(); 
	public List<float> WPw0 = new List<float>();
	public List<float> WPdb = new List<float>(); 
	public List<float> WPg0 = new List<float>(); 
	public List<float> WPp0 = new List<float>(); 
	public List<float> WPe0 = new List<float>(); 
	public List<int> WPn0 = new List<int>();
	public List<float> WPL1 = new List<float>(); 
	public List<float> WPg1 = new List<float>(); 
	public List<float> WPp1 = new List<float>(); 
	public List<int> WPn1 = new List<int>();
	public List<float> WPL2 = new List<float>(); 
	public List<float> WPg2 = new List<float>(); 
	public List<float> WPp2 = new List<float>(); 
	public List<int> WPn2 = new List<int>();
	public List<int> WPConPL = new List<int>(); 
	public List<float> WPtc = new List<float>(); 
	public List<float> WPwc = new List<float>();
	public List<int> WPClaw = new List<int>(); 
	public List<int> WPClawSection = new List<int>(); 
	public List<float> WPg3 = new List<float>(); 
	public List<float> WPp3 = new List<float>(); 
	public List<int> WPn3 = new List<int>();
	public List<int> WPBracing = new List<int>();
	public List<int> WPEnd0 = new List<int>(); 
	public List<int> WPBeam1 = new List<int>(); 
	public List<int> WPEnd1 = new List<int>();
	public List<int> WPBeam2 = new List<int>(); 
	public List<int> WPEnd2 = new List<int>();
	public List<int> WPBolted0 = new List<int>(); 
	public List<int> WPBolted1 = new List<int>(); 
	public List<int> WPBolted2 = new List<int>();
	public List<int> WPLink = new List<int>(); 
    
	/// <summary>
	/// Report table of 900 rows by 5 columns; FormStr0 writes into it at row n3 and moves n3
	/// forward through its ref parameter.
	/// </summary>
	private string[,] str3 = new string[900,5]; 

	/// <summary>
	/// In LRFD mode the resistance constants already include the 0.75 factor (for example 1.8 = 2.4
	/// x 0.75). In ASD mode they are divided by 2, shown in the report as Omega. Pu is taken as an
	/// absolute value, so its sign has no effect.
	/// </summary>
	public void USBoltShear(bool optLRFD, int mid0, int cplate1,
		int n0, float Pu, float d0, float Fub, float tc, float wc, float tp, float Fyp, float Fup,
		float Fy, float Fu, float t1, float w1, float g0, float e0, float d1, float A0, int claw3)
	{
		float Vcb1,Vcb2,Vcb3,Vcb4,Vcb5;
		// Vcb6 and Vcb7 start at 1 because they are only computed, and only compared, in the
		// connection-plate branch.
		float Vcb6=1,Vcb7=1;
		float Vcb;
		float Prb,Res1,dy;
		string[] vM;
		float[] op;
		int[] opd;
		string st1,st0;
		View view0=GameObject.Find ("Main Camera").GetComponent<View>();
		Commons com0=GameObject.Find ("Main Camera").GetComponent<Commons>(); 

		// MSection holds 1-based section numbers, hence the -1 when indexing SType. mid0 must be
		// present in MemID, since IndexOf returns -1 otherwise and the lookup fails.
		int mid1=view0.MemID.IndexOf (mid0);
		com0.FormStr0 (ref n3, str3, "-");
		com0.FormStr0 (ref n3, str3, "  # Bracing Bolt Shear:#");

		// Hole diameter, the bolt diameter plus 1/16, reported as dh. Example: d0 = 0.75 gives dy
		// = 0.8125.
		dy=d0+(1f/16f);

		if(view0.SType[view0.MSection[mid1]-1]=="W" ||view0.SType[view0.MSection[mid1]-1]=="WT" 
			||view0.SType[view0.MSection[mid1]-1]=="2L")
		{
			// For a W bracing with claw3 > 0, only the share of the force carried by the web area
			// (d1 - 2 t1) x w1 out of A0 goes to the bolts. That share is then split over n0 bolts
			// and two sides.
			if(claw3>0 &&view0.SType[view0.MSection[mid1]-1]=="W")
			{
				// Example: Pu = 100, d1 = 12, t1 = 0.5, w1 = 0.3, A0 = 10, n0 = 4 gives 100 x 11 x
				// 0.3 / 10 / 4 / 2 = 4.125 kips.
				Prb=Mathf.Abs (Pu)*(d1-2f*t1)*w1/A0/n0/2f;
				st0="  |Pu| x (d1 - 2 x t1) x w1 / (2 x A0 x n0) =";
				vM = new string[]{ "Pu","n0","d1","A0","w1","t1"}; 
				op = new float[]{ Pu,n0,d1,A0,w1,t1}; 
				opd = new int[]{ 1,0,2,2,3,3}; 
				// StrFormu substitutes the values in op into the names listed in vM inside st0,
				// matched by position. opd gives a per-value setting, and the last argument is the
				// number of entries.
				st1=com0.StrFormu (st0,vM,op,opd,6);
				if(optLRFD)
				{
					com0.FormStr0 (ref n3, str3, " P@rb@ = P@u@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. n@0@) = ", st1, com0.Format0(Prb,1), " kips");
				}else
				{
					com0.FormStr0 (ref n3, str3, " P@rb@ = P@a@. (d@1@ - 2 t@1@). w@1@ / (2 A@0@. n@0@) = ", st1, com0.Format0(Prb,1), "kips");
				}
			}else
			{
				// W, WT and 2L sections without the claw case split |Pu| over 2 n0. Example: 100 /
				// 4 / 2 = 12.5 kips.
				Prb=Mathf.Abs (Pu)/n0/2f; 
				st0=" |Pu| / (2 x n0) = "; 
				vM = new string[]{ "Pu","n0"}; 
				op = new float[]{ Pu,n0}; 
				opd = new int[]{ 1,0}; 
				st1=com0.StrFormu (st0,vM,op,opd,2);
				if(optLRFD)
				{
					com0.FormStr0 (ref n3, str3, " P@rb@ = ", " P@u@ / (2 n@0@) = ", st1, com0.Format0(Prb,1)," kips");
				}else
				{
					com0.FormStr0 (ref n3, str3, " P@rb@ = ", " P@a@ / (2 n@0@) = ", st1, com0.Format0(Prb,1)," kips");
				}
			}
		}else
		{
			// Every other section type puts the whole force on n0 bolts. Example: 100 / 4 = 25
			// kips.
			Prb=Mathf.Abs (Pu)/n0; 
			st0=" |Pu| / n0 = "; 
			vM = new string[]{ "Pu","n0"}; 
			op = new float[]{ Pu,n0}; 
			opd = new int[]{ 1,0}; 
			st1=com0.StrFormu (st0,vM,op,opd,2);
			if(optLRFD)
			{
				com0.FormStr0 (ref n3, str3, " P@rb@ = ", " P@u@ / n@0@ = ", st1, com0.Format0(Prb,1), " kips");
			}else
			{
				com0.FormStr0 (ref n3, str3, " P@rb@ = ", " P@a@ / n@0@ = ", st1, com0.Format0(Prb,1), " kips");
			}
		}

		com0.FormStr0 (ref n3, str3, "-");
		com0.FormStr0 (ref n3, str3, "  * Bolt shear Resistance * ");
		// A W bracing with a connection plate doubles the single-bolt shear, so 0.6 = 2 x 0.4 x
		// 0.75 here, against 0.3 = 0.4 x 0.75 in the single case.
		if(cplate1>0 && view0.SType[view0.MSection[mid1]-1]=="W")
		{
			if(optLRFD)
			{
				// Example: Fub = 120 and d0 = 0.75 give area 0.4418 and 0.6 x 120 x 0.4418 = 31.8
				// kips.
				Vcb1=0.6f*Fub*3.1415927f*d0*d0/4f;
				st0=" 2[0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4] =";
				vM = new string[]{ "Fub","d0"}; 
				op = new float[]{ Fub,d0}; 
				opd = new int[]{ 0,3}; 
				st1=com0.StrFormu (st0,vM,op,opd,2);
				com0.FormStr0 (ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 2[0.4 !f! (1) F@ub@.!p!.d@0@^2^ / 4] = ", st1, com0.Format0(Vcb1,1), " kips, *J3-1* ");
			}else
			{
				// ASD form of the doubled value: 0.8 / 2 = 2 x 0.4 / 2.
				Vcb1=0.8f*Fub*3.1415927f*d0*d0/4f/2f;
				st0=" 2[0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2)] =";
				vM = new string[]{ "Fub","d0"}; 
				op = new float[]{ Fub,d0}; 
				opd = new int[]{ 0,3}; 
				st1=com0.StrFormu (st0,vM,op,opd,2);
				com0.FormStr0 (ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 2[0.4 (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;)] = ", st1, com0.Format0(Vcb1,1), " kips, *J3-1* ");
			}
		}else
		{
			if(optLRFD)
			{
				// Example: Fub = 120 and d0 = 0.75 give 0.3 x 120 x 0.4418 = 15.9 kips.
				Vcb1=0.3f*Fub*3.1415927f*d0*d0/4f;
				st0="  0.4 x 0.75 x 1 x Fub x 3.14 x d0^2^ / 4 =";
				vM = new string[]{ "Fub","d0"}; 
				op = new float[]{ Fub,d0}; 
				opd = new int[]{ 0,3}; 
				st1=com0.StrFormu (st0,vM,op,opd,2);
				com0.FormStr0 (ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 !f!.(1).F@ub@.!p!.d@0@^2^ / 4 = ", st1, com0.Format0(Vcb1,1), " kips, *J3-1* ");
			}else
			{
				Vcb1=0.4f*Fub*3.1415927f*d0*d0/4f/2f;
				st0="  0.4 x 1 x Fub x 3.14 x d0^2^ / (4 x 2) =";
				vM = new string[]{ "Fub","d0"}; 
				op = new float[]{ Fub,d0}; 
				opd = new int[]{ 0,3}; 
				st1=com0.StrFormu (st0,vM,op,opd,2);
				com0.FormStr0 (ref n3, str3, " Shear resistance per bolt:  V@cb1@ = ", " 0.4 (1) F@ub@.!p!.d@0@^2^ / (4 &Omega;) = ", st1, com0.Format0(Vcb1,1), " kips, *J3-1* ");
			}
		}
		com0.FormStr0 (ref n3, str3, "-");
		com0.FormStr0 (ref n3, str3, "  * Gusset plate Bearing Resistance * ");
		if(optLRFD)
		{
			// Gusset bearing uses the plate thickness tp and plate strength Fup. 1.8 is 2.4 x
			// 0.75.
			Vcb2=1.8f*tp*d0*Fup;
			st0=" 2.4 x 0.75 x tp x d0 x Fup = ";
			vM = new string[]{ "tp","d0","Fup"}; 
			op = new float[]{ tp,d0,Fup}; 
			opd = new int[]{ 3,3,0}; 
			st1=com0.StrFormu (st0,vM,op,opd,3);
			com0.FormStr0 (ref n3, str3, " V@cb2@ = ", " 2.4 !f!. t@p@. d@0@. F@up@  = ", st1, com0.Format0(Vcb2,1), " kips, *J3-6a* " );
		}else
		{
			Vcb2=2.4f*tp*d0*Fup/2f;
			st0=" 2.4 x tp x d0 x Fup / 2.0 = ";
			vM = new string[]{ "tp","d0","Fup"}; 
			op = new float[]{ tp,d0,Fup}; 
			opd = new int[]{ 3,3,0}; 
			st1=com0.StrFormu (st0,vM,op,opd,3);
			com0.FormStr0 (ref n3, str3, " V@cb2@ = ", " 2.4 t@p@. d@0@. F@up@ / &Omega;  = ", st1, com0.Format0(Vcb2,1), " kips, *J3-6a* " );
		}
		com0.FormStr0 (ref n3, str3, "-");
		com0.FormStr0 (ref n3, str3, "  * Bracing Bearing Resistance * ");
		// A W bracing bears on its web thickness w1. Every other section type uses t1.
		if(view0.SType[view0.MSection[mid1]-1]=="W" )
		{
			if(optLRFD)
			{
				Vcb3=1.8f*w1*d0*Fu;
				st0=" 2.4 x 0.75 x w1 x d0 x Fu = ";
				vM = new string[]{ "w1","d0","Fu"}; 
				op = new float[]{ w1,d0,Fu}; 
				opd = new int[]{ 3,3,0}; 
				st1=com0.StrFormu (st0,vM,op,opd,3);
				com0.FormStr0 (ref n3, str3, " V@cb3@ = ", " 2.4 !f! .w@1@ .d@0@ .F@u@  = ", st1, com0.Format0(Vcb3,1), " kips, *J3-6a* " );
			}else
			{
				Vcb3=2.4f*w1*d0*Fu/2f;
				st0=" 2.4 x w1 x d0 x Fu / 2.0 = ";
				vM = new string[]{ "w1","d0","Fu"}; 
				op = new float[]{ w1,d0,Fu}; 
				opd = new int[]{ 3,3,0}; 
				st1=com0.StrFormu (st0,vM,op,opd,3);
				com0.FormStr0 (ref n3, str3, " V@cb3@ = ", " 2.4 w@1@ .d@0@ .F@u@ / &Omega; = ", st1, com0.Format0(Vcb3,1), " kips, *J3-6a* " );
			}
		}else
		{
			if(optLRFD)
			{
				Vcb3=1.8f*t1*d0*Fu;
				st0=" 2.4 x 0.75 x t1 x d0 x Fu = ";
				vM = new string[]{ "t1","d0","Fu"}; 
				op = new float[]{ t1,d0,Fu}; 
				opd = new int[]{ 3,3,0}; 
				st1=com0.StrFormu (st0,vM,op,opd,3);
				com0.FormStr0 (ref n3, str3, " V@cb3@ = ", " 2.4 !f! .t@1@ .d@0@ .F@u@  = ", st1,com0.Format0(Vcb3,1), " kips, *J3-6a* " );
			}else
			{
				Vcb3=2.4f*t1*d0*Fu/2f;
				st0=" 2.4 x t1 x d0 x Fu / 2.0 = ";
				vM = new string[]{ "t1","d0","Fu"}; 
				op = new float[]{ t1,d0,Fu}; 
				opd = new int[]{ 3,3,0}; 
				st1=com0.StrFormu (st0,vM,op,opd,3);
				com0.FormStr0 (ref n3, str3, " V@cb3@ = ", " 2.4 t@1@ .d@0@ .F@u@ / &Omega; = ", st1, com0.Format0(Vcb3,1), " kips, *J3-6a* "  );
			}
		}
		com0.FormStr0 (ref n3, str3, "-");
		com0.FormStr0 (ref n3, str3, "  * Bolt Tear Out of Gusset Plate Edge * ");
		if(optLRFD)
		{
			// 0.9 = 2 x 0.75 x 0.6. The clear edge distance subtracts half the hole dy, not half
			// the bolt d0. Example: e0 = 1.5 and dy = 0.8125 leave 1.094.
			Vcb4=0.9f*(e0-dy/2)*tp*Fup;
			st0=" 2 x 0.75 x 0.6 [e0 - dh / 2] x tp x Fup = ";
			vM = new string[]{ "tp","dh","Fup","e0"}; 
			op = new float[]{ tp,dy,Fup,e0}; 
			opd = new int[]{ 3,3,0,2}; 
			st1=com0.StrFormu (st0,vM,op,opd,4);
			com0.FormStr0 (ref n3, str3, " V@cb4@ = ", " 2 !f! (0.6)[e - d@h@/2]. t@p@. F@up@ = ", st1, com0.Format0(Vcb4,1), " kips, *J4-5* " );
		}else
		{
			// ASD uses 1.2 = 2 x 0.6 divided by 2.
			Vcb4=1.2f*(e0-dy/2)*tp*Fup/2f;
			st0=" 2 x 0.6 [e0 - dh / 2] x tp x Fup / 2.0 = ";
			vM = new string[]{ "tp","dh","Fup","e0"}; 
			op = new float[]{ tp,dy,Fup,e0}; 
			opd = new int[]{ 3,3,0,2}; 
			st1=com0.StrFormu (st0,vM,op,opd,4);
			com0.FormStr0 (ref n3, str3, " V@cb4@ = ", " 2 (0.6)[e - d@h@/2]. t@p@. F@up@ / &Omega; = ", st1, com0.Format0(Vcb4,1), " kips, *J4-5* " );
		}
		com0.FormStr0 (ref n3, str3, "-");
		com0.FormStr0 (ref n3, str3, "  * Bolt Tear Out of Bracing Edge * ");

		// Tear-out selects its thickness the other way round from bearing: WT, L and 2L use t1,
		// and every other type uses w1. A section type outside both lists therefore takes t1 for
		// bearing but w1 for tear-out.
		if(view0.SType[view0.MSection[mid1]-1]=="WT" ||view0.SType[view0.MSection[mid1]-1]=="L" 
			||view0.SType[view0.MSection[mid1]-1]=="2L")
		{
			if(optLRFD)
			{
				Vcb5=0.9f*(e0-dy/2)*t1*Fu;
				st0=" 2 x 0.75 x 0.6 [e0 - dh / 2] x t1 x Fu = ";
				vM = new string[]{ "t1","dh","Fu","e0"}; 
				op = new float[]{ t1,dy,Fu,e0}; 
				opd = new int[]{ 3,3,0,2}; 
				st1=com0.StrFormu (st0,vM,op,opd,4);
				com0.FormStr0 (ref n3, str3, " V@cb5@ = ", " 2 !f! (0.6) [e - d@h@/2]. t@1@. F@u@ = ", st1, com0.Format0(Vcb5,1), " kips, *J4-5*  " );
			}else
			{
				Vcb5=1.2f*(e0-dy/2)*t1*Fu/2f;
				st0=" 2 x 0.6 x [e0 - dh / 2] x t1 x Fu / 2.0 = ";
				vM = new string[]{ "t1","dh","Fu","e0"}; 
				op = new float[]{ t1,dy,Fu,e0}; 
				opd = new int[]{ 3,3,0,2}; 
				st1=com0.StrFormu (st0,vM,op,opd,4);
				com0.FormStr0 (ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e - d@h@/2]. t@1@. F@u@ / &Omega; = ", st1, com0.Format0(Vcb5,1), " kips, *J4-5*  " );
			}
		}else
		{
			if(optLRFD)
			{
				Vcb5=0.9f*(e0-dy/2)*w1*Fu;
				st0=" 2 x 0.75 x 0.6 [e0 - dh / 2] x w1 x Fu = ";
				vM = new string[]{ "w1","dh","Fu","e0"}; 
				op = new float[]{ w1,dy,Fu,e0}; 
				opd = new int[]{ 3,3,0,2}; 
				st1=com0.StrFormu (st0,vM,op,opd,4);
				com0.FormStr0 (ref n3, str3, " V@cb5@ = ", " 2 !f! (0.6) [e - d@h@/2]. w@1@. F@u@ = ", st1, com0.Format0(Vcb5,1), " kips, *J4-5* " );
			}else
			{
				Vcb5=1.2f*(e0-dy/2)*w1*Fu/2f;
				st0=" 2 x 0.6 x [e0 - dh / 2] x w1 x Fu / 2.0 = ";
				vM = new string[]{ "w1","dh","Fu","e0"}; 
				op = new float[]{ w1,dy,Fu,e0}; 
				opd = new int[]{ 3,3,0,2}; 
				st1=com0.StrFormu (st0,vM,op,opd,4);
				com0.FormStr0 (ref n3, str3, " V@cb5@ = ", " 2 (0.6) [e - d@h@/2]. w@1@. F@u@ / &Omega; = ", st1, com0.Format0(Vcb5,1), " kips, *J4-5* " );
			}
		}
		// These two extra checks, and their entry into the minimum below, apply only when a
		// connection plate is present on a W bracing. The same test must stay in step at both
		// places.
		if(cplate1>0 && view0.SType[view0.MSection[mid1]-1]=="W")
		{
			com0.FormStr0 (ref n3, str3, "-");
			com0.FormStr0 (ref n3, str3, "  * Connection plate Bearing Resistance * ");
			if(optLRFD)
			{
				// Plate bearing counted on two plates, so 2 x 1.8.
				Vcb6=2*1.8f*tc*d0*Fup;
				st0=" 2 x 2.4 x 0.75 x tc x d0 x Fup = ";
				vM = new string[]{ "tc","d0","Fup"}; 
				op = new float[]{ tc,d0,Fup}; 
				opd = new int[]{ 3,3,0}; 
				st1=com0.StrFormu (st0,vM,op,opd,3);
				com0.FormStr0 (ref n3, str3, " V@cb6@ = ", " 2[2.4 !f!. t@c@ .d@0@ .F@up@] = ", st1, com0.Format0(Vcb6,1), " kips, *J3-6a* "  );

				com0.FormStr0 (ref n3, str3, "-");
				com0.FormStr0 (ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");
				// The clear distance is (wc - g0 - dy) / 2, then doubled. Example: wc = 8, g0 =
				// 5.5 and dy = 0.8125 give 0.844 per side.
				Vcb7=2*0.9f*(wc-g0-dy)/2*tc*Fup;
				st0=" 2 x 2 x 0.75 x 0.6 (wc - g0 - dh) / 2 x tc x Fup = ";
				vM = new string[]{ "tc","dh","Fup","wc","g0"}; 
				op = new float[]{ tc,dy,Fup,wc,g0}; 
				opd = new int[]{ 3,3,0,2,2}; 
				st1=com0.StrFormu (st0,vM,op,opd,5);
				com0.FormStr0 (ref n3, str3, " V@cb7@ = ", " 2[2 !f!(0.6)(w@c@ - g@0@ - d@h@) / 2 t@c@. F@up@]= ", st1, com0.Format0(Vcb7,1), " kips, *J4-5*  ");
			}else
			{
				Vcb6=2*2.4f*tc*d0*Fup/2f;
				st0=" 2 x 2.4 x tc x d0 x Fup / 2.0 = ";
				vM = new string[]{ "tc","d0","Fup"}; 
				op = new float[]{ tc,d0,Fup}; 
				opd = new int[]{ 3,3,0}; 
				st1=com0.StrFormu (st0,vM,op,opd,3);
				com0.FormStr0 (ref n3, str3, " V@cb6@ = ", " 2[2.4 t@c@ .d@0@ .F@up@ / &Omega;] = ", st1, com0.Format0(Vcb6,1), " kips, *J3-6a* "  );

				com0.FormStr0 (ref n3, str3, "-");
				com0.FormStr0 (ref n3, str3, "  * Bolt Tear Out of Connection Plate Edge * ");
				Vcb7=2*1.2f*(wc-g0-dy)/2*tc*Fup/2f;
				st0=" 2 x 2 x 0.6 x (wc - g0 - dh) / 2 x tc x Fup / 2.0 = ";
				vM = new string[]{ "tc","dh","Fup","wc","g0"}; 
				op = new float[]{ tc,dy,Fup,wc,g0}; 
				opd = new int[]{ 3,3,0,2,2}; 
				st1=com0.StrFormu (st0,vM,op,opd,5);
				com0.FormStr0 (ref n3, str3, " V@cb7@ = ", " 2[2 (0.6)(w@c@ - g@0@ - d@h@) / 2 t@c@. F@up@ / &Omega;]= ", st1, com0.Format0(Vcb7,1), " kips, *J4-5*  " );
			}
		}
		com0.FormStr0 (ref n3, str3, "-");

		// The governing resistance is the smallest limit. Vcb6 and Vcb7 join the comparison only
		// under the same condition that computed them.
		Vcb=Vcb1;
		if(Vcb2<Vcb) Vcb=Vcb2;
		if(Vcb3<Vcb) Vcb=Vcb3;
		if(Vcb4<Vcb) Vcb=Vcb4;
		if(Vcb5<Vcb) Vcb=Vcb5;
		if(cplate1>0 && view0.SType[view0.MSection[mid1]-1]=="W")
		{
			if(Vcb6<Vcb) Vcb=Vcb6;
			if(Vcb7<Vcb) Vcb=Vcb7;
			st0=" Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5, Vcb6, Vcb7] ="; 
			vM = new string[]{ "Vcb1","Vcb2","Vcb3","Vcb4","Vcb5","Vcb6","Vcb7"}; 
			op = new float[]{ Vcb1,Vcb2,Vcb3,Vcb4,Vcb5,Vcb6,Vcb7}; 
			opd = new int[]{ 1,1,1,1,1,1,1}; 
			st1=com0.StrFormu (st0,vM,op,opd,7);
			com0.FormStr0 (ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@,  V@cb6@,  V@cb7@] = ", st1, com0.Format0(Vcb,1)," kips" );
		}else
		{
			st0=" Min. [ Vcb1,  Vcb2, Vcb3,  Vcb4,  Vcb5] ="; 
			vM = new string[]{ "Vcb1","Vcb2","Vcb3","Vcb4","Vcb5"}; 
			op = new float[]{ Vcb1,Vcb2,Vcb3,Vcb4,Vcb5}; 
			opd = new int[]{ 1,1,1,1,1}; 
			st1=com0.StrFormu (st0,vM,op,opd,5);
			com0.FormStr0 (ref n3, str3, " Shear resistance per bolt:  V@cb@ = ", " Min. [ V@cb1@,  V@cb2@,  V@cb3@,  V@cb4@, V@cb5@] = ", st1, com0.Format0(Vcb,1)," kips");
		}

		com0.FormStr0 (ref n3, str3, "-");
		// Ratio of bolt demand to governing resistance. Example: Prb = 12.5 and Vcb = 15.9 give
		// 0.79.
		Res1=Prb/Vcb;

		st0="  Prb / Vcb =";
		vM = new string[]{ "Prb","Vcb"}; 
		op = new float[]{ Prb,Vcb}; 
		opd = new int[]{ 1,1}; 
		st1=com0.StrFormu (st0,vM,op,opd,2);
		com0.FormStr0 (ref n3, str3, " P@rb@ / V@cb@ = ",st1, com0.Format0(Res1,2));
		// Res0 is only ever raised here, so it holds the largest ratio from all calls since it was
		// last set.
		if(Res1>Res0) 
			Res0=Res1;

		vM=null;
		op=null;
		opd=null;
		com0=null;
		view0=null;
	}

	/// <summary>
	/// Sends the accumulated strReport0 text to Commons.HTMLReport, then shows a status message in
	/// the View's message field.
	/// </summary>
	public void WrapReport() 
	{
		GameObject.Find ("Main Camera").GetComponent<Commons>().HTMLReport (strReport0);  
		GameObject.Find ("Main Camera").GetComponent<View>().message0.text="review report file (Structur3D_Data_Report.html) in project folder ";
	}

	/// <summary>
	/// Returns true when a recorded wrap has the same bracing and the same two beams, in either
	/// order. The order is ignored, so (brace, A, B) matches a stored (brace, B, A).
	/// </summary>
	private bool CheckExisitingWrap(int mid1,int mid2,int mid3)
	{
		int i1;
		// With NWraps at zero the loop is skipped and false is returned. Otherwise the three lists
		// need at least NWraps entries each.
		if(NWraps>0)
		{
			for(i1=0;i1<NWraps;i1++)
			{
				if((mid1==WPBracing[i1] && mid2==WPBeam1[i1] &&mid3==WPBeam2[i1])
					||(mid1==WPBracing[i1] && mid3==WPBeam1[i1] &&mid2==WPBeam2[i1]))
				{
					return true;
				}
			}
		}
		return false;
	}
	
}
