/*
 * Computes and writes out the design checks for a chevron bracing connection. Public parallel
 * lists hold per-connection inputs. GrossSec2 gives gusset gross properties, and TenFracture1 and
 * TenFracture2 give the tensile yield and fracture capacity of each brace. Every step is sent as
 * formatted text to Commons.FormStr0 together with the row counter n3 and the table str3, so the
 * order of the calls sets the order of the lines. Each capacity check compares its
 * demand-to-capacity ratio with Res0 and keeps the larger. CVNReport hands strReport0 to
 * Commons.HTMLReport. Every method finds its View and Commons components on the "Main Camera"
 * object, so that object must carry both.
 */
using System.Collections.Generic;
using UnityEngine;


public partial class Chevron : MonoBehaviour {
	
	/// <summary>
	/// One list per input quantity. CheckExisitingCVN reads CVNBracing1, CVNBracing2 and CVNBeam3
	/// at a shared index, so one connection sits at one position across those lists.
	/// </summary>
	public List<int> CVNID=new List<int>();
	
   	public List<int> CVNMatBolt=new List<int>();
	public List<int> CVNMatPL=new List<int>();
	public List<int> CVNMatWeld=new List<int>();
   	
	public List<float> CVNtp=new List<float>();//PL <20mm
	public List<float> CVNw0=new List<float>();
	public List<float> CVNdb=new List<float>();
	
   	///Braces
	public List<float> CVNg1=new List<float>();
	public List<float> CVNp1=new List<float>();
	public List<float> CVNe1=new List<float>();
	public List<int> CVNn1=new List<int>();
	public List<int> CVNConPL1=new List<int>();
	public List<float> CVNtc1=new List<float>();//PL <20mm
	public List<float> CVNwc1=new List<float>();
	
	public List<float> CVNg2=new List<float>();
	public List<float> CVNp2=new List<float>();
	public List<float> CVNe2=new List<float>();
	public List<int> CVNn2=new List<int>();
	public List<int> CVNConPL2=new List<int>();
	public List<float> CVNtc2=new List<float>();//PL <20mm
	public List<float> CVNwc2=new List<float>();
	
	public List<int> CVNEndPL=new List<int>();
	public List<float> CVNte=new List<float>();//PL <20mm
	public List<float> CVNwe=new List<float>();
	
	public List<float> CVNg3=new List<float>();
	public List<float> CVNp3=new List<float>();
	public List<int> CVNn3=new List<int>();
	//claw anlge
	// brace 1
	public List<int> CVNClaw1=new List<int>();
	public List<int> CVNClawSection1=new List<int>();
	public List<float> CVNg1c=new List<float>();
	public List<float> CVNp1c=new List<float>();
	public List<int> CVNn1c=new List<int>();
	//brace 2
	public List<int> CVNClaw2=new List<int>();
	public List<int> CVNClawSection2=new List<int>();
	public List<float> CVNg2c=new List<float>();
	public List<float> CVNp2c=new List<float>();
	public List<int> CVNn2c=new List<int>();
	
	/// <summary>
	/// CheckExisitingCVN scans these three lists up to NCVNs, not up to their Count, so each must
	/// hold at least NCVNs items.
	/// </summary>
	public List<int> CVNBracing1=new List<int>();
	public List<int> CVNEnd1=new List<int>();
	
	public List<int> CVNBracing2=new List<int>();
	public List<int> CVNEnd2=new List<int>();
	
	public List<int> CVNBeam3=new List<int>();
	
	public List<int> CVNHV=new List<int>();
	
    public List<int> CVNBolted1=new List<int>();
    public List<int> CVNBolted2=new List<int>();
	
	
	
	/// <summary>
	/// Report table of 2800 rows by 5 columns. The widest FormStr0 calls here pass five pieces:
	/// label, symbolic formula, numeric substitution, value and unit.
	/// </summary>
	string[,] str3=new string[2800,5];
	
	//Function to calculate properties of Gussets
	public void GrossSec2(float tp,float bw2,out float Apc2,out float ry2){

        	// GameObject.Find returns null when no object has that name, and the GetComponent call
        	// on it then throws, so a "Main Camera" object with a Commons component is a
        	// precondition.
        	Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();

		commons.FormStr0(ref n3,str3,"-");
		commons.FormStr0(ref n3,str3,"  #Calculate Gusset Plate (for Bracing-2) Gross Area Properties:#");
		commons.FormStr0(ref n3,str3,"-");
		
		
		// The Whitmore gross area is plate thickness times Whitmore width. For example, tp=12 and
		// bw2=300 give 3600 mm^2.
		Apc2=tp*bw2;
		// 3.464 is the square root of 12, as the report line shows, so this is the weak-axis
		// radius of gyration of a solid plate of thickness tp. For example, tp=12 gives about 3.46
		// mm.
		ry2=tp/3.464f;
		
		string strFormu="";
		string [] Vars={"tp","Bw2"};
		float [] Nums={tp,bw2};
		int [] Prec={0,0};
		strFormu=commons.StrFormu(" tp x Bw2 = ",Vars,Nums,Prec,2);
		
		commons.FormStr0(ref n3,str3,"   Gross area of the Whitmore section: A@pc2@ = "," t@p@ . B@w2@ = ",strFormu,commons.Format0(Apc2,0)," mm^2^");
		
		strFormu="";
		Vars= new string[]{"tp"};
		Nums= new float[]{tp};
		Prec= new int[]{0};
		
		strFormu=commons.StrFormu(" tp / 3.464 = ",Vars,Nums,Prec,1);

		commons.FormStr0(ref n3,str3,"   Radius of gyration about weak axis: r@y2@ = "," t@p@ / (12)^0.5^ = ",strFormu,commons.Format0(ry2,1)," mm");
		
	}
	
	//Function to calculate tensile capacity of member 1
	public void TenFracture1(int bolt1,int mid1,float x01,float A1,int n1,float p1,float d1,float b1,float t1,float w1,float dh,int cplate1,float Fy,float Fu,float Pf1){
		// Ae and Ag start at 1 so they are assigned on every path. Ag stays 1 when the section
		// type is none of WT, W, L or 2L. Ae stays 1 when bolt1 is 0, and then it is never read.
		float Ae=1;
		float z1;
		float U;
		float Tr1;
		float Tr2;
		float Tr;
		float ratio;
		float Ag=1;
		
		string strFormu="";
		// Vars and Prec are shared by the reduction-coefficient lines of both the WT and the L/2L
		// branches. Nums is filled just before those lines.
		string [] Vars={"x01","n1","p1","z1"};
		float [] Nums;
		int [] Prec={1,0,0,2};
		

		View view=GameObject.Find("Main Camera").GetComponent<View>();
       	Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();
		
		// mid1 must appear in view.MemID. view.MSection[i] holds a 1-based section number, which
		// is why 1 is subtracted before indexing view.SType.
		int i=view.MemID.IndexOf(mid1);//end i
		commons.FormStr0(ref n3,str3,"-");
		commons.FormStr0(ref n3,str3,"  # Bracing-1 Tensile Capacity:# *Cl. 12,  Cl. 13.2* ");
		// The section type chooses the area formulas. The WT, W and L/2L tests are separate ifs,
		// but their types cannot overlap, so at most one branch runs.
		if(view.SType[view.MSection[i]-1]=="WT"){
			Ag=A1;
			commons.FormStr0(ref n3,str3,"    Gross section area:  A@g@ = "," A@1@ = ",commons.Format0(Ag,0)," mm^2^");
			if(bolt1>0){


				// Worked example: x01=20, n1=3 and p1=80 give z1 = 1 - 20/2/80 = 0.875.
				z1=1-(x01)/(n1-1)/p1;
				Nums=new float[]{x01,n1,p1,z1};
				// Three or more bolts cap U at 0.85, and fewer bolts cap it at 0.75. U is the
				// smaller of the cap and z1, so the example above gives U=0.85.
				if(n1>=3){
					U=0.85f;
					if(U>z1){U=z1;}
					strFormu=commons.StrFormu(" Min. {1 - x01 / [(n1-1) x p1],   0.85} = Min. [ z1,  0.85] =",Vars,Nums,Prec,4);
					commons.FormStr0(ref n3,str3," Reduction coefficient:  U = "," Min. {1 - x@01@ / [(n@1@-1) . p@1@],   0.85}  = ",strFormu,commons.Format0(U,2));
				}else{
					U=0.75f;
					if(U>z1){U=z1;}
					strFormu=commons.StrFormu(" Min. {1 - x01 / [(n1-1) x p1],   0.75} = Min. [ z1,  0.75] =",Vars,Nums,Prec,4);
					commons.FormStr0(ref n3,str3," Reduction coefficient:  U = "," Min. {1 - x@01@ / [(n@1@-1) . p@1@],   0.75}  = ",strFormu,commons.Format0(U,2));
					
				}
				
				// Two hole areas dh x t1 are removed before applying U. For example, Ag=3000,
				// dh=22, t1=10 and U=0.85 give (3000-440) x 0.85 = 2176 mm^2.
				Ae=(Ag-2*dh*t1)*U;
				strFormu=commons.StrFormu(" (Ag - 2 x dh x t1) x U =",new string[]{"Ag","dh","U","t1"},new float[]{Ag,dh,U,t1},new int[]{0,0,2,1},4);
				commons.FormStr0(ref n3,str3," Effective net section area:  A@e@ = ","(A@g@ - 2 d@h@.t@1@) . U = ",strFormu,commons.Format0(Ae,0)," mm^2^");
			}
			
		}

		if(view.SType[view.MSection[i]-1]=="W"){
			// With a connection plate (cplate1>0), the full A1 counts as gross area and the shear
			// lag factor is fixed at 0.75, with no z1 calculation.
			if(cplate1>0){
				commons.FormStr0(ref n3,str3,"    Shear lag factor = 0.75 ");
				Ag=A1;
				commons.FormStr0(ref n3,str3," Gross section area:  A@g@ = "," A@1@ = ",commons.Format0(A1,0)," mm^2^");
				if(bolt1>0){
					// Two holes across w1 are deducted and the result is scaled by 0.75. For
					// example, Ag=3000, dh=22 and w1=8 give (3000-352) x 0.75 = 1986 mm^2.
					Ae=(Ag-2*dh*w1)*0.75f;
					strFormu=commons.StrFormu(" 0.75 x [Ag - 2 x dh x w1] =",new string[]{"Ag","dh","w1"},new float[]{Ag,dh,w1},new int[]{0,0,1},3);
					commons.FormStr0(ref n3,str3," Effective net section area:  A@e@ = "," 0.75 [A@g@ - 2 d@h@.w@1@] = ",strFormu,commons.Format0(Ae,0)," mm^2^");
				}
			}else{
				commons.FormStr0(ref n3,str3," Shear lag factor for Channel (coped W) = 0.75 ");
				// Without a plate, one flange area t1 x b1 is removed, and the section is treated
				// as a channel as the report text says. For example, A1=5000, t1=10 and b1=150
				// give 3500 mm^2.
				Ag=A1-t1*b1;
				strFormu=commons.StrFormu(" A1 - t1 x b1 =",new string[]{"A1","t1","b1"},new float[]{A1,t1,b1},new int[]{0,1,1},3);
				commons.FormStr0(ref n3,str3," Gross section area:  A@g@ = "," A@1@ - t@1@ . b@1@ = ",strFormu,commons.Format0(Ag,0)," mm^2^");
				if(bolt1>0){
					Ae=(Ag-2*dh*w1)*0.75f;
					strFormu=commons.StrFormu(" 0.75 x [Ag - 2 x dh x w1] =",new string[]{"Ag","dh","w1"},new float[]{Ag,dh,w1},new int[]{0,0,1},3);
					commons.FormStr0(ref n3,str3," Effective net section area:  A@e@ = "," 0.75 [A@g@ - 2 d@h@.w@1@] = ",strFormu,commons.Format0(Ae,0)," mm^2^");
				}
			}
		}
		
		if(view.SType[view.MSection[i]-1]=="L"||view.SType[view.MSection[i]-1]=="2L" ){
			Ag=A1;
			commons.FormStr0(ref n3,str3," Gross section area:  A@g@ = "," A@1@ = ",commons.Format0(Ag,0)," mm^2^");
			if(bolt1>0){


				z1=1-(x01)/(n1-1)/p1;
				Nums=new float[]{x01,n1,p1,z1};
				// For angles, four or more bolts cap U at 0.8 and fewer cap it at 0.6. For
				// example, x01=25, n1=2 and p1=75 give z1 of about 0.667, so U=0.6.
				if(n1>=4){
					U=0.8f;
					if(U>z1){
						U=z1;
					}
					strFormu=commons.StrFormu(" Min. {1 - x01 / [(n1-1) x p1],   0.8} = Min [ z1,  0.8] =",Vars,Nums,Prec,4);
					commons.FormStr0(ref n3,str3,"Reduction coefficient:  U = "," Min. {1 - x@01@ / [(n@1@-1) . p@1@],   0.8}  = ",strFormu,commons.Format0(U,2));
				}else{
					U=0.6f;
					if(U>z1){
						U=z1;
					}
					strFormu=commons.StrFormu(" Min. {1 - x01 / [(n1-1) x p1],   0.6} = Min [ z1,  0.6] =",Vars,Nums,Prec,4);
					commons.FormStr0(ref n3,str3,"Reduction coefficient:  U = "," Min. {1 - x@01@ / [(n@1@-1) . p@1@],   0.6}  = ",strFormu,commons.Format0(U,2));
					
				}
				
				// A double angle loses two hole areas and a single angle loses one. For example,
				// Ag=2000, dh=22, t1=8 and U=0.6 give 988.8 mm^2 for 2L and 1094.4 mm^2 for L.
				if (view.SType[view.MSection[i]-1]=="2L"){
					Ae=(Ag-2f*dh*t1)*U;
					strFormu=commons.StrFormu(" (Ag - 2 x dh x t1) x U =",new string[]{"Ag","dh","U","t1"},new float[]{Ag,dh,U,t1},new int[]{0,0,2,1},4);
					commons.FormStr0(ref n3,str3," Effective net section area:  A@e@ = "," (A@g@ - 2 d@h@.t@1@). U = ",strFormu,commons.Format0(Ae,0)," mm^2^");
					
				}else{
					Ae=(Ag-1f*dh*t1)*U;
					strFormu=commons.StrFormu(" (Ag - dh x t1) x U =",new string[]{"Ag","dh","U","t1"},new float[]{Ag,dh,U,t1},new int[]{0,0,2,1},4);
					commons.FormStr0(ref n3,str3," Effective net section area:  A@e@ = "," (A@g@ - d@h@.t@1@).U = ",strFormu,commons.Format0(Ae,0)," mm^2^");
				}
			
			}
			
			
		}


		// Yielding uses the gross area on every path, and dividing by 1000 turns N into kN. For
		// example, Ag=3000 and Fy=350 give 945 kN.
		Tr1=0.9f*Ag*Fy/1000f;
		strFormu=commons.StrFormu(" 0.9 x Ag x Fy / 1,000 =",new string[]{"Ag","Fy"},new float[]{Ag,Fy},new int[]{0,0},2);
		commons.FormStr0(ref n3,str3," Yielding strength:  T@r1@ = "," !f! . A@g@ . F@y@ = ",strFormu,commons.Format0(Tr1,0)," kN");
		
		// Fracture is checked only for a bolted brace, because Ae is only computed then. For
		// example, Ae=2176 and Fu=450 give Tr2 = 734.4 kN, which is below Tr1 = 945 kN, so Tr =
		// 734.4 kN.
		if(bolt1>0){
			Tr2=0.75f*Ae*Fu/1000f;
			strFormu=commons.StrFormu(" 0.75 x Ae x Fu / 1,000 =",new string[]{"Ae","Fu"},new float[]{Ae,Fu},new int[]{0,0},2);
			commons.FormStr0(ref n3,str3," Fracture strength:  T@r2@ = "," !f!@u@ . A@e@ . F@u@ = ",strFormu,commons.Format0(Tr2,0)," kN");
			Tr=Tr1;
			if(Tr2<Tr){Tr=Tr2;}
			strFormu=commons.StrFormu(" Min. [ Tr1,  Tr2] =",new string[]{"Tr1","Tr2"},new float[]{Tr1,Tr2},new int[]{0,0},2);
			commons.FormStr0(ref n3,str3," Factored tensile strength of bracing:  T@r@ = "," Min. [ T@r1@,  T@r2@] = ",strFormu,commons.Format0(Tr,0)," kN");
		}else{
			Tr=Tr1;
			commons.FormStr0(ref n3,str3," Factored tensile strength of bracing:  T@r@ = T@r1@ = ",commons.Format0(Tr,0)," kN");
		}
		
		// Demand over capacity. For example, Pf1=500 with Tr=734.4 gives about 0.68.
		ratio=Pf1/Tr;

		strFormu=commons.StrFormu("  Pf1 / Tr =",new string[]{"Pf1","Tr"},new float[]{Pf1,Tr},new int[]{0,0},2);
		commons.FormStr0(ref n3,str3," P@f1@ / T@r@ = ",strFormu,commons.Format0(ratio,2));
		// Res0 is only ever raised here, never lowered. It therefore carries the largest ratio
		// from every check run since it was last set elsewhere.
		if(ratio>Res0){
			Res0=ratio;
		}
		
	}
	
	//Function to calculate tensile capacity of member 2
	public void TenFracture2(int bolt2,int mid2,float x02,float A2,int n2,float p2,float d2,float b2,float t2,float w2,float dh,int cplate2,float Fy,float Fu,float Pf2){
		// TenFracture2 repeats the steps of TenFracture1 for the second brace, with the same
		// section rules, caps and factors. A change to one method's formulas usually needs the
		// same change in the other.
		float Ae=1;
		float z2;
		float U;
		float Tr1;
		float Tr2;
		float Tr;
		float ratio;
		float Ag=1;
		
		string strFormu="";
		string [] Vars={"x02","n2","p2","z1"};
		float [] Nums;
		int [] Prec={1,0,0,2};
		
		
		

		View view=GameObject.Find("Main Camera").GetComponent<View>();
       	Commons commons = GameObject.Find("Main Camera").GetComponent<Commons>();
		
		// mid2 is looked up the same way and must appear in view.MemID.
		int i=view.MemID.IndexOf(mid2);//end i
		
		commons.FormStr0(ref n3,str3,"-");
		commons.FormStr0(ref n3,str3,"  # Bracing-2 Tensile Capacity:# *Cl. 12,  Cl. 13.2* ");
		if(view.SType[view.MSection[i]-1]=="WT"){
			Ag=A2;
			commons.FormStr0(ref n3,str3,"    Gross section area:  A@g@ = "," A@2@ = ",commons.Format0(Ag,0)," mm^2^");
			if(bolt2>0){


				z2=1-(x02)/(n2-1)/p2;
				Nums=new float[]{x02,n2,p2,z2};
				if(n2>=3){
					U=0.85f;
					if(U>z2){U=z2;}
					strFormu=commons.StrFormu(" Min. {1 - x02 / [(n2-1) x p2],   0.85} = Min. [ z1,  0.85] =",Vars,Nums,Prec,4);
					commons.FormStr0(ref n3,str3," Reduction coefficient:  U = "," Min. {1 - x@02@ / [(n@2@-1) . p@2@],   0.85}  = ",strFormu,commons.Format0(U,2));
				}else{
					U=0.75f;
					if(U>z2){U=z2;}
					strFormu=commons.StrFormu(" Min. {1 - x02 / [(n2-1) x p2],   0.75} = Min. [ z1,  0.75] =",Vars,Nums,Prec,4);
					commons.FormStr0(ref n3,str3," Reduction coefficient:  U = "," Min. {1 - x@02@ / [(n@2@-1) . p@2@],   0.75}  = ",strFormu,commons.Format0(U,2));
					
				}
				
				Ae=(Ag-2*dh*t2)*U;
				strFormu=commons.StrFormu(" (Ag - 2 x dh x t2) x U =",new string[]{"Ag","dh","U","t2"},new float[]{Ag,dh,U,t2},new int[]{0,0,2,1},4);
				commons.FormStr0(ref n3,str3," Effective net section area:  A@e@ = ","(A@g@ - 2 d@h@.t@2@) . U = ",strFormu,commons.Format0(Ae,0)," mm^2^");
			}
			
		}
		if(view.SType[view.MSection[i]-1]=="W"){
			if(cplate2>0){
				commons.FormStr0(ref n3,str3,"    Shear lag factor = 0.75 ");
				Ag=A2;
				commons.FormStr0(ref n3,str3," Gross section area:  A@g@ = "," A@2@ = ",commons.Format0(A2,0)," mm^2^");
				if(bolt2>0){
					Ae=(Ag-2*dh*w2)*0.75f;
					strFormu=commons.StrFormu(" 0.75 x [Ag - 2 x dh x w2] =",new string[]{"Ag","dh","w2"},new float[]{Ag,dh,w2},new int[]{0,0,1},3);
					commons.FormStr0(ref n3,str3," Effective net section area:  A@e@ = "," 0.75 [A@g@ - 2 d@h@.w@2@] = ",strFormu,commons.Format0(Ae,0)," mm^2^");
				}
			}else{
				commons.FormStr0(ref n3,str3," Shear lag factor for Channel (coped W) = 0.75 ");
				Ag=A2-t2*b2;
				strFormu=commons.StrFormu(" A2 - t2 x b2 =",new string[]{"A2","t2","b2"},new float[]{A2,t2,b2},new int[]{0,1,1},3);
				commons.FormStr0(ref n3,str3," Gross section area:  A@g@ = "," A@2@ - t@2@ . b@2@ = ",strFormu,commons.Format0(Ag,0)," mm^2^");
				if(bolt2>0){
					Ae=(Ag-2*dh*w2)*0.75f;
					strFormu=commons.StrFormu(" 0.75 x [Ag - 2 x dh x w2] =",new string[]{"Ag","dh","w2"},new float[]{Ag,dh,w2},new int[]{0,0,1},3);
					commons.FormStr0(ref n3,str3," Effective net section area:  A@e@ = "," 0.75 [A@g@ - 2 d@h@.w@2@] = ",strFormu,commons.Format0(Ae,0)," mm^2^");
				}
			}
		}
		if(view.SType[view.MSection[i]-1]=="L"||view.SType[view.MSection[i]-1]=="2L" ){
			Ag=A2;
			commons.FormStr0(ref n3,str3," Gross section area:  A@g@ = "," A@2@ = ",commons.Format0(Ag,0)," mm^2^");
			if(bolt2>0){


				// With bolts, z2 follows the same formula as z1. For example, x02=30, n2=4 and
				// p2=75 give z2 = 1 - 30/3/75 of about 0.867, so the angle cap of 0.8 governs.
				z2=1-(x02)/(n2-1)/p2;
				Nums=new float[]{x02,n2,p2,z2};
				if(n2>=4){
					U=0.8f;
					if(U>z2){
						U=z2;
					}
					strFormu=commons.StrFormu(" Min. {1 - x02 / [(n2-1) x p2],   0.8} = Min [ z1,  0.8] =",Vars,Nums,Prec,4);
					commons.FormStr0(ref n3,str3,"Reduction coefficient:  U = "," Min. {1 - x@02@ / [(n@2@-1) . p@2@],   0.8}  = ",strFormu,commons.Format0(U,2));
				}else{
					U=0.6f;
					if(U>z2){
						U=z2;
					}
					strFormu=commons.StrFormu(" Min. {1 - x02 / [(n2-1) x p2],   0.6} = Min [ z1,  0.6] =",Vars,Nums,Prec,4);
					commons.FormStr0(ref n3,str3,"Reduction coefficient:  U = "," Min. {1 - x@02@ / [(n@2@-1) . p@2@],   0.6}  = ",strFormu,commons.Format0(U,2));
					
				}
				
				if (view.SType[view.MSection[i]-1]=="2L"){
					Ae=(Ag-2f*dh*t2)*U;
					strFormu=commons.StrFormu(" (Ag - 2 x dh x t2) x U =",new string[]{"Ag","dh","U","t2"},new float[]{Ag,dh,U,t2},new int[]{0,0,2,1},4);
					commons.FormStr0(ref n3,str3," Effective net section area:  A@e@ = "," (A@g@ - 2 d@h@.t@2@). U = ",strFormu,commons.Format0(Ae,0)," mm^2^");
					
				}else{
					Ae=(Ag-1f*dh*t2)*U;
					strFormu=commons.StrFormu(" (Ag - dh x t2) x U =",new string[]{"Ag","dh","U","t2"},new float[]{Ag,dh,U,t2},new int[]{0,0,2,1},4);
					commons.FormStr0(ref n3,str3," Effective net section area:  A@e@ = "," (A@g@ - d@h@.t@2@).U = ",strFormu,commons.Format0(Ae,0)," mm^2^");
				}
			
			}
			
			
		}

		// Same yield formula as for bracing 1. For example, Ag=2500 and Fy=300 give 675 kN.
		Tr1=0.9f*Ag*Fy/1000f;
		strFormu=commons.StrFormu(" 0.9 x Ag x Fy / 1,000 =",new string[]{"Ag","Fy"},new float[]{Ag,Fy},new int[]{0,0},2);
		commons.FormStr0(ref n3,str3," Yielding strength:  T@r1@ = "," !f! . A@g@ . F@y@ = ",strFormu,commons.Format0(Tr1,0)," kN");
		
		if(bolt2>0){
			Tr2=0.75f*Ae*Fu/1000f;
			strFormu=commons.StrFormu(" 0.75 x Ae x Fu / 1,000 =",new string[]{"Ae","Fu"},new float[]{Ae,Fu},new int[]{0,0},2);
			commons.FormStr0(ref n3,str3," Fracture strength:  T@r2@ = "," !f!@u@ . A@e@ . F@u@ = ",strFormu,commons.Format0(Tr2,0)," kN");
			Tr=Tr1;
			if(Tr2<Tr){Tr=Tr2;}
			strFormu=commons.StrFormu(" Min. [ Tr1,  Tr2] =",new string[]{"Tr1","Tr2"},new float[]{Tr1,Tr2},new int[]{0,0},2);
			commons.FormStr0(ref n3,str3," Factored tensile strength of bracing:  T@r@ = "," Min. [ T@r1@,  T@r2@] = ",strFormu,commons.Format0(Tr,0)," kN");
		}else{
			Tr=Tr1;
			commons.FormStr0(ref n3,str3," Factored tensile strength of bracing:  T@r@ = "," T@r1@ = ",commons.Format0(Tr,0)," kN");
		}
		
		ratio=Pf2/Tr;

		strFormu=commons.StrFormu("  Pf2 / Tr =",new string[]{"Pf2","Tr"},new float[]{Pf2,Tr},new int[]{0,0},2);
		commons.FormStr0(ref n3,str3," P@f2@ / T@r@ = ",strFormu,commons.Format0(ratio,2));
		// Both braces update the same Res0, so after both calls it holds the governing ratio of
		// the two, along with any earlier larger value.
		if(ratio>Res0){
			Res0=ratio;
		}
		
		
	}
	
	/// <summary>
	/// Thin wrapper over Mathf.Pow that returns x to the power n. For example, Pow0(2,3) gives 8.
	/// </summary>
	float Pow0(float x, float n){
		return Mathf.Pow(x,n);
	}
	
	//Function to print CVN report
	public void CVNReport(){
		// The report contains whatever strReport0 holds at the moment of the call. This method
		// only hands that text to HTMLReport and then sets the status message in view.message0.
		GameObject.Find("Main Camera").GetComponent<Commons>().HTMLReport(strReport0);
		GameObject.Find("Main Camera").GetComponent<View>().message0.text =  "review report file (Structur3D_Data_Report.html) in project folder ";
	}
	
	//Function to check whether CVN exists
	bool CheckExisitingCVN(int mid1,int mid2,int mid3){
	
		// A match needs all three member ids at one index and in the same order. With entry
		// (5,6,9), the call (6,5,9) returns false. When NCVNs is 0 or less, no entry is read and
		// the method returns false.
		if(NCVNs>0){
			for(int i=0;i<NCVNs;i++){
				if(mid1==CVNBracing1[i] && mid2==CVNBracing2[i] && mid3==CVNBeam3[i]){
					
					return true;
					
				}
			}
		}
		
		return false;
	}
	
	

	
	
}
