/*
 * Widens, reorders and recolours objects held in the parallel per-object arrays and selection
 * lists of the View component on the "Main Camera" object. SelRelatedObjs works in three phases.
 * It first turns the group strings of selected plates, holes, bolts and welds into keys through
 * AddSelList. It then selects every object whose key CkSelList finds. Last, it follows ID links
 * between kinds, such as member to joint or load to member. ReOrderObjects pairs, for each kind,
 * an iSelected helper that finds a later selected slot with an Exchange helper that swaps every
 * listed field between two slots, so flagged objects gather at the front and are counted as
 * locked. The colour handlers share the static lockColor and View.selColor, which is why Start
 * settles the lock colour before the selection colour and each handler turns away a choice that
 * clashes with the other.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Most methods look up View, DrawObject or GetPoints on the GameObject named "Main Camera" each
/// time they run instead of caching them. That object and those components must therefore exist
/// whenever a method is called. GameObject.Find returns null when no object has that name, and the
/// GetComponent call made on that null then throws.
/// </summary>
public class LockModel : MonoBehaviour {
	/// <summary>
	/// Palette index used for locked objects. Because it is static, every instance shares it. It
	/// starts at 61, SetLockColor rewrites it and SetSelectedColor reads it so that the selection
	/// colour sits on a different index.
	/// </summary>
	public static int lockColor=61;
	/// <summary>
	/// Dropdown whose option index is the palette index for locked objects. popListLockColor fills
	/// it with 256 entries so that value and index match, and bnLockColor only shows the resulting
	/// colour on its Image.
	/// </summary>
	public Dropdown listLockColor;
	public Button bnLockColor;
    /// <summary>
    /// Same pairing of dropdown and button as the lock controls, here for the colour View uses for
    /// selected objects.
    /// </summary>
    public Dropdown listSelColor;
    public Button bnSelColor;

	/// <summary>
	/// Each list is filled before its value is assigned so that indices 61 and 1 refer to existing
	/// options. The lock colour is settled first because SetSelectedColor compares its own choice
	/// against lockColor.
	/// </summary>
	void Start() {
		popListLockColor();
        // After this, SetLockColor ends with lockColor at 61 whichever branch it takes, since 61
        // is also its fallback when the colour clashes with View.selColor.
        listLockColor.value = 61;
        SetLockColor();
        popListSelColor();
        // Index 1 differs from the lock index 61 fixed just above, so SetSelectedColor takes its
        // normal branch and View.selColor becomes the palette colour at index 1.
        listSelColor.value = 1;
        SetSelectedColor();
    }
    /// <summary>
    /// Adds the pair (iType, jNum) to the two parallel lists unless that exact pair is already
    /// present, so the lists act as a set of group keys in which entry i of each list forms one
    /// key. A zero or negative iType is ignored; this is how group strings that matched none of the
    /// known tokens drop out. The scan is linear, so each add costs the current list length.
    /// Example: with key (2,12) stored, adding (2,12) changes nothing, while (2,13) or (4,12)
    /// appends a new entry to both lists.
    /// </summary>
    public void AddSelList(List<int> listSelGType, List<int> listSelGNum, int iType, int jNum)
    {
        bool chk = false;
        if (iType <= 0) return;
        if(listSelGType.Count>0)
        {
            // Type and number must match at the same index. A match on only one of them counts as
            // a different key, because (2,12) and (2,13) are separate groups.
            for(int i=0; i<listSelGType.Count;i++)
            {
                if (listSelGType[i] == iType && listSelGNum[i] == jNum)
                {
                    chk = true;
                    break;
                }
            }
        }
        // Both lists are appended together, which keeps them the same length so that index i
        // always pairs a type with its number.
        if (!chk)
        {
            listSelGType.Add(iType);
            listSelGNum.Add(jNum);
        }
    }
    /// <summary>
    /// Reports whether (iType, jNum) is one of the keys AddSelList stored, using the same pairwise
    /// scan. An iType of zero or less yields false straight away, so an object whose group string
    /// matched no token never counts as part of a selected group.
    /// </summary>
    public bool CkSelList(List<int> listSelGType, List<int> listSelGNum, int iType, int jNum)
    {
        bool chk = false;
        // An empty key list also leads to false, since the loop below does not run.
        if (iType <= 0) return chk;
        if (listSelGType.Count > 0)
        {
            for (int i = 0; i < listSelGType.Count; i++)
            {
                if (listSelGType[i] == iType && listSelGNum[i] == jNum)
                {
                    chk = true;
                    break;
                }
            }
        }
        return chk;
    }
    /// <summary>
    /// Widens the current selection in View in place and returns nothing. Phase one reads the group
    /// strings (GMP, GHole, GSBolt, GWeld, GABolt) of the misc plates, holes, shear bolts, welds
    /// and anchor bolts already selected and turns each into a (type, number) key. Phase two walks
    /// every object of those five kinds and selects each one whose key was collected. Phase three
    /// follows stored ID links between kinds. Every addition checks IndexOf first, so this method
    /// never adds an ID that is already listed, and it sets the matching Select flag for the same
    /// slot.
    /// </summary>
    public void SelRelatedObjs()
    {
        // All object arrays, ID lists, Select flags and Sel lists used below belong to this one
        // View instance, and the method edits them directly.
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        string GStr;
        string[] Gsub;
        // Parallel key lists local to this call: entry i of listSelGType together with entry i of
        // listSelGNum forms one group key.
        List<int> listSelGType = new List<int>();
        listSelGType.Clear();
        List<int> listSelGNum = new List<int>();
        listSelGNum.Clear();
        int i;
        int j;
        // Phase one for misc plates. SelMP holds plate IDs, not slots, so IndexOf on MPID turns
        // each ID back into the array slot that GMP shares.
        if (view.SelMP.Count>0)
        {
            for(i=0; i<view.SelMP.Count;i++)
            {
                j = view.SelMP[i];
                int k = view.MPID.IndexOf(j);
                // Only strings containing an uppercase G are parsed. Any other string carries no
                // group and adds no key.
                if(view.GMP[k].Contains("G"))
                {
                    GStr = view.GMP[k];
                    // The string is read as token, '-', number. Gsub[1] is the text between the
                    // first and a possible second '-', so "GBMC-12" gives iType 2 and jNum 12. A
                    // string without '-' has no Gsub[1] and the indexing throws, as int.Parse also
                    // does on text that is not an integer.
                    Gsub = GStr.Split('-');
                    int iType=0;
                    int jNum;
                    // In this else-if chain the first token found decides iType, so if a string
                    // held two tokens the earlier test would win. A string with none of the tokens
                    // keeps iType 0, and AddSelList then skips it.
                    if (GStr.Contains("GSTIFF")) iType = 1;
                    else if (GStr.Contains("GBMC")) iType = 2;
                    else if (GStr.Contains("GWMC")) iType = 3;
                    else if (GStr.Contains("GEPL")) iType = 4;
                    else if (GStr.Contains("GSTAB")) iType = 5;
                    else if (GStr.Contains("GSESTAB")) iType = 6;
                    else if (GStr.Contains("GCA")) iType = 7;
                    else if (GStr.Contains("GCPS")) iType = 8;
                    else if (GStr.Contains("GEPS")) iType = 9;
                    else if (GStr.Contains("GBPL")) iType = 10;
                    else if (GStr.Contains("GWP")) iType = 11;
                    else if (GStr.Contains("GVB1")) iType = 12;
                    else if (GStr.Contains("GCVN")) iType = 13;
                    else if (GStr.Contains("GGIRT")) iType = 14;
                    else if (GStr.Contains("GPURLIN")) iType = 15;
                    else if (GStr.Contains("GDIAG")) iType = 16;
                    else if (GStr.Contains("GHMC")) iType = 17;
                    // Trim lets spaces around the number pass; "GEPL- 7 " still yields 7.
                    jNum = int.Parse(Gsub[1].Trim());
                    // Keys from every kind go into the same two lists, so a plate and a weld that
                    // produce equal keys are treated as one group in phase two.
                    AddSelList(listSelGType, listSelGNum, iType, jNum);
                }
            }
        }
        // Holes use a narrower token set than misc plates. There is no GSTIFF, GWMC, GGIRT,
        // GPURLIN or GHMC test, so a hole string carrying only one of those leaves iType at 0 and
        // adds no key.
        if (view.SelHole.Count > 0)
        {
            for (i = 0; i < view.SelHole.Count; i++)
            {
                j = view.SelHole[i];
                int k = view.HoleID.IndexOf(j);
                if (view.GHole[k].Contains("G"))
                {
                    GStr = view.GHole[k];
                    Gsub = GStr.Split('-');
                    int iType = 0;
                    int jNum;
                    // These are separate if statements rather than an else-if chain, so when
                    // several tokens appear in one string the last matching test sets iType.
                    if (GStr.Contains("GBMC")) iType = 2;
                    if (GStr.Contains("GEPL")) iType = 4;
                    if (GStr.Contains("GSTAB")) iType = 5;
                    if (GStr.Contains("GSESTAB")) iType = 6;
                    if (GStr.Contains("GCA")) iType = 7;
                    if (GStr.Contains("GCPS")) iType = 8;
                    if (GStr.Contains("GEPS")) iType = 9;
                    if (GStr.Contains("GBPL")) iType = 10;
                    if (GStr.Contains("GWP")) iType = 11;
                    if (GStr.Contains("GVB1")) iType = 12;
                    if (GStr.Contains("GCVN")) iType = 13;
                    if (GStr.Contains("GDIAG")) iType = 16;
                    jNum = int.Parse(Gsub[1].Trim());
                    AddSelList(listSelGType, listSelGNum, iType, jNum);
                }
            }
        }
        // Shear bolts use the hole token set without GBPL, again as separate ifs where the last
        // match wins.
        if (view.SelSB.Count > 0)
        {
            for (i = 0; i < view.SelSB.Count; i++)
            {
                j = view.SelSB[i];
                int k = view.SBID.IndexOf(j);
                if (view.GSBolt[k].Contains("G"))
                {
                    GStr = view.GSBolt[k];
                    Gsub = GStr.Split('-');
                    int iType = 0;
                    int jNum;
                    if (GStr.Contains("GBMC")) iType = 2;
                    if (GStr.Contains("GEPL")) iType = 4;
                    if (GStr.Contains("GSTAB")) iType = 5;
                    if (GStr.Contains("GSESTAB")) iType = 6;
                    if (GStr.Contains("GCA")) iType = 7;
                    if (GStr.Contains("GCPS")) iType = 8;
                    if (GStr.Contains("GEPS")) iType = 9;
                    if (GStr.Contains("GWP")) iType = 11;
                    if (GStr.Contains("GVB1")) iType = 12;
                    if (GStr.Contains("GCVN")) iType = 13;
                    if (GStr.Contains("GDIAG")) iType = 16;
                    jNum = int.Parse(Gsub[1].Trim());
                    AddSelList(listSelGType, listSelGNum, iType, jNum);
                }
            }
        }
        // Welds have their own token set. GWMC, GEPL and GHMC share type numbers 3, 4 and 17 with
        // misc plates, while GHTY, GHKN and GHKT map to 18, 19 and 20, which no other kind
        // produces.
        if (view.SelWeld.Count > 0)
        {
            for (i = 0; i < view.SelWeld.Count; i++)
            {
                j = view.SelWeld[i];
                int k = view.WeldID.IndexOf(j);
                if (view.GWeld[k].Contains("G"))
                {
                    GStr = view.GWeld[k];
                    Gsub = GStr.Split('-');
                    int iType = 0;
                    int jNum;
                    // Because types 18 to 20 come only from welds, keys with those types can match
                    // only welds in phase two.
                    if (GStr.Contains("GWMC")) iType = 3;
                    else if (GStr.Contains("GEPL")) iType = 4;
                    else if (GStr.Contains("GHMC")) iType = 17;
                    else if (GStr.Contains("GHTY")) iType = 18;
                    else if (GStr.Contains("GHKN")) iType = 19;
                    else if (GStr.Contains("GHKT")) iType = 20;
                    jNum = int.Parse(Gsub[1].Trim());
                    AddSelList(listSelGType, listSelGNum, iType, jNum);
                }
            }
        }
        // Anchor bolts recognise only GBPL, mapped to 10 as misc plates and holes also map it, so
        // a selected anchor bolt in such a group pulls in plates and holes with the same number.
        if (view.SelAB.Count > 0)
        {
            for (i = 0; i < view.SelAB.Count; i++)
            {
                j = view.SelAB[i];
                int k = view.ABID.IndexOf(j);
                if (view.GABolt[k].Contains("G"))
                {
                    GStr = view.GABolt[k];
                    Gsub = GStr.Split('-');
                    int iType = 0;
                    int jNum;
                    // Any other anchor bolt group string keeps iType 0 and is ignored by
                    // AddSelList.
                    if (GStr.Contains("GBPL")) iType = 10;
                    jNum = int.Parse(Gsub[1].Trim());
                    AddSelList(listSelGType, listSelGNum, iType, jNum);
                }
            }
        }
        // Phase two: every misc plate is parsed with the same chain as in phase one, not only the
        // selected ones, and is selected when its key was collected. Example: a selected weld with
        // "GEPL-3" gives key (4,3), and any plate whose GMP contains GEPL with number 3 becomes
        // selected too.
        if (view.NMiscPlates > 0)
        {
            for (i = 0; i < view.NMiscPlates; i++)
            {
                // Here the loop index is itself the array slot, so no ID lookup is needed before
                // reading GMP.
                if (view.GMP[i].Contains("G"))
                {
                    GStr = view.GMP[i];
                    Gsub = GStr.Split('-');
                    int iType = 0;
                    int jNum;
                    if (GStr.Contains("GSTIFF")) iType = 1;
                    else if (GStr.Contains("GBMC")) iType = 2;
                    else if (GStr.Contains("GWMC")) iType = 3;
                    else if (GStr.Contains("GEPL")) iType = 4;
                    else if (GStr.Contains("GSTAB")) iType = 5;
                    else if (GStr.Contains("GSESTAB")) iType = 6;
                    else if (GStr.Contains("GCA")) iType = 7;
                    else if (GStr.Contains("GCPS")) iType = 8;
                    else if (GStr.Contains("GEPS")) iType = 9;
                    else if (GStr.Contains("GBPL")) iType = 10;
                    else if (GStr.Contains("GWP")) iType = 11;
                    else if (GStr.Contains("GVB1")) iType = 12;
                    else if (GStr.Contains("GCVN")) iType = 13;
                    else if (GStr.Contains("GGIRT")) iType = 14;
                    else if (GStr.Contains("GPURLIN")) iType = 15;
                    else if (GStr.Contains("GDIAG")) iType = 16;
                    else if (GStr.Contains("GHMC")) iType = 17;
                    jNum = int.Parse(Gsub[1].Trim());
                    // CkSelList also returns false for iType 0, so plates whose string matched no
                    // token stay unselected.
                    if (CkSelList(listSelGType, listSelGNum, iType, jNum))
                    {
                        j = view.MPID[i];
                        // The ID is appended only when missing, and MiscPLSelect is set for the
                        // same slot, so the ID list and the flag array describe the same
                        // selection.
                        if (view.SelMP.IndexOf(j) < 0) view.SelMP.Add(j);
                        view.MiscPLSelect[i] = true;
                    }
                }
            }
        }
        // Holes in phase two, tested against the same hole token set used in phase one.
        if (view.NHoles > 0)
        {
            for (i = 0; i < view.NHoles; i++)
            {
                if (view.GHole[i].Contains("G"))
                {
                    GStr = view.GHole[i];
                    Gsub = GStr.Split('-');
                    int iType = 0;
                    int jNum;
                    // An unmatched string leaves iType 0 and the hole is not selected.
                    if (GStr.Contains("GBMC")) iType = 2;
                    else if (GStr.Contains("GEPL")) iType = 4;
                    else if (GStr.Contains("GSTAB")) iType = 5;
                    else if (GStr.Contains("GSESTAB")) iType = 6;
                    else if (GStr.Contains("GCA")) iType = 7;
                    else if (GStr.Contains("GCPS")) iType = 8;
                    else if (GStr.Contains("GEPS")) iType = 9;
                    else if (GStr.Contains("GBPL")) iType = 10;
                    else if (GStr.Contains("GWP")) iType = 11;
                    else if (GStr.Contains("GVB1")) iType = 12;
                    else if (GStr.Contains("GCVN")) iType = 13;
                    else if (GStr.Contains("GDIAG")) iType = 16;
                    jNum = int.Parse(Gsub[1].Trim());
                    // A match adds the hole's ID to SelHole once and sets HoleSelect for the slot.
                    if (CkSelList(listSelGType, listSelGNum, iType, jNum))
                    {
                        j = view.HoleID[i];
                        if (view.SelHole.IndexOf(j) < 0) view.SelHole.Add(j);
                        view.HoleSelect[i] = true;
                    }
                }
            }
        }
        // Shear bolts in phase two, tested against the shear bolt token set from phase one.
        if (view.NSBolts > 0)
        {
            for (i = 0; i < view.NSBolts; i++)
            {
                if (view.GSBolt[i].Contains("G"))
                {
                    GStr = view.GSBolt[i];
                    Gsub = GStr.Split('-');
                    int iType = 0;
                    int jNum;
                    if (GStr.Contains("GBMC")) iType = 2;
                    else if (GStr.Contains("GEPL")) iType = 4;
                    else if (GStr.Contains("GSTAB")) iType = 5;
                    else if (GStr.Contains("GSESTAB")) iType = 6;
                    else if (GStr.Contains("GCA")) iType = 7;
                    else if (GStr.Contains("GCPS")) iType = 8;
                    else if (GStr.Contains("GEPS")) iType = 9;
                    else if (GStr.Contains("GWP")) iType = 11;
                    else if (GStr.Contains("GVB1")) iType = 12;
                    else if (GStr.Contains("GCVN")) iType = 13;
                    else if (GStr.Contains("GDIAG")) iType = 16;
                    jNum = int.Parse(Gsub[1].Trim());
                    // A match adds the bolt's ID to SelSB once and sets SBSelect for the slot.
                    if (CkSelList(listSelGType, listSelGNum, iType, jNum))
                    {
                        j = view.SBID[i];
                        if (view.SelSB.IndexOf(j) < 0) view.SelSB.Add(j);
                        view.SBSelect[i] = true;
                    }
                }
            }
        }
        // Welds in phase two, tested against the weld token set, including types 18 to 20.
        if (view.NWelds > 0)
        {
            for (i = 0; i < view.NWelds; i++)
            {
                if (view.GWeld[i].Contains("G"))
                {
                    GStr = view.GWeld[i];
                    Gsub = GStr.Split('-');
                    int iType = 0;
                    int jNum;
                    // The else-if order matches the weld chain in phase one, so the first token
                    // found decides.
                    if (GStr.Contains("GWMC")) iType = 3;
                    else if (GStr.Contains("GEPL")) iType = 4;
                    else if (GStr.Contains("GHMC")) iType = 17;
                    else if (GStr.Contains("GHTY")) iType = 18;
                    else if (GStr.Contains("GHKN")) iType = 19;
                    else if (GStr.Contains("GHKT")) iType = 20;
                    jNum = int.Parse(Gsub[1].Trim());
                    // A match adds the weld's ID to SelWeld once and sets WeldSelect for the slot.
                    if (CkSelList(listSelGType, listSelGNum, iType, jNum))
                    {
                        j = view.WeldID[i];
                        if (view.SelWeld.IndexOf(j) < 0) view.SelWeld.Add(j);
                        view.WeldSelect[i] = true;
                    }
                }
            }
        }
        // Anchor bolts in phase two; only GBPL strings can match.
        if (view.NABolts > 0)
        {
            for (i = 0; i < view.NABolts; i++)
            {
                if (view.GABolt[i].Contains("G"))
                {
                    GStr = view.GABolt[i];
                    Gsub = GStr.Split('-');
                    int iType = 0;
                    int jNum;
                    if (GStr.Contains("GBPL")) iType = 10;
                    jNum = int.Parse(Gsub[1].Trim());
                    // A match adds the bolt's ID to SelAB once and sets ABSelect for the slot.
                    if (CkSelList(listSelGType, listSelGNum, iType, jNum))
                    {
                        j = view.ABID[i];
                        if (view.SelAB.IndexOf(j) < 0) view.SelAB.Add(j);
                        view.ABSelect[i] = true;
                    }
                }
            }
        }
        // Phase three: each block follows one kind of ID link and appends to lists that later
        // blocks read. The sweep runs once, in this order, so items added by a block are expanded
        // only by blocks that come after it. This first block takes each selected weld symbol to
        // its weld.
        if (view.SelWS.Count > 0)
        {
            for (i = 0; i < view.SelWS.Count; i++)
            {
                int k = view.SelWS[i];
                // iWS is the slot of the selected symbol. WSNum at that slot holds the ID of the
                // weld the symbol belongs to, which is compared against WeldID.
                int iWS = view.WSID.IndexOf(k);
                if (view.NWelds > 0)
                {
                    for (int i2 = 0; i2 < view.NWelds; i2++)
                    {
                        int t = view.WeldID[i2];
                        // Every weld slot is checked, so if several slots held the same ID they
                        // would all be selected.
                        if (view.WSNum[iWS] == t)
                        {
                            if (view.SelWeld.IndexOf(t) < 0) view.SelWeld.Add(t);
                            view.WeldSelect[i2] = true;
                        }
                    }
                }
            }
        }
        // Reverse link: every symbol whose WSNum equals a selected weld's ID is selected. Because
        // this block comes after the previous one, a weld just reached through one symbol also
        // brings in its other symbols.
        if (view.SelWeld.Count > 0)
        {
            for (i = 0; i < view.SelWeld.Count; i++)
            {
                int k = view.SelWeld[i];
                if (view.NWSymbols > 0)
                {
                    for (int i2 = 0; i2 < view.NWSymbols; i2++)
                    {
                        // WSNum is compared with the weld ID itself, not with a slot index, so
                        // this link survives any reordering of either array.
                        if (view.WSNum[i2] == k)
                        {
                            j = view.WSID[i2];
                            if (view.SelWS.IndexOf(j) < 0) view.SelWS.Add(j);
                            view.WSSelect[i2] = true;
                        }
                    }
                }
            }
        }
        // Selected plates pull in the surface loads that sit on them and the joints named by their
        // corner fields.
        if (view.SelPL.Count > 0)
        {
            for (i = 0; i < view.SelPL.Count; i++)
            {
                int k = view.SelPL[i];
                int iPL = view.PLID.IndexOf(k);
                if (view.NSLoads > 0)
                {
                    for (int i2 = 0; i2 < view.NSLoads; i2++)
                    {
                        // SLPlate holds a plate ID, compared here with the selected ID k.
                        if (view.SLPlate[i2] == k)
                        {
                            j = view.SLID[i2];
                            if (view.SelSL.IndexOf(j) < 0) view.SelSL.Add(j);
                            view.SLSelect[i2] = true;
                        }
                    }
                }
                if (view.NJoints > 0)
                {
                    for (int i2 = 0; i2 < view.NJoints; i2++)
                    {
                        j = view.JtID[i2];
                        // PLJoint1 to PLJoint4 hold joint IDs. A joint is selected when it is any
                        // of the four, so a three-joint plate still matches on its first three.
                        if (view.PLJoint1[iPL] == j || view.PLJoint2[iPL] == j || view.PLJoint3[iPL] == j || view.PLJoint4[iPL] == j)
                        {
                            if (view.SelJt.IndexOf(j) < 0) view.SelJt.Add(j);
                            view.JSelect[i2] = true;
                        }
                    }
                }
            }
        }
        // Selected members pull in, by ID comparison, their two end joints, the concentrated and
        // distributed loads on them, the misc plates whose MiscMember names them and the holes
        // whose HoleMP names them. Joints reached here are later expanded to joint loads, and misc
        // plates and holes reached here are expanded by their own blocks further down.
        if (view.SelMem.Count > 0)
        {
            for (i = 0; i < view.SelMem.Count; i++)
            {
                int k = view.SelMem[i];
                int iMem = view.MemID.IndexOf(k);
                if (view.NJoints > 0)
                {
                    for (int i2 = 0; i2 < view.NJoints; i2++)
                    {
                        // LJoint and RJoint store joint IDs, matched against JtID.
                        if (view.LJoint[iMem] == view.JtID[i2] || view.RJoint[iMem] == view.JtID[i2])
                        {
                            j = view.JtID[i2];
                            if (view.SelJt.IndexOf(j) < 0) view.SelJt.Add(j);
                            view.JSelect[i2] = true;
                        }
                    }
                }
                if (view.NCLoads > 0)
                {
                    for (int i2 = 0; i2 < view.NCLoads; i2++)
                    {
                        // CLMember holds a member ID. It is compared with MemID at the selected
                        // slot, which equals k.
                        if (view.CLMember[i2] == view.MemID[iMem])
                        {
                            j = view.CLID[i2];
                            if (view.SelCL.IndexOf(j) < 0) view.SelCL.Add(j);
                            view.CLSelect[i2] = true;
                        }
                    }
                }
                if (view.NDLoads > 0)
                {
                    for (int i2 = 0; i2 < view.NDLoads; i2++)
                    {
                        // DLMember works the same way for distributed loads.
                        if (view.DLMember[i2] == view.MemID[iMem])
                        {
                            j = view.DLID[i2];
                            if (view.SelDL.IndexOf(j) < 0) view.SelDL.Add(j);
                            view.DLSelect[i2] = true;
                        }
                    }
                }
                if (view.NMiscPlates > 0)
                {
                    for (int i2 = 0; i2 < view.NMiscPlates; i2++)
                    {
                        // MiscMember holds the ID of the member a misc plate belongs to.
                        if (view.MiscMember[i2] == view.MemID[iMem])
                        {
                            j = view.MPID[i2];
                            if (view.SelMP.IndexOf(j) < 0) view.SelMP.Add(j);
                            view.MiscPLSelect[i2] = true;
                        }
                    }
                }
                if (view.NHoles > 0)
                {
                    for (int i2 = 0; i2 < view.NHoles; i2++)
                    {
                        // A positive HoleMP names a member ID. The blocks below compare it with a
                        // negated MPID instead, so the sign tells whether a member or a misc plate
                        // owns the hole.
                        if (view.HoleMP[i2] == view.MemID[iMem])
                        {
                            j = view.HoleID[i2];
                            if (view.SelHole.IndexOf(j) < 0) view.SelHole.Add(j);
                            view.HoleSelect[i2] = true;
                        }
                    }
                }
            }
        }
        // Selected joints, including those added by the plate and member blocks above, pull in the
        // joint loads whose JLJoint equals their ID.
        if (view.SelJt.Count > 0)
        {
            for (i = 0; i < view.SelJt.Count; i++)
            {
                int k = view.SelJt[i];
                int iJt = view.JtID.IndexOf(k);
                if (view.NJLoads > 0)
                {
                    for (int i2 = 0; i2 < view.NJLoads; i2++)
                    {
                        // JLJoint holds a joint ID; comparing with JtID at iJt gives the same
                        // value as k.
                        if (view.JLJoint[i2] == view.JtID[iJt])
                        {
                            j = view.JLID[i2];
                            if (view.SelJL.IndexOf(j) < 0) view.SelJL.Add(j);
                            view.JLSelect[i2] = true;
                        }
                    }
                }
            }
        }
        // Reverse link from selected joint loads to their joints. Joints added here come after the
        // joint-to-load block, so their other loads are not pulled in during this call.
        if (view.SelJL.Count > 0)
        {
            for (i = 0; i < view.SelJL.Count; i++)
            {
                int k = view.SelJL[i];
                int iJtLoad = view.JLID.IndexOf(k);
                if (view.NJoints > 0)
                {
                    for (int i2 = 0; i2 < view.NJoints; i2++)
                    {
                        // JLJoint at the load's slot is compared with every joint ID.
                        if (view.JLJoint[iJtLoad] == view.JtID[i2])
                        {
                            j = view.JtID[i2];
                            if (view.SelJt.IndexOf(j) < 0) view.SelJt.Add(j);
                            view.JSelect[i2] = true;
                        }
                    }
                }
            }
        }
        // Concentrated loads pull in their members. The member block has already run, so members
        // reached this way do not add their joints or loads in this call.
        if (view.SelCL.Count > 0)
        {
            for (i = 0; i < view.SelCL.Count; i++)
            {
                int k = view.SelCL[i];
                int iCL = view.CLID.IndexOf(k);
                if (view.NMembers > 0)
                {
                    for (int i2 = 0; i2 < view.NMembers; i2++)
                    {
                        if (view.CLMember[iCL] == view.MemID[i2])
                        {
                            j = view.MemID[i2];
                            if (view.SelMem.IndexOf(j) < 0) view.SelMem.Add(j);
                            view.MSelect[i2] = true;
                        }
                    }
                }
            }
        }
        // Distributed loads pull in their members, with the same single-pass limit as the block
        // above.
        if (view.SelDL.Count > 0)
        {
            for (i = 0; i < view.SelDL.Count; i++)
            {
                int k = view.SelDL[i];
                int iDL = view.DLID.IndexOf(k);
                if (view.NMembers > 0)
                {
                    for (int i2 = 0; i2 < view.NMembers; i2++)
                    {
                        if (view.DLMember[iDL] == view.MemID[i2])
                        {
                            j = view.MemID[i2];
                            if (view.SelMem.IndexOf(j) < 0) view.SelMem.Add(j);
                            view.MSelect[i2] = true;
                        }
                    }
                }
            }
        }
        // Selected misc plates, including those added by the member block, pull in their owning
        // member and the holes cut in them.
        if (view.SelMP.Count > 0)
        {
            for (i = 0; i < view.SelMP.Count; i++)
            {
                int k = view.SelMP[i];
                int iMP = view.MPID.IndexOf(k);
                if (view.NMembers > 0)
                {
                    for (int i2 = 0; i2 < view.NMembers; i2++)
                    {
                        // MiscMember at the plate's slot is matched against every member ID.
                        if (view.MiscMember[iMP] == view.MemID[i2])
                        {
                            j = view.MemID[i2];
                            if (view.SelMem.IndexOf(j) < 0) view.SelMem.Add(j);
                            view.MSelect[i2] = true;
                        }
                    }
                }
                if (view.NHoles > 0)
                {
                    for (int i2 = 0; i2 < view.NHoles; i2++)
                    {
                        // Holes in a misc plate store the plate ID negated. Example: plate ID 7
                        // matches holes whose HoleMP is -7, while HoleMP 7 would mean member 7.
                        if (view.HoleMP[i2] == -view.MPID[iMP])
                        {
                            j = view.HoleID[i2];
                            if (view.SelHole.IndexOf(j) < 0) view.SelHole.Add(j);
                            view.HoleSelect[i2] = true;
                        }
                    }
                }
            }
        }
        // Selected holes pull in their owner, which is either a member (positive HoleMP) or a misc
        // plate (negated ID); each hole matches at most one of the two loops unless IDs collide.
        if (view.SelHole.Count > 0)
        {
            for (i = 0; i < view.SelHole.Count; i++)
            {
                int k = view.SelHole[i];
                int iH = view.HoleID.IndexOf(k);
                if (view.NMembers > 0)
                {
                    for (int i2 = 0; i2 < view.NMembers; i2++)
                    {
                        // Positive HoleMP values can only equal member IDs here, given that the
                        // other loop negates MPID.
                        if (view.HoleMP[iH] == view.MemID[i2])
                        {
                            j = view.MemID[i2];
                            if (view.SelMem.IndexOf(j) < 0) view.SelMem.Add(j);
                            view.MSelect[i2] = true;
                        }
                    }
                }
                if (view.NMiscPlates > 0)
                {
                    for (int i2 = 0; i2 < view.NMiscPlates; i2++)
                    {
                        // Misc plates added here are not expanded to their members in this call,
                        // because the plate block has already run.
                        if (view.HoleMP[iH] == -view.MPID[i2])
                        {
                            j = view.MPID[i2];
                            if (view.SelMP.IndexOf(j) < 0) view.SelMP.Add(j);
                            view.MiscPLSelect[i2] = true;
                        }
                    }
                }
            }
        }
        // Last link: surface loads pull in their plates. These plates are not expanded to their
        // corner joints, since the plate block ran earlier.
        if (view.SelSL.Count > 0)
        {
            for (i = 0; i < view.SelSL.Count; i++)
            {
                int k = view.SelSL[i];
                int iSL = view.SLID.IndexOf(k);
                if (view.NPlates > 0)
                {
                    for (int i2 = 0; i2 < view.NPlates; i2++)
                    {
                        if (view.SLPlate[iSL] == view.PLID[i2])
                        {
                            j = view.PLID[i2];
                            if (view.SelPL.IndexOf(j) < 0) view.SelPL.Add(j);
                            view.PLSelect[i2] = true;
                        }
                    }
                }
            }
        }
        // The widened selection already lives in View's lists and flags; the locals are only
        // released here.
        listSelGType = null;
        listSelGNum = null;
        view = null;

    }
    /// <summary>
    /// Moves every object flagged as selected to the front of its kind's arrays, one kind after
    /// another, and turns the flag into locked status. Each such object is unselected, removed from
    /// its Sel list, has its On flag set true and is counted in the kind's NLock counter. The
    /// method returns the sum of all twenty NLock counters. The counters are incremented from
    /// whatever View already holds and are not reset here, so the result includes objects counted
    /// before this call.
    /// </summary>
    public int ReOrderObjects()
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int i;
        int j;
        int iJoint;
        int iMem;
        int iPlate;
        int iLine;
        int iText;
        int iDim;
        int iOct;
        int iAB;
        int iSB;
        int iWeld;
        int iWS;
        int iBar;
        int iTie;
        int iKT;
        int iJL;
        int iCL;
        int iDL;
        int iSL;
        int iMP;
        int iHole;
        int k;
        // Example with JSelect [F,T,F,T]. At i=0 the slot is unselected, iSelectedJoint(0) returns
        // 3, the two slots swap and both flags clear, giving [F,T,F,F]. At i=1 the flag is set and
        // is cleared in place. At i=2 no selected slot remains above it, the helper returns 0 and
        // the loop stops. The two selected joints now sit at slots 0 and 1, and NLockJoints has
        // grown by 2.
        if(view.NJoints>0)
        {
            for (i = 0; i < view.NJoints; i++)           //RE-Order joint numbers
            {
                // A selected joint already in slot i stays where it is; only its selection state
                // is cleared and it is counted.
                if (view.JSelect[i])
                {
                    // Each originally selected joint is counted exactly once, either here or after
                    // the swap below.
                    view.NLockJoints += 1;
                    k = view.JtID[i];
                    j = view.SelJt.IndexOf(k);
                    // Removal keeps SelJt in step with JSelect, which is cleared on the next line.
                    if (j >= 0) view.SelJt.RemoveAt(j);
                    view.JSelect[i] = false;
                    view.JOn[i] = true;
                    continue;
                }
                // The helper returns the last selected slot above i, not the first, so the front
                // block does not keep the original relative order of the selected joints.
                iJoint = iSelectedJoint(i);
                // 0 means none, because the helper searches only slots above i and so can never
                // return slot 0. Stopping here leaves no selected joint behind, since slot i is
                // unselected and nothing above it is.
                if (iJoint <= 0) break;
                // Whole records move, IDs included, so links kept as joint IDs elsewhere, such as
                // member end joints, plate corners and joint loads, still point at the same
                // joints.
                ExchangeJointij(i, iJoint);
                // The joint now in slot i came from a selected slot, so it is counted here; the
                // exchange has already cleared its flag.
                view.NLockJoints += 1;
            }
        }
        // Members follow the same scheme as joints, with a geometry call after every kept or moved
        // member.
        if (view.NMembers > 0)
        {
            // GetPoints is fetched once for this block and reused for every call inside the loop.
            GetPoints getpts = GameObject.Find("Main Camera").GetComponent<GetPoints>();
            for (i = 0; i < view.NMembers; i++)           //RE-Order member numbers
            {
                if (view.MSelect[i])
                {
                    view.NLockMembers += 1;
                    k = view.MemID[i];
                    j = view.SelMem.IndexOf(k);
                    if (j >= 0) view.SelMem.RemoveAt(j);
                    view.MSelect[i] = false;
                    view.MOn[i] = true;
                    // GetMXYZ receives the member's ID, not its slot, and is also called for
                    // members that stay in place.
                    getpts.GetMXYZ(k);
                    continue;
                }

                iMem = iSelectedMember(i);
                if (iMem <= 0) break;
                ExchangeMemberij(i, iMem);
                view.NLockMembers += 1;
                // Both swapped slots changed contents, so GetMXYZ is called with the IDs now
                // stored at i and at iMem.
                getpts.GetMXYZ(view.MemID[i]);
                getpts.GetMXYZ(view.MemID[iMem]);

            }
            getpts = null;
        }
        // Plates use the same scheme with no extra calls after a move. Surface loads hold plate
        // IDs in SLPlate, so they stay linked.
        if (view.NPlates > 0)
        {
            for (i = 0; i < view.NPlates; i++)           //RE-Order plate numbers
            {
                if (view.PLSelect[i])
                {
                    view.NLockPlates += 1;
                    k = view.PLID[i];
                    j = view.SelPL.IndexOf(k);
                    if (j >= 0) view.SelPL.RemoveAt(j);
                    view.PLSelect[i] = false;
                    view.PLOn[i] = true;
                    continue;
                }
                iPlate = iSelectedPlate(i);
                if (iPlate <= 0) break;
                ExchangePlateij(i, iPlate);
                view.NLockPlates += 1;
            }
        }
        // Lines: LineSelect and SelLine take the roles that JSelect and SelJt have for joints.
        if (view.NLines > 0)
        {
            for (i = 0; i < view.NLines; i++)           //RE-Order line numbers
            {
                if (view.LineSelect[i])
                {
                    view.NLockLines += 1;
                    k = view.LineID[i];
                    j = view.SelLine.IndexOf(k);
                    if (j >= 0) view.SelLine.RemoveAt(j);
                    view.LineSelect[i] = false;
                    view.LineOn[i] = true;
                    continue;
                }
                iLine = iSelectedLine(i);
                if (iLine <= 0) break;
                ExchangeLineij(i, iLine);
                view.NLockLines += 1;
            }
        }
        // Texts: TxtSelect and SelText hold the selection, and a move swaps the text string with
        // its placement.
        if (view.NTexts > 0)
        {
            for (i = 0; i < view.NTexts; i++)           //RE-Order text numbers
            {
                if (view.TxtSelect[i])
                {
                    view.NLockTexts += 1;
                    k = view.TextID[i];
                    j = view.SelText.IndexOf(k);
                    if (j >= 0) view.SelText.RemoveAt(j);
                    view.TxtSelect[i] = false;
                    view.TxtOn[i] = true;
                    continue;
                }
                iText = iSelectedText(i);
                if (iText <= 0) break;
                ExchangeTextij(i,iText);
                view.NLockTexts += 1;
            }
        }
        // Dimensions: DimSelect and SelDim hold the selection.
        if (view.NDimens > 0)
        {
            for (i = 0; i < view.NDimens; i++)           //RE-Order dimension numbers
            {
                if (view.DimSelect[i])
                {
                    view.NLockDimens += 1;
                    k = view.DimID[i];
                    j = view.SelDim.IndexOf(k);
                    if (j >= 0) view.SelDim.RemoveAt(j);
                    view.DimSelect[i] = false;
                    view.DimOn[i] = true;
                    continue;
                }
                iDim = iSelectedDim(i);
                if (iDim <= 0) break;
                ExchangeDimij(i, iDim);
                view.NLockDimens += 1;
            }
        }
        // Octagons: OctSelect and SelOct hold the selection.
        if (view.NOcts > 0)
        {
            for (i = 0; i < view.NOcts; i++)           //RE-Order Octagon numbers
            {
                if (view.OctSelect[i])
                {
                    view.NLockOcts += 1;
                    k = view.OctID[i];
                    j = view.SelOct.IndexOf(k);
                    if (j >= 0) view.SelOct.RemoveAt(j);
                    view.OctSelect[i] = false;
                    view.OctOn[i] = true;
                    continue;
                }
                iOct = iSelectedOct(i);
                if (iOct <= 0) break;
                ExchangeOctij(i, iOct);
                view.NLockOcts += 1;
            }
        }
        // Anchor bolts: moving a bolt also moves its GABolt group string, so SelRelatedObjs still
        // sees the right key per ID.
        if (view.NABolts > 0)
        {
            for (i = 0; i < view.NABolts; i++)           //RE-Order Anchor Bolt numbers
            {
                if (view.ABSelect[i])
                {
                    view.NLockABolts += 1;
                    k = view.ABID[i];
                    j = view.SelAB.IndexOf(k);
                    if (j >= 0) view.SelAB.RemoveAt(j);
                    view.ABSelect[i] = false;
                    view.ABOn[i] = true;
                    continue;
                }
                iAB = iSelectedABolt(i);
                if (iAB <= 0) break;
                ExchangeABoltij(i, iAB);
                view.NLockABolts += 1;
            }
        }
        // Shear bolts: the GSBolt group string moves with each bolt record.
        if (view.NSBolts > 0)
        {
            for (i = 0; i < view.NSBolts; i++)           //RE-Order Shear Bolt numbers
            {
                if (view.SBSelect[i])
                {
                    view.NLockSBolts += 1;
                    k = view.SBID[i];
                    j = view.SelSB.IndexOf(k);
                    if (j >= 0) view.SelSB.RemoveAt(j);
                    view.SBSelect[i] = false;
                    view.SBOn[i] = true;
                    continue;
                }
                iSB = iSelectedSBolt(i);
                if (iSB <= 0) break;
                ExchangeSBoltij(i, iSB);
                view.NLockSBolts += 1;
            }
        }
        // Welds: symbols refer to welds by ID through WSNum, so moving weld records here leaves
        // those links intact.
        if (view.NWelds > 0)
        {
            for (i = 0; i < view.NWelds; i++)           //RE-Order Weld numbers
            {
                if (view.WeldSelect[i])
                {
                    view.NLockWelds += 1;
                    k = view.WeldID[i];
                    j = view.SelWeld.IndexOf(k);
                    if (j >= 0) view.SelWeld.RemoveAt(j);
                    view.WeldSelect[i] = false;
                    view.WeldOn[i] = true;
                    continue;
                }
                iWeld = iSelectedWeld(i);
                if (iWeld <= 0) break;
                ExchangeWeldij(i, iWeld);
                view.NLockWelds += 1;
            }
        }
        // Weld symbols come after welds, and WSNum moves with each symbol.
        if (view.NWSymbols > 0)
        {
            for (i = 0; i < view.NWSymbols; i++)           //RE-Order Weld Symbol numbers
            {
                if (view.WSSelect[i])
                {
                    view.NLockWSymbols += 1;
                    k = view.WSID[i];
                    j = view.SelWS.IndexOf(k);
                    if (j >= 0) view.SelWS.RemoveAt(j);
                    view.WSSelect[i] = false;
                    view.WSOn[i] = true;
                    continue;
                }
                iWS = iSelectedWSymbol(i);
                if (iWS <= 0) break;
                ExchangeWSymbolij(i, iWS);
                view.NLockWSymbols += 1;
            }
        }
        // Rebars: BarSelect and SelBar hold the selection.
        if (view.NBars > 0)
        {
            for (i = 0; i < view.NBars; i++)           //RE-Order rebar numbers
            {
                if (view.BarSelect[i])
                {
                    view.NLockBars += 1;
                    k = view.BarID[i];
                    j = view.SelBar.IndexOf(k);
                    if (j >= 0) view.SelBar.RemoveAt(j);
                    view.BarSelect[i] = false;
                    view.BarOn[i] = true;
                    continue;
                }
                iBar = iSelectedBar(i);
                if (iBar <= 0) break;
                ExchangeBarij(i,iBar);
                view.NLockBars += 1;
            }
        }
        // Ties: TieSelect and SelTie hold the selection.
        if (view.NTies > 0)
        {
            for (i = 0; i < view.NTies; i++)           //RE-Order tie numbers
            {
                if (view.TieSelect[i])
                {
                    view.NLockTies += 1;
                    k = view.TieID[i];
                    j = view.SelTie.IndexOf(k);
                    if (j >= 0) view.SelTie.RemoveAt(j);
                    view.TieSelect[i] = false;
                    view.TieOn[i] = true;
                    continue;
                }
                iTie = iSelectedTie(i);
                if (iTie <= 0) break;
                ExchangeTieij(i,iTie);
                view.NLockTies += 1;
            }
        }
        // KT objects follow the member pattern: GetPoints is fetched once and GetKTXYZ is called
        // by ID for every kept or moved object.
        if (view.NKTs > 0)
        {
            GetPoints kt = GameObject.Find("Main Camera").GetComponent<GetPoints>();
            for (i = 0; i < view.NKTs; i++)           //RE-Order KT numbers
            {
                if (view.KTSelect[i])
                {
                    view.NLockKTs += 1;
                    k = view.KTID[i];
                    j = view.SelKT.IndexOf(k);
                    if (j >= 0) view.SelKT.RemoveAt(j);
                    view.KTSelect[i] = false;
                    view.KTOn[i] = true;
                    // Kept in place, yet GetKTXYZ is still called for its ID.
                    kt.GetKTXYZ(k);
                    continue;
                }
                iKT = iSelectedKT(i);
                if (iKT <= 0) break;
                ExchangeKTij(i,iKT);
                view.NLockKTs += 1;
                // Both IDs affected by the swap are passed to GetKTXYZ, first the one now at i,
                // then the one at iKT.
                k = view.KTID[i];
                kt.GetKTXYZ(k);
                k = view.KTID[iKT];
                kt.GetKTXYZ(k);
            }
            kt = null;
        }
        // Joint loads are handled after joints; JLJoint holds joint IDs, so the earlier joint
        // reorder does not break their links.
        if (view.NJLoads > 0)
        {
            for (i = 0; i < view.NJLoads; i++)           //RE-Order joint load numbers
            {
                if (view.JLSelect[i])
                {
                    view.NLockJLoads += 1;
                    k = view.JLID[i];
                    j = view.SelJL.IndexOf(k);
                    if (j >= 0) view.SelJL.RemoveAt(j);
                    view.JLSelect[i] = false;
                    view.JLOn[i] = true;
                    continue;
                }
                iJL = iSelectedJLoad(i);
                if (iJL <= 0) break;
                ExchangeJLoadij(i, iJL);
                view.NLockJLoads += 1;
            }
        }
        // Concentrated loads keep their member link through CLMember, which holds an ID and moves
        // with the load.
        if (view.NCLoads > 0)
        {
            for (i = 0; i < view.NCLoads; i++)           //RE-Order concentrated load numbers
            {
                if (view.CLSelect[i])
                {
                    view.NLockCLoads += 1;
                    k = view.CLID[i];
                    j = view.SelCL.IndexOf(k);
                    if (j >= 0) view.SelCL.RemoveAt(j);
                    view.CLSelect[i] = false;
                    view.CLOn[i] = true;
                    continue;
                }
                iCL = iSelectedCLoad(i);
                if (iCL <= 0) break;
                ExchangeCLoadij(i, iCL);
                view.NLockCLoads += 1;
            }
        }
        // Distributed loads keep their member link through DLMember in the same way.
        if (view.NDLoads > 0)
        {
            for (i = 0; i < view.NDLoads; i++)           //RE-Order distributed load numbers
            {
                if (view.DLSelect[i])
                {
                    view.NLockDLoads += 1;
                    k = view.DLID[i];
                    j = view.SelDL.IndexOf(k);
                    if (j >= 0) view.SelDL.RemoveAt(j);
                    view.DLSelect[i] = false;
                    view.DLOn[i] = true;
                    continue;
                }
                iDL = iSelectedDLoad(i);
                if (iDL <= 0) break;
                ExchangeDLoadij(i, iDL);
                view.NLockDLoads += 1;
            }
        }
        // Surface loads keep their plate link through SLPlate.
        if (view.NSLoads > 0)
        {
            for (i = 0; i < view.NSLoads; i++)           //RE-Order surface load numbers
            {
                if (view.SLSelect[i])
                {
                    view.NLockSLoads += 1;
                    k = view.SLID[i];
                    j = view.SelSL.IndexOf(k);
                    if (j >= 0) view.SelSL.RemoveAt(j);
                    view.SLSelect[i] = false;
                    view.SLOn[i] = true;
                    continue;
                }
                iSL = iSelectedSLoad(i);
                if (iSL <= 0) break;
                ExchangeSLoadij(i, iSL);
                view.NLockSLoads += 1;
            }
        }
        // Misc plates follow the member pattern, with GetMiscPXYZ called by plate ID for every
        // kept or moved plate.
        if (view.NMiscPlates > 0)
        {
            GetPoints mp = GameObject.Find("Main Camera").GetComponent<GetPoints>();
            for (i = 0; i < view.NMiscPlates; i++)           //RE-Order misc. plates numbers
            {
                if (view.MiscPLSelect[i])
                {
                    view.NLockMiscPlates += 1;
                    k = view.MPID[i];
                    j = view.SelMP.IndexOf(k);
                    if (j >= 0) view.SelMP.RemoveAt(j);
                    view.MiscPLSelect[i] = false;
                    view.MiscPLOn[i] = true;
                    // Even a plate that stays in place is passed to GetMiscPXYZ.
                    mp.GetMiscPXYZ(view.MPID[i]);
                    continue;
                }
                iMP = iSelectedMiscPlate(i);
                if (iMP <= 0) break;
                ExchangeMiscPlateij(i, iMP);
                view.NLockMiscPlates += 1;
                mp.GetMiscPXYZ(view.MPID[i]);
                mp.GetMiscPXYZ(view.MPID[iMP]);
            }
            mp = null;
        }
        // Holes come after misc plates, and GetHoleXYZ is called by ID for each kept or moved
        // hole.
        if (view.NHoles > 0)
        {
            GetPoints hole = GameObject.Find("Main Camera").GetComponent<GetPoints>();
            for (i = 0; i < view.NHoles; i++)           //RE-Order holes numbers
            {
                if (view.HoleSelect[i])
                {
                    view.NLockHoles += 1;
                    k = view.HoleID[i];
                    j = view.SelHole.IndexOf(k);
                    if (j >= 0) view.SelHole.RemoveAt(j);
                    view.HoleSelect[i] = false;
                    view.HoleOn[i] = true;
                    hole.GetHoleXYZ(k);
                    continue;
                }
                iHole = iSelectedHole(i);
                if (iHole <= 0) break;
                ExchangeHoleij(i, iHole);
                view.NLockHoles += 1;
                k = view.HoleID[i];
                hole.GetHoleXYZ(k);
                k = view.HoleID[iHole];
                hole.GetHoleXYZ(k);
            }
            hole = null;
        }
        // Sum over all twenty kinds. It is nonzero whenever any counter in View is nonzero, even
        // if nothing was selected in this call.
        int iChange = view.NLockJLoads + view.NLockCLoads + view.NLockDLoads + view.NLockSLoads + 
                        view.NLockJoints + view.NLockMembers + view.NLockPlates + view.NLockMiscPlates + 
                        view.NLockSBolts + view.NLockWelds + view.NLockWSymbols + 
                        view.NLockABolts + view.NLockBars + view.NLockTies + view.NLockOcts +
                        view.NLockTexts + view.NLockLines + view.NLockDimens + view.NLockKTs + view.NLockHoles;

        // Only the local reference is released; all changes are already stored in View.
        view = null;
        return iChange;
    }
    /// <summary>
    /// Returns the highest slot above i whose JSelect flag is set, or 0 when there is none. 0 can
    /// stand for none because the search starts at i+1 and never reaches slot 0. Example: with 5
    /// joints flagged at slots 2 and 4, iSelectedJoint(0) returns 4 and iSelectedJoint(4) returns
    /// 0.
    /// </summary>
    private int iSelectedJoint(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        // When i is the last slot or beyond, the range above i is empty and 0 is returned without
        // scanning.
        if (view.NJoints > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NJoints; i2++)
            {
                // Overwriting j on each hit leaves the last match, not the first.
                if (view.JSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Swaps joint records i and j field by field (ID, coordinates, label flag) so each slot holds
    /// one consistent joint. Afterwards both IDs are taken out of SelJt, both flags are cleared and
    /// both are made On; these state fields are reset, not swapped. Any per-joint array added to
    /// View has to be swapped here as well, or its values would stay with the slot and end up
    /// paired with another joint's ID.
    /// </summary>
    private void ExchangeJointij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.JtID[i];
        view.JtID[i] = view.JtID[j];
        view.JtID[j] = iTemp;
        float fTemp = view.JX[i];
        view.JX[i] = view.JX[j];
        view.JX[j] = fTemp;
        float fTemp1 = view.JY[i];
        view.JY[i] = view.JY[j];
        view.JY[j] = fTemp1;
        float fTemp2 = view.JZ[i];
        view.JZ[i] = view.JZ[j];
        view.JZ[j] = fTemp2;
        bool bTemp = view.JLabelOn[i];
        view.JLabelOn[i] = view.JLabelOn[j];
        view.JLabelOn[j] = bTemp;
        // The IDs are read back after the swap. Because both are removed, the order of the two
        // removals does not matter; for each ID only the first entry IndexOf finds is removed.
        iTemp = view.JtID[i];
        int k = view.SelJt.IndexOf(iTemp);
        if (k >= 0) view.SelJt.RemoveAt(k);
        iTemp = view.JtID[j];
        k = view.SelJt.IndexOf(iTemp);
        if (k >= 0) view.SelJt.RemoveAt(k);
        // Clearing both flags is what lets ReOrderObjects count the moved joint once and then
        // treat slot j as unselected.
        view.JSelect[i] = false;
        view.JSelect[j] = false;
        view.JOn[i] = true;
        view.JOn[j] = true;
        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over MSelect and NMembers, returning 0 when no member above i
    /// is selected.
    /// </summary>
    private int iSelectedMember(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NMembers > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NMembers; i2++)
            {
                if (view.MSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Swaps every listed member field between slots i and j: ID, section, end joint IDs, offsets,
    /// eccentricities, angle, end codes, colour, skew, slope, cope and block values and tag flags,
    /// then MAngx to MLen0a, MNormal, the 1 and 2 sets of MAxial, MVx, MVy, MMx, MMy and MTz, and
    /// MLabel. MSelect and MOn are reset for both slots rather than swapped. End joints are stored
    /// as joint IDs, so the joint reorder that runs before this stays valid.
    /// </summary>
    private void ExchangeMemberij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.MemID[i];
        view.MemID[i] = view.MemID[j];
        view.MemID[j] = iTemp;
        iTemp = view.MSection[i];
        view.MSection[i] = view.MSection[j];
        view.MSection[j] = iTemp;
        iTemp = view.LJoint[i];
        view.LJoint[i] = view.LJoint[j];
        view.LJoint[j] = iTemp;
        iTemp = view.RJoint[i];
        view.RJoint[i] = view.RJoint[j];
        view.RJoint[j] = iTemp;
        float fTemp = view.LOff[i];
        view.LOff[i] = view.LOff[j];
        view.LOff[j] = fTemp;
        float fTemp1 = view.ROff[i];
        view.ROff[i] = view.ROff[j];
        view.ROff[j] = fTemp1;
        float fTemp2 = view.Eccx[i];
        view.Eccx[i] = view.Eccx[j];
        view.Eccx[j] = fTemp2;
        float fTemp3 = view.Eccy[i];
        view.Eccy[i] = view.Eccy[j];
        view.Eccy[j] = fTemp3;
        float fTemp4 = view.MAngle[i];
        view.MAngle[i] = view.MAngle[j];
        view.MAngle[j] = fTemp4;
        iTemp = view.LEndR[i];
        view.LEndR[i] = view.LEndR[j];
        view.LEndR[j] = iTemp;
        iTemp = view.REndR[i];
        view.REndR[i] = view.REndR[j];
        view.REndR[j] = iTemp;
        iTemp = view.MColor[i];
        view.MColor[i] = view.MColor[j];
        view.MColor[j] = iTemp;
        float fTemp5 = view.LSkew[i];
        view.LSkew[i] = view.LSkew[j];
        view.LSkew[j] = fTemp5;
        float fTemp6 = view.RSkew[i];
        view.RSkew[i] = view.RSkew[j];
        view.RSkew[j] = fTemp6;
        float fTemp7 = view.LSlope[i];
        view.LSlope[i] = view.LSlope[j];
        view.LSlope[j] = fTemp7;
        float fTemp8 = view.RSlope[i];
        view.RSlope[i] = view.RSlope[j];
        view.RSlope[j] = fTemp8;
        int iTemp1 = view.LCopeT[i];
        view.LCopeT[i] = view.LCopeT[j];
        view.LCopeT[j] = iTemp1;
        int iTemp2 = view.LCopeB[i];
        view.LCopeB[i] = view.LCopeB[j];
        view.LCopeB[j] = iTemp2;
        int iTemp3 = view.RCopeT[i];
        view.RCopeT[i] = view.RCopeT[j];
        view.RCopeT[j] = iTemp3;
        int iTemp4 = view.RCopeB[i];
        view.RCopeB[i] = view.RCopeB[j];
        view.RCopeB[j] = iTemp4;
        int iTemp5 = view.LBlockN[i];
        view.LBlockN[i] = view.LBlockN[j];
        view.LBlockN[j] = iTemp5;
        int iTemp6 = view.LBlockP[i];
        view.LBlockP[i] = view.LBlockP[j];
        view.LBlockP[j] = iTemp6;
        int iTemp7 = view.RBlockN[i];
        view.RBlockN[i] = view.RBlockN[j];
        view.RBlockN[j] = iTemp7;
        int iTemp8 = view.RBlockP[i];
        view.RBlockP[i] = view.RBlockP[j];
        view.RBlockP[j] = iTemp8;
        bool bTemp = view.MTagOn[i];
        view.MTagOn[i] = view.MTagOn[j];
        view.MTagOn[j] = bTemp;
        bool bTemp1 = view.MSectOn[i];
        view.MSectOn[i] = view.MSectOn[j];
        view.MSectOn[j] = bTemp1;
        // This selection cleanup sits between swaps. Its place does not matter, since it touches
        // only SelMem, MSelect and MOn, which no swap uses.
        iTemp = view.MemID[i];
        int k = view.SelMem.IndexOf(iTemp);
        if (k >= 0) view.SelMem.RemoveAt(k);
        iTemp = view.MemID[j];
        k = view.SelMem.IndexOf(iTemp);
        if (k >= 0) view.SelMem.RemoveAt(k);
        view.MSelect[i] = false;
        view.MSelect[j] = false;
        view.MOn[i] = true;
        view.MOn[j] = true;
        // The remaining fields are swapped after the reset; any new per-member array in View has
        // to be added to this list.
        float fTemp9 = view.MAngx[i];
        view.MAngx[i] = view.MAngx[j];
        view.MAngx[j] = fTemp9;
        float fTemp10 = view.MAngy[i];
        view.MAngy[i] = view.MAngy[j];
        view.MAngy[j] = fTemp10;
        float fTemp11 = view.MAngz[i];
        view.MAngz[i] = view.MAngz[j];
        view.MAngz[j] = fTemp11;
        float fTemp12 = view.MX0[i];
        view.MX0[i] = view.MX0[j];
        view.MX0[j] = fTemp12;
        float fTemp13 = view.MY0[i];
        view.MY0[i] = view.MY0[j];
        view.MY0[j] = fTemp13;
        float fTemp14 = view.MZ0[i];
        view.MZ0[i] = view.MZ0[j];
        view.MZ0[j] = fTemp14;
        float fTemp15 = view.MLen0[i];
        view.MLen0[i] = view.MLen0[j];
        view.MLen0[j] = fTemp15;
        float fTemp16 = view.MLen0a[i];
        view.MLen0a[i] = view.MLen0a[j];
        view.MLen0a[j] = fTemp16;
        int iTemp16 = view.MNormal[i];
        view.MNormal[i] = view.MNormal[j];
        view.MNormal[j] = iTemp16;
        float fTemp17 = view.MAxial1[i];
        view.MAxial1[i] = view.MAxial1[j];
        view.MAxial1[j] = fTemp17;
        float fTemp18 = view.MVx1[i];
        view.MVx1[i] = view.MVx1[j];
        view.MVx1[j] = fTemp18;
        float fTemp19 = view.MVy1[i];
        view.MVy1[i] = view.MVy1[j];
        view.MVy1[j] = fTemp19;
        float fTemp20 = view.MMx1[i];
        view.MMx1[i] = view.MMx1[j];
        view.MMx1[j] = fTemp20;
        float fTemp21 = view.MMy1[i];
        view.MMy1[i] = view.MMy1[j];
        view.MMy1[j] = fTemp21;
        float fTemp22 = view.MTz1[i];
        view.MTz1[i] = view.MTz1[j];
        view.MTz1[j] = fTemp22;
        float fTemp23 = view.MAxial2[i];
        view.MAxial2[i] = view.MAxial2[j];
        view.MAxial2[j] = fTemp23;
        float fTemp24 = view.MVx2[i];
        view.MVx2[i] = view.MVx2[j];
        view.MVx2[j] = fTemp24;
        float fTemp25 = view.MVy2[i];
        view.MVy2[i] = view.MVy2[j];
        view.MVy2[j] = fTemp25;
        float fTemp26 = view.MMx2[i];
        view.MMx2[i] = view.MMx2[j];
        view.MMx2[j] = fTemp26;
        float fTemp27 = view.MMy2[i];
        view.MMy2[i] = view.MMy2[j];
        view.MMy2[j] = fTemp27;
        float fTemp28 = view.MTz2[i];
        view.MTz2[i] = view.MTz2[j];
        view.MTz2[j] = fTemp28;
        int iTemp28 = view.MLabel[i];
        view.MLabel[i] = view.MLabel[j];
        view.MLabel[j] = iTemp28;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over PLSelect and NPlates.
    /// </summary>
    private int iSelectedPlate(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NPlates > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NPlates; i2++)
            {
                if (view.PLSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Swaps the plate record between slots i and j: ID, type, UpY, four corner joint IDs and their
    /// offsets, colour, tag and type flags and PLDirect. The corner fields hold joint IDs, as
    /// SelRelatedObjs compares them with JtID, so they stay valid after the joint reorder.
    /// </summary>
    private void ExchangePlateij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.PLID[i];
        view.PLID[i] = view.PLID[j];
        view.PLID[j] = iTemp;
        int iTemp1 = view.PLType[i];
        view.PLType[i] = view.PLType[j];
        view.PLType[j] = iTemp1;
        float fTemp = view.UpY[i];
        view.UpY[i] = view.UpY[j];
        view.UpY[j] = fTemp;
        int iTemp2 = view.PLJoint1[i];
        view.PLJoint1[i] = view.PLJoint1[j];
        view.PLJoint1[j] = iTemp2;
        int iTemp3 = view.PLJoint2[i];
        view.PLJoint2[i] = view.PLJoint2[j];
        view.PLJoint2[j] = iTemp3;
        int iTemp4 = view.PLJoint3[i];
        view.PLJoint3[i] = view.PLJoint3[j];
        view.PLJoint3[j] = iTemp4;
        int iTemp5 = view.PLJoint4[i];
        view.PLJoint4[i] = view.PLJoint4[j];
        view.PLJoint4[j] = iTemp5;
        float fTemp1 = view.PLOff1[i];
        view.PLOff1[i] = view.PLOff1[j];
        view.PLOff1[j] = fTemp1;
        float fTemp2 = view.PLOff2[i];
        view.PLOff2[i] = view.PLOff2[j];
        view.PLOff2[j] = fTemp2;
        float fTemp3 = view.PLOff3[i];
        view.PLOff3[i] = view.PLOff3[j];
        view.PLOff3[j] = fTemp3;
        float fTemp4 = view.PLOff4[i];
        view.PLOff4[i] = view.PLOff4[j];
        view.PLOff4[j] = fTemp4;
        int iTemp6 = view.PLColor[i];
        view.PLColor[i] = view.PLColor[j];
        view.PLColor[j] = iTemp6;
        bool bTemp = view.PLTagOn[i];
        view.PLTagOn[i] = view.PLTagOn[j];
        view.PLTagOn[j] = bTemp;
        bool bTemp1 = view.PLTypeOn[i];
        view.PLTypeOn[i] = view.PLTypeOn[j];
        view.PLTypeOn[j] = bTemp1;
        // Both plate IDs leave SelPL, and their flags are reset for both slots.
        iTemp = view.PLID[i];
        int k = view.SelPL.IndexOf(iTemp);
        if (k >= 0) view.SelPL.RemoveAt(k);
        iTemp = view.PLID[j];
        k = view.SelPL.IndexOf(iTemp);
        if (k >= 0) view.SelPL.RemoveAt(k);
        view.PLSelect[i] = false;
        view.PLSelect[j] = false;
        view.PLOn[i] = true;
        view.PLOn[j] = true;
        // PLDirect is swapped after the reset; the order does not matter because the two steps
        // touch different arrays.
        bool bTemp2 = view.PLDirect[i];
        view.PLDirect[i] = view.PLDirect[j];
        view.PLDirect[j] = bTemp2;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over MiscPLSelect and NMiscPlates.
    /// </summary>
    private int iSelectedMiscPlate(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NMiscPlates > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NMiscPlates; i2++)
            {
                if (view.MiscPLSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Swaps the misc plate record between slots i and j, including MiscMember (a member ID),
    /// placement and angle fields, colour, MiscPLWTL, the four cut groups a to d with their NC
    /// values, MPX0 to MPZ0, MPNormal, MiscAnglex and MiscAnglez, and MPLabel. MiscPLSelect and
    /// MiscPLOn are reset rather than swapped. Holes refer to their plate as a negated ID, so
    /// moving the plate does not unlink them.
    /// </summary>
    private void ExchangeMiscPlateij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.MPID[i];
        view.MPID[i] = view.MPID[j];
        view.MPID[j] = iTemp;
        int iTemp1 = view.MiscPLType[i];
        view.MiscPLType[i] = view.MiscPLType[j];
        view.MiscPLType[j] = iTemp1;
        int iTemp2 = view.MiscMember[i];
        view.MiscMember[i] = view.MiscMember[j];
        view.MiscMember[j] = iTemp2;
        int iTemp3 = view.MiscDirect[i];
        view.MiscDirect[i] = view.MiscDirect[j];
        view.MiscDirect[j] = iTemp3;
        float fTemp = view.MiscLoc[i];
        view.MiscLoc[i] = view.MiscLoc[j];
        view.MiscLoc[j] = fTemp;
        float fTemp1 = view.MiscEx[i];
        view.MiscEx[i] = view.MiscEx[j];
        view.MiscEx[j] = fTemp1;
        float fTemp2 = view.MiscEy[i];
        view.MiscEy[i] = view.MiscEy[j];
        view.MiscEy[j] = fTemp2;
        float fTemp3 = view.MiscAngle[i];
        view.MiscAngle[i] = view.MiscAngle[j];
        view.MiscAngle[j] = fTemp3;
        int iTemp4 = view.MiscColor[i];
        view.MiscColor[i] = view.MiscColor[j];
        view.MiscColor[j] = iTemp4;
        int iTemp5 = view.MiscPLWTL[i];
        view.MiscPLWTL[i] = view.MiscPLWTL[j];
        view.MiscPLWTL[j] = iTemp5;
        bool bTemp = view.MiscPLTypeOn[i];
        view.MiscPLTypeOn[i] = view.MiscPLTypeOn[j];
        view.MiscPLTypeOn[j] = bTemp;
        iTemp = view.MPID[i];
        int k = view.SelMP.IndexOf(iTemp);
        if (k >= 0) view.SelMP.RemoveAt(k);
        iTemp = view.MPID[j];
        k = view.SelMP.IndexOf(iTemp);
        if (k >= 0) view.SelMP.RemoveAt(k);
        view.MiscPLSelect[i] = false;
        view.MiscPLSelect[j] = false;
        view.MiscPLOn[i] = true;
        view.MiscPLOn[j] = true;
        float fTemp4 = view.MPX0[i];
        view.MPX0[i] = view.MPX0[j];
        view.MPX0[j] = fTemp4;
        float fTemp5 = view.MPY0[i];
        view.MPY0[i] = view.MPY0[j];
        view.MPY0[j] = fTemp5;
        float fTemp6 = view.MPZ0[i];
        view.MPZ0[i] = view.MPZ0[j];
        view.MPZ0[j] = fTemp6;
        int iTemp7 = view.MPCutTypea[i];
        view.MPCutTypea[i] = view.MPCutTypea[j];
        view.MPCutTypea[j] = iTemp7;
        float fTemp7 = view.MPCutax[i];
        view.MPCutax[i] = view.MPCutax[j];
        view.MPCutax[j] = fTemp7;
        float fTemp8 = view.MPCutaz[i];
        view.MPCutaz[i] = view.MPCutaz[j];
        view.MPCutaz[j] = fTemp8;
        int iTemp8 = view.MPCutTypeb[i];
        view.MPCutTypeb[i] = view.MPCutTypeb[j];
        view.MPCutTypeb[j] = iTemp8;
        float fTemp9 = view.MPCutbx[i];
        view.MPCutbx[i] = view.MPCutbx[j];
        view.MPCutbx[j] = fTemp9;
        float fTemp10 = view.MPCutbz[i];
        view.MPCutbz[i] = view.MPCutbz[j];
        view.MPCutbz[j] = fTemp10;
        int iTemp9 = view.MPCutTypec[i];
        view.MPCutTypec[i] = view.MPCutTypec[j];
        view.MPCutTypec[j] = iTemp9;
        float fTemp11 = view.MPCutcx[i];
        view.MPCutcx[i] = view.MPCutcx[j];
        view.MPCutcx[j] = fTemp11;
        float fTemp12 = view.MPCutcz[i];
        view.MPCutcz[i] = view.MPCutcz[j];
        view.MPCutcz[j] = fTemp12;
        int iTemp10 = view.MPCutTyped[i];
        view.MPCutTyped[i] = view.MPCutTyped[j];
        view.MPCutTyped[j] = iTemp10;
        float fTemp13 = view.MPCutdx[i];
        view.MPCutdx[i] = view.MPCutdx[j];
        view.MPCutdx[j] = fTemp13;
        float fTemp14 = view.MPCutdz[i];
        view.MPCutdz[i] = view.MPCutdz[j];
        view.MPCutdz[j] = fTemp14;
        float fTemp15 = view.MPCutNCx[i];
        view.MPCutNCx[i] = view.MPCutNCx[j];
        view.MPCutNCx[j] = fTemp15;
        float fTemp16 = view.MPCutNCz[i];
        view.MPCutNCz[i] = view.MPCutNCz[j];
        view.MPCutNCz[j] = fTemp16;
        int iTemp11 = view.MPNormal[i];
        view.MPNormal[i] = view.MPNormal[j];
        view.MPNormal[j] = iTemp11;
        float fTemp17 = view.MiscAnglex[i];
        view.MiscAnglex[i] = view.MiscAnglex[j];
        view.MiscAnglex[j] = fTemp17;
        float fTemp18 = view.MiscAnglez[i];
        view.MiscAnglez[i] = view.MiscAnglez[j];
        view.MiscAnglez[j] = fTemp18;
        // The group string moves with the plate, so SelRelatedObjs still finds each plate's key
        // under its ID after reordering.
        string sTemp = view.GMP[i];
        view.GMP[i] = view.GMP[j];
        view.GMP[j] = sTemp;
        int iTemp12 = view.MPLabel[i];
        view.MPLabel[i] = view.MPLabel[j];
        view.MPLabel[j] = iTemp12;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over HoleSelect and NHoles.
    /// </summary>
    private int iSelectedHole(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NHoles > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NHoles; i2++)
            {
                if (view.HoleSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Swaps the hole record between slots i and j: ID, type, owner, HoleFW, position, angle, the
    /// HoleP1 and HoleP2 vectors and the GHole group string. Selection flags are reset and HoleOn
    /// is set for both slots.
    /// </summary>
    private void ExchangeHoleij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.HoleID[i];
        view.HoleID[i] = view.HoleID[j];
        view.HoleID[j] = iTemp;
        int iTemp1 = view.HoleType[i];
        view.HoleType[i] = view.HoleType[j];
        view.HoleType[j] = iTemp1;
        // HoleMP carries the owner as a member ID or a negated misc plate ID and is swapped with
        // the rest of the record.
        int iTemp2 = view.HoleMP[i];
        view.HoleMP[i] = view.HoleMP[j];
        view.HoleMP[j] = iTemp2;
        int iTemp3 = view.HoleFW[i];
        view.HoleFW[i] = view.HoleFW[j];
        view.HoleFW[j] = iTemp3;
        float fTemp = view.HoleX[i];
        view.HoleX[i] = view.HoleX[j];
        view.HoleX[j] = fTemp;
        float fTemp1 = view.HoleZ[i];
        view.HoleZ[i] = view.HoleZ[j];
        view.HoleZ[j] = fTemp1;
        float fTemp2 = view.HoleAngle[i];
        view.HoleAngle[i] = view.HoleAngle[j];
        view.HoleAngle[j] = fTemp2;
        iTemp = view.HoleID[i];
        int k = view.SelHole.IndexOf(iTemp);
        if (k >= 0) view.SelHole.RemoveAt(k);
        iTemp = view.HoleID[j];
        k = view.SelHole.IndexOf(iTemp);
        if (k >= 0) view.SelHole.RemoveAt(k);
        view.HoleSelect[i] = false;
        view.HoleSelect[j] = false;
        view.HoleOn[i] = true;
        view.HoleOn[j] = true;
        // HoleTypeOn is set false for both slots instead of being swapped, so any exchange turns
        // off the type display of both holes involved.
        view.HoleTypeOn[i] = false;
        view.HoleTypeOn[j] = false;
        Vector3 V3Temp = view.HoleP1[i];
        view.HoleP1[i] = view.HoleP1[j];
        view.HoleP1[j] = V3Temp;
        Vector3 V3Temp1 = view.HoleP2[i];
        view.HoleP2[i] = view.HoleP2[j];
        view.HoleP2[j] = V3Temp1;
        string strTemp = view.GHole[i];
        view.GHole[i] = view.GHole[j];
        view.GHole[j] = strTemp;
        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over SLSelect and NSLoads.
    /// </summary>
    private int iSelectedSLoad(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NSLoads > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NSLoads; i2++)
            {
                if (view.SLSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Swaps surface load ID, SLPlate (a plate ID), SLBLC, SLDirect and SLValue between slots i and
    /// j, then resets selection and sets SLOn for both.
    /// </summary>
    private void ExchangeSLoadij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();        
        int iTemp = view.SLID[i];
        view.SLID[i] = view.SLID[j];
        view.SLID[j] = iTemp;
        int iTemp1 = view.SLPlate[i];
        view.SLPlate[i] = view.SLPlate[j];
        view.SLPlate[j] = iTemp1;
        int iTemp2 = view.SLBLC[i];
        view.SLBLC[i] = view.SLBLC[j];
        view.SLBLC[j] = iTemp2;
        int iTemp3 = view.SLDirect[i];
        view.SLDirect[i] = view.SLDirect[j];
        view.SLDirect[j] = iTemp3;
        float fTemp = view.SLValue[i];
        view.SLValue[i] = view.SLValue[j];
        view.SLValue[j] = fTemp;
        iTemp = view.SLID[i];
        int k = view.SelSL.IndexOf(iTemp);
        if (k >= 0) view.SelSL.RemoveAt(k);
        iTemp = view.SLID[j];
        k = view.SelSL.IndexOf(iTemp);
        if (k >= 0) view.SelSL.RemoveAt(k);
        view.SLSelect[i] = false;
        view.SLSelect[j] = false;
        view.SLOn[i] = true;
        view.SLOn[j] = true;
        
        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over DLSelect and NDLoads.
    /// </summary>
    private int iSelectedDLoad(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NDLoads > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NDLoads; i2++)
            {
                if (view.DLSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Saves every field of slot i first, copies slot j into i and then writes the saved values
    /// into j. This gives the same pairwise swap as the field-by-field form in ExchangeJointij.
    /// DLMember holds a member ID and moves with the load.
    /// </summary>
    private void ExchangeDLoadij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.DLID[i];
        int iTemp1 = view.DLMember[i];
        int iTemp2 = view.DLBLC[i];
        int iTemp3 = view.DLDirect[i];
        float fTemp = view.DLValue1[i];
        float fTemp1 = view.DLDist1[i];
        float fTemp2 = view.DLValue2[i];
        float fTemp3 = view.DLDist2[i];
        view.DLID[i] = view.DLID[j];
        view.DLMember[i] = view.DLMember[j];
        view.DLBLC[i] = view.DLBLC[j];
        view.DLDirect[i] = view.DLDirect[j];
        view.DLValue1[i] = view.DLValue1[j];
        view.DLDist1[i] = view.DLDist1[j];
        view.DLValue2[i] = view.DLValue2[j];
        view.DLDist2[i] = view.DLDist2[j];
        view.DLID[j] = iTemp;
        view.DLMember[j] = iTemp1;
        view.DLBLC[j] = iTemp2;
        view.DLDirect[j] = iTemp3;
        view.DLValue1[j] = fTemp;
        view.DLDist1[j] = fTemp1;
        view.DLValue2[j] = fTemp2;
        view.DLDist2[j] = fTemp3;
        iTemp = view.DLID[i];
        int k = view.SelDL.IndexOf(iTemp);
        if (k >= 0) view.SelDL.RemoveAt(k);
        iTemp = view.DLID[j];
        k = view.SelDL.IndexOf(iTemp);
        if (k >= 0) view.SelDL.RemoveAt(k);
        view.DLSelect[i] = false;
        view.DLSelect[j] = false;
        view.DLOn[i] = true;
        view.DLOn[j] = true;
        
        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over CLSelect and NCLoads.
    /// </summary>
    private int iSelectedCLoad(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NCLoads > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NCLoads; i2++)
            {
                if (view.CLSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Same save, copy, restore swap as ExchangeDLoadij, for CLID, CLMember, CLBLC, CLDirect,
    /// CLValue and CLDist; selection is reset and CLOn set for both slots.
    /// </summary>
    private void ExchangeCLoadij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.CLID[i];
        int iTemp1 = view.CLMember[i];
        int iTemp2 = view.CLBLC[i];
        int iTemp3 = view.CLDirect[i];
        float fTemp = view.CLValue[i];
        float fTemp1 = view.CLDist[i];
        view.CLID[i] = view.CLID[j];
        view.CLMember[i] = view.CLMember[j];
        view.CLBLC[i] = view.CLBLC[j];
        view.CLDirect[i] = view.CLDirect[j];
        view.CLValue[i] = view.CLValue[j];
        view.CLDist[i] = view.CLDist[j];
        view.CLID[j] = iTemp;
        view.CLMember[j] = iTemp1;
        view.CLBLC[j] = iTemp2;
        view.CLDirect[j] = iTemp3;
        view.CLValue[j] = fTemp;
        view.CLDist[j] = fTemp1;
        iTemp = view.CLID[i];
        int k = view.SelCL.IndexOf(iTemp);
        if (k >= 0) view.SelCL.RemoveAt(k);
        iTemp = view.CLID[j];
        k = view.SelCL.IndexOf(iTemp);
        if (k >= 0) view.SelCL.RemoveAt(k);
        view.CLSelect[i] = false;
        view.CLSelect[j] = false;
        view.CLOn[i] = true;
        view.CLOn[j] = true;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over JLSelect and NJLoads.
    /// </summary>
    private int iSelectedJLoad(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NJLoads > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NJLoads; i2++)
            {
                if (view.JLSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Save, copy, restore swap of joint load ID, JLJoint (a joint ID), JLBLC, JLDirect and
    /// JLValue, followed by the usual selection reset.
    /// </summary>
    private void ExchangeJLoadij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.JLID[i];
        int iTemp1 = view.JLJoint[i];
        int iTemp2 = view.JLBLC[i];
        int iTemp3 = view.JLDirect[i];
        float fTemp = view.JLValue[i];
        view.JLID[i] = view.JLID[j];
        view.JLJoint[i] = view.JLJoint[j];
        view.JLBLC[i] = view.JLBLC[j];
        view.JLDirect[i] = view.JLDirect[j];
        view.JLValue[i] = view.JLValue[j];
        view.JLID[j] = iTemp;
        view.JLJoint[j] = iTemp1;
        view.JLBLC[j] = iTemp2;
        view.JLDirect[j] = iTemp3;
        view.JLValue[j] = fTemp;
        iTemp = view.JLID[i];
        int k = view.SelJL.IndexOf(iTemp);
        if (k >= 0) view.SelJL.RemoveAt(k);
        iTemp = view.JLID[j];
        k = view.SelJL.IndexOf(iTemp);
        if (k >= 0) view.SelJL.RemoveAt(k);
        view.JLSelect[i] = false;
        view.JLSelect[j] = false;
        view.JLOn[i] = true;
        view.JLOn[j] = true;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over KTSelect and NKTs.
    /// </summary>
    private int iSelectedKT(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NKTs > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NKTs; i2++)
            {
                if (view.KTSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Swaps the KT record between slots i and j: ID, material and type, width, thickness, both end
    /// points, then KTX0 to KTLen0. The caller passes both IDs to GetKTXYZ afterwards.
    /// </summary>
    private void ExchangeKTij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.KTID[i];
        int iTemp1 = view.KTMatType[i];
        int iTemp2 = view.KTType[i];
        float fTemp = view.KTWidth[i];        
        float fTemp1 = view.KTThk[i];
        float fTemp2 = view.KTX1[i];
        float fTemp3 = view.KTY1[i];
        float fTemp4 = view.KTZ1[i];
        float fTemp5 = view.KTX2[i];
        float fTemp6 = view.KTY2[i];
        float fTemp7 = view.KTZ2[i];
        view.KTID[i] = view.KTID[j];
        view.KTMatType[i] = view.KTMatType[j];
        view.KTType[i] = view.KTType[j];
        view.KTWidth[i] = view.KTWidth[j];
        view.KTThk[i] = view.KTThk[j];
        view.KTX1[i] = view.KTX1[j];
        view.KTY1[i] = view.KTY1[j];
        view.KTZ1[i] = view.KTZ1[j];
        view.KTX2[i] = view.KTX2[j];
        view.KTY2[i] = view.KTY2[j];
        view.KTZ2[i] = view.KTZ2[j];
        view.KTID[j] = iTemp;
        view.KTMatType[j] = iTemp1;
        view.KTType[j] = iTemp2;
        view.KTWidth[j] = fTemp;
        view.KTThk[j] = fTemp1;
        view.KTX1[j] = fTemp2;
        view.KTY1[j] = fTemp3;
        view.KTZ1[j] = fTemp4;
        view.KTX2[j] = fTemp5;
        view.KTY2[j] = fTemp6;
        view.KTZ2[j] = fTemp7;
        iTemp = view.KTID[i];
        int k = view.SelKT.IndexOf(iTemp);
        if (k >= 0) view.SelKT.RemoveAt(k);
        iTemp = view.KTID[j];
        k = view.SelKT.IndexOf(iTemp);
        if (k >= 0) view.SelKT.RemoveAt(k);
        view.KTSelect[i] = false;
        view.KTSelect[j] = false;
        view.KTOn[i] = true;
        view.KTOn[j] = true;
        // These fields are swapped after the selection reset; they are separate arrays, so the
        // order has no effect on the result.
        float fTemp8 = view.KTX0[i]; 
        view.KTX0[i] = view.KTX0[j];
        view.KTX0[j] = fTemp8;
        float fTemp9 = view.KTY0[i];        
        view.KTY0[i] = view.KTY0[j];
        view.KTY0[j] = fTemp9;
        float fTemp10 = view.KTZ0[i];       
        view.KTZ0[i] = view.KTZ0[j];
        view.KTZ0[j] = fTemp10;
        float fTemp11 = view.KTAngx[i];
        view.KTAngx[i] = view.KTAngx[j];
        view.KTAngx[j] = fTemp11;
        float fTemp12 = view.KTAngy[i];
        view.KTAngy[i] = view.KTAngy[j];
        view.KTAngy[j] = fTemp12;
        float fTemp13 = view.KTAngz[i];
        view.KTAngz[i] = view.KTAngz[j];
        view.KTAngz[j] = fTemp13;
        float fTemp14 = view.KTLen0[i];
        view.KTLen0[i] = view.KTLen0[j];
        view.KTLen0[j] = fTemp14;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over TieSelect and NTies.
    /// </summary>
    private int iSelectedTie(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NTies > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NTies; i2++)
            {
                if (view.TieSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Save, copy, restore swap of the tie record, covering ID, material, the two db values, three
    /// points and the tag and diameter flags.
    /// </summary>
    private void ExchangeTieij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.TieID[i];
        int iTemp1 = view.MatTypeTie[i];
        float fTemp = view.Tiedb[i];
        float fTemp1 = view.TieMaxdb[i];
        float fTemp2 = view.TieX1[i];
        float fTemp3 = view.TieY1[i];
        float fTemp4 = view.TieZ1[i];
        float fTemp5 = view.TieX2[i];
        float fTemp6 = view.TieY2[i];
        float fTemp7 = view.TieZ2[i];
        float fTemp8 = view.TieX3[i];
        float fTemp9 = view.TieY3[i];
        float fTemp10 = view.TieZ3[i];
        bool bTemp = view.TieTagOn[i];
        bool bTemp1 = view.TieDiaOn[i];
        view.TieID[i] = view.TieID[j];
        view.MatTypeTie[i] = view.MatTypeTie[j];
        view.Tiedb[i] = view.Tiedb[j];
        view.TieMaxdb[i] = view.TieMaxdb[j];
        view.TieX1[i] = view.TieX1[j];
        view.TieY1[i] = view.TieY1[j];
        view.TieZ1[i] = view.TieZ1[j];
        view.TieX2[i] = view.TieX2[j];
        view.TieY2[i] = view.TieY2[j];
        view.TieZ2[i] = view.TieZ2[j];
        view.TieX3[i] = view.TieX3[j];
        view.TieY3[i] = view.TieY3[j];
        view.TieZ3[i] = view.TieZ3[j];
        view.TieTagOn[i] = view.TieTagOn[j];
        view.TieDiaOn[i] = view.TieDiaOn[j];
        view.TieID[j] = iTemp;
        view.MatTypeTie[j] = iTemp1;
        view.Tiedb[j] = fTemp;
        view.TieMaxdb[j] = fTemp1;
        view.TieX1[j] = fTemp2;
        view.TieY1[j] = fTemp3;
        view.TieZ1[j] = fTemp4;
        view.TieX2[j] = fTemp5;
        view.TieY2[j] = fTemp6;
        view.TieZ2[j] = fTemp7;
        view.TieX3[j] = fTemp8;
        view.TieY3[j] = fTemp9;
        view.TieZ3[j] = fTemp10;
        view.TieTagOn[j] = bTemp;
        view.TieDiaOn[j] = bTemp1;
        iTemp = view.TieID[i];
        int k = view.SelTie.IndexOf(iTemp);
        if (k >= 0) view.SelTie.RemoveAt(k);
        iTemp = view.TieID[j];
        k = view.SelTie.IndexOf(iTemp);
        if (k >= 0) view.SelTie.RemoveAt(k);
        view.TieSelect[i] = false;
        view.TieSelect[j] = false;
        view.TieOn[i] = true;
        view.TieOn[j] = true;
        // TieColor is swapped separately after the reset, so colour stays with the tie's ID.
        int iTemp2 = view.TieColor[i];
        view.TieColor[i] = view.TieColor[j];
        view.TieColor[j] = iTemp2;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over BarSelect and NBars.
    /// </summary>
    private int iSelectedBar(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NBars > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NBars; i2++)
            {
                if (view.BarSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Save, copy, restore swap of the rebar record, covering ID, material, angle, db, two end
    /// points, the BarHKA and BarHKL pairs and the tag and diameter flags, with BarColor swapped
    /// after the reset.
    /// </summary>
    private void ExchangeBarij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.BarID[i];
        int iTemp1 = view.MatTypeBar[i];
        float fTemp = view.BarAng[i];
        float fTemp1 = view.Bardb[i];
        float fTemp2 = view.BarX1[i];
        float fTemp3 = view.BarY1[i];
        float fTemp4 = view.BarZ1[i];
        float fTemp5 = view.BarX2[i];
        float fTemp6 = view.BarY2[i];
        float fTemp7 = view.BarZ2[i];
        float fTemp8 = view.BarHKA1[i];
        float fTemp9 = view.BarHKA2[i];
        float fTemp10 = view.BarHKL1[i];
        float fTemp11 = view.BarHKL2[i];
        bool bTemp1 = view.BarTagOn[i];
        bool bTemp2 = view.BarDiaOn[i];
        view.BarID[i] = view.BarID[j];
        view.MatTypeBar[i] = view.MatTypeBar[j];        
        view.BarAng[i] = view.BarAng[j];
        view.Bardb[i] = view.Bardb[j];
        view.BarX1[i] = view.BarX1[j];
        view.BarY1[i] = view.BarY1[j];
        view.BarZ1[i] = view.BarZ1[j];
        view.BarX2[i] = view.BarX2[j];
        view.BarY2[i] = view.BarY2[j];
        view.BarZ2[i] = view.BarZ2[j];
        view.BarHKA1[i] = view.BarHKA1[j];
        view.BarHKA2[i] = view.BarHKA2[j];
        view.BarHKL1[i] = view.BarHKL1[j];
        view.BarHKL2[i] = view.BarHKL2[j];
        view.BarTagOn[i] = view.BarTagOn[j];
        view.BarDiaOn[i] = view.BarDiaOn[j];
        view.BarID[j] = iTemp;
        view.MatTypeBar[j] = iTemp1;        
        view.BarAng[j] = fTemp;
        view.Bardb[j] = fTemp1;
        view.BarX1[j] = fTemp2;
        view.BarY1[j] = fTemp3;
        view.BarZ1[j] = fTemp4;
        view.BarX2[j] = fTemp5;
        view.BarY2[j] = fTemp6;
        view.BarZ2[j] = fTemp7;
        view.BarHKA1[j] = fTemp8;
        view.BarHKA2[j] = fTemp9;
        view.BarHKL1[j] = fTemp10;
        view.BarHKL2[j] = fTemp11;
        view.BarTagOn[j] = bTemp1;
        view.BarDiaOn[j] = bTemp2;
        iTemp = view.BarID[i];
        int k = view.SelBar.IndexOf(iTemp);
        if (k >= 0) view.SelBar.RemoveAt(k);
        iTemp = view.BarID[j];
        k = view.SelBar.IndexOf(iTemp);
        if (k >= 0) view.SelBar.RemoveAt(k);
        view.BarSelect[i] = false;
        view.BarSelect[j] = false;
        view.BarOn[i] = true;
        view.BarOn[j] = true;
        int iTemp3 = view.BarColor[i];
        view.BarColor[i] = view.BarColor[j];
        view.BarColor[j] = iTemp3;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over WeldSelect and NWelds.
    /// </summary>
    private int iSelectedWeld(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NWelds > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NWelds; i2++)
            {
                if (view.WeldSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Save, copy, restore swap of the weld record, covering ID, material, type, two end points,
    /// size, angle, face and the Double, Back, Round and Field flags, followed by the selection
    /// reset and the swap of colour and group string.
    /// </summary>
    private void ExchangeWeldij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.WeldID[i];
        int iTemp1 = view.MatTypeWeld[i];
        int iTemp2 = view.WeldType[i];
        float fTemp = view.WeldX1[i];
        float fTemp1 = view.WeldY1[i];
        float fTemp2 = view.WeldZ1[i];
        float fTemp3 = view.WeldX2[i];
        float fTemp4 = view.WeldY2[i];
        float fTemp5 = view.WeldZ2[i];
        float fTemp6 = view.WeldSize[i];
        float fTemp7 = view.WeldAng[i];
        int iTemp3 = view.WeldFace[i];
        bool bTemp1 = view.WeldDouble[i];
        bool bTemp2 = view.WeldBack[i];
        bool bTemp3 = view.WeldRound[i];
        bool bTemp4 = view.WeldField[i];
        view.WeldID[i] = view.WeldID[j];
        view.MatTypeWeld[i] = view.MatTypeWeld[j];
        view.WeldType[i] = view.WeldType[j];
        view.WeldX1[i] = view.WeldX1[j];
        view.WeldY1[i] = view.WeldY1[j];
        view.WeldZ1[i] = view.WeldZ1[j];
        view.WeldX2[i] = view.WeldX2[j];
        view.WeldY2[i] = view.WeldY2[j];
        view.WeldZ2[i] = view.WeldZ2[j];
        view.WeldSize[i] = view.WeldSize[j];
        view.WeldAng[i] = view.WeldAng[j];
        view.WeldFace[i] = view.WeldFace[j];
        view.WeldDouble[i] = view.WeldDouble[j];
        view.WeldBack[i] = view.WeldBack[j];
        view.WeldRound[i] = view.WeldRound[j];
        view.WeldField[i] = view.WeldField[j];
        view.WeldID[j] = iTemp;
        view.MatTypeWeld[j] = iTemp1;
        view.WeldType[j] = iTemp2;
        view.WeldX1[j] = fTemp;
        view.WeldY1[j] = fTemp1;
        view.WeldZ1[j] = fTemp2;
        view.WeldX2[j] = fTemp3;
        view.WeldY2[j] = fTemp4;
        view.WeldZ2[j] = fTemp5;
        view.WeldSize[j] = fTemp6;
        view.WeldAng[j] = fTemp7;
        view.WeldFace[j] = iTemp3;
        view.WeldDouble[j] = bTemp1;
        view.WeldBack[j] = bTemp2;
        view.WeldRound[j] = bTemp3;
        view.WeldField[j] = bTemp4;
        iTemp = view.WeldID[i];
        int k = view.SelWeld.IndexOf(iTemp);
        if (k >= 0) view.SelWeld.RemoveAt(k);
        iTemp = view.WeldID[j];
        k = view.SelWeld.IndexOf(iTemp);
        if (k >= 0) view.SelWeld.RemoveAt(k);
        view.WeldSelect[i] = false;
        view.WeldSelect[j] = false;
        view.WeldOn[i] = true;
        view.WeldOn[j] = true;
        // WeldSizeOn is set true for both slots rather than swapped, so any exchange shows the
        // size of both welds.
        view.WeldSizeOn[i] = true;
        view.WeldSizeOn[j] = true;
        int iTemp4 = view.WeldColor[i];
        view.WeldColor[i] = view.WeldColor[j];
        view.WeldColor[j] = iTemp4;
        // GWeld moves with the weld, which keeps its group key tied to its ID.
        string strTemp = view.GWeld[i];
        view.GWeld[i] = view.GWeld[j];
        view.GWeld[j] = strTemp;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over WSSelect and NWSymbols.
    /// </summary>
    private int iSelectedWSymbol(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NWSymbols > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NWSymbols; i2++)
            {
                if (view.WSSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Swaps symbol ID, WSNum (a weld ID), plane string and both points between slots i and j.
    /// Because WSNum moves with the symbol, its link to the weld survives.
    /// </summary>
    private void ExchangeWSymbolij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.WSID[i];
        int iTemp1 = view.WSNum[i];
        string strTemp = view.WSPlane[i];
        float fTemp = view.WSX1[i];
        float fTemp1 = view.WSY1[i];
        float fTemp2 = view.WSZ1[i];
        float fTemp3 = view.WSX2[i];
        float fTemp4 = view.WSY2[i];
        float fTemp5 = view.WSZ2[i];
        view.WSID[i] = view.WSID[j];
        view.WSNum[i] = view.WSNum[j];
        view.WSPlane[i] = view.WSPlane[j];
        view.WSX1[i] = view.WSX1[j];
        view.WSY1[i] = view.WSY1[j];
        view.WSZ1[i] = view.WSZ1[j];
        view.WSX2[i] = view.WSX2[j];
        view.WSY2[i] = view.WSY2[j];
        view.WSZ2[i] = view.WSZ2[j];
        view.WSID[j] = iTemp;
        view.WSNum[j] = iTemp1;
        view.WSPlane[j] = strTemp;
        view.WSX1[j] = fTemp;
        view.WSY1[j] = fTemp1;
        view.WSZ1[j] = fTemp2;
        view.WSX2[j] = fTemp3;
        view.WSY2[j] = fTemp4;
        view.WSZ2[j] = fTemp5;
        iTemp = view.WSID[i];
        int k = view.SelWS.IndexOf(iTemp);
        if (k >= 0) view.SelWS.RemoveAt(k);
        iTemp = view.WSID[j];
        k = view.SelWS.IndexOf(iTemp);
        if (k >= 0) view.SelWS.RemoveAt(k);
        view.WSSelect[i] = false;
        view.WSSelect[j] = false;
        view.WSOn[i] = true;
        view.WSOn[j] = true;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over SBSelect and NSBolts.
    /// </summary>
    private int iSelectedSBolt(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NSBolts > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NSBolts; i2++)
            {
                if (view.SBSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Save, copy, restore swap of the shear bolt record, covering ID, material, two end points, db
    /// and the diameter flag, with colour and group string swapped after the reset.
    /// </summary>
    private void ExchangeSBoltij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.SBID[i];
        int iTemp1 = view.MatTypeSB[i];
        float fTemp = view.SBX1[i];
        float fTemp1 = view.SBY1[i];
        float fTemp2 = view.SBZ1[i];
        float fTemp3 = view.SBX2[i];
        float fTemp4 = view.SBY2[i];
        float fTemp5 = view.SBZ2[i];
        float fTemp6 = view.SBdb[i];
        bool bTemp = view.SBDiaOn[i];
        view.SBID[i] = view.SBID[j];
        view.MatTypeSB[i] = view.MatTypeSB[j];
        view.SBX1[i] = view.SBX1[j];
        view.SBY1[i] = view.SBY1[j];
        view.SBZ1[i] = view.SBZ1[j];
        view.SBX2[i] = view.SBX2[j];
        view.SBY2[i] = view.SBY2[j];
        view.SBZ2[i] = view.SBZ2[j];
        view.SBdb[i] = view.SBdb[j];
        view.SBDiaOn[i] = view.SBDiaOn[j];
        view.SBID[j] = iTemp;
        view.MatTypeSB[j] = iTemp1;
        view.SBX1[j] = fTemp;
        view.SBY1[j] = fTemp1;
        view.SBZ1[j] = fTemp2;
        view.SBX2[j] = fTemp3;
        view.SBY2[j] = fTemp4;
        view.SBZ2[j] = fTemp5;
        view.SBdb[j] = fTemp6;
        view.SBDiaOn[j] = bTemp;
        iTemp = view.SBID[i];
        int k = view.SelSB.IndexOf(iTemp);
        if (k >= 0) view.SelSB.RemoveAt(k);
        iTemp = view.SBID[j];
        k = view.SelSB.IndexOf(iTemp);
        if (k >= 0) view.SelSB.RemoveAt(k);
        view.SBSelect[i] = false;
        view.SBSelect[j] = false;
        view.SBOn[i] = true;
        view.SBOn[j] = true;
        int iTemp2 = view.SBColor[i];
        view.SBColor[i] = view.SBColor[j];
        view.SBColor[j] = iTemp2;
        // GSBolt moves with the bolt, which keeps its group key tied to its ID.
        string strTemp = view.GSBolt[i];
        view.GSBolt[i] = view.GSBolt[j];
        view.GSBolt[j] = strTemp;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over ABSelect and NABolts.
    /// </summary>
    private int iSelectedABolt(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NABolts > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NABolts; i2++)
            {
                if (view.ABSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Save, copy, restore swap of the anchor bolt record, covering ID, material, nuts, two end
    /// points, db, ABLc, ABLp and the tag and diameter flags, with colour and group string swapped
    /// after the reset.
    /// </summary>
    private void ExchangeABoltij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.ABID[i];
        int iTemp1 = view.MatTypeAB[i];
        int iTemp2 = view.ABNuts[i];
        float fTemp = view.ABX1[i];
        float fTemp1 = view.ABY1[i];
        float fTemp2 = view.ABZ1[i];
        float fTemp3 = view.ABX2[i];
        float fTemp4 = view.ABY2[i];
        float fTemp5 = view.ABZ2[i];
        float fTemp6 = view.ABdb[i];
        float fTemp7 = view.ABLc[i];
        float fTemp8 = view.ABLp[i];
        bool bTemp = view.ABTagOn[i];
        bool bTemp1 = view.ABDiaOn[i];
        view.ABID[i] = view.ABID[j];
        view.MatTypeAB[i] = view.MatTypeAB[j];
        view.ABNuts[i] = view.ABNuts[j];
        view.ABX1[i] = view.ABX1[j];
        view.ABY1[i] = view.ABY1[j];
        view.ABZ1[i] = view.ABZ1[j];
        view.ABX2[i] = view.ABX2[j];
        view.ABY2[i] = view.ABY2[j];
        view.ABZ2[i] = view.ABZ2[j];
        view.ABdb[i] = view.ABdb[j];
        view.ABLc[i] = view.ABLc[j];
        view.ABLp[i] = view.ABLp[j];
        view.ABTagOn[i] = view.ABTagOn[j];
        view.ABDiaOn[i] = view.ABDiaOn[j];
        view.ABID[j] = iTemp;
        view.MatTypeAB[j] = iTemp1;
        view.ABNuts[j] = iTemp2;
        view.ABX1[j] = fTemp;
        view.ABY1[j] = fTemp1;
        view.ABZ1[j] = fTemp2;
        view.ABX2[j] = fTemp3;
        view.ABY2[j] = fTemp4;
        view.ABZ2[j] = fTemp5;
        view.ABdb[j] = fTemp6;
        view.ABLc[j] = fTemp7;
        view.ABLp[j] = fTemp8;
        view.ABTagOn[j] = bTemp;
        view.ABDiaOn[j] = bTemp1;
        iTemp = view.ABID[i];
        int k = view.SelAB.IndexOf(iTemp);
        if (k >= 0) view.SelAB.RemoveAt(k);
        iTemp = view.ABID[j];
        k = view.SelAB.IndexOf(iTemp);
        if (k >= 0) view.SelAB.RemoveAt(k);
        view.ABSelect[i] = false;
        view.ABSelect[j] = false;
        view.ABOn[i] = true;
        view.ABOn[j] = true;
        int iTemp3 = view.ABColor[i];
        view.ABColor[i] = view.ABColor[j];
        view.ABColor[j] = iTemp3;
        // GABolt moves with the bolt, which keeps its GBPL key tied to its ID.
        string strTemp = view.GABolt[i];
        view.GABolt[i] = view.GABolt[j];
        view.GABolt[j] = strTemp;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over OctSelect and NOcts.
    /// </summary>
    private int iSelectedOct(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NOcts > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NOcts; i2++)
            {
                if (view.OctSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Save, copy, restore swap of the octagon record, covering ID, material, radius, thickness,
    /// angle and centre, with OctColor swapped after the selection reset.
    /// </summary>
    private void ExchangeOctij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.OctID[i];
        int iTemp1 = view.MatTypeOct[i];
        float fTemp = view.OctRadius[i];
        float fTemp1 = view.OctThick[i];
        float fTemp2 = view.OctAngle[i];
        float fTemp3 = view.OctX0[i];
        float fTemp4 = view.OctY0[i];
        float fTemp5 = view.OctZ0[i];
        view.OctID[i] = view.OctID[j];
        view.MatTypeOct[i] = view.MatTypeOct[j];
        view.OctRadius[i] = view.OctRadius[j];
        view.OctThick[i] = view.OctThick[j];
        view.OctAngle[i] = view.OctAngle[j];
        view.OctX0[i] = view.OctX0[j];
        view.OctY0[i] = view.OctY0[j];
        view.OctZ0[i] = view.OctZ0[j];
        view.OctID[j] = iTemp;
        view.MatTypeOct[j] = iTemp1;
        view.OctRadius[j] = fTemp;
        view.OctThick[j] = fTemp1;
        view.OctAngle[j] = fTemp2;
        view.OctX0[j] = fTemp3;
        view.OctY0[j] = fTemp4;
        view.OctZ0[j] = fTemp5;
        iTemp = view.OctID[i];
        int k = view.SelOct.IndexOf(iTemp);
        if (k >= 0) view.SelOct.RemoveAt(k);
        iTemp = view.OctID[j];
        k = view.SelOct.IndexOf(iTemp);
        if (k >= 0) view.SelOct.RemoveAt(k);
        view.OctSelect[i] = false;
        view.OctSelect[j] = false;
        view.OctOn[i] = true;
        view.OctOn[j] = true;
        int iTemp2 = view.OctColor[i];
        view.OctColor[i] = view.OctColor[j];
        view.OctColor[j] = iTemp2;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over DimSelect and NDimens.
    /// </summary>
    private int iSelectedDim(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NDimens > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NDimens; i2++)
            {
                if (view.DimSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Save, copy, restore swap of dimension ID, plane string and both points, with selection
    /// cleared and DimOn set for both slots.
    /// </summary>
    private void ExchangeDimij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.DimID[i];
        string strTemp = view.DimPlane[i];
        float fTemp = view.DimX1[i];
        float fTemp1 = view.DimY1[i];
        float fTemp2 = view.DimZ1[i];
        float fTemp3 = view.DimX2[i];
        float fTemp4 = view.DimY2[i];
        float fTemp5 = view.DimZ2[i];
        view.DimID[i] = view.DimID[j];
        view.DimPlane[i] = view.DimPlane[j];
        view.DimX1[i] = view.DimX1[j];
        view.DimY1[i] = view.DimY1[j];
        view.DimZ1[i] = view.DimZ1[j];
        view.DimX2[i] = view.DimX2[j];
        view.DimY2[i] = view.DimY2[j];
        view.DimZ2[i] = view.DimZ2[j];
        // The flags are cleared between the two halves of the swap. Since they are set to false
        // rather than swapped, doing this before the j half changes nothing.
        view.DimSelect[i] = false;
        view.DimSelect[j] = false;
        view.DimID[j] = iTemp;
        view.DimPlane[j] = strTemp;
        view.DimX1[j] = fTemp;
        view.DimY1[j] = fTemp1;
        view.DimZ1[j] = fTemp2;
        view.DimX2[j] = fTemp3;
        view.DimY2[j] = fTemp4;
        view.DimZ2[j] = fTemp5;
        iTemp = view.DimID[i];
        int k = view.SelDim.IndexOf(iTemp);
        if (k >= 0) view.SelDim.RemoveAt(k);
        iTemp = view.DimID[j];
        k = view.SelDim.IndexOf(iTemp);
        if (k >= 0) view.SelDim.RemoveAt(k);
        view.DimOn[i] = true;
        view.DimOn[j] = true;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over TxtSelect and NTexts.
    /// </summary>
    private int iSelectedText(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NTexts > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NTexts; i2++)
            {
                if (view.TxtSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Save, copy, restore swap of the text record, covering ID, plane, font size, angle, string,
    /// position and the bold and italic flags, with selection cleared mid-swap as in ExchangeDimij
    /// and TxtOn set for both slots.
    /// </summary>
    private void ExchangeTextij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.TextID[i];
        string strTemp = view.TxtPlane[i];
        int iTemp1 = view.TxtFSize[i];
        float fTemp = view.TxtAngle[i];
        string Temp2 = view.TxtString[i];
        float fTemp3 = view.TxtX[i];
        float fTemp4 = view.TxtY[i];
        float fTemp5 = view.TxtZ[i];
        bool bTemp = view.TxtBold[i];
        bool bTemp1 = view.TxtItalic[i];
        view.TextID[i] = view.TextID[j];
        view.TxtPlane[i] = view.TxtPlane[j];
        view.TxtFSize[i] = view.TxtFSize[j];
        view.TxtAngle[i] = view.TxtAngle[j];
        view.TxtString[i] = view.TxtString[j];
        view.TxtX[i] = view.TxtX[j];
        view.TxtY[i] = view.TxtY[j];
        view.TxtZ[i] = view.TxtZ[j];
        view.TxtBold[i] = view.TxtBold[j];
        view.TxtItalic[i] = view.TxtItalic[j];
        view.TxtSelect[i] = false;
        view.TxtSelect[j] = false;
        view.TextID[j] = iTemp;
        view.TxtPlane[j] = strTemp;
        view.TxtFSize[j] = iTemp1;
        view.TxtAngle[j] = fTemp;
        view.TxtString[j] = Temp2;
        view.TxtX[j] = fTemp3;
        view.TxtY[j] = fTemp4;
        view.TxtZ[j] = fTemp5;
        view.TxtBold[j] = bTemp;
        view.TxtItalic[j] = bTemp1;
        iTemp = view.TextID[i];
        int k = view.SelText.IndexOf(iTemp);
        if (k >= 0) view.SelText.RemoveAt(k);
        iTemp = view.TextID[j];
        k = view.SelText.IndexOf(iTemp);
        if (k >= 0) view.SelText.RemoveAt(k);
        view.TxtOn[i] = true;
        view.TxtOn[j] = true;

        view = null;
    }
    /// <summary>
    /// Same search as iSelectedJoint, over LineSelect and NLines.
    /// </summary>
    private int iSelectedLine(int i)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int j = 0;
        if (view.NLines > i + 1)
        {
            for (int i2 = i + 1; i2 < view.NLines; i2++)
            {
                if (view.LineSelect[i2]) j = i2;
            }
        }
        view = null;
        return j;
    }
    /// <summary>
    /// Save, copy, restore swap of line ID, plane string and both points, with selection cleared
    /// mid-swap and LineOn set for both slots.
    /// </summary>
    private void ExchangeLineij(int i, int j)
    {
        View view = GameObject.Find("Main Camera").GetComponent<View>();
        int iTemp = view.LineID[i];
        string strTemp = view.LinePlane[i];
        float fTemp = view.LineX1[i];
        float fTemp1 = view.LineY1[i];
        float fTemp2 = view.LineZ1[i];
        float fTemp3 = view.LineX2[i];
        float fTemp4 = view.LineY2[i];
        float fTemp5 = view.LineZ2[i];
        view.LineID[i] = view.LineID[j];
        view.LinePlane[i] = view.LinePlane[j];
        view.LineX1[i] = view.LineX1[j];
        view.LineY1[i] = view.LineY1[j];
        view.LineZ1[i] = view.LineZ1[j];
        view.LineX2[i] = view.LineX2[j];
        view.LineY2[i] = view.LineY2[j];
        view.LineZ2[i] = view.LineZ2[j];
        view.LineSelect[i] = false;
        view.LineSelect[j] = false;
        view.LineID[j] = iTemp;
        view.LinePlane[j] = strTemp;
        view.LineX1[j] = fTemp;
        view.LineY1[j] = fTemp1;
        view.LineZ1[j] = fTemp2;
        view.LineX2[j] = fTemp3;
        view.LineY2[j] = fTemp4;
        view.LineZ2[j] = fTemp5;
        iTemp = view.LineID[i];
        int k = view.SelLine.IndexOf(iTemp);
        if (k >= 0) view.SelLine.RemoveAt(k);
        iTemp = view.LineID[j];
        k = view.SelLine.IndexOf(iTemp);
        if (k >= 0) view.SelLine.RemoveAt(k);
        view.LineOn[i] = true;
        view.LineOn[j] = true;

        view = null;
    }
    /// <summary>
    /// Fills the lock dropdown with the strings "0" to "255", so each option's index equals the
    /// number shown and can be passed straight to SetMPColor. ClearOptions runs first, so calling
    /// this again replaces the list instead of appending 256 more entries.
    /// </summary>
    public void popListLockColor()
    {
        string[] options = new string[256];
        // Index i gets the text of i, so option 61 reads "61".
        for (int i = 0; i < 256; ++i) options[i] = i.ToString();
        listLockColor.ClearOptions();
        List<string> items = new List<string>(options);
        listLockColor.AddOptions(items);
    }
    /// <summary>
    /// Applies the dropdown choice as lockColor. The choice is turned away when its palette colour,
    /// from DrawObject.SetMPColor with 1f, equals View.selColor; lockColor and the dropdown then
    /// fall back to 61. Example: if selColor is the colour of index 5, picking 5 gives lockColor
    /// 61, while picking 7 stores 7. The button Image shows the colour finally used.
    /// </summary>
    public void SetLockColor()
    {
        int jColor = listLockColor.value;
        DrawObject draw = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        Color color;
        // The test compares Color values, not indices, so a different index that yields the same
        // colour as the selection is also turned away.
        if (draw.SetMPColor(jColor, 1f) == View.selColor)
        {
            lockColor = 61;
            listLockColor.value = 61;
            color = draw.SetMPColor(61, 1f);
        }
        else
        {
            // The stored index is what SetSelectedColor later compares against.
            lockColor = jColor;
            color = draw.SetMPColor(jColor, 1f);
        }
        
        // The button is only a swatch; it is repainted whichever branch ran.
        bnLockColor.GetComponent<Image>().color = color;

        draw = null;
    }
    /// <summary>
    /// Same 256-entry fill as popListLockColor, for the selection dropdown.
    /// </summary>
    public void popListSelColor()
    {
        string[] options = new string[256];
        for (int i = 0; i < 256; ++i) options[i] = i.ToString();
        listSelColor.ClearOptions();
        List<string> items = new List<string>(options);
        listSelColor.AddOptions(items);
    }
    /// <summary>
    /// Applies the dropdown choice as View.selColor. Unlike SetLockColor, it compares indices with
    /// lockColor rather than colours.
    /// </summary>
    public void SetSelectedColor()
    {
        int jColor = listSelColor.value;
        DrawObject draw = GameObject.Find("Main Camera").GetComponent<DrawObject>();

        Color color;
        // Example: with lockColor 61, picking 61 takes this branch, while picking 3 makes
        // View.selColor the colour of index 3.
        if (jColor == lockColor)
        {
            // On a clash View.selColor becomes Color.red, the dropdown moves to 1 and the button
            // below shows the palette colour of index 1.
            View.selColor = Color.red;
            listSelColor.value = 1;
            color = draw.SetMPColor(1, 1f);

        }
        else
        {
            // The same Color returned here is stored in View.selColor and shown on the button, so
            // SetLockColor compares against exactly this value.
            color = draw.SetMPColor(jColor, 1f);
            View.selColor = color;
        }

        // The button shows the colour chosen in whichever branch ran.
        bnSelColor.GetComponent<Image>().color = color;

        draw = null;
    }

}
