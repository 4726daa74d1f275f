/*
 * Builds the CSA S16 design report for the selected end plate shear connection between a beam and
 * the column or girder that supports it. EndPLS16 reads the connection's stored inputs by index.
 * It takes section, material and end-force data for both members from the View component on the
 * main camera, and asks CkBCInter how the beam frames in (de0). It then writes the given data, the
 * loads and each check through Commons.FormStr0, keeping the largest unity ratio seen in Res1.
 * Bolted and coped cases go on to further check methods, and finally Res1 is shown in inEndPLUR
 * and the assembled text is stored in strReport0.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.EventSystems;
using System;

public partial class EndPL : MonoBehaviour
{
    public void EndPLS16()
    {
		View m_View = GameObject.Find("Main Camera").GetComponent<View>();
		// iconn0 is the position of the selected connection in the parallel EndPL* arrays, and
		// every per-connection input below is read at that same index.
		int ConnID0 = ReadInfoSelEPL();
		int iconn0 = EndPLID.IndexOf(ConnID0);    
		// A connection ID of zero or less means nothing is selected, so the method stops before
		// any array is indexed with iconn0.
		if(ConnID0 <=0)
		{
            txtMessage.text = "please select end plate shear connection first..";
            m_View = null;
			return;
		}        
		int MemBID0 = EndPLBeam[iconn0];
		int MemCID0 = EndPLColumn[iconn0];
		int EndI    = EndPLEnd[iconn0];
		// im0 indexes the beam and im1 the supporting member in View's per-member arrays. MSection
		// holds 1-based section numbers, so every section or material lookup subtracts 1.
		int im0 = m_View.MemID.IndexOf(MemBID0);
		int im1 = m_View.MemID.IndexOf(MemCID0);		
		int blt = EndPLBolted[iconn0]; //0: not bolted, 1: bolted
		// The report only handles W or C shapes, so if either the beam or the support is another
		// section type the method stops with a message.
		if((m_View.SType[m_View.MSection[im0]-1] != "W" 
			&& m_View.SType[m_View.MSection[im0]-1] != "C" ) 
			|| (m_View.SType[m_View.MSection[im1]-1] != "W" 
			&& m_View.SType[m_View.MSection[im1]-1] != "C")
		)
		{
            txtMessage.text = "members must be W or C section";
            m_View = null;
			return;
		}		
        Commons m_Commons = GameObject.Find("Main Camera").GetComponent<Commons>();		
		string[] paraS;
		float[] paraV;
		int[] paraI;
		string S00, S10;
		float brade, Ae, PuOne, PuTwo, PuFou, Puu, PhiR5, tau, tb, dw, dc, bf, Pr;
		float OB = 0;
		float OC = 0;
		float BCut = 0;
		float RopeD = 0;
		float RopeDB = 0;
		float HoleD = 0;
		float VDweld = 0;		
//-----------Other variables----------
		float fyb, PlW, PlL, PlEVD, fudb, EDg, we, BV, BT, Fxf, EDp, Fyf, le, te, fy, fu, FuB;
		float de = 0, depth = 0, lh = 0, lk = 0, Cgum = 0;
		int n0;		
//-----------End Other variables----------		
		fyb = m_View.Fy[m_View.MatType[m_View.MSection[im0]-1]-1]; 
		// fyb is the beam's steel; the support checks use the supporting member's own.
		float fysupport = m_View.Fy[m_View.MatType[m_View.MSection[im1]-1]-1];
		fudb = 450f;
		fy = m_View.Fy[EndPLMatPL[iconn0]-1];
		fu = 450f;			
		FuB = m_View.Fy[EndPLMatBolt[iconn0]-1];
		we = m_View.Fy[EndPLMatWeld[iconn0]-1];		
		
		
		// These are the supporting member's dimensions, reported as d1, b1, w1, t1 and k1. tau
		// (w1) and tb (t1) later drive the web and flange resistance checks.
		bf = m_View.bs[m_View.MSection[im1]-1].Value;
		tb = m_View.ts[m_View.MSection[im1]-1].Value;
		dw = m_View.ds[m_View.MSection[im1]-1].Value;
		dc = m_View.Ks[m_View.MSection[im1]-1];
		tau = m_View.ws[m_View.MSection[im1]-1].Value;
		
		// These are the beam's dimensions, reported as d2 (OB), b2 (OC), w2 (RopeD), t2 (BCut) and
		// k2 (RopeDB). OB and BCut also set the weld length of unbolted plates.
		OB  = m_View.ds[m_View.MSection[im0]-1].Value;
		OC =  m_View.bs[m_View.MSection[im0]-1].Value;
		BCut =  m_View.ts[m_View.MSection[im0]-1].Value;
		RopeD =  m_View.ws[m_View.MSection[im0]-1].Value;
		RopeDB = m_View.Ks[m_View.MSection[im0]-1];
	    // From the report labels: le is plate thickness tp, te is plate width wp, PlL is plate
	    // length Lp, HoleD is weld size w0, VDweld is ed, brade is bolt diameter, EDg is gauge g
	    // and PlW is pitch s.
	    le = EndPLte[iconn0];
        te = EndPLXe[iconn0];
        PlL = EndPLZe[iconn0];
        HoleD = EndPLw1[iconn0];
        PlEVD = EndPLev[iconn0];
		VDweld = Ended[iconn0];
		brade = EndPLdb[iconn0];
		EDg = EndPLg[iconn0];
		PlW = EndPLp[iconn0];
        n0 = EndPLn[iconn0];
		// For example, Lp = 300, ed = 40, n = 4 and s = 75 give 300 - 40 - 3 x 75 = 35 mm left
		// below the last bolt row.
		EDp = (float)(PlL - VDweld - (n0-1.0f)*PlW);
        // End 1 of the beam takes the shear and axial force from MVy1/MAxial1, and any other end
        // from the *2 arrays. Shear is made positive, while the axial sign is kept.
        if (EndPLEnd[iconn0] == 1)
        { 
            BV = Mathf.Abs(m_View.MVy1[im0]);
            BT = m_View.MAxial1[im0];
        }
        else
        {
            BV = Mathf.Abs(m_View.MVy2[im0]);
            BT = m_View.MAxial2[im0];
        }
		// Axial force below View.zero0, which includes compression, is replaced by 10 kN so that
		// the tension and weld checks always have a positive Pf.
		if(BT < View.zero0)
			BT = 10.0f;
		
		int de0 = 0;
		float kc, TopC;
		int Ato3;
        string Ato4;
        // de0 selects the support case used throughout: 3 reports a girder, 2 a column web and
        // anything else a column flange. EndI is overwritten by this call.
        CkBCInter(MemBID0, MemCID0, out EndI, out kc, out TopC, out Ato3, out de0, out Ato4);		
//++++++++++++++++Write Report++++++++++++++++
        m_Commons.FormStr0(ref n3, str3, "#End Plate Connection# *Reference: CSA S16-09* ");
        m_Commons.FormStr0(ref n3, str3, "-");
        m_Commons.FormStr0(ref n3, str3, "#Given:#");
        m_Commons.FormStr0(ref n3, str3, "-");
        // The support heading depends on de0, while the dimension lines that follow are the same
        // for every case.
        if (de0 == 3)
        {
            m_Commons.FormStr0(ref n3, str3, "  *Girder:*  M-", (MemCID0.ToString() + " " + m_View.SShape[m_View.MSection[im1]-1]));
        }		
        else
        {
            m_Commons.FormStr0(ref n3, str3, "  *Column:*  M-", (MemCID0.ToString() + " " + m_View.SShape[m_View.MSection[im1]-1]));
            if (de0 == 2)
            {
                m_Commons.FormStr0(ref n3, str3, " End plate Connected to Web of Column");				
            }
            else
            {
                m_Commons.FormStr0(ref n3, str3, " End plate Connected to Flange of Column");
            }
        }		
        m_Commons.FormStr0(ref n3, str3, " Height:   d@1@ = ", dw.ToString(), " mm");
        m_Commons.FormStr0(ref n3, str3, " Width of flange:   b@1@ = ", bf.ToString(), " mm");
        m_Commons.FormStr0(ref n3, str3, " Thick. of web:   w@1@ = ", tau.ToString(), " mm");
        m_Commons.FormStr0(ref n3, str3, " Thick. of flange:   t@1@ = ", tb.ToString(), " mm");
        m_Commons.FormStr0(ref n3, str3, " k@1@ = ", dc.ToString(), " mm");		
        m_Commons.FormStr0(ref n3, str3, "-");
        m_Commons.FormStr0(ref n3, str3, "  *Beam:*  M-", (MemBID0.ToString() + " " + m_View.SShape[m_View.MSection[im0]-1]));
        m_Commons.FormStr0(ref n3, str3, " Height:   d@2@ = ", OB.ToString(), " mm");
        m_Commons.FormStr0(ref n3, str3, " Width of flange:   b@2@ = ", OC.ToString(), " mm");
        m_Commons.FormStr0(ref n3, str3, " Thick. of web:   w@2@ = ", RopeD.ToString(), " mm");
        m_Commons.FormStr0(ref n3, str3, " Thick. of flange:   t@2@ = ", BCut.ToString(), " mm");
        m_Commons.FormStr0(ref n3, str3, " k@2@ = ", RopeDB.ToString(), " mm");		
        m_Commons.FormStr0(ref n3, str3, "-");		
        m_Commons.FormStr0(ref n3, str3, "  *Strength of Girder or Column, and Beam:*  ");
        m_Commons.FormStr0(ref n3, str3, "     Specified minimum yield strength:   F@y@ = ", fyb.ToString(), " MPa");
        m_Commons.FormStr0(ref n3, str3, "     Tensile strength:   F@u@ = ", fudb.ToString(), " MPa");		
        m_Commons.FormStr0(ref n3, str3, "-");
        m_Commons.FormStr0(ref n3, str3, "  *Weld:*  ");
        m_Commons.FormStr0(ref n3, str3, "     Weld size:   w@0@ = ", HoleD.ToString(), " mm");	
        // Bolt and plate data, together with the bolt edge distances Lev and Leh, are reported
        // only for bolted connections. For welded ones EDp and lh keep their earlier values.
        if (blt > 0)
        {
			m_Commons.FormStr0(ref n3, str3, "-");
	        m_Commons.FormStr0(ref n3, str3, "  *Bolts:*  ");
            m_Commons.FormStr0(ref n3, str3, "     Diameter:   d@0@ = ", brade.ToString(), " mm"); 
			m_Commons.FormStr0(ref n3, str3, "     Pitch:      s = ", PlW.ToString(), " mm");		
			m_Commons.FormStr0(ref n3, str3, "     Rows of bolts:   n = ", n0.ToString());		
			m_Commons.FormStr0(ref n3, str3, "     Gauge:      g = ", EDg.ToString(), " mm");
			m_Commons.FormStr0(ref n3, str3, "     Tensile strength:     F@ub@ = ", FuB.ToString(), " MPa");
			
	        m_Commons.FormStr0(ref n3, str3, "-");
	        m_Commons.FormStr0(ref n3, str3, "  *End Plate:*  ");
	        m_Commons.FormStr0(ref n3, str3, "     Thickness:   t@p@ = ", le.ToString(), " mm");
	        m_Commons.FormStr0(ref n3, str3, "     Length:   L@p@ = ", PlL.ToString(), " mm");
	        m_Commons.FormStr0(ref n3, str3, "     Width:    w@p@ = ", te.ToString(), " mm");
	        m_Commons.FormStr0(ref n3, str3, "     Elevation difference between top of beam and top of plate:   E@VP@ = ", PlEVD.ToString(), " mm");		
	        
			// The names in paraS appear as tokens in S10, paraV holds their values position by
			// position, and the last argument is the count. StrFormu turns these into the
			// substituted formula text shown in the report.
			S10 = " Lp - ed - (n - 1) x s = "; 
			paraS = new string[4] { "Lp", "n", "s", "ed" };
			paraV = new float[4] { PlL, n0, PlW, VDweld };
			paraI = new int[4] { 0, 0, 0, 0 };
	        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 4);		

	        m_Commons.FormStr0(ref n3, str3, "Vertical bolt edge distance of plate: L@ev@ = ", " L@p@ - e@d@ - (n - 1) . s = ", S00, 
				m_Commons.Format0(EDp,0), " mm");
			// Lev is capped at ed. In the example above, 35 is not greater than 40, so EDp stays
			// 35.
			if(EDp > VDweld)
			{
				EDp = VDweld;
	            m_Commons.FormStr0(ref n3, str3, "  L@ev@ > e@d@, L@ev@ = e@d@ = ", EDp.ToString(), " mm");
			}	
            
			// For example, wp = 200 and g = 140 give Leh = 30 mm. lh is passed later to PlateBolt.
			lh = (te - EDg)/2f;		
			S10 = " (wp - g) / 2 = "; 
			paraS = new string[2] { "wp", "g" };
			paraV = new float[2] { te, EDg };
			paraI = new int[2] { 0, 0 };
	        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 2);					
	        m_Commons.FormStr0(ref n3, str3, "  Horizontal bolt edge distance of plate: L@eh@ = ", " (w@p@ - g) / 2 = ", S00, 
				m_Commons.Format0(lh,1), " mm");
			
	        m_Commons.FormStr0(ref n3, str3, " Specified minimum yield strength:   F@yp@ = ", fy.ToString(), " MPa");
	        m_Commons.FormStr0(ref n3, str3, " Tensile strength:   F@up@ = ", fu.ToString(), " MPa");
        }        
		// Cope sizes are read only for a girder support. For a column support depth, lk, Cgum and
		// de stay 0, which also makes the welded weld length below fall back to the beam flange
		// thickness.
		if(de0 == 3)
		{
			// End 1 of the beam reads the left copes (LCopeT/LCopeB) and the other end reads the
			// right ones. A cope index of 0 means no cope, and nonzero values are 1-based into
			// CopeLen/CopeHt.
			if(EndPLEnd[iconn0] == 1)
			{	
			    if(m_View.LCopeT[im0]>0)
			    {	
					depth = m_View.CopeLen[m_View.LCopeT[im0]-1];
					lk = m_View.CopeHt[m_View.LCopeT[im0]-1];
			    }
			    if(m_View.LCopeB[im0]>0)
			    {
					Cgum = m_View.CopeLen[m_View.LCopeB[im0]-1];
					de = m_View.CopeHt[m_View.LCopeB[im0]-1];
			    }
			}
			else
			{
			    if(m_View.RCopeT[im0]>0)
			    {	
					depth = m_View.CopeLen[m_View.RCopeT[im0]-1];
					lk = m_View.CopeHt[m_View.RCopeT[im0]-1];
			    }
			    if(m_View.RCopeB[im0]>0)
			    {
					Cgum = m_View.CopeLen[m_View.RCopeB[im0]-1];
					de = m_View.CopeHt[m_View.RCopeB[im0]-1];
			    }
			}
			if(depth>0 && lk>0)
			{
				m_Commons.FormStr0(ref n3, str3, "-");		
				m_Commons.FormStr0(ref n3, str3, "  *Top Cope of Beam:*  ");
				m_Commons.FormStr0(ref n3, str3, " Distance between welds and the top-left edge of beam:   L@c1@ = ", m_Commons.Format0(depth,0), " mm");
				m_Commons.FormStr0(ref n3, str3, " Height of cope:   d@c1@ = ", m_Commons.Format0(lk,0), " mm");				
			}
			if(Cgum>0 && de>0)
			{
				m_Commons.FormStr0(ref n3, str3, "-");		
				m_Commons.FormStr0(ref n3, str3, "  *Bottom Cope of Beam:*  ");
				m_Commons.FormStr0(ref n3, str3, " Distance between welds and the bottom-left edge of beam:   L@c2@ = ", m_Commons.Format0(Cgum,0), " mm");
				m_Commons.FormStr0(ref n3, str3, " Height of cope:   d@c2@ = ", m_Commons.Format0(de,0), " mm");				
			}
		}
        m_Commons.FormStr0(ref n3, str3, "-");
        m_Commons.FormStr0(ref n3, str3, "  *Loading:*");
	    // Without a license, the loads are replaced by 80 kN shear and 50 kN tension before they
	    // are printed. Every result below is then computed from these values.
	    if(!m_View.blLicense)
	    {	 
			BV =80f; BT =50f;  
	        m_View.txtAlert.text = "for demo version, some loadings are default, Please purchase the license...";
	        m_View.AlertPanel.SetActive(true);        
	    }		
        m_Commons.FormStr0(ref n3, str3, "  Factored vertical shear force:   V@fy@ = ", m_Commons.Format0(BV,1), " kN");
        m_Commons.FormStr0(ref n3, str3, "  Factored axis tension:   P@f@ = ", m_Commons.Format0(BT,1), " kN");
		
		
        m_Commons.FormStr0(ref n3, str3, "-");
        m_Commons.FormStr0(ref n3, str3, "#Results:#");
        m_Commons.FormStr0(ref n3, str3, "-");
        m_Commons.FormStr0(ref n3, str3, "-");		
        m_Commons.FormStr0(ref n3, str3, "  #Connection Fillet Weld Unity Check:#");
		
        if (blt > 0)
        {
            float WLow, WUp;
            // For bolted plates the weld length comes from GetWeldLength. If that fails the method
            // returns early with an alert, so inEndPLUR and strReport0 are not updated.
            if(!GetWeldLength(OB, lk, de, PlEVD, PlL, out WUp, out WLow))
            {
                m_View.txtAlert.text = " end plate above top flange not applicable ";
                m_View.AlertPanel.SetActive(true);  
                return;
            }
            // Two weld sizes are taken off the upper length. For example, WUp = 300 and w0 = 8
            // give Lw = 284 mm.
            Ae = (float)(WUp - 2f * HoleD);
            m_Commons.FormStr0(ref n3, str3, " Effective weld length:  L@w@ = ", m_Commons.Format0(Ae,1), " mm");			
        }                 
        else
        {
            // For a welded plate the weld runs along the beam web between the flanges, or between
            // the copes where a cope height is set. For example, d2 = 400 with no copes and t2 =
            // 15 gives 400 - 15 - 15 = 370 mm.
            float BopeCB = BCut;
            if(lk>0)
                BopeCB = lk;
            float WC2B = BCut;
            if(de>0)
                WC2B = de;
            Ae = (float)(OB - BopeCB - WC2B);
            m_Commons.FormStr0(ref n3, str3, "full weld all web of the beam:  L@w@ = ", m_Commons.Format0(Ae,1), " mm");
        }
        // The kN load is converted to N and shared over 2 x Lw. For example, Pf = 50 and Lw = 250
        // give 100 N/mm. Fyf keeps this Fa value until it is reused for the support ratios.
        Fyf = BT * 1000f / (2.0f * Ae);	
        S10 = " Pf x 1,000 / (2 x Lw) ="; 
        paraS = new string[2] { "Pf","Lw" };
        paraV = new float[2] { BT, Ae };
        paraI = new int[2] { 1, 1 };
        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 2);					
        m_Commons.FormStr0(ref n3, str3, " Weld unit force due to axial force:  F@a@ = ", " P@f@ / (2 L@w@) = ", S00, 
			m_Commons.Format0(Fyf,1), " N/mm");		
			
					
        // With Vfy = 80 and the same Lw = 250, Fs = 160 N/mm.
        Fxf = BV * 1000f / (2.0f * Ae);	
        S10 = " Vfy x 1,000 / (2 x Lw) ="; 
        paraS = new string[2] { "Vfy","Lw" };
        paraV = new float[2] { BV, Ae };
        paraI = new int[2] { 1, 1 };
        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 2);			
        m_Commons.FormStr0(ref n3, str3, " Weld unit force due to shear:  F@s@ = ", "  V@fy@ / (2 L@w@) = ", S00,
			m_Commons.Format0(Fxf,1), " N/mm");
		

        // Fa and Fs combine as a vector sum. With the values above, sqrt(100^2 + 160^2) = 188.7
        // N/mm.
        PuOne = Pow0(Pow0(Fyf,2f) + Pow0(Fxf,2f),0.5f);
        S10 = " [Fa^2^ + Fs^2^]^0.5^ ="; 
        paraS = new string[2] { "Fa","Fs" };
        paraV = new float[2] { Fyf, Fxf };
        paraI = new int[2] { 1, 1 };
        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 2);			
        m_Commons.FormStr0(ref n3, str3, "  Resultant weld unit force:  V@f@ = ", " [F@a@^2^ + F@s@^2^]^0.5^ = ", S00, 
			m_Commons.Format0(PuOne,1), " N/mm");		
			
		// When Fs is effectively zero, the angle is set to 90 degrees instead of dividing by Fs.
		// Puu holds this angle in degrees until the weld metal resistance has used it.
		if(Fxf <View.zero0)
		{
	        Puu = 90f;		
	        m_Commons.FormStr0(ref n3, str3, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[F@a@ / F@s@] = ", 
				m_Commons.Format0(Puu,1), " ^o^");
		}		
		else
		{
	        Puu = (float)(Mathf.Atan(Fyf/Fxf) * 180f / 3.14f);
	        S10 = " tan^-1^[Fa / Fs] ="; 
	        paraS = new string[2] { "Fa","Fs" };
	        paraV = new float[2] { Fyf, Fxf };
	        paraI = new int[2] { 1, 1 };
	        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 2);			
	        m_Commons.FormStr0(ref n3, str3, " Angle of resultant relative to axis of weld:  !q! = ", " tan^-1^[F@a@ / F@s@] = ", S00, 
				m_Commons.Format0(Puu,1), " ^o^");		
		}			
        // This is the shear rupture resistance per mm of the beam web. With w2 = 8, Fy = 350 and
        // Fu = 450: 0.75 x 0.6 x 8 x 800 / 4 = 720 N/mm.
        PuTwo = (float)(0.75 * 0.6 * RopeD * (fyb + fudb) / 2.0/ 2.0);
        S10 = " 0.75 x 0.6 x w2 x (Fy + Fu) / (2 x 2) ="; 
        paraS = new string[3] { "Fu","w2","Fy" };
        paraV = new float[3] { fudb, RopeD, fyb };
        paraI = new int[3] { 0, 1, 0 };
        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 3);			
        m_Commons.FormStr0(ref n3, str3, "  Resistance for shear rupture of base metal:   V@r1@ = ", " !f!@u@ (0.6) . w@2@. (F@y@ + F@u@) /(2 x 2) = ", S00, 
			m_Commons.Format0(PuTwo,1), " N/mm, *Cl. 13.11* ");		
		
		// The resultant angle Puu is converted from degrees to radians for Sin. At 90 degrees the
		// bracket reaches 1.5, and at 0 degrees it is 1.
		PuFou = (float)(0.317372316075 * HoleD * we * (1.0f + 0.5f * Pow0(Mathf.Sin(Puu*3.1415926f/180.0f),1.5f)));				
        S10 = " 0.67 x 0.67 x (0.707 x w0) x Xu x (1 + 0.5 x sin^1.5^(z1)] ="; 
        paraS = new string[4] { "w0","Fup","Xu","z1" };
        paraV = new float[4] { HoleD, fu, we, Puu };
        paraI = new int[4] { 0, 0, 0, 1 };
        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 4);			
        m_Commons.FormStr0(ref n3, str3, " Resistance for welding metal:   V@r2@ = ", " 0.67 !f!@w@ .(0.707 w@0@).X@u@.(1 + 0.5 sin^1.5^!q!) = ", S00, 
			m_Commons.Format0(PuFou,1), " N/mm, *Cl. 13.13.2.2* ");
			
        // From here Puu no longer holds the angle: it now holds Vr3, and later the weld unity
        // ratio.
        Puu = (float)(0.4489 * RopeD * fudb / 2.0f);
        S10 = " 0.67 x 0.67 x w2 x Fu/2 ="; 
        paraS = new string[2] { "w2","Fu" };
        paraV = new float[2] { RopeD, fudb };
        paraI = new int[2] { 1, 0 };
        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 2);		        
        m_Commons.FormStr0(ref n3, str3, " Resistance for fusion face of base metal:   V@r3@ = ", " 0.67 !f!@w@ .w@2@ . F@u@/2 = ", S00, 
			m_Commons.Format0(Puu,1), " N/mm, *Cl. 13.13.2.2* ");
        // PhiR5 becomes the smallest of Vr1, Vr2 and Vr3, so the weakest path governs the weld
        // check.
        PhiR5 = PuTwo;
               
        if(PuFou<PhiR5)
            PhiR5 =PuFou; 
        if(Puu< PhiR5)
            PhiR5 = Puu;	
				
        S10 = " Min. [ Vr1,  Vr2,  Vr3 ] = "; 
        paraS = new string[3] { "Vr1","Vr2","Vr3" };
        paraV = new float[3] { PuTwo, PuFou, Puu };
        paraI = new int[3] { 1, 1, 1 };
        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 3);			
		
        m_Commons.FormStr0(ref n3, str3, " V@r@ = ", " Min. [ V@r1@,  V@r2@,  V@r3@ ] = ", S00, m_Commons.Format0(PhiR5,1), " N/mm");

        // The weld ratio Vf / Vr starts Res1. Each later check only raises Res1, so it always
        // holds the largest ratio found.
        Puu = (float) (PuOne / PhiR5);
        S10 = " Vf / Vr ="; 
        paraS = new string[2] { "Vf","Vr" };
        paraV = new float[2] { PuOne, PhiR5 };
        paraI = new int[2] { 1, 1 };
        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 2);							
        m_Commons.FormStr0(ref n3, str3, " V@f@ / V@r@ = ", S00, m_Commons.Format0(Puu,2));
        Res1 = Puu;
		
		if(de0 == 3)
		{
            m_Commons.FormStr0(ref n3, str3, "-");
            m_Commons.FormStr0(ref n3, str3, "  #Supporting Girder Web Punching Shear Rupture Unity Check:#");	
			
            m_Commons.FormStr0(ref n3, str3, " Unit punching shear due to axis force:  v@f@ = ", "  F@a@ = ", 
				m_Commons.Format0(Fyf,1), " N/mm");
			
	        // The punching capacity per mm uses the girder web thickness tau and is compared with
	        // Fa, since the axial weld force acts directly on that web.
	        PhiR5 = (float)(0.75 * 0.6 * (fyb + fudb) / 2.0 * tau);				
			
	        S10 = " 0.75 x 0.6 x (Fy + Fu)/2 x w1 ="; 
	        paraS = new string[3] { "Fu","w1","Fy" };
	        paraV = new float[3] { fudb, tau, fyb };
	        paraI = new int[3] { 0, 1, 0 };
	        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 3);			
	        m_Commons.FormStr0(ref n3, str3, " Unit punching shear capacity of girder:  v@r@ =  ", " !f!@u@ (0.6) (F@y@ + F@u@)/2 . w@1@ = ", S00, 
				m_Commons.Format0(PhiR5,1), " N/mm");			
			
	        Puu = Fyf / PhiR5;		
	        S10 = " Fa / Vr ="; 
	        paraS = new string[2] { "Fa","Vr" };
	        paraV = new float[2] { Fyf, PhiR5 };
	        paraI = new int[2] { 1, 1 };
	        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 2);							
	        m_Commons.FormStr0(ref n3, str3, " v@f@ / v@r@ = ", S00, m_Commons.Format0(Puu,2));
			if(Puu>Res1) 
				Res1 = Puu;
			
            m_Commons.FormStr0(ref n3, str3, "-");
            m_Commons.FormStr0(ref n3, str3, "  #Supporting Girder Web Check under Tension:#");		
            m_Commons.FormStr0(ref n3, str3, " * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
            m_Commons.FormStr0(ref n3, str3, " * the bending failure in the web is due to the out-of-plane force from the end plate. *");			
			float bw, De;
			// For the girder case, c and L come from the bolt pattern when bolted (c = (n - 1) s,
			// L = g). When welded they come from the weld (c = Lw, L = w0 + w1).
			if(EndPLBolted[iconn0]>0)
			{	
		    	bw = (n0-1.0f)*PlW;
		    	De = EDg;
            	m_Commons.FormStr0(ref n3, str3, "  c = (n - 1). s = ", m_Commons.Format0(bw,0), " mm");		
            	m_Commons.FormStr0(ref n3, str3, " L = g = ", De.ToString(), " mm");					
			}
			else
			{
		    	bw = Ae;
        		De = (float)(HoleD + tau);
            	m_Commons.FormStr0(ref n3, str3, "  c = L@w@ = ", m_Commons.Format0(bw,0), " mm");		
            	m_Commons.FormStr0(ref n3, str3, " L = w@0@ + w@1@ = ", De.ToString(), " mm");					
			}		
			
			S10 = " [(d1 - 2 x k1) - c] / 2 ="; 
	        paraS = new string[3] { "d1","k1","c" };
	        paraV = new float[3] { dw, dc, bw };
	        paraI = new int[3] { 0, 0, 0 };
	        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 3);							
			// For example, d1 = 400, k1 = 30 and c = 150 give b = (400 - 60 - 150) / 2 = 95 mm.
			float he = (float)((dw-2.0f*dc-bw)/2.0f);		
            m_Commons.FormStr0(ref n3, str3, " Yielding line dimension:  b = ", " [(d@1@ - 2 k@1@) - c] / 2 = ", S00, 
				m_Commons.Format0(he,0), " mm");	
			
			S10 = " 0.9 x Fy x w1^2^ x {L / b + 4 x [1 + c / (2 x b)]^0.5^} / 1,000 ="; 
	        paraS = new string[5] { "Fy","c","w1", "L", "b" };
	        paraV = new float[5] { fysupport,bw,tau,De,he };
	        paraI = new int[5] { 0, 0, 1,0,0 };
	        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 5);							
			// The result is divided by 1000 to give kN, so it can be compared directly with Pf in
			// kN.
			float Deon = (float)(0.9f * fysupport * Pow0(tau, 2f) * (De/he + 4f * Pow0((1f+bw/2f/he),0.5f))/1000.0f);
            m_Commons.FormStr0(ref n3, str3, " Web resistance:  P@r@ = ", " !f! . F@y@ . w@1@^2^{L / b + 4[1 + c / (2b)]^0.5^ } = ", S00, 
				m_Commons.Format0(Deon,0), " kN");	

	        // Fyf is reused here as the ratio Pf / Pr. Above 1, the report and txtMessage both
	        // advise web stiffeners.
	        Fyf = BT / Deon;		
	        S10 = " Pf / Pr ="; 
	        paraS = new string[2] { "Pf","Pr" };
	        paraV = new float[2] { BT, Deon };
	        paraI = new int[2] { 0, 0 };
	        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 2);								
			
            m_Commons.FormStr0(ref n3, str3, " P@f@ / P@r@ = ", S00, m_Commons.Format0(Fyf,2));		
            if (Fyf > 1.0f)
			{
                m_Commons.FormStr0(ref n3, str3, " P@f@ &gt; P@r@,  * Add stiffener plates to the web of the supporting member*  ");				
                txtMessage.text = "Add stiffener plates to the web of the supporting member";
			}
			// A b of zero or less leaves no yield line, so the check fails.
			if (he <= 0) Fyf = float.PositiveInfinity;
			if(Fyf>Res1) 
				Res1 = Fyf;		
		}
		else if(de0 == 2)
		{
            m_Commons.FormStr0(ref n3, str3, "-");
            m_Commons.FormStr0(ref n3, str3, "  #Supporting Column Web Check under Tension:#");		
			float bw, De;
            m_Commons.FormStr0(ref n3, str3, "  * The following criteria from Kapp (AISC Engineering Journal, 2rd quarter 1974) assumes the sides of the web are restrained by the flanges, * ");
            m_Commons.FormStr0(ref n3, str3, " * the bending failure in the web is due to the out-of-plane force from the end plate. *");			
			// In the column web case, De is reported as c and bw as L, and b is taken from De. The
			// same resistance formula follows, with these values in that order.
			if(EndPLBolted[iconn0]>0)
			{	
		    	De = EDg;
		    	bw = (n0-1.0f)*PlW;
            	m_Commons.FormStr0(ref n3, str3, " c = g = ", m_Commons.Format0(De,0), " mm");		
            	m_Commons.FormStr0(ref n3, str3, " L = (n - 1). s = ", m_Commons.Format0(bw,0), " mm");		
			}
			else
			{
		    	De = (float)(HoleD + tau);
		    	bw = Ae;
            	m_Commons.FormStr0(ref n3, str3, " c = w@0@ + w@1@ = ", m_Commons.Format0(De,0), " mm");					
            	m_Commons.FormStr0(ref n3, str3, " L = L@w@ = ", m_Commons.Format0(bw,0), " mm");				
			}			
			float he = (float)((dw-2.0f*dc-De)/2.0f);
			
			S10 = " [(d1 - 2 x k1) - c] / 2 ="; 
	        paraS = new string[3] { "d1","k1","c" };
	        paraV = new float[3] { dw, dc, De };
	        paraI = new int[3] { 0, 0, 0 };
	        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 3);			
            m_Commons.FormStr0(ref n3, str3, " Yielding line dimension:  b = ", " [(d@1@ - 2 k@1@) - c] / 2 = ", S00, 
				m_Commons.Format0(he,0), " mm");			

			S10 = " 0.9 x Fy x w1^2^ x {L / b + 4 x [1 + c / (2 x b)]^0.5^} / 1,000 ="; 
	        paraS = new string[5] { "Fy","c","w1", "L", "b" };
	        paraV = new float[5] { fysupport,De,tau,bw,he };
	        paraI = new int[5] { 0, 0, 1,0,0 };
	        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 5);	
			// DeOne is in kN. A b of zero or less is not guarded in this branch the way it is in
			// the girder branch.
			float DeOne = (float)(0.9f * fysupport * Pow0(tau, 2f) * ((bw) / he + 4.0f * Pow0(1.0f + De / 2.0f / he, 0.5f))) / 1000.0f;
            m_Commons.FormStr0(ref n3, str3, " Web resistance:  P@r@ = ", " !f! . F@y@ . w@1@^2^{L / b + 4[1 + c / (2b)]^0.5^ } = ", S00, 
				m_Commons.Format0(DeOne,0), " kN");	

	        Fyf = BT / DeOne;		
	        S10 = " Pf / Pr ="; 
	        paraS = new string[2] { "Pf","Pr" };
	        paraV = new float[2] { BT, DeOne };
	        paraI = new int[2] { 0, 0 };
	        S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 2);			
			
            m_Commons.FormStr0(ref n3, str3, " P@f@ / P@r@ = ", S00, m_Commons.Format0(Fyf,2));	
            if (Fyf > 1.0f)
			{
                m_Commons.FormStr0(ref n3, str3, " P@f@ &gt; P@r@,  * Add stiffener plates to the web of the supporting member*  ");				
                txtMessage.text = "Add stiffener plates to the web of the supporting member";
			}
			if(Fyf>Res1) 
				Res1 = Fyf;
			
		}
		else
		if(blt > 0)
		{	
	            m_Commons.FormStr0(ref n3, str3, "-");
	            m_Commons.FormStr0(ref n3, str3, "  #Supporting Column Flange under Tension:#");
	            Pr = (float)(0.9f * 7.0f * Pow0(tb, 2.0f) * fysupport / 1000.0f);

	            S10 = " 0.9 x 7 x t1^2^ x fy / 1,000 ="; 
	            paraS = new string[2] { "t1","fy" };
	            paraV = new float[2] { tb, fysupport };
	            paraI = new int[2] { 1, 0};
	            S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 2);				
	            m_Commons.FormStr0(ref n3, str3, " Factored resistance for the column flange: T@r@ = ", " !f!(7) t@1@^2^.F@y@ = ", S00, 
					m_Commons.Format0(Pr,1), "  kN");		
					
	            // Above 1, the report and txtMessage advise stiffeners, and Res1 is raised if this
	            // ratio is larger.
	            Fyf = BT / Pr;			
	            S10 = " Pf / Tr ="; 
	            paraS = new string[2] { "Pf","Tr" };
	            paraV = new float[2] { BT, Pr };
	            paraI = new int[2] { 0, 1 };
	            S00 = m_Commons.StrFormu(S10, paraS, paraV, paraI, 2);				
				
	            m_Commons.FormStr0(ref n3, str3, " P@f@ / P@r@ = ", S00, m_Commons.Format0(Fyf,2));				
	            if (Fyf > 1.0f)
				{
	                m_Commons.FormStr0(ref n3, str3, " P@f@ &gt; T@r@,  * Add stiffener plates to the web of the supporting member*  ");				
	                txtMessage.text = "Add stiffener plates to the web of the supporting member";
				}
				if(Fyf>Res1) 
					Res1 = Fyf;
		}
        // Bolted connections get further plate and bolt checks from PlateBolt, using the capped
        // Lev (EDp) and Leh (lh) computed above.
        if (EndPLBolted[iconn0]>0)	//Bolted
			PlateBolt(EDg, RopeD, brade, lh, BT, PlW, fy, le, 
				FuB, BV, fu, de0, tb, 
				fudb, tau, EDp, PlL, n0);		
        // ColumnFlange runs only for bolted plates with de0 exactly 1 on a W column, so C columns
        // and web or girder supports skip it.
        if ((EndPLBolted[iconn0]>0 && de0 == 1) && (m_View.SType[m_View.MSection[im1]-1] == "W"))
		{		
			ColumnFlange(EDg, tau, brade, bf, BT, n0, PlW, 
					fysupport, tb);
		}
														
		// For a girder support, a top cope alone goes to TopCope and top plus bottom copes go to
		// TBCopes. A bottom cope alone gets neither.
		if(de0 == 3)
		{
			if(depth>View.zero0 && Cgum<=View.zero0)
				TopCope(depth, lk, OB, BCut, OC, RopeD, BV, fudb, fyb);	
			if(depth>View.zero0 && Cgum>View.zero0)
				TBCopes(OB, RopeD, BCut, lk, de, fyb, fudb, BV, BT, depth);
		}
        // Res1 is shown with two decimals and is written only after all the check methods above
        // have run.
        inEndPLUR.text = m_Commons.Format0(Res1,2).ToString();
        // The report text is built into strReport0 from n3 and str3 before str3 is cleared below.
        strReport0 = m_Commons.ReportString0(n3, str3);
        paraS = null;
        paraV = null;
        paraI = null;
        str3 = null;
        m_View = null;
        m_Commons = null;
    }


}
