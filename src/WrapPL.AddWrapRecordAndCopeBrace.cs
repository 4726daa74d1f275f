/*
 * Adds one wrap (gusset) connection that joins bracing member mid0 to members mid1 and mid2. It
 * reads all sizes and options from the panel's input fields, validates them through
 * ExChangeMember, CkBBInter and CheckExisitingWrap, then appends one entry to every parallel WP
 * list. It then sets the bracing end's offset and block indices on View, redraws the bracing,
 * builds the wrap through AddWrap0 and saves the view. Any failed check returns before any list or
 * View array is changed.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class WrapPL : MonoBehaviour
{
    public void AddWrap(int mid0, int mid1, int mid2)
    {
        View V = GameObject.Find("Main Camera").GetComponent<View>();

        int en0, en1, en2;
        float m;
        string Rf;
        Vector3[] t = new Vector3[14];
        Vector3 P00, P11, P22, Pr1;
        float R00, V00, H0;

        int mc = V.MemID.IndexOf(mid0);

        // A failed parse leaves the value at 0 (the out default), so a blank or malformed field
        // becomes zero rather than raising an error.
        float cw; float.TryParse(incw.text.ToString(), out cw);
        float tp; float.TryParse(intp.text.ToString(), out tp);
        float eg; float.TryParse(ineg.text.ToString(), out eg);
        float e1; float.TryParse(ine1.text.ToString(), out e1);
        float e2; float.TryParse(ine2.text.ToString(), out e2);
        float w0; float.TryParse(inw0.text.ToString(), out w0);
        float db; float.TryParse(indb.text.ToString(), out db);
        float g0; float.TryParse(ing0.text.ToString(), out g0);
        float p0; float.TryParse(inp0.text.ToString(), out p0);
        float e0; float.TryParse(ine0.text.ToString(), out e0);
        int n0; int.TryParse(inn0.text.ToString(), out n0);
        float L1; float.TryParse(inL1.text.ToString(), out L1);
        float g1; float.TryParse(ing1.text.ToString(), out g1);
        float p1; float.TryParse(inp1.text.ToString(), out p1);
        int n1; int.TryParse(inn1.text.ToString(), out n1);
        float L2; float.TryParse(inL2.text.ToString(), out L2);
        float g2; float.TryParse(ing2.text.ToString(), out g2);
        float p2; float.TryParse(inp2.text.ToString(), out p2);
        int n2; int.TryParse(inn2.text.ToString(), out n2);
        float g3; float.TryParse(ing3.text.ToString(), out g3);
        float p3; float.TryParse(inp3.text.ToString(), out p3);
        int n3; int.TryParse(inn3.text.ToString(), out n3);
        float tc; float.TryParse(intc.text.ToString(), out tc);
        float wc; float.TryParse(inwc.text.ToString(), out wc);
        // When isUnit is false the lengths are taken as inches and converted to millimetres, so
        // only millimetres are stored; the counts n0 to n3 are not scaled.
        if (V.isUnit == false)
        {
            cw *= 25.4f; tp *= 25.4f; eg *= 25.4f; e1 *= 25.4f;
            e2 *= 25.4f; w0 *= 25.4f; db *= 25.4f; g0 *= 25.4f;
            p0 *= 25.4f; e0 *= 25.4f; L1 *= 25.4f; g1 *= 25.4f;
            p1 *= 25.4f; L2 *= 25.4f; g2 *= 25.4f; p2 *= 25.4f;
            g3 *= 25.4f; p3 *= 25.4f; tc *= 25.4f; wc *= 25.4f;
        }
        // Dropdown indices start at 0, so adding 1 stores 1-based section and material codes.
        int sc = listCAngle.value + 1;
        int matbolt = listMatBolt.value + 1;
        int matpl = listMatPL.value + 1;
        int matweld = listMatWeld.value + 1;
        int Corner = 0;
        if (ckCorner.isOn) { Corner = 1; }
        int Long = 0;
        if (ckLong.isOn) { Long = 1; }
        // Flip is a sign, either 1 or -1, and later multiplies ck0 and cz0 in the AddWrap0 call.
        int Flip = 1;
        if (ckFlip.isOn) { Flip = -1; }
        int cp = 0;
        if (ckCPlate.isOn) { cp = 1; }
        int Bolted0 = 0;
        if (ckBolted0.isOn) { Bolted0 = 1; }
        int Bolted1 = 0;
        if (ckBolted1.isOn) { Bolted1 = 1; }
        int Bolted2 = 0;
        if (ckBolted2.isOn) { Bolted2 = 1; }
        int WrapLink = listWrapLink.value;
        V.inMode.text = "Link =" + WrapLink.ToString();
        int ClawA = 0;
        if (ckClaw.isOn) { ClawA = 1; }
        int clawangle = listClawAngle.value + 1;
        // An HSS bracing cannot be bolted to the gusset, so the method stops with a message before
        // any check or change is made.
        if (V.SType[V.MSection[mc] - 1] == "HSS" && Bolted0 > 0)
        {
            txtMessage.text = "if bracing is HSS, connection for bracing with gusset plate must be welding...";
            t = null;
            V = null;
            return;
        }

        int SwapWP;
        // ExChangeMember can rewrite mid1 and mid2 through ref, and it returns the end numbers,
        // base point, sizes and the SwapWP flag used below.
        if (ExChangeMember(mid0, ref mid1, ref mid2, WrapLink, out en0, out en1, out en2, out P00, out R00, out V00, out H0, out SwapWP) == false)
        { V = null; return; }
        // When the two members were swapped, the bolting flags are swapped as well so that Bolted1
        // and Bolted2 still follow mid1 and mid2.
        if (SwapWP > 0)
        {
            int bolt = Bolted1;
            Bolted1 = Bolted2;
            Bolted2 = bolt;
        }
        if (CkBBInter(mid0, mid1, mid2, SwapWP, sc, cp, P00, en0, en1, en2, Bolted0, Bolted1, Bolted2, V00, H0, tp, L1, L2, eg, e1, e2, p1, p2, n1, n2, e0, p0, n0, ClawA, clawangle, g3, p3, n3, out Rf, out m, out t, out float cg, out float ch, out float ck, out float cc, out float cd, out float cs, out float cz, out int bz, out int ci, out int cd0, out int cg0, out int ch0, out int ck0, out int cz0, out P11, out P22, out Pr1) == false)
        {
            V = null;
            t = null;
            return;
        }
        // The duplicate check comes last among the checks, and returning here leaves all WP lists
        // untouched.
        if (CheckExisitingWrap(mid0, mid1, mid2) == true)
        {
            V.txtAlert.text = "Connection could not be added to the exisitng one";
            V.AlertPanel.SetActive(true);
            V = null;
            t = null;
            return;
        }
        // Every WP list gets exactly one entry, so one index picks out the same wrap in all of
        // them; WPID receives the incremented maxWPID.
        WPMatBolt.Add(matbolt);
        WPMatPL.Add(matpl);
        WPMatWeld.Add(matweld);
        WPSection.Add(sc);
        WPCorner.Add(Corner);
        WPFlip.Add(Flip);
        WPLong.Add(Long);
        WPcw.Add(cw);
        WPtp.Add(tp);
        WPeg.Add(eg);
        WPe1.Add(e1);
        WPe2.Add(e2);
        WPw0.Add(w0);
        WPdb.Add(db);
        WPg0.Add(g0);
        WPp0.Add(p0);
        WPe0.Add(e0);
        WPn0.Add(n0);
        WPL1.Add(L1);
        WPg1.Add(g1);
        WPp1.Add(p1);
        WPn1.Add(n1);
        WPL2.Add(L2);
        WPg2.Add(g2);
        WPp2.Add(p2);
        WPn2.Add(n2);
        WPClaw.Add(ClawA);
        WPClawSection.Add(clawangle);
        WPg3.Add(g3);
        WPp3.Add(p3);
        WPn3.Add(n3);
        WPConPL.Add(cp);
        WPtc.Add(tc);
        WPwc.Add(wc);
        WPBracing.Add(mid0);
        WPEnd0.Add(en0);
        WPBeam1.Add(mid1);
        WPEnd1.Add(en1);
        WPBeam2.Add(mid2);
        WPEnd2.Add(en2);
        WPBolted0.Add(Bolted0);
        WPBolted1.Add(Bolted1);
        WPBolted2.Add(Bolted2);
        WPLink.Add(WrapLink);
        maxWPID++;
        WPID.Add(maxWPID);
        NWraps = NWraps + 1;
        NWrapsL = NWrapsL + 1;

        // For W bracing, m from CkBBInter is extended by the bolt band plus 10. For example, a
        // bolted claw with e0=40, n3=3 and p3=75 adds 80+150+10=240.
        if (V.SType[V.MSection[mc] - 1] == "W")
        {
            if (ClawA > 0)
            {
                if (Bolted0 > 0)
                { m = m + (2f * e0 + (n3 - 1) * p3) + 10f; }
                else
                { m = m + p3 + 10f; }
            }
            else if (ClawA < 1 && cp > 0 && Rf == "X")
            {
                if (Bolted0 > 0)
                { m = m + (2f * e0 + (n0 - 1) * p0) + 10f; }
                else
                { m = m + p0 + 10f; }
            }
            else { m = m + 10f; }
            // End 1 stores the negated, rounded offset in LOff and the other end stores it in
            // ROff.
            if (en0 == 1)
            { V.LOff[mc] = -Mathf.Round(m); }
            else
            { V.ROff[mc] = -Mathf.Round(m); }
        }
        else
        {
            if (en0 == 1)
            { V.LOff[mc] = -Mathf.Round(m); }
            else
            { V.ROff[mc] = -Mathf.Round(m); }
        }

        if (V.SType[V.MSection[mc] - 1] == "W" && cp < 1 && ClawA < 1)
        {
            ModifyObject M = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
            // Wband is the length of the bolt group plus 10, for example 2·40+(2−1)·70+10=160; a
            // welded connection uses p0+10 instead.
            float Wband = 2f * e0 + (n0 - 1) * p0 + 10f;
            if (Bolted0 < 1) { Wband = p0 + 10f; }
            // Temp11 is half the difference between bs and ws for the bracing section.
            float Temp11 = (V.bs[V.MSection[mc] - 1].Value - V.ws[V.MSection[mc] - 1].Value) / 2f;//width of strap - web width
            // The index from iExistCope is stored as the positive block for the connected end.
            int iii = M.iExistCope(Mathf.Round(Wband), Mathf.Round(Temp11));
            if (en0 == 1)
            { V.LBlockP[mc] = iii; }
            else
            { V.RBlockP[mc] = iii; }
        }
        // For HSS an Rf of "X" stores the index in the N block array and any other value uses the
        // P array.
        if (V.SType[V.MSection[mc] - 1] == "HSS")//hollow section has different gusset plate for corner
        {
            ModifyObject M = GameObject.Find("Main Camera").GetComponent<ModifyObject>();
            int iii = M.iExistCope(Mathf.Round(p0), Mathf.Round(tp));
            if (en0 == 1)
            {
                if (Rf == "X") { V.LBlockN[mc] = iii; }
                else { V.LBlockP[mc] = iii; }
            }
            else
            {
                if (Rf == "X") { V.RBlockN[mc] = iii; }
                else { V.RBlockP[mc] = iii; }
            }
        }

        DrawObject D = GameObject.Find("Main Camera").GetComponent<DrawObject>();
        GetPoints GP = GameObject.Find("Main Camera").GetComponent<GetPoints>();
        // The bracing is refreshed only after its offset and block indices on V have been set.
        GP.GetMXYZ(mid0);
        D.DrawMember(mid0); D.DrawGridline(mid0);
        // The wrap is labelled "GWP-" plus the new ID.
        AddWrap0(mid0, mid1, mid2, sc, cp, en0, en1, en2, Bolted0, Bolted1, Bolted2, cw, tp, eg, e1, e2, db, g0, p0, e0, n0, L1, g1, p1, n1, L2, g2, p2, n2, Rf, t, cg, ch, ck, cc, cd, cs, cz, bz, ci, cd0, cg0, ch0, Flip * ck0, Flip * cz0, tc, wc, ClawA, clawangle, g3, p3, n3, P11, P22, Pr1, matbolt, matpl, Corner, Long, P00, "GWP-" + maxWPID.ToString(), true);
        // The view is saved only after the lists, the View arrays and the drawing have all been
        // updated.
        V.SaveView();
        V = null;
    }
}
