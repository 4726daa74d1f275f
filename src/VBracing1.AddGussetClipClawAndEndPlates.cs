/*
 * Builds one bracing connection in the model. It adds a gusset plate on member mid1, and it can
 * add clip plates with fillers, claw plates and an end plate. It drills matching holes through
 * each stack of parts and places a bolt through each matched pair. Geometry is read from the lists
 * on the camera's View component. Plate and hole types are registered through AddTools, and points
 * are projected into member or plate coordinates through Commons. Every part is added first, and
 * its new ID is then read from cs.maxMPID or cs.maxHoleID, so later holes can target it. bkPLID
 * names the gusset until the end-plate block reassigns it.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class VBracing1: MonoBehaviour
{
    /// <summary>
    /// Inputs: mid0 is the member bolted at its end end0 (2 means the far end; any other value is
    /// treated as the near end). mid1 carries the gusset at Loc. Values of cplate1, endPL1, claw2
    /// and bolt1 greater than 0 switch on clip plates, the end plate, claws and bolt rows. The
    /// strNormal strings choose axes. n0/p0/e0/g0 lay out bolts on mid0, n1/p1/g1 on the end plate,
    /// and n2/p2/g2 on the claws. pti must provide at least indices 0, 2, 3, 6, 9 and 10.
    /// </summary>
    public void AddVB10(int mid0, int mid1, int end0, int cplate1, int endPL1, int hv1, int bolt1, float tp, Vector3 v0, string strNormal0, float db, float g0, float p0, float e0, int n0, string strNormal1, float g1, float p1, int n1, int sx0, int sy0, int sz0, Vector3 vxb, Vector3 vyb, Vector3 vzb, int sx1, int sy1, float e11, float Lx, float Lz, float x00, float z00, float Loc, float tc, float wc, float te, float we, int claw2, int clawSection2, float g2, float p2, int n2, Vector3[] pti, int matBolt1, int matPL1, string str0, bool blDraw)
    {
		// Each call looks up "Main Camera" by name, so that object must carry all four components.
		// If the object or any component is missing, the first use of that reference throws.
		View cs=GameObject.Find("Main Camera").GetComponent<View>();
		AddTools cs1=GameObject.Find("Main Camera").GetComponent<AddTools>();
		Commons cs2=GameObject.Find("Main Camera").GetComponent<Commons>();
		BoltMC cs3=GameObject.Find("Main Camera").GetComponent<BoltMC>();
		// tempID is reused as a list index. After each AddHole0 it is set from cs.maxHoleID so
		// that HoleP1/HoleP2 give the two end points of the hole just added.
		int tempID=0;
		// bkPLID starts as the gusset's ID and is overwritten with the end plate's ID inside the
		// endPL1 block.
		int bkPLID=0;
		
		// These stay 0 unless the W clip-plate branch runs. The clip-plate bolt loop reads them
		// only under the same condition.
		int tcliPLID=0;
		int bcliPLID=0;
		
		// The filler IDs stay 0 when no filler is added. The check fillPLID1>0 in the bolt loop
		// relies on that.
		int fillPLID1=0;
		int fillPLID2=0;

		// Every hole uses a clearance of bolt diameter plus 2; for example db 20 gives 22. The
		// single hole type is shared by all holes made here.
		float dROff=db+2f;
		int holeType1=cs1.AddHoleType(dROff, 0f);
		
		// For each bolt, TopPnt is the hole on one outer part and BottomPnt the hole on the
		// opposite outer part. GetBoltfrom2Holes builds the bolt from these four end points.
		Vector3 TopPnt1, TopPnt2, BottomPnt1, BottomPnt2, boltPnt1, boltPnt2;
		
		// The starting x00 is kept in x0 for the end plate, because convPltLoc1/2 are reused
		// before then.
		float x0=x00;
		
		// These are indices into View's parallel member lists (MSection, MAngle, LOff, ROff, MLen0
		// and others). A member ID not in MemID yields -1, and the first list access then throws.
		int mssmid0=cs.MemID.IndexOf(mid0);
		int mssmid1=cs.MemID.IndexOf(mid1);
		
		// The gusset plate type is Lx by Lz with thickness tp.
		int miscPLType1=cs1.AddMiscPLType(matPL1, Lx, Lz, tp);
		
		// Each of the four slots carries a code and an X/Y pair handed to AddMiscPlate0. A slot
		// set to 1 gets only a Y offset of Lz-25 or -Lz+25. A slot set to 2 gets xPos3/xPos4. A
		// slot left at 0 keeps zero offsets.
		int miscPL00=0;
		int miscPL1=0;
		int miscPL___1=0;
		int miscPL___2=0;
		
		float miscPLX00=0f;
		float miscPLY00=0f;
		float miscPLX1=0f;
		float miscPLY1=0f;
		float miscPLX___1=0f;
		float miscPLY___1=0f;
		float miscPLX___2=0f;
		float miscPLY___2=0f;
		
		// The two end joints of mid1 come from LJoint and RJoint. Together with v0 they give the
		// angle cutAng at which the gusset is set on mid1.
		int jti=cs.JtID.IndexOf(cs.LJoint[mssmid1]);
		Vector3 JPX=new Vector3(cs.JX[jti],cs.JY[jti],cs.JZ[jti]);
		
		jti=cs.JtID.IndexOf(cs.RJoint[mssmid1]);
		Vector3 JPX2=new Vector3(cs.JX[jti],cs.JY[jti],cs.JZ[jti]);
		
		float cutAng=cs2.GetMPAngle(JPX,JPX2,v0);
		
		float convPltLoc1=0f;
		float convPltLoc2=0f;
		
		// Both hv1 branches give the same pair. With strNormal1 "Y" the first location is z00 and
		// the second x00; otherwise the order is reversed.
		if(hv1<1)
		{
			if(strNormal1=="Y")
			{
				convPltLoc1=z00;
				convPltLoc2=x00;
			}
			else
			{
				convPltLoc1=x00;
				convPltLoc2=z00;
			}
		}
		else
		{
			if(strNormal1=="Y")
			{
				convPltLoc1=z00;
				convPltLoc2=x00;
			}
			else
			{
				convPltLoc1=x00;
				convPltLoc2=z00;
			}
		}
		
		// These are distances from pti[6] to pti[3] and to pti[2], rounded to whole units. For
		// example, 312.6 becomes 313. They feed the slot codes set to 2.
		float xPos3=Mathf.Round(Vector3.Distance(pti[6],pti[3]));
		float xPos4=Mathf.Round(Vector3.Distance(pti[6],pti[2]));
		
		// The unit directions along those two edges are compared below with the local axes of mid1
		// at the gusset location.
		Vector3 vxb2=(pti[3]-pti[6]).normalized;
		Vector3 vxb1=(pti[6]-pti[2]).normalized;
		
		Vector3 vxm1, vym1,vzm1;
		
		cs2.GetVectorsofLongMP(mid1, Loc, convPltLoc1, convPltLoc2, cutAng, out vxm1, out vym1, out vzm1);
		
		// The signs of the two dot products choose which pair of slots is filled. For example,
		// item0>0 and item1>0 set slot ___1 to code 1 with Y -Lz+25, and slot 1 to code 2 with
		// xPos3/xPos4. If either product is exactly 0, none of the four branches runs and all
		// slots stay 0.
		float item0=Vector3.Dot(vxb2, vxm1);
		float item1=Vector3.Dot(vxb1, vzm1);
		
		if(item0>0f && item1>0f)
		{
			miscPL___1=1;
			miscPLY___1=-Lz+25f;
			miscPL1=2;
			miscPLX1=xPos3;
			miscPLY1=xPos4;
		}
		
		if(item0<0f && item1>0f)
		{
			miscPL1=1;
			miscPLY1=-Lz+25f;
			miscPL___1=2;
			miscPLX___1=xPos3;
			miscPLY___1=xPos4;
		}
		
		if(item0>0f && item1<0f)
		{
			miscPL___2=1;
			miscPLY___2=Lz-25f;
			miscPL00=2;
			miscPLX00=xPos3;
			miscPLY00=xPos4;
		}
		
		if(item0<0f && item1<0f)
		{
			miscPL00=1;
			miscPLY00=Lz-25f;
			miscPL___2=2;
			miscPLX___2=xPos3;
			miscPLY___2=xPos4;
		}
		
		// Adds the gusset to mid1 at Loc with the angle cutAng and the four slot settings found
		// above.
		cs1.AddMiscPlate0(miscPLType1,mid1,2,Loc,convPltLoc1,convPltLoc2,cutAng,70,0,0f,0f,
		                      miscPL00,miscPLX00,miscPLY00,
		                      miscPL1,miscPLX1,miscPLY1,
		                      miscPL___1,miscPLX___1,miscPLY___1,
		                      miscPL___2,miscPLX___2,miscPLY___2,
		                      0f,0f,str0,blDraw);
		
		// The gusset's ID is read at once, before any other plate is added, because later plates
		// change cs.maxMPID.
		bkPLID=cs.maxMPID;
		
		// sPnt becomes non-zero only in the W clip-plate case. It is used only in that case's bolt
		// rows.
		float sPnt=0f;
		float gg1=0f;
		float gg2=0f;
		float miscPLX0=0f;
		float miscPLY0=0f;
		float gg4=0f;
		float gg5=0f;
		float gg7=0f;
		float gg8=0f;
		float gg9=0f;
		
		int plIDTref=0, plIDBref=0;
		
		Vector3 bk1=Vector3.zero;
		Vector3 btk1, btk2, btk3, btk4, btk5, btk6, btk7, btk8;
		
		// zValue and zValue0 choose the member face drilled for claw group one (near pti[9]) and
		// group two (near pti[10]). With strNormal0 "X" the two values are always opposite, 2 and
		// 0.
		int zValue=1;
		int zValue0=1;
		
		float holeY=0f;
		float holeX=0f;
		
		// Claw plate sizes come only for a W member. The claw section is a 1-based index into
		// ds/ts: depth gives the plate width and ts gives the thickness.
		if(claw2>0 && cs.SType[cs.MSection[mssmid0]-1]=="W")
		{
			miscPLX0=cs.ds[clawSection2-1].Value;
			miscPLY0=cs.ts[clawSection2-1].Value;
			
			gg5=miscPLX0;

			if(bolt1>0)
			{
				// Claw plate length with bolts is 2*(2*e0+p2*(n2-1))+10. For example, e0 40, p2 70
				// and n2 3 give 2*(80+140)+10 = 450. Without bolts it is 2*p2+10.
				gg4=2f*(2f*e0+p2*(n2-1))+10f;
			}
			else
			{
				gg4=2f*p2+10f;
			}

			plIDTref=cs1.AddMiscPLType(matPL1, gg4, gg5, miscPLY0);
			// Two claw types share length and thickness. The second is narrower by one thickness
			// miscPLY0.
			plIDBref=cs1.AddMiscPLType(matPL1, gg4, gg5-miscPLY0, miscPLY0);
		}
		
		// IDs 11 to 14 belong to the claw group built from pti[9], and 21 to 24 to the group built
		// from pti[10].
		int clawPLID11, clawPLID12, clawPLID13, clawPLID14, clawPLID21, clawPLID22, clawPLID23, clawPLID24;
		float cplLength=0f;
		float fPnt;
		
		if(cs.SType[cs.MSection[mssmid0]-1]=="W")
		{
			// memAng is the member's roll angle. Plates laid flat on the member use it, and plates
			// standing across the member use memAng+90.
			float memAng=cs.MAngle[mssmid0];
			
			if(cplate1>0 && strNormal0=="X")
			{
				if(bolt1>0)
				{
					// Clip plate length follows the bolt rows on both sides plus 10. For example,
					// e0 40, n0 3 and p0 80 give 2*(80+160)+10 = 490. Without bolts it is 2*p0+10.
					cplLength=2f*(2f*e0+(n0-1)*p0)+10f;
				}
				else
				{
					cplLength=2f*p0+10f;
				}
				
				int cplType=cs1.AddMiscPLType(matPL1, cplLength, wc, tc);
				
				// The clip plate centre sits 5 beyond the member's trimmed end: before the left
				// offset for end0 other than 2, or past MLen0+ROff at the far end.
				float cplLoc=-cs.LOff[mssmid0]-5f;
				
				if(end0==2)
				{
					cplLoc=cs.MLen0[mssmid0]+cs.ROff[mssmid0]+5f;
				}
				
				// The two clips are centred at ±(tp/2+tc/2) across the gusset, so each inner face
				// lies on a gusset face. Their IDs are read straight after each call.
				cs1.AddMiscPlate0(cplType,mid0,2,cplLoc,-tp/2f-tc/2f,0f,
				                  memAng,171,
				                  0,0f,0f,
				                  0,0f,0f,
				                  0,0f,0f,
				                  0,0f,0f,
				                  0,0f,0f,0f,0f,
				                  str0,blDraw);
				tcliPLID=cs.maxMPID;
				
				cs1.AddMiscPlate0(cplType,mid0,2,cplLoc,tp/2f+tc/2f,0f,
				                  memAng,171,
				                  0,0f,0f,
				                  0,0f,0f,
				                  0,0f,0f,
				                  0,0f,0f,
				                  0,0f,0f,0f,0f,
				                  str0,blDraw);
				bcliPLID=cs.maxMPID;
				
				// A filler is added only when the gusset is more than 2 thicker than the web. Each
				// side gets half the difference; for example, tp 20 and web 12 give 4 per side.
				// Filler length is (cplLength-10)/2, so 490 gives 240.
				float webT=cs.ws[cs.MSection[mssmid0]-1].Value;
				
				if(tp-webT>2f)
				{
					float fillT=(tp-webT)/2f;
					
					int fillType=cs1.AddMiscPLType(matPL1, (cplLength-10f)/2f, wc, fillT);
					
					float fillLoc=0f;
					
					if(bolt1>0)
					{
						// The filler is centred on the member-side bolt group, e0+(n0-1)*p0/2 in
						// from the end. With e0 40, n0 3 and p0 80 that is 120 from the left
						// offset, or 120 back from the far end when end0 is 2.
						fillLoc=-cs.LOff[mssmid0]+(e0+(n0-1)*p0/2f);
						
						if(end0==2)
						{
							fillLoc=cs.MLen0[mssmid0]+cs.ROff[mssmid0]-(e0+(n0-1)*p0/2f);
						}
					}
					else
					{
						fillLoc=-cs.LOff[mssmid0]+p0/2f;
						
						if(end0==2)
						{
							fillLoc=cs.MLen0[mssmid0]+cs.ROff[mssmid0]-p0/2f;
						}
					}
					
					// The two fillers are centred at ±(webT/2+fillT/2), one on each web face.
					cs1.AddMiscPlate0(fillType,mid0,2,fillLoc,-webT/2f-fillT/2f,0f,
					                  memAng,150,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					fillPLID1=cs.maxMPID;
					
					cs1.AddMiscPlate0(fillType,mid0,2,fillLoc,webT/2f+fillT/2f,0f,
					                  memAng,150,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					fillPLID2=cs.maxMPID;
				}
			}
			
			if(claw2>0)
			{
				// With strNormal0 "X" the plates are spaced along vxb, face signs follow zValue,
				// and depth ds sets the offsets. The other branch spaces them along vyb and uses
				// web thickness ws.
				if(strNormal0=="X")
				{
					// The direction from pti[9] to pti[0] relative to vyb decides which member
					// face group one drills. Group two takes the other face.
					if(Vector3.Dot((pti[0]-pti[9]).normalized, vyb.normalized)>0f)
					{
						zValue=2;
						zValue0=0;
					}
					else
					{
						zValue=0;
						zValue0=2;
					}

					// bk1 is moved from pti[9] along sz0*vzb by the full bolt-group length plus 5.
					// Claw plate centres are placed around this point.
					if(bolt1>0)
					{
						bk1=pti[9]+(float)sz0*vzb*(2f*e0+(n2-1)*p2+5f);
					}
					else
					{
						bk1=pti[9]+(float)sz0*vzb*(p2+5f);
					}

					// btk1 is the centre of the first claw plate: half a gusset plus half a claw
					// thickness off the gusset along vxb, and half a claw width toward pti[0].
					btk1=bk1+(tp/2f+miscPLY0/2f)*vxb.normalized;
					btk1=btk1+miscPLX0/2f*(pti[0]-pti[9]).normalized;

					gg7=miscPLY0/2f+tp/2f;
					gg8=cs.ds[cs.MSection[mssmid0]-1].Value/2f+miscPLX0/2f;

					if(zValue>0)
					{
						gg8=-gg8;
					}

					// Projection turns the 3D centre into gg9, a location along mid0, which
					// AddMiscPlate0 takes as the plate position. The cross offsets gg7/gg8 are
					// supplied separately.
					cs2.HoleProjectOnMember(btk1,mid0,1,out gg4, out gg9);
					
					cs1.AddMiscPlate0(plIDTref,mid0,2,gg9,gg7,gg8,
					                  memAng,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID11=cs.maxMPID;
					
					// btk1 now moves to the first bolt line, g2 in from the claw edge and 5+e0
					// back toward pti[9]. The loop below steps it back by p2 each time. With e0
					// 40, p2 70 and n2 3, the bolts sit 180, 110 and 40 from pti[9] along that
					// axis.
					btk1=btk1+(miscPLX0/2f-g2)*(pti[0]-pti[9]).normalized;
					btk1=btk1-(float)sz0*vzb*(5f+e0);
					
					// The second plate of the pair is placed farther out along vxb and turned by
					// memAng+90, so it stands across the first.
					btk2=bk1+(tp/2f+miscPLY0+(miscPLX0-miscPLY0)/2f)*vxb.normalized;
					btk2=btk2+(miscPLX0-miscPLY0/2f)*(pti[0]-pti[9]).normalized;

					gg7=miscPLY0+tp/2f+(miscPLX0-miscPLY0)/2f;
					gg8=cs.ds[cs.MSection[mssmid0]-1].Value/2f+miscPLY0/2f;
					
					if(zValue>0)
					{
						gg8=-gg8;
					}
					
					cs2.HoleProjectOnMember(btk2,mid0,1,out gg4, out gg9);
					
					cs1.AddMiscPlate0(plIDBref,mid0,2,gg9,gg7,gg8,
					                  memAng+90f,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID12=cs.maxMPID;
					
					btk2=btk2+(-miscPLX0/2f-miscPLY0/2f+g2)*vxb.normalized;
					btk2=btk2+(float)sz0*vzb*(5f+e0);
					
					// In each pass, a hole is made in claw plate 12 and a hole at the same point
					// on the member face zValue, and a bolt joins them. cs.maxHoleID must be read
					// right after each AddHole0, before the next hole is added.
					if(bolt1>0)
					{
						for(int i=0;i<n2;i++)
						{
							cs2.HoleProjectOnMiscPL(btk2,clawPLID12,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID12,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							TopPnt1=cs.HoleP1[tempID];
							TopPnt2=cs.HoleP2[tempID];
							
							cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f,mid0,zValue,out holeX,out holeY);
							cs1.AddHole0(holeType1,mid0,zValue,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							BottomPnt1=cs.HoleP1[tempID];
							BottomPnt2=cs.HoleP2[tempID];
							
							cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
							cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
							
							btk2=btk2+(float)sz0*vzb*p2;
						}
					}
					
					// The third plate mirrors the first on the other side of the gusset, along
					// -vxb, and uses the same type.
					btk3=bk1-(tp/2f+miscPLY0/2f)*vxb.normalized;
					btk3=btk3+miscPLX0/2f*(pti[0]-pti[9]).normalized;

					gg7=-miscPLY0/2f-tp/2f;
					gg8=cs.ds[cs.MSection[mssmid0]-1].Value/2f+miscPLX0/2f;
					
					if(zValue>0)
					{
						gg8=-gg8;
					}
					
					cs2.HoleProjectOnMember(btk3,mid0,1,out gg4, out gg9);
					
					cs1.AddMiscPlate0(plIDTref,mid0,2,gg9,gg7,gg8,
					                  memAng,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID13=cs.maxMPID;
					
					// Each bolt here passes three parts: claw 11, the gusset bkPLID and claw 13.
					// The gusset hole sits between the two outer holes, which are the ones used to
					// build the bolt.
					if(bolt1>0)
					{
						for(int i=0;i<n2;i++)
						{
							cs2.HoleProjectOnMiscPL(btk1,clawPLID11,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID11,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							TopPnt1=cs.HoleP1[tempID];
							TopPnt2=cs.HoleP2[tempID];
							
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out holeX,out holeY);
							cs1.AddHole0(holeType1,-bkPLID,0,holeX,holeY,0f,str0,blDraw);
							
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,clawPLID13,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID13,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							BottomPnt1=cs.HoleP1[tempID];
							BottomPnt2=cs.HoleP2[tempID];
							
							cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
							cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
							
							btk1=btk1-(float)sz0*vzb*p2;
						}
					}
					
					// Plate 14 mirrors plate 12 across the gusset. For that reason the g2 shift
					// below is subtracted rather than added.
					btk4=bk1-(tp/2f+miscPLY0+(miscPLX0-miscPLY0)/2f)*vxb.normalized;
					btk4=btk4+(miscPLX0-miscPLY0/2f)*(pti[0]-pti[9]).normalized;

					gg7=-miscPLY0-tp/2f-(miscPLX0-miscPLY0)/2f;
					gg8=cs.ds[cs.MSection[mssmid0]-1].Value/2f+miscPLY0/2f;
					
					if(zValue>0)
					{
						gg8=-gg8;
					}
					
					cs2.HoleProjectOnMember(btk4,mid0,1,out gg4, out gg9);

					cs1.AddMiscPlate0(plIDBref,mid0,2,gg9,gg7,gg8,
					                  memAng+90f,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID14=cs.maxMPID;
	
					btk4=btk4-(-miscPLX0/2f-miscPLY0/2f+g2)*vxb.normalized;
					btk4=btk4+(float)sz0*vzb*(5f+e0);

					if(bolt1>0)
					{
						for(int i=0;i<n2;i++)
						{
							cs2.HoleProjectOnMiscPL(btk4,clawPLID14,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID14,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							TopPnt1=cs.HoleP1[tempID];
							TopPnt2=cs.HoleP2[tempID];
							
							cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f,mid0,zValue,out holeX,out holeY);
							cs1.AddHole0(holeType1,mid0,zValue,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							BottomPnt1=cs.HoleP1[tempID];
							BottomPnt2=cs.HoleP2[tempID];
							
							cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
							cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
							
							btk4=btk4+(float)sz0*vzb*p2;
						}
					}

					// Group two repeats the four plates around pti[10]. Face and gg8 sign follow
					// zValue0, the face opposite group one.
					if(bolt1>0)
					{
						bk1=pti[10]+(float)sz0*vzb*(2f*e0+(n2-1)*p2+5f);
					}
					else
					{
						bk1=pti[10]+(float)sz0*vzb*(p2+5f);
					}
					
					btk5=bk1+(tp/2f+miscPLY0/2f)*vxb.normalized;
					btk5=btk5+miscPLX0/2f*(pti[0]-pti[10]).normalized;

					gg7=miscPLY0/2f+tp/2f;
					gg8=cs.ds[cs.MSection[mssmid0]-1].Value/2f+miscPLX0/2f;
					
					if(zValue0>0)
					{
						gg8=-gg8;
					}
					
					cs2.HoleProjectOnMember(btk5,mid0,1,out gg4, out gg9);
					
					cs1.AddMiscPlate0(plIDTref,mid0,2,gg9,gg7,gg8,
					                  memAng,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID21=cs.maxMPID;
					
					btk5=btk5+(miscPLX0/2f-g2)*(pti[0]-pti[10]).normalized;
					btk5=btk5-(float)sz0*vzb*(5f+e0);
					
					btk6=bk1+(tp/2f+miscPLY0+(miscPLX0-miscPLY0)/2f)*vxb.normalized;
					btk6=btk6+(miscPLX0-miscPLY0/2f)*(pti[0]-pti[10]).normalized;

					gg7=miscPLY0+tp/2f+(miscPLX0-miscPLY0)/2f;
					gg8=cs.ds[cs.MSection[mssmid0]-1].Value/2f+miscPLY0/2f;
					
					if(zValue0>0)
					{
						gg8=-gg8;
					}
					
					cs2.HoleProjectOnMember(btk6,mid0,1,out gg4, out gg9);

					cs1.AddMiscPlate0(plIDBref,mid0,2,gg9,gg7,gg8,
					                  memAng+90f,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID22=cs.maxMPID;
					
					btk6=btk6+(-miscPLX0/2f-miscPLY0/2f+g2)*vxb.normalized;
					btk6=btk6+(float)sz0*vzb*(5f+e0);

					if(bolt1>0)
					{
						for(int i=0;i<n2;i++)
						{
							cs2.HoleProjectOnMiscPL(btk6,clawPLID22,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID22,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							TopPnt1=cs.HoleP1[tempID];
							TopPnt2=cs.HoleP2[tempID];
							
							cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f,mid0,zValue0,out holeX,out holeY);
							cs1.AddHole0(holeType1,mid0,zValue0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							BottomPnt1=cs.HoleP1[tempID];
							BottomPnt2=cs.HoleP2[tempID];
							
							cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
							cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
							
							btk6=btk6+(float)sz0*vzb*p2;
						}
					}
					
					btk7=bk1-(tp/2f+miscPLY0/2f)*vxb.normalized;
					btk7=btk7+miscPLX0/2f*(pti[0]-pti[10]).normalized;

					gg7=-miscPLY0/2f-tp/2f;
					gg8=cs.ds[cs.MSection[mssmid0]-1].Value/2f+miscPLX0/2f;
					
					if(zValue0>0)
					{
						gg8=-gg8;
					}
					
					cs2.HoleProjectOnMember(btk7,mid0,1,out gg4, out gg9);
					
					cs1.AddMiscPlate0(plIDTref,mid0,2,gg9,gg7,gg8,
					                  memAng,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID23=cs.maxMPID;
					
					if(bolt1>0)
					{
						for(int i=0;i<n2;i++)
						{
							cs2.HoleProjectOnMiscPL(btk5,clawPLID21,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID21,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							TopPnt1=cs.HoleP1[tempID];
							TopPnt2=cs.HoleP2[tempID];
							
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out holeX,out holeY);
							cs1.AddHole0(holeType1,-bkPLID,0,holeX,holeY,0f,str0,blDraw);
							
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,clawPLID23,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID23,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							BottomPnt1=cs.HoleP1[tempID];
							BottomPnt2=cs.HoleP2[tempID];
							
							cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
							cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);

							btk5=btk5-(float)sz0*vzb*p2;
						}
					}

					btk8=bk1-(tp/2f+miscPLY0+(miscPLX0-miscPLY0)/2f)*vxb.normalized;
					btk8=btk8+miscPLX0/2f*(pti[0]-pti[10]).normalized;

					gg7=-miscPLY0-tp/2f-(miscPLX0-miscPLY0)/2f;
					gg8=cs.ds[cs.MSection[mssmid0]-1].Value/2f+miscPLY0/2f;
					
					if(zValue0>0)
					{
						gg8=-gg8;
					}
					
					cs2.HoleProjectOnMember(btk8,mid0,1,out gg4, out gg9);

					cs1.AddMiscPlate0(plIDBref,mid0,2,gg9,gg7,gg8,
					                  memAng+90f,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID24=cs.maxMPID;
					
					btk8=btk8-(-miscPLX0/2f-miscPLY0/2f+g2)*vxb.normalized;
					btk8=btk8+(float)sz0*vzb*(5f+e0);
					
					if(bolt1>0)
					{
						for(int i=0;i<n2;i++)
						{
							cs2.HoleProjectOnMiscPL(btk8,clawPLID24,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID24,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							TopPnt1=cs.HoleP1[tempID];
							TopPnt2=cs.HoleP2[tempID];
							
							cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f,mid0,zValue0,out holeX,out holeY);
							cs1.AddHole0(holeType1,mid0,zValue0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							BottomPnt1=cs.HoleP1[tempID];
							BottomPnt2=cs.HoleP2[tempID];
							
							cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
							cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
							
							btk8=btk8+(float)sz0*vzb*p2;
						}
					}
				}
				else
				{
					// Off the "X" axis the plates are spaced along vyb and the offsets use web
					// thickness. Group two negates gg7 to reach the other side of the web. Flat
					// and standing plates swap their angles compared with the "X" branch.
					if(bolt1>0)
					{
						bk1=pti[9]+(float)sz0*vzb*(2f*e0+(n2-1)*p2+5f);
					}
					else
					{
						bk1=pti[9]+(float)sz0*vzb*(p2+5f);
					}

					btk1=bk1+(tp/2f+miscPLY0/2f)*vyb.normalized;
					btk1=btk1+miscPLX0/2f*(pti[0]-pti[9]).normalized;

					gg8=miscPLY0/2f+tp/2f;
					gg7=cs.ws[cs.MSection[mssmid0]-1].Value/2f+miscPLX0/2f;

					cs2.HoleProjectOnMember(btk1,mid0,1,out gg4, out gg9);
					
					cs1.AddMiscPlate0(plIDTref,mid0,2,gg9,gg7,gg8,
					                  memAng+90f,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID11=cs.maxMPID;
					
					// Plates 12 and 14 get no bolt loop of their own in this branch. Their holes
					// are made by the group-two loops, which bolt through them from plates 22 and
					// 24.
					btk1=btk1+(miscPLX0/2f-g2)*(pti[0]-pti[9]).normalized;
					btk1=btk1-(float)sz0*vzb*(5f+e0);
					
					btk2=bk1+(tp/2f+miscPLY0+(miscPLX0-miscPLY0)/2f)*vyb.normalized;
					btk2=btk2+(miscPLX0-miscPLY0/2f)*(pti[0]-pti[9]).normalized;

					gg8=miscPLY0+tp/2f+(miscPLX0-miscPLY0)/2f;
					gg7=cs.ws[cs.MSection[mssmid0]-1].Value/2f+miscPLY0/2f;

					cs2.HoleProjectOnMember(btk2,mid0,1,out gg4, out gg9);

					cs1.AddMiscPlate0(plIDBref,mid0,2,gg9,gg7,gg8,
					                  memAng,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID12=cs.maxMPID;
					
					btk2=btk2+(-miscPLX0/2f-miscPLY0/2f+g2)*vyb.normalized;
					btk2=btk2+(float)sz0*vzb*(5f+e0);
					
					btk3=bk1-(tp/2f+miscPLY0/2f)*vyb.normalized;
					btk3=btk3+miscPLX0/2f*(pti[0]-pti[9]).normalized;

					gg8=-miscPLY0/2f-tp/2f;
					gg7=cs.ws[cs.MSection[mssmid0]-1].Value/2f+miscPLX0/2f;
					cs2.HoleProjectOnMember(btk3,mid0,1,out gg4, out gg9);
					
					cs1.AddMiscPlate0(plIDTref,mid0,2,gg9,gg7,gg8,
					                  memAng+90f,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID13=cs.maxMPID;
					
					if(bolt1>0)
					{
						for(int i=0;i<n2;i++)
						{
							cs2.HoleProjectOnMiscPL(btk1,clawPLID11,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID11,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							TopPnt1=cs.HoleP1[tempID];
							TopPnt2=cs.HoleP2[tempID];
							
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out holeX,out holeY);
							cs1.AddHole0(holeType1,-bkPLID,0,holeX,holeY,0f,str0,blDraw);
							
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,clawPLID13,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID13,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							BottomPnt1=cs.HoleP1[tempID];
							BottomPnt2=cs.HoleP2[tempID];
							
							cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
							cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
							
							btk1=btk1-(float)sz0*vzb*p2;
						}
					}
					
					btk4=bk1-(tp/2f+miscPLY0+(miscPLX0-miscPLY0)/2f)*vyb.normalized;
					btk4=btk4+(miscPLX0-miscPLY0/2f)*(pti[0]-pti[9]).normalized;

					gg8=-miscPLY0-tp/2f-(miscPLX0-miscPLY0)/2f;
					gg7=cs.ws[cs.MSection[mssmid0]-1].Value/2f+miscPLY0/2f;
					
					cs2.HoleProjectOnMember(btk4,mid0,1,out gg4, out gg9);
					
					cs1.AddMiscPlate0(plIDBref,mid0,2,gg9,gg7,gg8,
					                  memAng,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID14=cs.maxMPID;
					
					btk4=btk4-(-miscPLX0/2f-miscPLY0/2f+g2)*vyb.normalized;
					btk4=btk4+(float)sz0*vzb*(5f+e0);

					if(bolt1>0)
					{
						bk1=pti[10]+(float)sz0*vzb*(2f*e0+(n2-1)*p2+5f);
					}
					else
					{
						bk1=pti[10]+(float)sz0*vzb*(p2+5f);
					}
					
					btk5=bk1+(tp/2f+miscPLY0/2f)*vyb.normalized;
					btk5=btk5+miscPLX0/2f*(pti[0]-pti[10]).normalized;

					gg8=miscPLY0/2f+tp/2f;
					gg7=-cs.ws[cs.MSection[mssmid0]-1].Value/2f-miscPLX0/2f;
					cs2.HoleProjectOnMember(btk5,mid0,1,out gg4, out gg9);
					
					cs1.AddMiscPlate0(plIDTref,mid0,2,gg9,gg7,gg8,
					                  memAng+90f,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID21=cs.maxMPID;
					
					btk5=btk5+(miscPLX0/2f-g2)*(pti[0]-pti[10]).normalized;
					btk5=btk5-(float)sz0*vzb*(5f+e0);
					
					btk6=bk1+(tp/2f+miscPLY0+(miscPLX0-miscPLY0)/2f)*vyb.normalized;
					btk6=btk6+(miscPLX0-miscPLY0/2f)*(pti[0]-pti[10]).normalized;

					gg8=miscPLY0+tp/2f+(miscPLX0-miscPLY0)/2f;
					gg7=-cs.ws[cs.MSection[mssmid0]-1].Value/2f-miscPLY0/2f;
					cs2.HoleProjectOnMember(btk6,mid0,1,out gg4, out gg9);
					
					cs1.AddMiscPlate0(plIDBref,mid0,2,gg9,gg7,gg8,
					                  memAng,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID22=cs.maxMPID;
					
					btk6=btk6+(-miscPLX0/2f-miscPLY0/2f+g2)*vyb.normalized;
					btk6=btk6+(float)sz0*vzb*(5f+e0);
					
					// This bolt passes claw 22, member face 1 and claw 12, tying the two groups
					// together through the member. The outer holes, on 22 and 12, define the bolt.
					if(bolt1>0)
					{
						for(int i=0;i<n2;i++)
						{
							cs2.HoleProjectOnMiscPL(btk6,clawPLID22,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID22,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							TopPnt1=cs.HoleP1[tempID];
							TopPnt2=cs.HoleP2[tempID];
							
							cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f,mid0,1,out holeX,out holeY);
							cs1.AddHole0(holeType1,mid0,1,holeX,holeY,0f,str0,blDraw);
							
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,clawPLID12,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID12,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							BottomPnt1=cs.HoleP1[tempID];
							BottomPnt2=cs.HoleP2[tempID];
							
							cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
							cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
							
							btk6=btk6+(float)sz0*vzb*p2;
						}
					}
					
					btk7=bk1-(tp/2f+miscPLY0/2f)*vyb.normalized;
					btk7=btk7+miscPLX0/2f*(pti[0]-pti[10]).normalized;

					gg8=-miscPLY0/2f-tp/2f;
					gg7=-cs.ws[cs.MSection[mssmid0]-1].Value/2f-miscPLX0/2f;
					
					cs2.HoleProjectOnMember(btk7,mid0,1,out gg4, out gg9);
					
					cs1.AddMiscPlate0(plIDTref,mid0,2,gg9,gg7,gg8,
					                  memAng+90f,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID23=cs.maxMPID;
					
					if(bolt1>0)
					{
						for(int i=0;i<n2;i++)
						{
							cs2.HoleProjectOnMiscPL(btk5,clawPLID21,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID21,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							TopPnt1=cs.HoleP1[tempID];
							TopPnt2=cs.HoleP2[tempID];
							
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out holeX,out holeY);
							cs1.AddHole0(holeType1,-bkPLID,0,holeX,holeY,0f,str0,blDraw);
							
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,clawPLID23,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID23,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							BottomPnt1=cs.HoleP1[tempID];
							BottomPnt2=cs.HoleP2[tempID];
							
							cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
							cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
							
							btk5=btk5-(float)sz0*vzb*p2;
						}
					}
					
					btk8=bk1-(tp/2f+miscPLY0+(miscPLX0-miscPLY0)/2f)*vyb.normalized;
					btk8=btk8+miscPLX0/2f*(pti[0]-pti[10]).normalized;

					gg8=-miscPLY0-tp/2f-(miscPLX0-miscPLY0)/2f;
					gg7=-cs.ws[cs.MSection[mssmid0]-1].Value/2f-miscPLY0/2f;
					
					cs2.HoleProjectOnMember(btk8,mid0,1,out gg4, out gg9);
					
					cs1.AddMiscPlate0(plIDBref,mid0,2,gg9,gg7,gg8,
					                  memAng,171,
					                  2,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,
					                  0,0f,0f,0f,0f,
					                  str0,blDraw);
					clawPLID24=cs.maxMPID;
					
					btk8=btk8-(-miscPLX0/2f-miscPLY0/2f+g2)*vyb.normalized;
					btk8=btk8+(float)sz0*vzb*(5f+e0);
					
					// Likewise, claw 24, member face 1 and claw 14 are bolted together, stepping
					// by p2 along vzb.
					if(bolt1>0)
					{
						for(int i=0;i<n2;i++)
						{
							cs2.HoleProjectOnMiscPL(btk8,clawPLID24,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID24,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							TopPnt1=cs.HoleP1[tempID];
							TopPnt2=cs.HoleP2[tempID];
							
							cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f,mid0,1,out holeX,out holeY);
							cs1.AddHole0(holeType1,mid0,1,holeX,holeY,0f,str0,blDraw);
							
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,clawPLID14,out holeX,out holeY);
							cs1.AddHole0(holeType1,-clawPLID14,0,holeX,holeY,0f,str0,blDraw);
							tempID=cs.HoleID.IndexOf(cs.maxHoleID);
							BottomPnt1=cs.HoleP1[tempID];
							BottomPnt2=cs.HoleP2[tempID];
							
							cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
							cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
							
							btk8=btk8+(float)sz0*vzb*p2;
						}
					}
				}
			}
		}
		
		// fPnt is the first bolt row's position: along the clip plate when clips exist, otherwise
		// along mid0.
		fPnt=0f;
		
		if((cs.SType[cs.MSection[mssmid0]-1]=="W") && cplate1>0) //겨재에 들어가는 cpl 확인
		{
			// With clips, the gusset-side row starts e0 in from the clip's end. For example,
			// cplLength 490 and e0 40 give -205, or +205 when end0 is 2. sPnt gives the
			// member-side rows, starting 5+e0 = 45 from the clip centre.
			fPnt=-cplLength/2f+e0;
			
			if(end0==2)
			{
				fPnt=-fPnt;
			}
			
			sPnt=5f+e0;
			
			if(end0==2)
			{
				sPnt=-sPnt;
			}
		}
		else
		{
			// Without clips, rows start e0 in from the member's trimmed end: after the left
			// offset, or before MLen0+ROff when end0 is 2.
			fPnt=-cs.LOff[mssmid0]+e0;
			
			if(end0==2)
			{
				fPnt=cs.MLen0[mssmid0]+cs.ROff[mssmid0]-e0;
			}
		}

		if(bolt1>0)
		{
			// There is one pass per bolt row. The hole pattern in each pass depends on the section
			// type of mid0.
			for(int i=0;i<n0;i++)
			{
				// A WT member gets two bolts per row, at ±g0/2 on face 0. Each goes through the
				// matching projected hole in the gusset.
				if(cs.SType[cs.MSection[mssmid0]-1]=="WT")
				{
					cs1.AddHole0(holeType1,mid0,0,-g0/2f,fPnt,0f,str0,blDraw);
					tempID=cs.HoleID.IndexOf(cs.maxHoleID);
					TopPnt1=cs.HoleP1[tempID];
					TopPnt2=cs.HoleP2[tempID];
					
					cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out gg1, out gg2);
					
					cs1.AddHole0(holeType1,-bkPLID,0,gg1,gg2,0f,str0,blDraw);
					tempID=cs.HoleID.IndexOf(cs.maxHoleID);
					BottomPnt1=cs.HoleP1[tempID];
					BottomPnt2=cs.HoleP2[tempID];
					
					cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
					cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
					
					cs1.AddHole0(holeType1,mid0,0,g0/2f,fPnt,0f,str0,blDraw);
					tempID=cs.HoleID.IndexOf(cs.maxHoleID);
					TopPnt1=cs.HoleP1[tempID];
					TopPnt2=cs.HoleP2[tempID];
					
					cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out gg1, out gg2);
					
					cs1.AddHole0(holeType1,-bkPLID,0,gg1,gg2,0f,str0,blDraw);
					tempID=cs.HoleID.IndexOf(cs.maxHoleID);
					BottomPnt1=cs.HoleP1[tempID];
					BottomPnt2=cs.HoleP2[tempID];
					
					cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
					cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
				}
				else if(cs.SType[cs.MSection[mssmid0]-1]=="2L")
				{
					if(strNormal0=="Y")
					{
						cs1.AddHole0(holeType1,mid0,0,-g0/2f,fPnt,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						TopPnt1=cs.HoleP1[tempID];
						TopPnt2=cs.HoleP2[tempID];
						
						cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out gg1,out gg2);
						
						cs1.AddHole0(holeType1,-bkPLID,0,gg1,gg2,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						BottomPnt1=cs.HoleP1[tempID];
						BottomPnt2=cs.HoleP2[tempID];
						
						cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
						cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
						
						cs1.AddHole0(holeType1,mid0,0,g0/2f,fPnt,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						TopPnt1=cs.HoleP1[tempID];
						TopPnt2=cs.HoleP2[tempID];
						
						cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out gg1,out gg2);
						
						cs1.AddHole0(holeType1,-bkPLID,0,gg1,gg2,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						BottomPnt1=cs.HoleP1[tempID];
						BottomPnt2=cs.HoleP2[tempID];
						
						cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
						cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
					}
					else
					{
						// This 2L case makes one hole at g0 on face 1 and one gusset hole. The
						// bolt runs along the member hole's own end points without
						// GetBoltfrom2Holes.
						cs1.AddHole0(holeType1,mid0,1,g0,fPnt,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						TopPnt1=cs.HoleP1[tempID];
						TopPnt2=cs.HoleP2[tempID];
						
						cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out gg1,out gg2);
						
						cs1.AddHole0(holeType1,-bkPLID,0,gg1,gg2,0f,str0,blDraw);
						
						cs1.AddStructBolt0(matBolt1,TopPnt1.x,TopPnt1.y,TopPnt1.z,TopPnt2.x,TopPnt2.y,TopPnt2.z,db,34,str0,blDraw);
					}
				}
				else if(cs.SType[cs.MSection[mssmid0]-1]=="W")
				{
					// A W member with clips gets four bolts per row. Two at fPnt pass top clip,
					// gusset and bottom clip. Two at sPnt pass top clip, the member web, both
					// fillers when present, and bottom clip.
					if((cplate1>0) && (strNormal0=="X"))
					{
						cs1.AddHole0(holeType1,-tcliPLID,0,fPnt,-g0/2f,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						TopPnt1=cs.HoleP1[tempID];
						TopPnt2=cs.HoleP2[tempID];
						
						cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out gg1, out gg2);
						
						cs1.AddHole0(holeType1,-bkPLID,0,gg1,gg2,0f,str0,blDraw);
						
						cs1.AddHole0(holeType1,-bcliPLID,0,fPnt,-g0/2f,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						BottomPnt1=cs.HoleP1[tempID];
						BottomPnt2=cs.HoleP2[tempID];
						
						cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
						cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
						
						cs1.AddHole0(holeType1,-tcliPLID,0,fPnt,g0/2f,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						TopPnt1=cs.HoleP1[tempID];
						TopPnt2=cs.HoleP2[tempID];
						
						cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out gg1, out gg2);
						
						cs1.AddHole0(holeType1,-bkPLID,0,gg1,gg2,0f,str0,blDraw);
						
						cs1.AddHole0(holeType1,-bcliPLID,0,fPnt,g0/2f,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						BottomPnt1=cs.HoleP1[tempID];
						BottomPnt2=cs.HoleP2[tempID];
						
						cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
						cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
						
						cs1.AddHole0(holeType1,-tcliPLID,0,sPnt,-g0/2f,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						TopPnt1=cs.HoleP1[tempID];
						TopPnt2=cs.HoleP2[tempID];
						
						cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f,mid0,1,out gg1, out gg2);
						
						cs1.AddHole0(holeType1,mid0,1,gg1,gg2,0f,str0,blDraw);
						
						if(fillPLID1>0)
						{
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f, fillPLID1, out gg1, out gg2);
							cs1.AddHole0(holeType1, -fillPLID1, 0, gg1, gg2, 0f, str0, blDraw);
							
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f, fillPLID2, out gg1, out gg2);
							cs1.AddHole0(holeType1, -fillPLID2, 0, gg1, gg2, 0f, str0, blDraw);
						}
						
						cs1.AddHole0(holeType1,-bcliPLID,0,sPnt,-g0/2f,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						BottomPnt1=cs.HoleP1[tempID];
						BottomPnt2=cs.HoleP2[tempID];
						
						cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
						cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
						
						cs1.AddHole0(holeType1,-tcliPLID,0,sPnt,g0/2f,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						TopPnt1=cs.HoleP1[tempID];
						TopPnt2=cs.HoleP2[tempID];
						
						cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f,mid0,1,out gg1, out gg2);
						
						cs1.AddHole0(holeType1,mid0,1,gg1,gg2,0f,str0,blDraw);
						
						if(fillPLID1>0)
						{
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f, fillPLID1, out gg1, out gg2);
							cs1.AddHole0(holeType1, -fillPLID1, 0, gg1, gg2, 0f, str0, blDraw);
							
							cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f, fillPLID2, out gg1, out gg2);
							cs1.AddHole0(holeType1, -fillPLID2, 0, gg1, gg2, 0f, str0, blDraw);
						}
						
						cs1.AddHole0(holeType1,-bcliPLID,0,sPnt,g0/2f,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						BottomPnt1=cs.HoleP1[tempID];
						BottomPnt2=cs.HoleP2[tempID];
						
						cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
						cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
					}
					else if(strNormal0=="X")
					{
						cs1.AddHole0(holeType1,mid0,1,-g0/2f,fPnt,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						TopPnt1=cs.HoleP1[tempID];
						TopPnt2=cs.HoleP2[tempID];
						
						cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out gg1,out gg2);
						
						cs1.AddHole0(holeType1,-bkPLID,0,gg1,gg2,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						BottomPnt1=cs.HoleP1[tempID];
						BottomPnt2=cs.HoleP2[tempID];
						
						cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
						cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
						
						cs1.AddHole0(holeType1,mid0,1,g0/2f,fPnt,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						TopPnt1=cs.HoleP1[tempID];
						TopPnt2=cs.HoleP2[tempID];
						
						cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out gg1,out gg2);
						
						cs1.AddHole0(holeType1,-bkPLID,0,gg1,gg2,0f,str0,blDraw);
						tempID=cs.HoleID.IndexOf(cs.maxHoleID);
						BottomPnt1=cs.HoleP1[tempID];
						BottomPnt2=cs.HoleP2[tempID];
						
						cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
						cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
					}
				}
				else
				{
					// Any other section type gets one bolt per row: face 0 at -g0 for "Y",
					// otherwise face 1 at g0.
					if(strNormal0=="Y")
					{
						cs1.AddHole0(holeType1,mid0,0,-g0,fPnt,0f,str0,blDraw);
					}
					else
					{
						cs1.AddHole0(holeType1,mid0,1,g0,fPnt,0f,str0,blDraw);
					}
					tempID=cs.HoleID.IndexOf(cs.maxHoleID);
					TopPnt1=cs.HoleP1[tempID];
					TopPnt2=cs.HoleP2[tempID];
					
					cs2.HoleProjectOnMiscPL((TopPnt1+TopPnt2)/2f,bkPLID,out gg1,out gg2);
					
					cs1.AddHole0(holeType1,-bkPLID,0,gg1,gg2,0f,str0,blDraw);
					tempID=cs.HoleID.IndexOf(cs.maxHoleID);
					BottomPnt1=cs.HoleP1[tempID];
					BottomPnt2=cs.HoleP2[tempID];
					
					cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
					cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
				}
				
				// Rows step by p0 toward the member interior: upward from the near end, downward
				// from the far end. For example, -205 becomes -125, then -45, for p0 80.
				if(end0==1)
				{
					fPnt=fPnt+p0;
					sPnt=sPnt+p0;
				}
				else
				{
					fPnt=fPnt-p0;
					sPnt=sPnt-p0;
				}
			}
		}
		
		if(endPL1>0) //끝 판 확인
		{
			// The end plate angle is cutAng+90 brought back within 180. For example, cutAng 120
			// gives 210, which becomes 30.
			float xLoc=cutAng+90f;
			
			if(xLoc>180f)
			{
				xLoc=xLoc-180f;
			}
			
			float xxLength=Lx+25f;
			
			int miscPLType2=cs1.AddMiscPLType(matPL1, xxLength, we, te);
			
			// The end plate sits e11 along one axis. With hv1<1 the other offset is 0; otherwise
			// it is the original x00 saved in x0.
			if(hv1<1)
			{
				if(strNormal1=="Y")
				{
					convPltLoc1=e11; convPltLoc2=0f;
				}
				else
				{
					convPltLoc1=0f; convPltLoc2=e11;
				}
			}
			else
			{
				if(strNormal1=="Y")
				{
					convPltLoc1=e11;
					convPltLoc2=x0;
				}
				else
				{
					convPltLoc1=x0;
					convPltLoc2=e11;
				}
			}
			
			cs1.AddMiscPlate0(miscPLType2,mid1,2,Loc,convPltLoc1,convPltLoc2,xLoc,150,0,0f,0f,
			                      0,0f,0f,
			                      0,0f,0f,
			                      0,0f,0f,
			                      0,0f,0f,0f,0f,
			                      str0,blDraw);
			
			// From here bkPLID names the end plate, so the holes below go into it and not into the
			// gusset.
			bkPLID=cs.maxMPID;
			
			// The holes are centred on the plate. For example, length 425, n1 4 and p1 80 give
			// ssPnt 92.5 and a first hole at 120, so the holes fall at 120, 40, -40 and -120.
			float ssPnt=(xxLength-(n1-1)*p1)/2f;
			
			float ttPnt=xxLength/2f-ssPnt;

			// Each step puts two bolts at ±g1/2 across the plate. Each goes from an end-plate hole
			// into a projected hole on mid1.
			for(int i=0;i<n1;i++)
			{
				cs1.AddHole0(holeType1,-bkPLID,0,ttPnt,g1/2f,0f,str0,blDraw);
				tempID=cs.HoleID.IndexOf(cs.maxHoleID);
				TopPnt1=cs.HoleP1[tempID];
				TopPnt2=cs.HoleP2[tempID];
				
				// With strNormal1 "X", mid1 is drilled on face 0 when sy1>0 and on face 2
				// otherwise. Any other normal uses face 1.
				if(strNormal1=="X")
				{
					if(sy1>0)
					{
						cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f, mid1,0,out gg1, out gg2);
						cs1.AddHole0(holeType1,mid1,0,gg1, gg2,0f, str0,blDraw);
					}
					else
					{
						cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f, mid1,2,out gg1, out gg2);
						cs1.AddHole0(holeType1,mid1,2,gg1, gg2,0f, str0,blDraw);
					}
				}
				else
				{
					cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f, mid1,1,out gg1, out gg2);
					cs1.AddHole0(holeType1,mid1,1,gg1, gg2,0f, str0,blDraw);
				}
				
				tempID=cs.HoleID.IndexOf(cs.maxHoleID);
				BottomPnt1=cs.HoleP1[tempID];
				BottomPnt2=cs.HoleP2[tempID];
				
				boltPnt1=Vector3.zero;
				boltPnt2=Vector3.zero;
				
				cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
				cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
				
				cs1.AddHole0(holeType1,-bkPLID,0,ttPnt,-g1/2f,0f,str0,blDraw);
				tempID=cs.HoleID.IndexOf(cs.maxHoleID);
				TopPnt1=cs.HoleP1[tempID];
				TopPnt2=cs.HoleP2[tempID];
				
				if(strNormal1=="X")
				{
					if(sy1>0)
					{
						cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f,mid1,0,out gg1, out gg2);
						cs1.AddHole0(holeType1,mid1,0,gg1,gg2,0f,str0,blDraw);
					}
					else
					{
						cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f,mid1,2,out gg1, out gg2);
						cs1.AddHole0(holeType1,mid1,2,gg1,gg2,0f,str0,blDraw);
					}
				}
				else
				{
					cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f,mid1,1,out gg1, out gg2);
					cs1.AddHole0(holeType1,mid1,1,gg1,gg2,0f,str0,blDraw);
				}
				
				tempID=cs.HoleID.IndexOf(cs.maxHoleID);
				BottomPnt1=cs.HoleP1[tempID];
				BottomPnt2=cs.HoleP2[tempID];
				
				cs3.GetBoltfrom2Holes(BottomPnt1,BottomPnt2,TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
				cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
				
				ttPnt=ttPnt-p1;
			}
		}
		cs3=null;
		cs2 =null;
		cs1 =null;
		cs=null;
	}
}
