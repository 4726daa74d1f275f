using UnityEngine;

public partial class Diagonal : MonoBehaviour
{
    /// <summary>
    /// Builds the parts of one diagonal (tag str0): the gusset on the column mid1, the connection and
    /// filler plates (cplate1) or claw angles (claw2) and the brace holes and bolts (bolt1) are
    /// AddVB10's vertical-brace parts, without its end plate, Diagonal's gage points pti[15]/pti[16]
    /// standing for VB1's pti[9]/pti[10]. Then the column end plate (colEndPL: te1 x we1, n1 rows at
    /// p1, gauge g1, centred at Loc1 beyond the corner clearance Lxc) and the beam end plate (bmEndPL
    /// on beam mid2: te2 x we2, nb rows at pb, gauge gb, centred at Loc2 beyond Lzc), each bolted to
    /// its member.
    /// </summary>
    public void AddDiagonal0(int mid0, int mid1, int mid2, int end0, int end2, int cplate1, int colEndPL, int bmEndPL, int bolt1,
        float tp, Vector3 v0, string strNormal0, float db, float g0, float p0, float e0, int n0, int sx0, int sy0, int sz0,
        float x00, float z00, float Loc, float Locs, Vector3 vxb, Vector3 vyb, Vector3 vzb, string strNormal1, float g1, float p1,
        int n1, int sx1, int sy1, float e11, float te1, float we1, float Loc1, int stm1, string strNormal2, float gb, float pb,
        int nb, int sy2, float e12, float te2, float we2, float Loc2, float x02, int claw2, int clawSection2, float g2, float p2,
        int n2, float Lx, float Lz, float tc, float wc, Vector3[] pti, float Lxc, float Lzc, int matBolt1, int matPL1, string str0,
        bool blDraw)
    {
		View cs=GameObject.Find("Main Camera").GetComponent<View>();
		AddTools cs1=GameObject.Find("Main Camera").GetComponent<AddTools>();
		Commons cs2=GameObject.Find("Main Camera").GetComponent<Commons>();
		Vector3[] ptv=(Vector3[])pti.Clone();
		ptv[9]=pti[15];
		ptv[10]=pti[16];
		GameObject.Find("Main Camera").GetComponent<VBracing1>().AddVB10(mid0,mid1,end0,cplate1,0,0,bolt1,tp,v0,strNormal0,db,g0,p0,e0,n0,
			strNormal1,g1,p1,n1,sx0,sy0,sz0,vxb,vyb,vzb,sx1,sy1,e11,Lx,Lz,x00,z00,Loc,tc,wc,te1,we1,claw2,clawSection2,g2,p2,n2,ptv,
			matBolt1,matPL1,str0,blDraw);
		
		// AddHoleType returns the hole type AddVB10 drilled with (bolt diameter plus 2).
		int holeType1=cs1.AddHoleType(db+2f, 0f);
		
		// The gusset angle, from mid1's axis and v0, as AddVB10 turned the gusset.
		int mssmid1=cs.MemID.IndexOf(mid1);
		int jti=cs.JtID.IndexOf(cs.LJoint[mssmid1]);
		Vector3 JPX=new Vector3(cs.JX[jti],cs.JY[jti],cs.JZ[jti]);
		jti=cs.JtID.IndexOf(cs.RJoint[mssmid1]);
		Vector3 JPX2=new Vector3(cs.JX[jti],cs.JY[jti],cs.JZ[jti]);
		float cutAng=cs2.GetMPAngle(JPX,JPX2,v0);
		
		// column end plate: along the column weld, from the corner clearance Lxc to pti[13]
		if(colEndPL>0)
		{
			float len1=Mathf.Round(Vector3.Distance(pti[8],pti[13])-Lxc);
			float exPL=(strNormal1=="Y")?e11:x00;
			float eyPL=(strNormal1=="Y")?x00:e11;
			int fw1=1;
			if(strNormal1=="X") fw1=(sy1>0)?0:2;
			DiagEndPLBolts(mid1,Loc1,exPL,eyPL,cutAng,len1,we1,te1,n1,p1,g1,fw1,holeType1,db,matBolt1,matPL1,str0,blDraw);
		}
		// beam end plate: along the beam weld, from the corner clearance Lzc to pti[14]
		if(bmEndPL>0 && mid2>0)
		{
			int mssmid2=cs.MemID.IndexOf(mid2);
			jti=cs.JtID.IndexOf(cs.LJoint[mssmid2]);
			Vector3 JPB=new Vector3(cs.JX[jti],cs.JY[jti],cs.JZ[jti]);
			jti=cs.JtID.IndexOf(cs.RJoint[mssmid2]);
			Vector3 JPB2=new Vector3(cs.JX[jti],cs.JY[jti],cs.JZ[jti]);
			float len2=Mathf.Round(Vector3.Distance(pti[8],pti[14])-Lzc);
			float exPL=(strNormal2=="X")?x02:e12;
			float eyPL=(strNormal2=="X")?e12:x02;
			int fw2=1;
			if(strNormal2=="X") fw2=(sy2>0)?0:2;
			DiagEndPLBolts(mid2,Loc2,exPL,eyPL,cs2.GetMPAngle(JPB,JPB2,v0),len2,we2,te2,nb,pb,gb,fw2,holeType1,db,matBolt1,matPL1,str0,blDraw);
		}
		cs2=null;
		cs1=null;
		cs=null;
	}

	/// <summary>
	/// End plate len x wpl x tpl on member mid, centred at loc (offsets ex, ey), turned 90 from the
	/// gusset angle ang; n bolt rows at pitch p centred on len, two lines g apart, each through the
	/// plate and the member face fw (as AddVB10's end plate).
	/// </summary>
	void DiagEndPLBolts(int mid, float loc, float ex, float ey, float ang, float len, float wpl, float tpl, int n, float p, float g,
		int fw, int holeType1, float db, int matBolt1, int matPL1, string str0, bool blDraw)
	{
		View cs=GameObject.Find("Main Camera").GetComponent<View>();
		AddTools cs1=GameObject.Find("Main Camera").GetComponent<AddTools>();
		Commons cs2=GameObject.Find("Main Camera").GetComponent<Commons>();
		BoltMC cs3=GameObject.Find("Main Camera").GetComponent<BoltMC>();
		float xLoc=ang+90f;
		if(xLoc>180f) xLoc=xLoc-180f;
		cs1.AddMiscPlate0(cs1.AddMiscPLType(matPL1, len, wpl, tpl),mid,2,loc,ex,ey,xLoc,150,0,0f,0f,
		                  0,0f,0f,0,0f,0f,0,0f,0f,0,0f,0f,0f,0f,str0,blDraw);
		int plID=cs.maxMPID;
		float ttPnt=(n-1)*p/2f, gg1, gg2;
		Vector3 TopPnt1, TopPnt2, boltPnt1, boltPnt2;
		for(int i=0;i<n;i++)
		{
			for(int k=-1;k<=1;k+=2)
			{
				cs1.AddHole0(holeType1,-plID,0,ttPnt,k*g/2f,0f,str0,blDraw);
				int tempID=cs.HoleID.IndexOf(cs.maxHoleID);
				TopPnt1=cs.HoleP1[tempID];
				TopPnt2=cs.HoleP2[tempID];
				cs2.HoleProjectOnMember((TopPnt1+TopPnt2)/2f,mid,fw,out gg1,out gg2);
				cs1.AddHole0(holeType1,mid,fw,gg1,gg2,0f,str0,blDraw);
				tempID=cs.HoleID.IndexOf(cs.maxHoleID);
				cs3.GetBoltfrom2Holes(cs.HoleP1[tempID],cs.HoleP2[tempID],TopPnt1,TopPnt2,out boltPnt1,out boltPnt2);
				cs1.AddStructBolt0(matBolt1,boltPnt1.x,boltPnt1.y,boltPnt1.z,boltPnt2.x,boltPnt2.y,boltPnt2.z,db,34,str0,blDraw);
			}
			ttPnt=ttPnt-p;
		}
		cs3=null; cs2=null; cs1=null; cs=null;
	}
}
