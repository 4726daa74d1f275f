/*
 * Validates the chevron form's inputs and then adds or modifies chevron connections. A chevron
 * joins two bracing members to one beam. Apply dispatches on the action dropdown. Adding puts the
 * view into a pick mode. Modifying goes straight to ModifyChevron. The other choices hand off to
 * ChevronS16 or ChevronAISC. AddChevron and ModifyChevron share one pipeline: read and
 * unit-convert every field, reject bolted HSS bracing, run CkBBInter for each bracing against the
 * beam, set each bracing's end offset, cope block and eccentricity, redraw it, and build the parts
 * through AddChevron0 under a "GCVN-id" group tag. Per-chevron data lives in parallel CVN lists
 * that stay aligned with CVNID by index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Chevron : MonoBehaviour {
	/// <summary>
	/// Rejects a gauge that doesn't parse as a float or is zero or negative. It shows the shared
	/// alert panel and writes a default back into the field, so the field never keeps an unusable
	/// value.
	/// </summary>
	public void ckg2c ()
	{
		View v0=GameObject.Find("Main Camera").GetComponent<View>();
		float res0;
		if ((float.TryParse(ing2c.text.ToString(), out res0) == false) || (res0 <= 0)) {		
			v0.txtAlert.text=" gauge for bolts with claw angle 2 is not acceptable ";
			v0.AlertPanel.SetActive(true);
			ing2c.text="45";	
		}
	}	
	/// <summary>
	/// Same check as ckg2c, applied to the pitch field, with its own default written back on
	/// failure.
	/// </summary>
	public void ckp2c ()
	{
		View v0=GameObject.Find("Main Camera").GetComponent<View>();
		float res0;
		if ((float.TryParse(inp2c.text.ToString(), out res0) == false) || (res0 <= 0)) {		
			v0.txtAlert.text=" pitch for bolts with claw angle 2 is not acceptable ";
			v0.AlertPanel.SetActive(true);
			inp2c.text="90";	
		}
	}	
	/// <summary>
	/// Row count must parse as an int and be at least 2, so 0, 1 and negative entries are replaced
	/// with "2".
	/// </summary>
	public void ckn2c ()
	{
		View v0=GameObject.Find("Main Camera").GetComponent<View>();
		int n0;
		if ((int.TryParse(inn2c.text.ToString(), out n0) == false) || (n0 < 2)) {		
			v0.txtAlert.text=" rows of bolts with claw angle 2 are not acceptable ";
			v0.AlertPanel.SetActive(true);
			inn2c.text="2";		
		}
	}
	/// <summary>
	/// Entry point for the chevron panel's action button; the dropdown index selects the operation.
	/// </summary>
	public void Apply()
	{
		View v0=GameObject.Find("Main Camera").GetComponent<View>();
		// The limit check runs before any state is cleared, so a refused request leaves the
		// previous report and fields untouched.
		if (v0.IsOutOfLimits())
		{
			txtMessage.text="Not Applicable, Please purchase the license...";
			return;
		}
		txtMessage.text="";
		// Clears the form's report and result fields. The n3 cleared here is the class field;
		// AddChevron and ModifyChevron declare their own local n3, which hides it.
		inCVNUR.text="";
		strReport0="";
		n3=0;
		Res0=0;
		// Index 0 doesn't build anything directly. Opmode 33 and the prompt leave the view waiting
		// for the user to pick the first bracing.
		if (listCVNAct.value==0) {
			// Claw-angle checks run only for ticked claw boxes. A failed check returns before the
			// mode or prompt changes.
			if (ckClaw1.isOn && !CheckClawAngle1()) return;
			if (ckClaw2.isOn && !CheckClawAngle2()) return;
			v0.opMode=33;
			v0.message0.text="[Add Chevron Connection] pick the first bracing: ";
		} else if (listCVNAct.value==1) {
			// Modify runs the same claw checks, then rebuilds every selected chevron at once with
			// the current form values.
			if (ckClaw1.isOn && !CheckClawAngle1()) return;
			if (ckClaw2.isOn && !CheckClawAngle2()) return;			
			v0.message0.text="Modify Selected Chevron Connection";
			ModifyChevron();
		}
		else if (listCVNAct.value==2)  { ChevronS16(); }
		else if (listCVNAct.value==3)  { ChevronAISC(true); }
		else { ChevronAISC(false); }
	}
	/// <summary>
	/// mid1 and mid2 are the two bracing member IDs and mid3 is the beam. The bracing IDs are
	/// turned into positions (n00, n01) in the View's per-member arrays.
	/// </summary>
	public void AddChevron(int mid1, int mid2, int mid3) 
	{
		View v0=GameObject.Find("Main Camera").GetComponent<View>();
		int n00=v0.MemID.IndexOf(mid1);
		int n01=v0.MemID.IndexOf(mid2);
		float tp, w0, db, g1, p1, e1, tc1, wc1, g2, p2, e2, tc2, wc2, te, we, g3, p3, g1c, p1c, g2c, p2c;
		int n1, n2, n3, n1c, n2c;
		
		// A field that fails to parse leaves its variable at 0, because TryParse sets the out
		// value to its default on failure.
		float.TryParse(intp.text.ToString(), out tp);
		float.TryParse(inw0.text.ToString(), out w0);
		float.TryParse(indb.text.ToString(), out db);
		
		float.TryParse(ing1.text.ToString(),out g1);
		float.TryParse(inp1.text.ToString(),out p1);
		float.TryParse(ine1.text.ToString(),out e1);
		int.TryParse(inn1.text.ToString(),out n1);
		float.TryParse(intc1.text.ToString(),out tc1);
		float.TryParse(inwc1.text.ToString(),out wc1);
		
		float.TryParse(ing2.text.ToString(),out g2);
		float.TryParse(inp2.text.ToString(),out p2);
		float.TryParse(ine2.text.ToString(),out e2);
		int.TryParse(inn2.text.ToString(),out n2);
		float.TryParse(intc2.text.ToString(),out tc2);
		float.TryParse(inwc2.text.ToString(),out wc2);
		
		float.TryParse(inte.text.ToString(),out te);
		float.TryParse(inwe.text.ToString(),out we);
		float.TryParse(ing3.text.ToString(),out g3);
		float.TryParse(inp3.text.ToString(),out p3);
		int.TryParse(inn3.text.ToString(),out n3);
		
		float.TryParse(ing1c.text.ToString(),out g1c);
		float.TryParse(inp1c.text.ToString(),out p1c);
		int.TryParse(inn1c.text.ToString(),out n1c);
		float.TryParse(ing2c.text.ToString(),out g2c);
		float.TryParse(inp2c.text.ToString(),out p2c);
		int.TryParse(inn2c.text.ToString(),out n2c);
		// With isUnit false, every length is multiplied by 25.4 (inches to millimetres), so 3.5
		// becomes 88.9. Row counts are not scaled. The CVN lists therefore always hold metric
		// lengths.
		if (v0.isUnit==false) {					
			tp*=25.4f; w0*=25.4f; db*=25.4f; g1*=25.4f; p1*=25.4f; e1*=25.4f; tc1*=25.4f; wc1*=25.4f; 
			g2*=25.4f; p2*=25.4f; e2*=25.4f; tc2*=25.4f; wc2*=25.4f; 
			te*=25.4f; we*=25.4f; g3*=25.4f; p3*=25.4f; 
			g1c*=25.4f; p1c*=25.4f; g2c*=25.4f; p2c*=25.4f; 
		}
		// Dropdown indexes are zero-based, so adding 1 gives 1-based material and claw-section
		// numbers.
		int NewMiscMat1=listMatBolt.value+1;
		int NewMiscMat2=listMatPL.value+1;
		int NewMiscWeld=listMatWeld.value+1;
		int EndPL=0; if (ckEndPL.isOn) { EndPL=1; }
		int CPL1=0; if (ckCPlate1.isOn) { CPL1=1; }
		int CPL2=0; if (ckCPlate2.isOn) { CPL2=1; }
		int HV=listHV.value;
		int Bolted1=0; if (ckBolted1.isOn) { Bolted1=1; }
		int Bolted2=0; if (ckBolted2.isOn) { Bolted2=1; }
		int Claw1=0; if (ckClaw1.isOn) { Claw1=1; }
		int ClawSec1=listClawAngle1.value+1;
		int Claw2=0; if (ckClaw2.isOn) { Claw2=1; }
		int ClawSec2=listClawAngle2.value+1;
		
		// MSection holds 1-based section numbers, hence the -1 when indexing SType. An HSS bracing
		// with bolting ticked stops the add before anything is stored.
		if (v0.SType[v0.MSection[n00]-1]=="HSS" && Bolted1>0) {
			txtMessage.text="if bracing is HSS, connection for bracing with gusset plate must be welding...";
			return;
		}
		if (v0.SType[v0.MSection[n01]-1]=="HSS" && Bolted2>0) {
			txtMessage.text="if bracing is HSS, connection for bracing with gusset plate must be welding...";
			return;
		}
		int End1, End2; Vector3 BM; float dX, dZ;
		string mdirc1, mdirc2, mdirc3;
		float Eccx1, Eccx2, dZ3;
		float Cu1=0; float Cu2=0;
		int is11, is12, is13, is21, is22, is23, k1, k2;
		float pd1X, pd1Z, pd1Y, dsp1X, dsp1Z, pd2X, pd2Z, pd2Y, dsp2X, dsp2Z;
		Vector3 vEnd11, vEnd12, vEnd13, vEnd21, vEnd22, vEnd23;
		// These arrays are only placeholders; CkBBInter's out parameter replaces them.
		Vector3[] bPoint1 = new Vector3[11];
		Vector3[] bPoint2 = new Vector3[11];
		// Each bracing is checked against the beam. A false result aborts before any list changes.
		// The second call overwrites BM, mdirc3, k1, k2 and dZ3, so the values passed on to
		// AddChevron0 come from the second bracing.
		if (CkBBInter(mid1,mid3,EndPL,HV,CPL1,Bolted1,tp,g1,p1,e1,n1,te,Claw1, ClawSec1,  g1c,p1c,n1c,
		              out BM,out End1,out dX,out mdirc1,out Eccx1,out Cu1, out bPoint1,
		              out is11, out is12, out mdirc3, out k1, out k2, out dZ3,
		              out pd1X, out pd1Z, out dsp1X, out dsp1Z, out pd1Y, out is13,
		              out vEnd11, out vEnd12, out vEnd13)==false) 
			 {			return;		}
		if (CkBBInter(mid2,mid3,EndPL,HV,CPL2,Bolted2,tp,g2,p2,e2,n2,te,Claw2, ClawSec2,  g2c,p2c,n2c,
		              out BM,out End2,out dZ,out mdirc2,out Eccx2,out Cu2,out bPoint2,
		              out is21,out is22,out mdirc3,out k1,out k2,out dZ3,
		              out pd2X,out pd2Z,out dsp2X,out dsp2Z,out pd2Y,out is23,
		              out vEnd21, out vEnd22, out vEnd23)==false) 
			 {			return;		}
		// The duplicate check runs only after both geometry checks pass. A match shows the alert
		// and stores nothing.
		if (CheckExisitingCVN(mid1,mid2,mid3)) {
			v0.txtAlert.text = "Connection could not be added to the exisitng one";
			v0.AlertPanel.SetActive(true);
			return;
		}
		//save the info related to the new Chevron
		CVNMatBolt.Add(NewMiscMat1); CVNMatPL.Add(NewMiscMat2); CVNMatWeld.Add(NewMiscWeld);
		CVNtp.Add(tp); CVNw0.Add(w0); CVNdb.Add(db);  
		CVNg1.Add(g1); CVNp1.Add(p1); CVNe1.Add(e1); CVNn1.Add(n1);  
		CVNConPL1.Add(CPL1); CVNtc1.Add(tc1); CVNwc1.Add(wc1);
		CVNg2.Add(g2); CVNp2.Add(p2); CVNe2.Add(e2); CVNn2.Add(n2);  
		CVNConPL2.Add(CPL2); CVNtc2.Add(tc2); CVNwc2.Add(wc2);
		CVNEndPL.Add(EndPL); CVNte.Add(te); CVNwe.Add(we); CVNg3.Add(g3); CVNp3.Add(p3); CVNn3.Add(n3);
		CVNBracing1.Add(mid1); CVNEnd1.Add(End1);
		CVNBracing2.Add(mid2); CVNEnd2.Add(End2);
		CVNBeam3.Add(mid3); 
		CVNHV.Add(HV);
		CVNBolted1.Add(Bolted1); CVNBolted2.Add(Bolted2);
		CVNClaw1.Add(Claw1); CVNClawSection1.Add(ClawSec1); CVNg1c.Add(g1c); CVNp1c.Add(p1c); CVNn1c.Add(n1c);
		CVNClaw2.Add(Claw2); CVNClawSection2.Add(ClawSec2); CVNg2c.Add(g2c); CVNp2c.Add(p2c); CVNn2c.Add(n2c);
		// maxCVNID only grows, so a new chevron never reuses an ID, even after deletions. The same
		// number forms its "GCVN-" tag.
		maxCVNID+=1; CVNID.Add(maxCVNID);
		NCVNs+=1; NCVNsL+=1;
		/**********Cope*************/
		if (v0.SType[v0.MSection[n00]-1]=="W") {
			// Cope length for a W bracing extends the Cu1 returned by CkBBInter. Example, bolted
			// claw with e1=40, n1c=3, p1c=75: Cu1 + 80 + 150 + 10 = Cu1 + 240. Welded uses Cu1 +
			// p1c + 10. With no claw and no X-direction plate, only 10 is added.
			if (Claw1>0) {
				if (Bolted1>0) { Cu1=Cu1+2*e1+(n1c-1)*p1c+10; } else { Cu1=Cu1+p1c+10; }
			} else if (Claw1<1 && CPL1>0 && mdirc1=="X") {
				if (Bolted1>0) { Cu1=Cu1+2*e1+(n1-1)*p1+10; } else { Cu1=Cu1+p1+10; }
			} else { Cu1+=10;}
			// The rounded cope length is stored negated, in LOff when End1 is 1 and in ROff
			// otherwise. Any other bracing type gets the same assignment without the extra cope
			// terms.
			if (End1==1) { v0.LOff[n00]=-Mathf.Round(Cu1);} else { v0.ROff[n00]=-Mathf.Round(Cu1);}
		} else {
			if (End1==1) { v0.LOff[n00]=-Mathf.Round(Cu1);} else { v0.ROff[n00]=-Mathf.Round(Cu1);}
		}
		// A W bracing with neither connection plate nor claw also gets a block cut. Its length is
		// the bolt-group span (or p1 + 10 when welded). Its depth is half of bs minus ws for the
		// section; for example, 200 and 8 give 96.
		if (v0.SType[v0.MSection[n00]-1]=="W" && CPL1<1 && Claw1<1) {
			ModifyObject v1=GameObject.Find("Main Camera").GetComponent<ModifyObject>();
			float MaxSpace0=2*e1+(n1-1)*p1+10; if (Bolted1<1) { MaxSpace0=p1+10; }
			float HalfSpace0=(v0.bs[v0.MSection[n00]-1].Value-v0.ws[v0.MSection[n00]-1].Value)/2;
			int NewBlock0=v1.iExistCope(Mathf.Round(MaxSpace0),Mathf.Round(HalfSpace0));
			if (End1==1) { v0.LBlockP[n00]=NewBlock0; } else { v0.RBlockP[n00]=NewBlock0; }
		}
		// HSS bracing gets a block sized by pitch and plate thickness. X-direction bracing stores
		// it in the N block for that end; otherwise it goes in the P block.
		if (v0.SType[v0.MSection[n00]-1]=="HSS") {
			ModifyObject v1=GameObject.Find("Main Camera").GetComponent<ModifyObject>();
			int NewBlock1=v1.iExistCope(Mathf.Round(p1),Mathf.Round(tp));
			if (End1==1) {
				if (mdirc1=="X") { v0.LBlockN[n00]=NewBlock1; } else { v0.LBlockP[n00]=NewBlock1; }
			} else {
				if (mdirc1=="X") { v0.RBlockN[n00]=NewBlock1; } else { v0.RBlockP[n00]=NewBlock1; }
			}
		}
		// Eccentricity is written only when the listHV index is 0. It goes to Eccx or Eccy
		// depending on the bracing direction CkBBInter reported.
		if (HV<1) {
			if (mdirc1=="X") { v0.Eccx[n00]=-Mathf.Round(Eccx1); } else { v0.Eccy[n00]=-Mathf.Round(Eccx1); }
		}
		// The bracing's points are recomputed before the member and its gridline are redrawn with
		// the new offsets and blocks.
		GetPoints v2=GameObject.Find("Main Camera").GetComponent<GetPoints>();
		DrawObject v3=GameObject.Find("Main Camera").GetComponent<DrawObject>();
		v2.GetMXYZ(mid1);
		v3.DrawMember(mid1);
		v3.DrawGridline(mid1);
		if (v0.SType[v0.MSection[n01]-1]=="W") {
			// For the second bracing, the claw cope term is added only when its direction is "Y".
			// Otherwise it falls through to the plate or default-10 cases.
			if (Claw2>0 && mdirc2=="Y") {
				if (Bolted2>0) { Cu2=Cu2+2*e2+(n2c-1)*p2c+10; } else { Cu2=Cu2+p2c+10; }
			} else if (Claw2<1 && CPL2>0 && mdirc2=="X") {
				if (Bolted2>0) { Cu2=Cu2+2*e2+(n2-1)*p2+10; } else { Cu2=Cu2+p2+10; }
			} else { Cu2+=10;}
			if (End2==1) { v0.LOff[n01]=-Mathf.Round(Cu2);} else { v0.ROff[n01]=-Mathf.Round(Cu2);}
		} else {
			if (End2==1) { v0.LOff[n01]=-Mathf.Round(Cu2);} else { v0.ROff[n01]=-Mathf.Round(Cu2);}
		}
		if (v0.SType[v0.MSection[n01]-1]=="W" && CPL2<1 && Claw2<1) {
			ModifyObject v1=GameObject.Find("Main Camera").GetComponent<ModifyObject>();
			float MaxSpace0=2*e2+(n2-1)*p2+10; if (Bolted2<1) { MaxSpace0=p2+10; }
			float HalfSpace0=(v0.bs[v0.MSection[n01]-1].Value-v0.ws[v0.MSection[n01]-1].Value)/2;
			int NewBlock0=v1.iExistCope(Mathf.Round(MaxSpace0),Mathf.Round(HalfSpace0));
			if (End2==1) { v0.LBlockP[n01]=NewBlock0; } else { v0.RBlockP[n01]=NewBlock0; }
		}
		if (v0.SType[v0.MSection[n01]-1]=="HSS") {
			ModifyObject v1=GameObject.Find("Main Camera").GetComponent<ModifyObject>();
			int NewBlock0=v1.iExistCope(Mathf.Round(p2),Mathf.Round(tp));
			if (End2==1) {
				if (mdirc2=="X") { v0.LBlockN[n01]=NewBlock0; } else { v0.LBlockP[n01]=NewBlock0; }
			} else {
				if (mdirc2=="X") { v0.RBlockN[n01]=NewBlock0; } else { v0.RBlockP[n01]=NewBlock0; }
			}
		}
		if (HV<1) {
			if (mdirc2=="X") { v0.Eccx[n01]=-Eccx2; } else { v0.Eccy[n01]=-Eccx2; }
		}
		v2.GetMXYZ(mid2);
		v3.DrawMember(mid2);
		v3.DrawGridline(mid2);
		// AddChevron0 builds the plates, bolts and holes for both sides under the tag "GCVN-" +
		// ID. ModifyChevron later finds and deletes parts by exactly this tag.
		AddChevron0(mid1,mid2,mid3,End1,End2,CPL1,CPL2,EndPL,HV,Bolted1,Bolted2,tp,
		            BM,mdirc1,db,g1,p1,e1,n1,mdirc2,g2,p2,e2,n2,mdirc3,g3,p3,n3,
		            is11,is12,is13,is21,is22,is23,k1,k2,dZ3,
		            Claw1,ClawSec1,g1c,p1c,n1c,vEnd11,vEnd12,vEnd13,
		            Claw2,ClawSec2,g2c,p2c,n2c,vEnd21,vEnd22,vEnd23,
		            pd1X,pd1Z,pd2X,pd2Z,dsp1X,dsp1Z,dsp2X,dsp2Z,pd1Y,pd2Y,
		            tc1,wc1,tc2,wc2,te,we,bPoint1,bPoint2,NewMiscMat1,NewMiscMat2,
		            "GCVN-"+maxCVNID.ToString(),true);
		            
		// The view is saved only after the lists, members and parts are all updated.
		v0.SaveView();
	}
	/// <summary>
	/// Rebuilds every selected chevron using the current form values. All of them receive the same
	/// settings.
	/// </summary>
	public void ModifyChevron() 
	{
		View v0=GameObject.Find("Main Camera").GetComponent<View>();
		HideDelete v1=GameObject.Find("Main Camera").GetComponent<HideDelete>();
		DrawObject v2=GameObject.Find("Main Camera").GetComponent<DrawObject>();
		ModifyObject v3=GameObject.Find("Main Camera").GetComponent<ModifyObject>();
		GetPoints v4=GameObject.Find("Main Camera").GetComponent<GetPoints>();
		float tp, w0, db, g1, p1, e1, tc1, wc1, g2, p2, e2, tc2, wc2, te, we, g3, p3, g1c, p1c, g2c, p2c;
		int n1, n2, n3, n1c, n2c;
		// Input reading and unit conversion match AddChevron, so values stored here share its
		// metric units.
		float.TryParse(intp.text.ToString(), out tp);
		float.TryParse(inw0.text.ToString(), out w0);
		float.TryParse(indb.text.ToString(), out db);
		
		float.TryParse(ing1.text.ToString(),out g1);
		float.TryParse(inp1.text.ToString(),out p1);
		float.TryParse(ine1.text.ToString(),out e1);
		int.TryParse(inn1.text.ToString(),out n1);
		float.TryParse(intc1.text.ToString(),out tc1);
		float.TryParse(inwc1.text.ToString(),out wc1);
		
		float.TryParse(ing2.text.ToString(),out g2);
		float.TryParse(inp2.text.ToString(),out p2);
		float.TryParse(ine2.text.ToString(),out e2);
		int.TryParse(inn2.text.ToString(),out n2);
		float.TryParse(intc2.text.ToString(),out tc2);
		float.TryParse(inwc2.text.ToString(),out wc2);
		
		float.TryParse(inte.text.ToString(),out te);
		float.TryParse(inwe.text.ToString(),out we);
		float.TryParse(ing3.text.ToString(),out g3);
		float.TryParse(inp3.text.ToString(),out p3);
		int.TryParse(inn3.text.ToString(),out n3);
		
		float.TryParse(ing1c.text.ToString(),out g1c);
		float.TryParse(inp1c.text.ToString(),out p1c);
		int.TryParse(inn1c.text.ToString(),out n1c);
		float.TryParse(ing2c.text.ToString(),out g2c);
		float.TryParse(inp2c.text.ToString(),out p2c);
		int.TryParse(inn2c.text.ToString(),out n2c);
		if (v0.isUnit==false) {					
			tp*=25.4f; w0*=25.4f; db*=25.4f; g1*=25.4f; p1*=25.4f; e1*=25.4f; tc1*=25.4f; wc1*=25.4f; 
			g2*=25.4f; p2*=25.4f; e2*=25.4f; tc2*=25.4f; wc2*=25.4f; 
			te*=25.4f; we*=25.4f; g3*=25.4f; p3*=25.4f; 
			g1c*=25.4f; p1c*=25.4f; g2c*=25.4f; p2c*=25.4f; 
		}
		int NewMiscMat1=listMatBolt.value+1;
		int NewMiscMat2=listMatPL.value+1;
		int NewMiscWeld=listMatWeld.value+1;
		int EndPL=0; if (ckEndPL.isOn) { EndPL=1; }
		int CPL1=0; if (ckCPlate1.isOn) { CPL1=1; }
		int CPL2=0; if (ckCPlate2.isOn) { CPL2=1; }
		int HV=listHV.value;
		int Bolted1=0; if (ckBolted1.isOn) { Bolted1=1; }
		int Bolted2=0; if (ckBolted2.isOn) { Bolted2=1; }
		int Claw1=0; if (ckClaw1.isOn) { Claw1=1; }
		int ClawSec1=listClawAngle1.value+1;
		int Claw2=0; if (ckClaw2.isOn) { Claw2=1; }
		int ClawSec2=listClawAngle2.value+1;
		// Chevron IDs are collected from the selected misc plates and structural bolts. Selecting
		// any one part of a chevron selects the whole chevron.
		List<int> selCVNList=new List<int>(); selCVNList.Clear();
		if (v0.SelMP.Count>0) {
			int i2;
			for (int ij=0; ij<v0.SelMP.Count; ij++) {		
				i2=v0.SelMP[ij]; int n4=v0.MPID.IndexOf(i2);
				// Entries at positions below the lock count, or switched off, are skipped. A tag
				// such as "GCVN-12" is split on '-' to recover ID 12.
				if (n4+1>v0.NLockMiscPlates) { if (v0.MiscPLOn[n4]) {
					if (v0.GMP[n4].Contains("GCVN")) {
						i2=int.Parse(v0.GMP[n4].Split('-')[1].Trim());
						AddSelList(selCVNList,i2);
					}//if
				}} //if	
			}//for
		}//if
		if (v0.SelSB.Count>0) {
			int i2;
			for (int ij=0; ij<v0.SelSB.Count; ij++) {		
				i2=v0.SelSB[ij]; int n4=v0.SBID.IndexOf(i2);
				if (n4+1>v0.NLockSBolts) { if (v0.SBOn[n4]) {
					if (v0.GSBolt[n4].Contains("GCVN")) {
						i2=int.Parse(v0.GSBolt[n4].Split('-')[1].Trim());
						AddSelList(selCVNList,i2);
					}//if
				}} //if	
			}//for
		}//if
		// Bracings, beam and ends come from the stored lists at the chevron's CVNID position, not
		// from the form. Only the connection details change.
		if (selCVNList.Count>0) {
			for (int i1=0; i1<selCVNList.Count; i1++) {
				int id0=selCVNList[i1];
				int n00=CVNID.IndexOf(id0);
				int CVNBracing_1=CVNBracing1[n00];
				int CVNEnd_1=CVNEnd1[n00];
				int CVNBracing_2=CVNBracing2[n00];
				int CVNEnd_2=CVNEnd2[n00];
				int CVNBeam_3=CVNBeam3[n00];
				int n11=v0.MemID.IndexOf(CVNBracing_1);
				int n12=v0.MemID.IndexOf(CVNBracing_2);
				// Returning here ends the whole loop. Chevrons handled earlier stay rebuilt, later
				// ones are left as they were, and SaveView is not reached.
				if (v0.SType[v0.MSection[n11]-1]=="HSS" && Bolted1>0) {
					txtMessage.text="if bracing is HSS, connection for bracing with gusset plate must be welding...";
					return;
				}
				if (v0.SType[v0.MSection[n12]-1]=="HSS" && Bolted2>0) {
					txtMessage.text="if bracing is HSS, connection for bracing with gusset plate must be welding...";
					return;
				}
				int End1, End2; Vector3 BM; float dX, dZ;
				string mdirc1, mdirc2, mdirc3;
				float Eccx1, Eccx2, dZ3;
				float Cu1=0; float Cu2=0;
				int is11, is12, is13, is21, is22, is23, k1, k2;
				float pd1X, pd1Z, pd1Y, dsp1X, dsp1Z, pd2X, pd2Z, pd2Y, dsp2X, dsp2Z;
				Vector3 vEnd11, vEnd12, vEnd13, vEnd21, vEnd22, vEnd23;
				Vector3[] bPoint1 = new Vector3[11];
				Vector3[] bPoint2 = new Vector3[11];
				// Geometry is re-derived from scratch for the stored members. A failure returns
				// before this chevron's old parts are deleted.
				if (CkBBInter(CVNBracing_1,CVNBeam_3,EndPL,HV,CPL1,Bolted1,tp,g1,p1,e1,n1,te,Claw1, ClawSec1,  g1c,p1c,n1c,
				              out BM,out End1,out dX,out mdirc1,out Eccx1,out Cu1, out bPoint1,
				              out is11, out is12, out mdirc3, out k1, out k2, out dZ3,
				              out pd1X, out pd1Z, out dsp1X, out dsp1Z, out pd1Y, out is13,
				              out vEnd11, out vEnd12, out vEnd13)==false) 
					 {			return;		}
				if (CkBBInter(CVNBracing_2,CVNBeam_3,EndPL,HV,CPL2,Bolted2,tp,g2,p2,e2,n2,te,Claw2, ClawSec2,  g2c,p2c,n2c,
				              out BM,out End2,out dZ,out mdirc2,out Eccx2,out Cu2,out bPoint2,
				              out is21,out is22,out mdirc3,out k1,out k2,out dZ3,
				              out pd2X,out pd2Z,out dsp2X,out dsp2Z,out pd2Y,out is23,
				              out vEnd21, out vEnd22, out vEnd23)==false) 
					 {			return;		}
				// IDs are collected first and deleted afterwards, so removals can't shift the
				// positions being scanned. Only visible, unlocked holes whose trimmed tag equals
				// this chevron's tag are removed.
				List<int> selCVN_0=new List<int>(); selCVN_0.Clear();//delete holes
				for (int i2=0; i2<v0.NHoles; i2++) {			
					int id1=v0.HoleID[i2];
					if (v0.HoleOn[i2] && v0.GHole[i2].Trim()=="GCVN-"+id0.ToString() && i2+1>v0.NLockHoles) { selCVN_0.Add(id1); }
				}	
				while (selCVN_0.Count>0) { int id2=selCVN_0[0]; v1.DeleteOneHole(id2); selCVN_0.RemoveAt(0);  }
				selCVN_0=null;
				// Structural bolts are cleared by the same collect-then-delete rule and exact tag
				// match.
				List<int> selCVN_1=new List<int>(); selCVN_1.Clear();//delete structural bolts
				for (int i2=0; i2<v0.NSBolts; i2++) {			
					int id1=v0.SBID[i2];
					if (v0.SBOn[i2] && v0.GSBolt[i2].Trim()=="GCVN-"+id0.ToString() && i2+1>v0.NLockSBolts) { selCVN_1.Add(id1); }
				}	
				while (selCVN_1.Count>0) { int id2=selCVN_1[0]; v1.DeleteOneStructBolt(id2); selCVN_1.RemoveAt(0);  }
				selCVN_1=null;
				// Misc plates are cleared the same way, which leaves no old parts for this chevron
				// before it is rebuilt.
				List<int> selCVN_2=new List<int>(); selCVN_2.Clear();//delete misc plates
				for (int i2=0; i2<v0.NMiscPlates; i2++) {			
					int id1=v0.MPID[i2];
					if (v0.MiscPLOn[i2] && v0.GMP[i2].Trim()=="GCVN-"+id0.ToString()  && i2+1>v0.NLockMiscPlates) { selCVN_2.Add(id1); }
				}	
				while (selCVN_2.Count>0) { int id2=selCVN_2[0]; v1.DeleteOneMiscPlate(id2); selCVN_2.RemoveAt(0);  }
				selCVN_2=null;
				// Cope, block and eccentricity rules repeat those in AddChevron for the stored
				// first bracing.
				if (v0.SType[v0.MSection[n11]-1]=="W") {
					/****************Cope**********************/
					if (Claw1>0) {
						if (Bolted1>0) { Cu1=Cu1+2*e1+(n1c-1)*p1c+10; } else { Cu1=Cu1+p1c+10; }
					} else if (Claw1<1 && CPL1>0 && mdirc1=="X") {
						if (Bolted1>0) { Cu1=Cu1+2*e1+(n1-1)*p1+10; } else { Cu1=Cu1+p1+10; }
					} else { Cu1+=10;}
					if (End1==1) { v0.LOff[n11]=-Mathf.Round(Cu1);} else { v0.ROff[n11]=-Mathf.Round(Cu1);}
				} else {
					if (End1==1) { v0.LOff[n11]=-Mathf.Round(Cu1);} else { v0.ROff[n11]=-Mathf.Round(Cu1);}
				}
				if (v0.SType[v0.MSection[n11]-1]=="W" && CPL1<1 && Claw1<1) {
					float MaxSpace0=2*e1+(n1-1)*p1+10; if (Bolted1<1) { MaxSpace0=p1+10; }
					float HalfSpace0=(v0.bs[v0.MSection[n11]-1].Value-v0.ws[v0.MSection[n11]-1].Value)/2;
					int NewBlock0=v3.iExistCope(Mathf.Round(MaxSpace0),Mathf.Round(HalfSpace0));
					if (End1==1) { v0.LBlockP[n11]=NewBlock0; } else { v0.RBlockP[n11]=NewBlock0; }
				}
				if (v0.SType[v0.MSection[n11]-1]=="HSS") {
					int NewBlock1=v3.iExistCope(Mathf.Round(p1),Mathf.Round(tp));
					if (End1==1) {
						if (mdirc1=="X") { v0.LBlockN[n11]=NewBlock1; } else { v0.LBlockP[n11]=NewBlock1; }
					} else {
						if (mdirc1=="X") { v0.RBlockN[n11]=NewBlock1; } else { v0.RBlockP[n11]=NewBlock1; }
					}
				}
				if (HV<1) {
					if (mdirc1=="X") { v0.Eccx[n11]=-Mathf.Round(Eccx1); } else { v0.Eccy[n11]=-Mathf.Round(Eccx1); }
				}
				v4.GetMXYZ(CVNBracing_1);
				v2.DrawMember(CVNBracing_1);
				v2.DrawGridline(CVNBracing_1);
				if (v0.SType[v0.MSection[n12]-1]=="W") {
					if (Claw2>0 && mdirc2=="Y") {
						if (Bolted2>0) { Cu2=Cu2+2*e2+(n2c-1)*p2c+10; } else { Cu2=Cu2+p2c+10; }
					} else if (Claw2<1 && CPL2>0 && mdirc2=="X") {
						if (Bolted2>0) { Cu2=Cu2+2*e2+(n2-1)*p2+10; } else { Cu2=Cu2+p2+10; }
					} else { Cu2+=10;}
					if (End2==1) { v0.LOff[n12]=-Mathf.Round(Cu2);} else { v0.ROff[n12]=-Mathf.Round(Cu2);}
				} else {
					if (End2==1) { v0.LOff[n12]=-Mathf.Round(Cu2);} else { v0.ROff[n12]=-Mathf.Round(Cu2);}
				}
				if (v0.SType[v0.MSection[n12]-1]=="W" && CPL2<1 && Claw2<1) {
					float MaxSpace0=2*e2+(n2-1)*p2+10; if (Bolted2<1) { MaxSpace0=p2+10; }
					float HalfSpace0=(v0.bs[v0.MSection[n12]-1].Value-v0.ws[v0.MSection[n12]-1].Value)/2;
					int NewBlock0=v3.iExistCope(Mathf.Round(MaxSpace0),Mathf.Round(HalfSpace0));
					if (End2==1) { v0.LBlockP[n12]=NewBlock0; } else { v0.RBlockP[n12]=NewBlock0; }
				}
				if (v0.SType[v0.MSection[n12]-1]=="HSS") {
					int NewBlock0=v3.iExistCope(Mathf.Round(p2),Mathf.Round(tp));
					if (End2==1) {
						if (mdirc2=="X") { v0.LBlockN[n12]=NewBlock0; } else { v0.LBlockP[n12]=NewBlock0; }
					} else {
						if (mdirc2=="X") { v0.RBlockN[n12]=NewBlock0; } else { v0.RBlockP[n12]=NewBlock0; }
					}
				}
				if (HV<1) {
					// In this path both bracings' eccentricities are rounded before being negated.
					if (mdirc2=="X") { v0.Eccx[n12]=-Mathf.Round(Eccx2); } else { v0.Eccy[n12]=-Mathf.Round(Eccx2); }
				}
				v4.GetMXYZ(CVNBracing_2);
				v2.DrawMember(CVNBracing_2);
				v2.DrawGridline(CVNBracing_2);
				// The rebuild reuses the chevron's existing ID in its tag, so later selections and
				// modifications still find it.
				AddChevron0(CVNBracing_1,CVNBracing_2,CVNBeam_3,
				            End1,End2,CPL1,CPL2,EndPL,HV,Bolted1,Bolted2,tp,
				            BM,mdirc1,db,g1,p1,e1,n1,mdirc2,g2,p2,e2,n2,mdirc3,g3,p3,n3,
				            is11,is12,is13,is21,is22,is23,k1,k2,dZ3,
				            Claw1,ClawSec1,g1c,p1c,n1c,vEnd11,vEnd12,vEnd13,
				            Claw2,ClawSec2,g2c,p2c,n2c,vEnd21,vEnd22,vEnd23,
				            pd1X,pd1Z,pd2X,pd2Z,dsp1X,dsp1Z,dsp2X,dsp2Z,pd1Y,pd2Y,
				            tc1,wc1,tc2,wc2,te,we,bPoint1,bPoint2,NewMiscMat1,NewMiscMat2,
				            "GCVN-"+CVNID[n00].ToString(),true);
				// Stored values are overwritten in place at the same index. Bracing, beam and ID
				// lists are untouched, and CVNEnd1 and CVNEnd2 keep their earlier values even
				// though End1 and End2 were recomputed.
				CVNMatBolt[n00]=NewMiscMat1;
				CVNMatPL[n00]=NewMiscMat2;
				CVNMatWeld[n00]=NewMiscWeld;
				CVNtp[n00]=tp; CVNw0[n00]=w0; CVNdb[n00]=db;  
				CVNg1[n00]=g1; CVNp1[n00]=p1; CVNe1[n00]=e1; CVNn1[n00]=n1;  
				CVNConPL1[n00]=CPL1; CVNtc1[n00]=tc1; CVNwc1[n00]=wc1;
				CVNg2[n00]=g2; CVNp2[n00]=p2; CVNe2[n00]=e2; CVNn2[n00]=n2;  
				CVNConPL2[n00]=CPL2; CVNtc2[n00]=tc2; CVNwc2[n00]=wc2;
				CVNEndPL[n00]=EndPL; CVNte[n00]=te; CVNwe[n00]=we; CVNg3[n00]=g3; CVNp3[n00]=p3; CVNn3[n00]=n3;
				CVNHV[n00]=HV;
				CVNBolted1[n00]=Bolted1; CVNBolted2[n00]=Bolted2;
				CVNClaw1[n00]=Claw1; CVNClawSection1[n00]=ClawSec1; CVNg1c[n00]=g1c; CVNp1c[n00]=p1c; CVNn1c[n00]=n1c;
				CVNClaw2[n00]=Claw2; CVNClawSection2[n00]=ClawSec2; CVNg2c[n00]=g2c; CVNp2c[n00]=p2c; CVNn2c[n00]=n2c;
			}
			// Saving happens once after all chevrons are rebuilt, and only if at least one chevron
			// was selected.
			v0.SaveView();	
		}
		v4=null;
		v3=null;
		v2=null;
		v1=null;
		v0=null;
	}
}
