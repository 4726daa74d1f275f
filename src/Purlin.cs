using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Purlin clips: an angle (section PurlinL, type "L") standing PurlinLeng out of the depth side of
/// each selected W or HSS member at PurlinLoc along it, as Girt places its WT. PurlinLeft picks
/// the side of the member depth, PurlinUp the side of the location the standing leg runs to. The
/// Purlin* lists are parallel; the two plates of each clip carry "GPURLIN-&lt;id&gt;".
/// </summary>
public class Purlin : MonoBehaviour
{
  public GameObject PurlinPanel;
  public Text txtMessage;
  public Text txtmPurlinLoc, txtmPurlinLeng;

  public Toggle ckPurlinLeft, ckPurlinUp;
  public InputField inPurlinLoc, inPurlinLeng;
  public Dropdown listPurlinL, listConnect;

  public int NPurlins; public static int NPurlinsL;
  public List<int> PurlinID = new List<int>();
  public List<int> PurlinL = new List<int>();
  public List<int> PurlinLeft = new List<int>();
  public List<int> PurlinUp = new List<int>();
  public List<float> PurlinLoc = new List<float>();
  public List<float> PurlinLeng = new List<float>();

  public int maxPurlinID;

  void Start()
  {
    PurlinPanel.SetActive(false);
    PurlinPanel.transform.position = new Vector2(380.0f, 380.0f);
    inPurlinLoc.text = "500";
    inPurlinLeng.text = "150";
    ckPurlinLeft.isOn = true;
    ckPurlinUp.isOn = true;
  }

  public void SetUnit18()
  {
    if (GameObject.Find("Main Camera").GetComponent<View>().isUnit)
    {
      txtmPurlinLoc.text = "mm"; txtmPurlinLeng.text = "mm";
    }
    else
    {
      txtmPurlinLoc.text = "in."; txtmPurlinLeng.text = "in.";
    }
  }

  public void ClickPurlinPanel()
  {
    if (PurlinPanel.activeSelf == false)
    {
      txtMessage.text = "";
      PurlinPanel.SetActive(true);
      PopListSection();
      ReadInfoSelPurlin();
    }
    else
    {
      PurlinPanel.SetActive(false);
      listConnect.value = 0;
    }
  }

  public void PopListSection()
  {
    View _view = GameObject.Find("Main Camera").GetComponent<View>();
    string[] LSize = new string[_view.NSections];
    for (int i = 0; i < _view.NSections; i++)
    {
      LSize[i] = _view.SShape[i];
    }
    listPurlinL.ClearOptions();
    listPurlinL.AddOptions(new List<string>(LSize));
  }

  // Add purlin clips to the selected members
  public void Apply()
  {
    View _view = GameObject.Find("Main Camera").GetComponent<View>();
    if (_view.IsOutOfLimits())
    {
      txtMessage.text = "Not Applicable, Please purchase the license...";
      return;
    }
    txtMessage.text = "";
    if (_view.SType[listPurlinL.value] != "L")
    {
      txtMessage.text = "N0, purlin support must be L !";
      return;
    }
    if (_view.SelMem.Count > 0)
    {
      AddPurlins();
    }
  }

  public void AddPurlins()
  {
    View _view = GameObject.Find("Main Camera").GetComponent<View>();
    float loc0, leng0;
    float.TryParse(inPurlinLoc.text, out loc0);
    float.TryParse(inPurlinLeng.text, out leng0);
    if (_view.isUnit == false)
    {
      loc0 *= 25.4f;
      leng0 *= 25.4f;
    }
    int l1 = listPurlinL.value + 1;
    int lf = ckPurlinLeft.isOn ? 1 : 0;
    int up = ckPurlinUp.isOn ? 1 : 0;

    PurlinL.Add(l1);
    PurlinLeft.Add(lf);
    PurlinUp.Add(up);
    PurlinLoc.Add(loc0);
    PurlinLeng.Add(leng0);
    maxPurlinID++;
    PurlinID.Add(maxPurlinID);
    NPurlins++; NPurlinsL++;

    for (int i = 0; i < _view.SelMem.Count; i++)
    {
      int id = _view.SelMem[i];
      int j = _view.MemID.IndexOf(id);
      if (_view.MOn[j] && j + 1 > _view.NLockMembers
        && (_view.SType[_view.MSection[j] - 1] == "W" || _view.SType[_view.MSection[j] - 1] == "HSS"))
      {
        AddL(id, l1, lf, up, loc0, leng0, "GPURLIN-" + maxPurlinID.ToString(), true);
      }
    }
    _view.SaveView();
  }

  /// <summary>
  /// Adds the two legs of one clip angle on member id, placed as Girt.AddWT places a WT on the
  /// strong axis: the bolting leg (b across the member, thickness along it) at loc1, the standing
  /// leg (d - t along the member) beside it, both reaching leng1 out from the member depth.
  /// </summary>
  public void AddL(int id, int L1, int left1, int up1, float loc1, float leng1, string str0, bool blDraw)
  {
    View _view = GameObject.Find("Main Camera").GetComponent<View>();
    AddTools _addTools = GameObject.Find("Main Camera").GetComponent<AddTools>();
    Commons _common = GameObject.Find("Main Camera").GetComponent<Commons>();
    GetPoints _getPoints = GameObject.Find("Main Camera").GetComponent<GetPoints>();
    int i = _view.MemID.IndexOf(id);

    int type0 = _view.MatType[L1 - 1];
    float b_l = _view.bs[L1 - 1].Value;
    float d_l = _view.ds[L1 - 1].Value;
    float t_l = _view.ts[L1 - 1].Value;
    int t1 = _addTools.AddMiscPLType(type0, b_l, leng1, t_l);
    int t2 = _addTools.AddMiscPLType(type0, d_l - t_l, leng1, t_l);

    Vector3 vx0, vy0, vz0;
    _getPoints.VxyzMember(id, out vx0, out vy0, out vz0);
    int tn = _view.JtID.IndexOf(_view.LJoint[i]);
    Vector3 pj1 = new Vector3(_view.JX[tn], _view.JY[tn], _view.JZ[tn]);
    tn = _view.JtID.IndexOf(_view.RJoint[i]);
    Vector3 pj2 = new Vector3(_view.JX[tn], _view.JY[tn], _view.JZ[tn]);
    float rotAng = _common.GetMPAngle(pj1, pj2, vx0);

    float db = _view.ds[_view.MSection[i] - 1].Value;
    float ey = db / 2 + leng1 / 2;
    if (left1 < 1) ey = -ey;
    float locY2 = (up1 < 1) ? loc1 - t_l / 2 : loc1 + t_l / 2;
    float locY1 = (up1 < 1) ? loc1 - t_l - (d_l - t_l) / 2 : loc1 + t_l + (d_l - t_l) / 2;

    // the bolting leg runs b from the heel, the standing leg lies on the heel line
    _addTools.AddMiscPlate0(t1, id, 1, locY2, b_l / 2 - t_l / 2, ey, 0.0f, 70, 1, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0.0f, 0.0f, str0, blDraw);
    _addTools.AddMiscPlate0(t2, id, 2, locY1, 0.0f, ey, rotAng, 70, 1, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0, 0.0f, 0.0f, 0.0f, 0.0f, str0, blDraw);
  }

  // Fills the panel from the first selected purlin plate and returns its id, or 0
  public int ReadInfoSelPurlin()
  {
    View _view = GameObject.Find("Main Camera").GetComponent<View>();
    int purlinID = 0;
    for (int i = 0; i < _view.SelMP.Count; i++)
    {
      int j1 = _view.MPID.IndexOf(_view.SelMP[i]);
      if (_view.MiscPLOn[j1] && _view.GMP[j1].Contains("GPURLIN") && j1 + 1 > _view.NLockMiscPlates)
      {
        purlinID = int.Parse(_view.GMP[j1].Split('-')[1].Trim());
        break;
      }
    }
    if (purlinID > 0)
    {
      int k = PurlinID.IndexOf(purlinID);
      listPurlinL.value = PurlinL[k] - 1;
      ckPurlinLeft.isOn = PurlinLeft[k] != 0;
      ckPurlinUp.isOn = PurlinUp[k] != 0;
      inPurlinLoc.text = _view.isUnit ? PurlinLoc[k].ToString() : (Mathf.Round(PurlinLoc[k] / 25.4f * 1000) / 1000).ToString();
      inPurlinLeng.text = _view.isUnit ? PurlinLeng[k].ToString() : (Mathf.Round(PurlinLeng[k] / 25.4f * 1000) / 1000).ToString();
    }
    return purlinID;
  }

  public void AddSelList(List<int> listSelPurlins, int id)
  {
    if (!listSelPurlins.Contains(id)) listSelPurlins.Add(id);
  }

  public void DeleteOnePurlin(int id)
  {
    int i = PurlinID.IndexOf(id);
    PurlinID.RemoveAt(i);
    PurlinL.RemoveAt(i);
    PurlinLeft.RemoveAt(i);
    PurlinUp.RemoveAt(i);
    PurlinLoc.RemoveAt(i);
    PurlinLeng.RemoveAt(i);
    NPurlins--;
  }
}
