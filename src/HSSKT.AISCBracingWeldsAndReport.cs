/*
 * Checks the welds of up to three HSS web bracing members and writes each step of the working into
 * a shared text report. USWeldBracing1, 2 and 3 each pick an effective weld length Lw from the
 * brace angle and the gap or overlap case. Each then divides the absolute brace force by Lw, takes
 * the smallest of four capacity values and prints every step through the Commons component on the
 * Main Camera. All three share the str3 grid and the n3 position, so their sections appear in call
 * order, and each raises Res1 to its own ratio when that is larger. HKTReport hands strReport0 to
 * Commons.HTMLReport and posts a message in the View.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class HSSKT: MonoBehaviour
{
// HSS-to-HSS Truss Connections


    public void HKTReport()
    { 
        // Main Camera is looked up by name on every call; if no such object exists, Find returns
        // null and the GetComponent call throws. strReport0 is passed as it stands, and nothing in
        // this method builds or refreshes it.
        GameObject.Find("Main Camera").GetComponent<Commons>().HTMLReport(strReport0); 
        // The message is set only after HTMLReport returns, so an exception there leaves the
        // previous message on screen.
        GameObject.Find("Main Camera").GetComponent<View>().message0.text="review report file (Structur3D_Data_Report.html) in project folder ";
    }


    public System.Collections.Generic.List<int> HKTID=new System.Collections.Generic.List<int>();

    public System.Collections.Generic.List<int> HKTMatWeld=new System.Collections.Generic.List<int>();

    public System.Collections.Generic.List<float> HKTRRatio=new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> HKTw1=new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> HKTw2=new System.Collections.Generic.List<float>();
    public System.Collections.Generic.List<float> HKTw3=new System.Collections.Generic.List<float>();

    public System.Collections.Generic.List<int> HKTBracing1=new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> HKTBracing2=new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> HKTBracing3=new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> HKTChord=new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> HKTEnd1=new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> HKTEnd2=new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> HKTEnd3=new System.Collections.Generic.List<int>();

    /// <summary>
    /// Grid of 800 rows by 5 columns shared by all three weld methods. Every FormStr0 call receives
    /// it together with n3 by reference, so FormStr0 can change n3 and that value carries from one
    /// call, and one method, to the next.
    /// </summary>
    private string[,] str3=new string[800,5];

    /// <summary>
    /// Weld check for bracing 1. It derives Lw, the demand per inch Rnub1 = |Nub1| / Lw, the
    /// governing capacity Vc as the least of four terms, and the ratio Rnub1 / Vc, writing each as
    /// a labelled report line. Nothing is returned; only Res1 carries a result out.
    /// </summary>
    private void USWeldBracing1(string strType1,float Ov1,float Ang1,float Nub1,float w1,float Fexx,float d1,float b1,float tb1,float tc)
    {
 
        // Looked up once and reused for every report line below; a missing Main Camera or Commons
        // component makes the first FormStr0 call throw.
        Commons scriptCode=GameObject.Find("Main Camera").GetComponent<Commons>();


        // The three header lines are written before any calculation, so the section heading is in
        // str3 even if a later step throws.
        scriptCode.FormStr0(ref n3,str3,"-");             
        scriptCode.FormStr0(ref n3,str3,"# Weld Capacity for HSS Web Bracing - 1 #"); 
        scriptCode.FormStr0(ref n3,str3,"-");


            // Scratch arrays for StrFormu, refilled at each step with names, values and a per-name
            // integer in matching slots. Only the first few slots are written each time, and the
            // count argument says how many. Higher slots keep values from earlier steps.
            string[] strVA1=new string[20];
            float[] strVN1=new float[20];
            int[] naV1=new int[20];
            string str1="";
            string strFormu1="";


            // Each of these is overwritten before it is read, so the starting zeros never reach
            // the report.
            float Lw=0f;
            float Vc1=0f;
            float Vc2=0f;
            float Vc3=0f;
            float Vc4=0f;
            float Vc=0f;
            float RoVc=0f;
 

            // The test reduces to: the type is GAP, or Ov1 is below 0.5. Only a non-GAP type with
            // Ov1 of 0.5 or more takes the else branch, which keeps the full 2 b1 term at any
            // angle. Ang1 is in degrees and is converted with PI / 180 before Sin.
            if(strType1=="GAP" || (strType1!="GAP" && Ov1<0.5f))
            {
                // Worked example: d1 = 6, b1 = 4, Ang1 = 45 gives sin = 0.7071 and 12 / 0.7071 =
                // 16.97, so Lw = 16.97 + 8 = 24.97 in. Exactly 50 lands here and agrees with the
                // interpolated branch at its lower end.
                if(Ang1<=50f)
                {
                    Lw=2f*d1/Mathf.Sin(Ang1*Mathf.PI/180f)+2f*b1;
                    str1=" 2 x d1 / sin(Ang1) + 2 x b1 =";                        
                    strVA1[0]="d1"; strVA1[1]="b1"; strVA1[2]="Ang1"; 
                    strVN1[0]=d1; strVN1[1]=b1; strVN1[2]=Ang1; 
                    naV1[0]=2; naV1[1]=2; naV1[2]=1;
                    strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,3);
                    scriptCode.FormStr0(ref n3,str3," effective weld length (!j!@1@ <= 50) : L@w@ = "," 2 d@1@ / sin(!j!@1@) + 2 b@1@ = ",strFormu1, scriptCode.Format0(Lw,2) ," in.");                     
                }
                else if(Ang1>=60f)
                {
                    // At 60 and above the b term falls to a single b1: d1 = 6, b1 = 4, Ang1 = 60
                    // gives 12 / 0.866 = 13.86 and Lw = 17.86 in. The interpolation formula would
                    // give the same value at 60, so the length has no jump at the split.
                    Lw=2f*d1/Mathf.Sin(Ang1*Mathf.PI/180f)+b1;
                    str1=" 2 x d1 / sin(Ang1) + b1 =";                        
                    // Slots are filled in the order d1, Ang1, b1 here, not d1, b1, Ang1 as in the
                    // other branches. The naV1 entries follow the same order, so each name keeps
                    // its own integer.
                    strVA1[0]="d1"; strVA1[1]="Ang1"; strVA1[2]="b1"; 
                    strVN1[0]=d1; strVN1[1]=Ang1; strVN1[2]=b1; 
                    naV1[0]=2; naV1[1]=1; naV1[2]=2;
                    strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,3);
                    scriptCode.FormStr0(ref n3,str3," effective weld length (!j!@1@ >= 60): L@w@ = "," 2 d@1@ / sin(!j!@1@) + b@1@ = ",strFormu1, scriptCode.Format0(Lw,2) ," in.");                                          
                }
                else
                {
                    // Between 50 and 60 degrees the b-term goes linearly from 2 b1 down to b1.
                    // Worked example: d1 = 6, b1 = 4, Ang1 = 55 gives sin = 0.819 and 12 /
                    // 0.819 = 14.65, then 14.65 + 8 - 2 = 20.65 in.
                    Lw=2f*d1/Mathf.Sin(Ang1*Mathf.PI/180f)+2f*b1-b1*(Ang1-50f)/10f;
                    str1=" 2 x d1 / sin(Ang1) + 2 x b1 - b1 x (Ang1 - 50) / 10 =";                        
                    strVA1[0]="d1"; strVA1[1]="b1"; strVA1[2]="Ang1"; 
                    strVN1[0]=d1; strVN1[1]=b1; strVN1[2]=Ang1; 
                    naV1[0]=2; naV1[1]=2; naV1[2]=1;
                    strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,3);
                    scriptCode.FormStr0(ref n3,str3," effective weld length (50 < !j!@1@ < 60): L@w@ = "," 2 d@1@ / sin(!j!@1@) + 2 b@1@ - b@1@ (!j!@1@ - 50) / (60 - 50) = ",strFormu1, scriptCode.Format0(Lw,2) ," in.");                                                             
                }
            }
            else 
            {
                // Overlap case with the full 2 b1 term: d1 = 6, b1 = 4, Ang1 = 60 gives 13.86 + 8
                // = 21.86 in., which is 4 in. more than the gap branch gives at that angle.
                Lw=2f*d1/Mathf.Sin(Ang1*Mathf.PI/180f)+2f*b1;
                str1=" 2 x d1 / sin(Ang1) + 2 x b1 =";
                strVA1[0]="d1"; strVA1[1]="b1"; strVA1[2]="Ang1";
                strVN1[0]=d1; strVN1[1]=b1;  strVN1[2]=Ang1;
                naV1[0]=2; naV1[1]=2; naV1[2]=1;
                strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,3);
                scriptCode.FormStr0(ref n3,str3," effective weld length : L@w@ = "," 2 d@1@ / sin(!j!@1@) + 2 b@1@ = ",strFormu1, scriptCode.Format0(Lw,2) ," in.");                     
            }

            // Abs makes tension and compression give the same demand, so Nub1 = -50 with Lw =
            // 24.97 gives 2.00. This is float division: Lw of zero yields infinity, or NaN when
            // Nub1 is also zero, and no exception is thrown.
            float Rnub1=Mathf.Abs(Nub1)/Lw;            
            str1=" |Nub1| / Lw =";
            strVA1[0]="Nub1"; strVA1[1]="Lw";
            strVN1[0]=Nub1; strVN1[1]=Lw;
            naV1[0]=1; naV1[1]=2;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,2);
            scriptCode.FormStr0(ref n3,str3," R@0@ = "," |N@ub1@| / L@w@ = ",strFormu1, scriptCode.Format0(Rnub1,2) ," kips/in.");                                          

            // Weld-metal term from weld size and Fexx: w1 = 0.25 and Fexx = 70 give 0.45 x 0.707 x
            // 0.25 x 70 = 5.57.
            Vc1=0.75f*0.6f*0.707f*w1*Fexx;            
            str1=" 0.75 x 0.6 x (0.707 x w1) x Fexx =";
            strVA1[0]="Fexx"; strVA1[1]="w1";
            strVN1[0]=Fexx; strVN1[1]=w1;
            naV1[0]=1; naV1[1]=3;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,2);
            scriptCode.FormStr0(ref n3,str3," V@c1@ = "," !f! (0.6) (0.707 w@1@). F@Exx@  = ",strFormu1, scriptCode.Format0(Vc1,2) ," kips/in., *J2-4, J2-5*");                   


            // This term and the next two share the factor 0.75 x 0.6 x 65 = 29.25 and differ only
            // in the thickness they multiply: w1 here, then tb1, then tc. With w1 = 0.25 this
            // gives 7.31.
            Vc2=0.75f*0.6f*w1*65f;            
            str1=" 0.75 x 0.6 x w1 x 65 =";
            strVA1[0]="w1";
            strVN1[0]=w1;
            naV1[0]=3;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,1);
            scriptCode.FormStr0(ref n3,str3," V@c2@ = "," !f! (0.6) w@1@. F@u@  = ",strFormu1, scriptCode.Format0(Vc2,2) ," kips/in., *J2-2*");                   


            // tb1 enters linearly, so halving the brace wall halves this term; tb1 = 0.25 also
            // gives 7.31.
            Vc3=0.75f*0.6f*tb1*65f;            
            str1=" 0.75 x 0.6 x tb1 x 65 =";
            strVA1[0]="tb1";
            strVN1[0]=tb1;
            naV1[0]=3;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,1);
            scriptCode.FormStr0(ref n3,str3," V@c3@ = "," !f! (0.6) t@b1@. F@u@  = ",strFormu1, scriptCode.Format0(Vc3,2) ," kips/in., *J2-2*");                  


            // This term depends only on tc and on no bracing-1 value; tc = 0.5 gives 14.63.
            Vc4=0.75f*0.6f*tc*65f;            
            str1=" 0.75 x 0.6 x tc x 65 =";
            strVA1[0]="tc";
            strVN1[0]=tc; 
            naV1[0]=3;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,1);
            scriptCode.FormStr0(ref n3,str3," V@c4@ = "," !f! (0.6) t@c@. F@u@  = ",strFormu1, scriptCode.Format0(Vc4,2) ," kips/in., *J2-2*");                   


            // Running minimum over the four terms. With the example values 5.57, 7.31, 7.31 and
            // 14.63, Vc = 5.57 and the weld-metal term governs.
            Vc=Vc1;
            if(Vc2<Vc) Vc=Vc2;
            if(Vc3<Vc) Vc=Vc3;
            if(Vc4<Vc) Vc=Vc4;
            str1=" Min. [ Vc1,  Vc2, Vc3, Vc4 ] = "; 
            strVA1[0]="Vc1"; strVA1[1]="Vc2"; strVA1[2]="Vc3"; strVA1[3]="Vc4";
            strVN1[0]=Vc1; strVN1[1]=Vc2; strVN1[2]=Vc3; strVN1[3]=Vc4;
            naV1[0]=2; naV1[1]=2; naV1[2]=2; naV1[3]=2;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,4);
            scriptCode.FormStr0(ref n3,str3," V@c@ = "," Min. [ V@c1@, V@c2@, V@c3@, V@c4@ ] = ",strFormu1, scriptCode.Format0(Vc,2) ," kips/in.");
            scriptCode.FormStr0(ref n3,str3,"-");

            // Running example: 2.00 / 5.57 = 0.36. A value above 1 means the demand per inch
            // exceeds Vc. A zero weld size or thickness makes Vc zero and the ratio infinite.
            RoVc=Rnub1/Vc;
            str1=" R0 / Vc =";
            strVA1[0]="R0"; strVA1[1]="Vc";
            strVN1[0]=Rnub1; strVN1[1]=Vc;
            naV1[0]=2; naV1[1]=2;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,2);
            // No unit is appended because the ratio has none.
            scriptCode.FormStr0(ref n3,str3," R@0@ / V@c@ = ",strFormu1, scriptCode.Format0(RoVc,2));

            // Res1 can only grow here, so after several checks it holds the largest ratio seen. If
            // it is not reset before a new set of checks, a larger ratio from an earlier run stays
            // in place.
            if(RoVc>Res1) Res1=RoVc;

        naV1=null; strVA1=null; strVN1=null;
        scriptCode=null;

    }


    /// <summary>
    /// Same steps as bracing 1 applied to bracing 2. The weld-length choice here depends on both
    /// strType1/Ov1 and strType3/Ov3.
    /// </summary>
    private void USWeldBracing2(string strType1,string strType3,float Ov1,float Ov3,float Ang2,float Nub2,float w2,float Fexx,float d2,float b2,float tb2,float tc)
    {
 
        Commons scriptCode=GameObject.Find("Main Camera").GetComponent<Commons>();


        scriptCode.FormStr0(ref n3,str3,"-");             
        scriptCode.FormStr0(ref n3,str3,"# Weld Capacity for HSS Web Bracing - 2 #"); 
        scriptCode.FormStr0(ref n3,str3,"-");


           string[] strVA1=new string[20];
            float[] strVN1=new float[20];
            int[] naV1=new int[20];
            string str1="";
            string strFormu1="";


            float Lw=0f;
            float Vc1=0f;
            float Vc2=0f;
            float Vc3=0f;
            float Vc4=0f;
            float Vc=0f;
            float RoVc=0f;
 

            // This reduces to: either type is GAP, or either overlap is below 0.5. The full 2 b2
            // branch is taken only when both types are non-GAP and both overlaps are 0.5 or more.
            // For example, Ov1 = 0.6 with Ov3 = 0.4 still uses the angle-based length.
            if(strType1=="GAP" || (strType1!="GAP" && Ov1<0.5f) || (strType3=="GAP" || (strType3!="GAP" && Ov3<0.5f)))
            {
                if(Ang2<=50f)
                {
                    Lw=2f*d2/Mathf.Sin(Ang2*Mathf.PI/180f)+2f*b2;
                    str1=" 2 x d2 / sin(Ang2) + 2 x b2 =";                        
                    strVA1[0]="d2"; strVA1[1]="b2"; strVA1[2]="Ang2"; 
                    strVN1[0]=d2; strVN1[1]=b2; strVN1[2]=Ang2; 
                    naV1[0]=2; naV1[1]=2; naV1[2]=1;
                    strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,3);
                    scriptCode.FormStr0(ref n3,str3," effective weld length (!j!@2@ <= 50) : L@w@ = "," 2 d@2@ / sin(!j!@2@) + 2 b@2@ = ",strFormu1, scriptCode.Format0(Lw,2) ," in.");
                }
                else if(Ang2>=60f)
                {
                    // Slot order here is d2, Ang2, b2, as in the matching bracing-1 branch.
                    Lw=2f*d2/Mathf.Sin(Ang2*Mathf.PI/180f)+b2;
                    str1=" 2 x d2 / sin(Ang2) + b2 =";                        
                    strVA1[0]="d2"; strVA1[1]="Ang2"; strVA1[2]="b2"; 
                    strVN1[0]=d2; strVN1[1]=Ang2; strVN1[2]=b2; 
                    naV1[0]=2; naV1[1]=1; naV1[2]=2;
                    strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,3);
                    scriptCode.FormStr0(ref n3,str3," effective weld length (!j!@2@ >= 60): L@w@ = "," 2 d@2@ / sin(!j!@2@) + b@2@ = ",strFormu1, scriptCode.Format0(Lw,2) ," in.");                    
                }
                else
                {
                    // Interpolation as in bracing 1: b2 = 4 and Ang2 = 55 take 4 x 5 / 10 = 2 off
                    // the 2 b2 term.
                    Lw=2f*d2/Mathf.Sin(Ang2*Mathf.PI/180f)+2f*b2-b2*(Ang2-50f)/10f;
                    str1=" 2 x d2 / sin(Ang2) + 2 x b2 - b2 x (Ang2 - 50) / 10 =";                        
                    strVA1[0]="d2"; strVA1[1]="b2"; strVA1[2]="Ang2"; 
                    strVN1[0]=d2; strVN1[1]=b2; strVN1[2]=Ang2; 
                    naV1[0]=2; naV1[1]=2; naV1[2]=1;
                    strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,3);
                    scriptCode.FormStr0(ref n3,str3," effective weld length (50 < !j!@2@ < 60): L@w@ = "," 2 d@2@ / sin(!j!@2@) + 2 b@2@ - b@2@ (!j!@2@ - 50) / (60 - 50) = ",strFormu1, scriptCode.Format0(Lw,2) ," in.");                                         
                }
            }
            else 
            {
                Lw=2f*d2/Mathf.Sin(Ang2*Mathf.PI/180f)+2f*b2;
                str1=" 2 x d2 / sin(Ang2) + 2 x b2 =";
                strVA1[0]="d2"; strVA1[1]="b2"; strVA1[2]="Ang2";
                strVN1[0]=d2; strVN1[1]=b2;  strVN1[2]=Ang2;
                naV1[0]=2; naV1[1]=2; naV1[2]=1;
                strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,3);
                scriptCode.FormStr0(ref n3,str3," effective weld length: L@w@ = "," 2 d@2@ / sin(!j!@2@) + 2 b@2@ = ",strFormu1, scriptCode.Format0(Lw,2) ," in.");                     
            }            

            // Abs keeps this ratio non-negative whatever the sign of Nub2, the same as for bracing
            // 1.
            float Rnub2=Mathf.Abs(Nub2)/Lw;
            str1=" |Nub2| / Lw =";
            strVA1[0]="Nub2"; strVA1[1]="Lw";
            strVN1[0]=Nub2; strVN1[1]=Lw;
            naV1[0]=1; naV1[1]=2;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,2);
            scriptCode.FormStr0(ref n3,str3," R@0@ = "," |N@ub2@| / L@w@ = ",strFormu1, scriptCode.Format0(Rnub2,2) ," kips/in.");         


            // The capacity terms repeat the bracing-1 constants with w2, tb2 and tc, so equal
            // inputs give an equal Vc.
            Vc1=0.75f*0.6f*0.707f*w2*Fexx;            
            str1=" 0.75 x 0.6 x (0.707 x w2) x Fexx =";
            strVA1[0]="Fexx"; strVA1[1]="w2";
            strVN1[0]=Fexx; strVN1[1]=w2;
            naV1[0]=1; naV1[1]=3;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,2);
            scriptCode.FormStr0(ref n3,str3," V@c1@ = "," !f! (0.6) (0.707 w@2@). F@exx@  = ",strFormu1, scriptCode.Format0(Vc1,2) ," kips/in., *J2-4, J2-5*");                   


            Vc2=0.75f*0.6f*w2*65f;            
            str1=" 0.75 x 0.6 x w2 x 65 =";
            strVA1[0]="w2";
            strVN1[0]=w2;
            naV1[0]=3;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,1);
            scriptCode.FormStr0(ref n3,str3," V@c2@ = "," !f! (0.6) w@2@. F@u@  = ",strFormu1, scriptCode.Format0(Vc2,2) ," kips/in., *J2-2*");                   


            Vc3=0.75f*0.6f*tb2*65f;            
            str1=" 0.75 x 0.6 x tb2 x 65 =";
            strVA1[0]="tb2";
            strVN1[0]=tb2;
            naV1[0]=3;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,1);
            scriptCode.FormStr0(ref n3,str3," V@c3@ = "," !f! (0.6) t@b2@. F@u@  = ",strFormu1, scriptCode.Format0(Vc3,2) ," kips/in., *J2-2*");                  


            Vc4=0.75f*0.6f*tc*65f;            
            str1=" 0.75 x 0.6 x tc x 65 =";
            strVA1[0]="tc";
            strVN1[0]=tc; 
            naV1[0]=3;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,1);
            scriptCode.FormStr0(ref n3,str3," V@c4@ = "," !f! (0.6) t@c@. F@u@  = ",strFormu1, scriptCode.Format0(Vc4,2) ," kips/in., *J2-2*");           


            // For example, w2 = 0.1875 with Fexx = 70 gives Vc1 = 4.18 against Vc2 = 5.48, so a
            // smaller weld makes the weld-metal term govern by a wider margin.
            Vc=Vc1;
            if(Vc2<Vc) Vc=Vc2;
            if(Vc3<Vc) Vc=Vc3;
            if(Vc4<Vc) Vc=Vc4;
            str1=" Min. [ Vc1,  Vc2, Vc3, Vc4 ] = "; 
            strVA1[0]="Vc1"; strVA1[1]="Vc2"; strVA1[2]="Vc3"; strVA1[3]="Vc4";
            strVN1[0]=Vc1; strVN1[1]=Vc2; strVN1[2]=Vc3; strVN1[3]=Vc4;
            naV1[0]=2; naV1[1]=2; naV1[2]=2; naV1[3]=2;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,4);
            scriptCode.FormStr0(ref n3,str3," V@c@ = "," Min. [ V@c1@, V@c2@, V@c3@, V@c4@ ] = ",strFormu1, scriptCode.Format0(Vc,2) ," kips/in.");
            scriptCode.FormStr0(ref n3,str3,"-");

            // With Vc zero the float division gives infinity, or NaN when Rnub2 is zero too.
            RoVc=Rnub2/Vc;
            str1=" R0 / Vc =";
            strVA1[0]="R0"; strVA1[1]="Vc";
            strVN1[0]=Rnub2; strVN1[1]=Vc;
            naV1[0]=2; naV1[1]=2;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,2);
            scriptCode.FormStr0(ref n3,str3," R@0@ / V@c@ = ",strFormu1, scriptCode.Format0(RoVc,2));
            // Res1 is shared by all three methods and only takes the larger value, so the order of
            // the three calls does not change the final maximum.
            if(RoVc>Res1) Res1=RoVc;           

        naV1=null; strVA1=null; strVN1=null;
        scriptCode=null;

    }



    /// <summary>
    /// Bracing-3 check with the same steps as bracing 1, keyed only on strType3 and Ov3.
    /// </summary>
    private void USWeldBracing3(string strType3,float Ov3,float Ang3,float Nub3,float w3,float Fexx,float d3,float b3,float tb3,float tc)
    {
 
        Commons scriptCode=GameObject.Find("Main Camera").GetComponent<Commons>();


        scriptCode.FormStr0(ref n3,str3,"-");             
        scriptCode.FormStr0(ref n3,str3,"# Weld Capacity for HSS Web Bracing - 3 #"); 
        scriptCode.FormStr0(ref n3,str3,"-");


            string[] strVA1=new string[20];
            float[] strVN1=new float[20];
            int[] naV1=new int[20];
            string str1="";
            string strFormu1="";


            float Lw=0f;
            float Vc1=0f;
            float Vc2=0f;
            float Vc3=0f;
            float Vc4=0f;
            float Vc=0f;
            float RoVc=0f;
 

            // Only a non-GAP strType3 with Ov3 of 0.5 or more skips the angle-based lengths.
            if(strType3=="GAP" || (strType3!="GAP" && Ov3<0.5f))
            {
                if(Ang3<=50f)
                {
                    Lw=2f*d3/Mathf.Sin(Ang3*Mathf.PI/180f)+2f*b3;
                    str1=" 2 x d3 / sin(Ang3) + 2 x b3 =";                        
                    strVA1[0]="d3"; strVA1[1]="b3"; strVA1[2]="Ang3"; 
                    strVN1[0]=d3; strVN1[1]=b3; strVN1[2]=Ang3; 
                    naV1[0]=2; naV1[1]=2; naV1[2]=1;
                    strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,3);
                    scriptCode.FormStr0(ref n3,str3," effective weld length (!j!@3@ <= 50) : L@w@ = "," 2 d@3@ / sin(!j!@3@) + 2 b@3@ = ",strFormu1, scriptCode.Format0(Lw,2) ," in.");                    
                }
                else if(Ang3>=60f)
                {
                    Lw=2f*d3/Mathf.Sin(Ang3*Mathf.PI/180f)+b3;
                    str1=" 2 x d3 / sin(Ang3) + b3 =";                        
                    strVA1[0]="d3"; strVA1[1]="Ang3"; strVA1[2]="b3"; 
                    strVN1[0]=d3; strVN1[1]=Ang3; strVN1[2]=b3; 
                    naV1[0]=2; naV1[1]=1; naV1[2]=2;
                    strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,3);
                    scriptCode.FormStr0(ref n3,str3," effective weld length (!j!@3@ >= 60): L@w@ = "," 2 d@3@ / sin(!j!@3@) + b@3@ = ",strFormu1, scriptCode.Format0(Lw,2) ," in.");    
                }
                else
                {
                    // At Ang3 = 50 this equals 2 d3 / sin + 2 b3, and at 60 it equals 2 d3 / sin +
                    // b3, so it meets both neighbouring branches.
                    Lw=2f*d3/Mathf.Sin(Ang3*Mathf.PI/180f)+2f*b3-b3*(Ang3-50f)/10f;
                    str1=" 2 x d3 / sin(Ang3) + 2 x b3 - b3 x (Ang3 - 50) / 10 =";                        
                    strVA1[0]="d3"; strVA1[1]="b3"; strVA1[2]="Ang3"; 
                    strVN1[0]=d3; strVN1[1]=b3; strVN1[2]=Ang3; 
                    naV1[0]=2; naV1[1]=2; naV1[2]=1;
                    strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,3);
                    scriptCode.FormStr0(ref n3,str3," effective weld length (50 < !j!@3@ < 60): L@w@ = "," 2 d@3@ / sin(!j!@3@) + 2 b@3@ - b@3@ (!j!@3@ - 50) / (60 - 50) = ",strFormu1, scriptCode.Format0(Lw,2) ," in.");          
                }
            }
            else 
            {
                Lw=2f*d3/Mathf.Sin(Ang3*Mathf.PI/180f)+2f*b3;
                str1=" 2 x d3 / sin(Ang3) + 2 x b3 =";
                strVA1[0]="d3"; strVA1[1]="b3"; strVA1[2]="Ang3";
                strVN1[0]=d3; strVN1[1]=b3;  strVN1[2]=Ang3;
                naV1[0]=2; naV1[1]=2; naV1[2]=1;
                strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,3);
                scriptCode.FormStr0(ref n3,str3," effective weld length: L@w@ = "," 2 d@3@ / sin(!j!@3@) + 2 b@3@ = ",strFormu1, scriptCode.Format0(Lw,2) ," in.");                     
            }

            // Worked example: d3 = 4, b3 = 4, Ang3 = 90 gives sin = 1 and Lw = 8 + 4 = 12 in., so
            // Nub3 = 30 gives 2.50 kips/in.
            float Rnub3=Mathf.Abs(Nub3)/Lw;
            str1=" |Nub3| / Lw =";
            strVA1[0]="Nub3"; strVA1[1]="Lw";
            strVN1[0]=Nub3; strVN1[1]=Lw;
            naV1[0]=1; naV1[1]=2;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,2);
            scriptCode.FormStr0(ref n3,str3," R@0@ = "," |N@ub3@| / L@w@ = ",strFormu1, scriptCode.Format0(Rnub3,2) ," kips/in.");      

            Vc1=0.75f*0.6f*0.707f*w3*Fexx;            
            str1=" 0.75 x 0.6 x (0.707 x w3) x Fexx =";
            strVA1[0]="Fexx"; strVA1[1]="w3";
            strVN1[0]=Fexx; strVN1[1]=w3;
            naV1[0]=1; naV1[1]=3;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,2);
            scriptCode.FormStr0(ref n3,str3," V@c1@ = "," !f! (0.6) (0.707 w@3@). F@Exx@  = ",strFormu1, scriptCode.Format0(Vc1,2) ," kips/in., *J2-4, J2-5*");                   


            Vc2=0.75f*0.6f*w3*65f;            
            str1=" 0.75 x 0.6 x w3 x 65 =";
            strVA1[0]="w3";
            strVN1[0]=w3;
            naV1[0]=3;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,1);
            scriptCode.FormStr0(ref n3,str3," V@c2@ = "," !f! (0.6) w@3@. F@u@  = ",strFormu1, scriptCode.Format0(Vc2,2) ," kips/in., *J2-2*");                   


            Vc3=0.75f*0.6f*tb3*65f;            
            str1=" 0.75 x 0.6 x tb3 x 65 =";
            strVA1[0]="tb3";
            strVN1[0]=tb3;
            naV1[0]=3;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,1);
            scriptCode.FormStr0(ref n3,str3," V@c3@ = "," !f! (0.6) t@b3@. F@u@  = ",strFormu1, scriptCode.Format0(Vc3,2) ," kips/in., *J2-2*"); 


            Vc4=0.75f*0.6f*tc*65f;            
            str1=" 0.75 x 0.6 x tc x 65 =";
            strVA1[0]="tc";
            strVN1[0]=tc; 
            naV1[0]=3;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,1);
            scriptCode.FormStr0(ref n3,str3," V@c4@ = "," !f! (0.6) t@c@. F@u@  = ",strFormu1, scriptCode.Format0(Vc4,2) ," kips/in., *J2-2*");                  


            // Same running minimum as in the other two methods; only a strictly smaller term
            // replaces the current Vc.
            Vc=Vc1;
            if(Vc2<Vc) Vc=Vc2;
            if(Vc3<Vc) Vc=Vc3;
            if(Vc4<Vc) Vc=Vc4;
            str1=" Min. [ Vc1,  Vc2, Vc3, Vc4 ] = "; 
            strVA1[0]="Vc1"; strVA1[1]="Vc2"; strVA1[2]="Vc3"; strVA1[3]="Vc4";
            strVN1[0]=Vc1; strVN1[1]=Vc2; strVN1[2]=Vc3; strVN1[3]=Vc4;
            naV1[0]=2; naV1[1]=2; naV1[2]=2; naV1[3]=2;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,4);
            scriptCode.FormStr0(ref n3,str3," V@c@ = "," Min. [ V@c1@, V@c2@, V@c3@, V@c4@ ] = ",strFormu1, scriptCode.Format0(Vc,2) ," kips/in.");
            scriptCode.FormStr0(ref n3,str3,"-");

            // With Rnub3 = 2.50 and Vc = 5.57 the ratio is 0.45.
            RoVc=Rnub3/Vc;
            str1=" R0 / Vc =";
            strVA1[0]="R0"; strVA1[1]="Vc";
            strVN1[0]=Rnub3; strVN1[1]=Vc;
            naV1[0]=2; naV1[1]=2;
            strFormu1=scriptCode.StrFormu(str1,strVA1,strVN1,naV1,2);
            scriptCode.FormStr0(ref n3,str3," R@0@ / V@c@ = ",strFormu1, scriptCode.Format0(RoVc,2));
            // This is the last place Res1 is raised in this file; HKTReport does not read it.
            if(RoVc>Res1) Res1=RoVc;

        naV1=null; strVA1=null; strVN1=null;
        scriptCode=null;

    }

}
