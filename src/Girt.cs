using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class Girt : MonoBehaviour
{
  // ###############  Member Load Panel ########################

  // Common
  public GameObject GirtPanel;
  public Text txtMessage;
  public Text txtmGirtLoc, txtmGirtLeng;

  // UI - Separate
  public Toggle ckGirtStrong, ckGirtLeft, ckGirtUp;
  public InputField inGirtLoc, inGirtLeng;
  public Dropdown listGirtWT, listGirtAct, listConnect;

  // Global Member Loads
  public int NGirts; public static int NGirtsL;
  public List<int> GirtID = new List<int>();
  public List<int> GirtWT = new List<int>();
  public List<int> GirtStrong = new List<int>();
  public List<int> GirtLeft = new List<int>();
  public List<int> GirtUp = new List<int>();
  public List<float> GirtLoc = new List<float>();
  public List<float> GirtLeng = new List<float>();

  public int maxGirtID;

  // Initialize ******************
  void Start()
  {

    // Initialize Panel at middle
    GirtPanel.SetActive(false);

    GirtPanel.transform.position = new Vector2(380.0f, 380.0f);

    inGirtLoc.text = "500";
    inGirtLeng.text = "250";
    ckGirtStrong.isOn = true;
    ckGirtLeft.isOn = true;
    ckGirtUp.isOn = true;

  }

  public void SetUnit17()
  {

    if (GameObject.Find("Main Camera").GetComponent<View>().isUnit)
    {
      txtmGirtLoc.text = "mm"; txtmGirtLeng.text = "mm";
    }
    else
    {
      txtmGirtLoc.text = "in."; txtmGirtLeng.text = "in.";
    }

  }

  public void ClickGirtPanel()
  {
    if (GirtPanel.activeSelf == false)
    {
      txtMessage.text = "";

      // Draggable Panel
      GirtPanel.SetActive(true);
      PopListSection();

      // Read Page 17

      ReadInfoSelGirt();

    }
    else
    {
      GirtPanel.SetActive(false);
      // Closing the panel resets the connection list to its first entry.
      listConnect.value = 0;

    }

  }

  // Show Member ID List
  public void PopListSection()
  {
    View _view = GameObject.Find("Main Camera").GetComponent<View>();

    // One option for each defined section.
    string[] WTSize = new string[_view.NSections];

    // Select Section List
    for (int i = 0; i < _view.NSections; i++)
    {
      WTSize[i] = _view.SShape[i];
    }

    listGirtWT.ClearOptions();
    List<string> items = new List<string>(WTSize);

    listGirtWT.AddOptions(items);

    WTSize = null;
    _view = null;

  }

  public void GirtPanelDrag()
  {
    // Get View class from Main Camera
    View _view = GameObject.Find("Main Camera").GetComponent<View>();

    // If Panel is On
    if (_view.listPan == 2)
    {
      GirtPanel.transform.position = Input.mousePosition;
    }

  }

  /// <summary>
  /// Adding or modifying a girt is only allowed when the chosen section is of type "WT".
  /// </summary>
  public bool CheckWT()
  {
    bool blReturn = false;

    View _view = GameObject.Find("Main Camera").GetComponent<View>();

    if (_view.SType[listGirtWT.value] == "WT")
    {
      blReturn = true;
    }

    if (blReturn == false)
    {
      txtMessage.text = "N0, girt support must be WT !";
    }

    return blReturn;

  }

  public void ckGirtLoc()
  {
    float dataF;

    if (!float.TryParse(inGirtLoc.text.ToString(), out dataF))
    {
      txtMessage.text = " girt support location is not acceptable ";
      inGirtLoc.text = "500";
    }

  }

  public void ckGirtLeng()
  {
    float dataF;

    if (!float.TryParse(inGirtLeng.text.ToString(), out dataF) || dataF <= 0)
    {
      txtMessage.text = " girt support length is not acceptable ";
      inGirtLeng.text = "250";
    }

  }

  // Apply
  public void Apply()
  {
    // Get Reference
    View _view = GameObject.Find("Main Camera").GetComponent<View>();

    // The unlicensed version blocks every add or modify once the model is over its limits.
    if (_view.IsOutOfLimits())
    {
      txtMessage.text = "Not Applicable, Please purchase the license...";
      _view = null;
      return;
    }
    else
    {

      txtMessage.text = "";

    }


    // Add Member
    if (listGirtAct.value == 0)
    {

      // Check Section Type
      if (!CheckWT())
      {
        return;
      }


      // Selected Member
      if (_view.SelMem.Count > 0)
      {
        AddGirts();
      }

    } // Modify
    else if (listGirtAct.value == 1)
    {

      // Check Section Type
      if (!CheckWT())
      {
        return;
      }

      ModifyGirts();

    }

    _view = null;

  } // End of Apply

  // Add Girt
  public void AddGirts()
  {
    View _view = GameObject.Find("Main Camera").GetComponent<View>();  // get View cs

    float loc0, leng0;

    // Input is not rechecked here; a failed parse leaves zero, and ckGirtLoc and ckGirtLeng are
    // what keep the fields numeric.
    float.TryParse(inGirtLoc.text.ToString(), out loc0);
    float.TryParse(inGirtLeng.text.ToString(), out leng0);

    // Change unit to 'mm'
    if (_view.isUnit == false)
    {
      // Girt data is always stored in millimetres; imperial input is scaled by 25.4, e.g. 20 in.
      // becomes 508 mm.
      loc0 *= 25.4f;
      leng0 *= 25.4f;
    }

    int wt1 = listGirtWT.value + 1;

    int sg = 0;
    if (ckGirtStrong.isOn) sg = 1;

    int lf = 0;
    if (ckGirtLeft.isOn) lf = 1;

    int up = 0;
    if (ckGirtUp.isOn) up = 1;

    // Miscplate is not attached to search list
    // Add Girt
    GirtWT.Add(wt1);
    GirtStrong.Add(sg);
    GirtLeft.Add(lf);
    GirtUp.Add(up);
    GirtLoc.Add(loc0);
    GirtLeng.Add(leng0);
    // Girt IDs only grow; a deleted ID is never reused, so the ID baked into existing plate names
    // stays unique.
    maxGirtID++;
    GirtID.Add(maxGirtID);

    // NGirtsL is static and is never lowered in this class, so deletions leave it counting every
    // girt ever added or copied.
    NGirts++; NGirtsL++;

    int id = 0;  // Member ID
    int j = 0;  // Memberindex

    for (int i = 0; i < _view.SelMem.Count; i++)
    {
      id = _view.SelMem[i];
      j = _view.MemID.IndexOf(id);

      // Only members that are shown and whose index lies past the first NLockMembers entries get
      // plates; locked members are skipped.
      if (_view.MOn[j] && j + 1 > _view.NLockMembers)
      {
        // Only W Shape and HSS can be attached
        if (_view.SType[_view.MSection[j] - 1] == "W" || _view.SType[_view.MSection[j] - 1] == "HSS")
        {
          AddWT(id, wt1, sg, lf, up, loc0, leng0, "GGIRT-" + maxGirtID.ToString(), true);

        }

      }

    }

    // Save View
    _view.SaveView();

    _view = null;

  }

  // Girt Modification
  public void ModifyGirts()
  {
    View _view = GameObject.Find("Main Camera").GetComponent<View>();  // get View cs
    HideDelete _hide = GameObject.Find("Main Camera").GetComponent<HideDelete>();

    // Girt Loc, Leng
    float loc0, leng0;

    // Get UI data
    float.TryParse(inGirtLoc.text.ToString(), out loc0);
    float.TryParse(inGirtLeng.text.ToString(), out leng0);

    // Change unit to 'mm'
    if (_view.isUnit == false)
    {
      loc0 *= 25.4f;
      leng0 *= 25.4f;
    }

    // From UI
    int wt1 = listGirtWT.value + 1;

    int girtStrong = 0;
    if (ckGirtStrong.isOn) girtStrong = 1;

    int girtLeft = 0;
    if (ckGirtLeft.isOn) girtLeft = 1;

    int girtUp = 0;
    if (ckGirtUp.isOn) girtUp = 1;

    // Selected Girt ID
    List<int> selGid = new List<int>();
    selGid.Clear();

    // Member ID of a girt
    List<int> selMid = new List<int>();
    selMid.Clear();

    if (_view.SelMP.Count > 0)
    {
      for (int i = 0; i < _view.SelMP.Count; i++)
      {
        int id1 = _view.SelMP[i];
        int j1 = _view.MPID.IndexOf(id1);

        if (j1 + 1 > _view.NLockMiscPlates && _view.MiscPLOn[j1] && _view.GMP[j1].Contains("GGIRT"))
        {
          // The girt ID is the text after the first '-' in the plate name, so names must keep the
          // "GGIRT-<id>" form written by AddGirts; any other suffix makes int.Parse throw.
          int y = int.Parse(_view.GMP[j1].Split('-')[1].Trim());

          // Add Girt ID
          AddSelList(selGid, y);

        }

      }

    }

    // Modify Girt for all girts
    if (selGid.Count > 0 )
    {

      for (int k = 0; k < selGid.Count; k++)
      {
        int girtId = selGid[k];

        // gj is taken before deletion because the girt data lists are not touched by deleting
        // plates.
        int gj = GirtID.IndexOf(girtId);

        // First Delete girt
        List<int> listDelete = new List<int>();
        listDelete.Clear();

        selMid.Clear();

        for (int i1 = 0; i1 < _view.NMiscPlates; i1++)
        {
          int id1 = _view.MPID[i1];
          // The whole name must match, so girt 1 does not pick up plates named "GGIRT-12".
          if (_view.MiscPLOn[i1] && _view.GMP[i1].Trim() == "GGIRT-" + girtId.ToString() && i1+1>_view.NLockMiscPlates)
          {
            listDelete.Add(id1);
            AddSelList(selMid, _view.MiscMember[i1]);

          }
        }

        // Remove associated girts
        while(listDelete.Count > 0)
        {
          int id0 = listDelete[0];
          _hide.DeleteOneMiscPlate(id0);
          listDelete.RemoveAt(0);
        }

        listDelete = null;

        // Add New Girt Then it'll be added to search id list
        for (int i1 = 0; i1 < selMid.Count; i1++)
        {
          int memId = selMid[i1];

          // Add girt
          AddWT(memId, wt1, girtStrong, girtLeft, girtUp, loc0, leng0, "GGIRT-" + GirtID[gj].ToString(), true);

        }

        // Assign modified data
        GirtWT[gj] = wt1;
        GirtStrong[gj] = girtStrong;
        GirtLeft[gj] = girtLeft;
        GirtUp[gj] = girtUp;
        GirtLoc[gj] = loc0;
        GirtLeng[gj] = leng0;

      }

      // Save View
      _view.SaveView();


    }

    selGid = null;

    selMid = null;

    _hide = null;
    _view = null;

  }

  // Add Misc Plate  _Modify
  public void AddWT(int id, int wt1, int strong1, int left1, int up1, float loc1, float leng1, string str0, bool blDraw)
  {
    View _view = GameObject.Find("Main Camera").GetComponent<View>();  // get View cs
    AddTools _addTools = GameObject.Find("Main Camera").GetComponent<AddTools>();  // get AddTools cs
    Commons _common = GameObject.Find("Main Camera").GetComponent<Commons>();  // get Commons cs
    GetPoints _getPoints = GameObject.Find("Main Camera").GetComponent<GetPoints>();  // get GetPoints cs


    int i = _view.MemID.IndexOf(id);              // Member index


    int type0 = _view.MatType[wt1 - 1];
    float b_w = _view.bs[wt1 - 1].Value;
    float d_w = _view.ds[wt1 - 1].Value;
    float tf_w = _view.ts[wt1 - 1].Value;
    float tw_w = _view.ws[wt1 - 1].Value;

    // Add Misc Plate Type
    int t1 = _addTools.AddMiscPLType(type0, b_w, leng1, tf_w);
    if (strong1 < 1) t1 = _addTools.AddMiscPLType(type0, leng1, b_w, tf_w);
    int t2 = _addTools.AddMiscPLType(type0, d_w - tf_w, leng1, tw_w);

    Vector3 vx0, vy0, vz0;
    _getPoints.VxyzMember(id, out vx0, out vy0, out vz0);

    int tn = _view.JtID.IndexOf(_view.LJoint[i]);
    Vector3 pj1 = new Vector3(_view.JX[tn], _view.JY[tn], _view.JZ[tn]);
    tn = _view.JtID.IndexOf(_view.RJoint[i]);
    Vector3 pj2 = new Vector3(_view.JX[tn], _view.JY[tn], _view.JZ[tn]);

    // Calculate Member's angle with in y-z Plane
    float db, dm1;
    db = _view.ds[_view.MSection[i] - 1].Value;
    dm1 = _view.ws[_view.MSection[i] - 1].Value;

    float mema1 = _common.GetMPAngle(pj1, pj2, vx0);
    float mema2 = _common.GetMPAngle(pj1, pj2, vy0);

    float locY1 = 0.0f;
    float rotAng = 0.0f;
    float locY2;

    float ang1 = 0.0f;
    float ang2 = 0.0f;

    // Prepare Misc.Palte for girt; Add to search id after M A L L etc.
    if (strong1 > 0)
    {
      // Add to AddTools from 'y' case
      rotAng = mema1; ang2 = 0.0f;
      // On the strong axis the girt sits beside the member, offset by half the member depth plus
      // half the girt length; the left toggle picks the sign.
      ang1 = db / 2 + leng1 / 2;
      if (left1 < 1) ang1 = -ang1;
      // The flange centre is half a flange thickness off the location, and the stem centre is a
      // full flange plus half the stem beyond it, so the stem always lies on the far side of the
      // flange; the up toggle flips both.
      locY2 = loc1 + tf_w / 2;
      if (up1 < 1) locY2 = loc1 - tf_w / 2;
      locY1 = loc1 + tf_w + (d_w - tf_w) / 2;
      if (up1 < 1) locY1 = loc1 - tf_w - (d_w - tf_w) / 2;
    }
    else // Add to AddTools from 'z' case
    {
      rotAng = mema2;
      // On the weak axis the offset uses half of the member's ws value instead of its depth.
      ang2 = dm1 / 2 + leng1 / 2; ang1 = 0.0f;
      if (left1 < 1) ang2 = -ang2;
      locY2 = loc1 + tf_w / 2;
      if (up1 < 1) locY2 = loc1 - tf_w / 2;
      locY1 = loc1 + tf_w + (d_w - tf_w) / 2;
      if (up1 < 1) locY1 = loc1 - tf_w - (d_w - tf_w) / 2;
    }

    // Both plates carry the same name str0, which is how a later modify finds and deletes all
    // plates of one girt.
    _addTools.AddMiscPlate0(t1, id, 1, locY2, ang2, ang1, 0.0f, 70, 1, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0.0f, 0.0f, str0, blDraw);
    _addTools.AddMiscPlate0(t2, id, 2, locY1, ang2, ang1, rotAng, 70, 1, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0.0f, 0.0f, str0, blDraw);

    _addTools = null;
    _common = null;
    _getPoints = null;

    _view = null;
  }

  // Add selected girt id
  public void AddSelList(List<int> listSelGirts, int id)
  {
    // blAdd is true when the ID is already present, so each girt or member ID is kept only once.
    bool blAdd = false;
    if (listSelGirts.Count > 0)
    {
      for (int i = 0; i < listSelGirts.Count; i++)
      {
        if (listSelGirts[i] == id)
        {
          blAdd = true;
          break;
        }
      }

    }

    if (blAdd == false)
    {
      listSelGirts.Add(id);
    }

  }

  // Delete Girt
  public void DeleteOneGirt(int id)
  {
    // The ID must exist; IndexOf returns -1 otherwise and RemoveAt then throws.
    int i = GirtID.IndexOf(id);

    GirtID.RemoveAt(i);
    GirtWT.RemoveAt(i);
    GirtStrong.RemoveAt(i);
    GirtLeft.RemoveAt(i);
    GirtUp.RemoveAt(i);
    GirtLoc.RemoveAt(i);
    GirtLeng.RemoveAt(i);

    // The seven girt lists are parallel and must be removed together at the same index.
    NGirts--;

  }  // End of Delete
  // Copy Girt
  public void CopyOneGirt(int id)
  {
    int i = GirtID.IndexOf(id);

    GirtWT.Add(GirtWT[i]);
    GirtStrong.Add(GirtStrong[i]);
    GirtLeft.Add(GirtLeft[i]);
    GirtUp.Add(GirtUp[i]);
    GirtLoc.Add(GirtLoc[i]);
    GirtLeng.Add(GirtLeng[i]);
    maxGirtID++;
    GirtID.Add(maxGirtID);

    NGirts++; NGirtsL++;

  }  // End of Copy

  // Opened or Prepare: Read State and see if it's a Girt
  public int ReadInfoSelGirt()
  {
    View _view = GameObject.Find("Main Camera").GetComponent<View>();

    string str0 = "";
    int girtID = 0;
    int j1;

    // if Misc Platelist is selected
    if (_view.SelMP.Count > 0)
    {
      for (int i = 0; i < _view.SelMP.Count; i++)
      {
        j1 = _view.MPID.IndexOf(_view.SelMP[i]);

        if (_view.MiscPLOn[j1] && _view.GMP[j1].Contains("GGIRT") && j1 + 1 > _view.NLockMiscPlates)
        {
          str0 = _view.GMP[j1];
          // Only the first selected girt plate fills the panel; the rest of the selection is
          // ignored.
          girtID = int.Parse(str0.Split('-')[1].Trim());
          break;
        }

      }
    }

    // if found Girt ID
    if (girtID > 0)
    {

      // read girt data
      int k = GirtID.IndexOf(girtID);

      listGirtWT.value = GirtWT[k] - 1;


      if (GirtStrong[k] == 0)
        ckGirtStrong.isOn = false;
      else
        ckGirtStrong.isOn = true;

      if (GirtLeft[k] == 0)
        ckGirtLeft.isOn = false;
      else
        ckGirtLeft.isOn = true;

      if (GirtUp[k] == 0)
        ckGirtUp.isOn = false;
      else
        ckGirtUp.isOn = true;

      // Change unit from 'mm'
      if (_view.isUnit == true)
      {
        str0 = GirtLoc[k].ToString();
      }
      else
      {
        // Stored millimetres go back to inches rounded to three decimals, e.g. 508 mm gives 20 and
        // 250 mm gives 9.843.
        str0 = (Mathf.Round(GirtLoc[k] / 25.4f * 1000) / 1000).ToString();
      }

      inGirtLoc.text = str0;

      // Change unit from 'mm'
      if (_view.isUnit == true)
      {
        str0 = GirtLeng[k].ToString();
      }
      else
      {
        str0 = (Mathf.Round(GirtLeng[k] / 25.4f * 1000) / 1000).ToString();
      }
      inGirtLeng.text = str0;

    }

    _view = null;

    return girtID;

  } // End of Girt


} // End of Class
