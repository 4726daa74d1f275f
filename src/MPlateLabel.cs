using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the list of misc plate labels, as MemberLabel does for members. MPlateLabels and
/// NMPlateLabels change together; entry 0 is "All_Labels", index 0 of the dropdown means "add",
/// and the misc plate MPLabel values index this list.
/// </summary>
public class MPlateLabel : MonoBehaviour
{
    public GameObject mPlateLabelPanel;
    public Dropdown listMPlateLabel;
    public InputField inMPlateLabel;
    public Button bnMPlateLabel;
    // what the scene holds before any model is read
    public int NMPlateLabels = 1;

    public List<string> MPlateLabels = new List<string>() { "All_Labels" };

    void Start()
    {
        CheckAddModify();
    }

    public void PopListMPlateLabel()
    {
        string[] name1 = new string[NMPlateLabels];
        for (int j = 0; j < NMPlateLabels; j++) name1[j] = j.ToString() + ". " + MPlateLabels[j];
        listMPlateLabel.ClearOptions();
        listMPlateLabel.AddOptions(new List<string>(name1));
    }

    public void CheckMPlateLabel()
    {
        View view1 = GameObject.Find("Main Camera").GetComponent<View>();
        string str1 = inMPlateLabel.text.Trim();
        if (str1.Contains(" ") || str1.Contains("#") || str1.Contains("@") || str1.Contains("&") || str1.Contains("%"))
        {
            view1.txtAlert.text = ("input is not acceptable...");
            view1.AlertPanel.SetActive(true);
        }
    }

    // Index of the label, or 0 when it is not in the list (0 is "All_Labels")
    int CheckExistMPlateLabel(string str1)
    {
        for (int j = 0; j < NMPlateLabels; j++)
        {
            if (str1.Trim() == MPlateLabels[j]) return j;
        }
        return 0;
    }

    public void AddMPlateLabel()
    {
        View view1 = GameObject.Find("Main Camera").GetComponent<View>();
        string str1 = inMPlateLabel.text.Trim();

        if (str1.ToUpper() == "ALL_LABELS")
        {
            view1.txtAlert.text = ("input is not acceptable...");
            view1.AlertPanel.SetActive(true);
            return;
        }
        if (str1 == "")
        {
            view1.txtAlert.text = ("empty input,  not acceptable...");
            view1.AlertPanel.SetActive(true);
            return;
        }

        // Dropdown entry 0 adds the label to the selected plates; any other entry renames that
        // label, or deletes it when the text contains "DEL".
        if (listMPlateLabel.value == 0)
        {
            if (str1.ToUpper().Contains("DEL"))
            {
                view1.txtAlert.text = ("label contains 'DEL' is  not acceptable...");
                view1.AlertPanel.SetActive(true);
                return;
            }
            if (view1.SelMP.Count <= 0) return;

            int j = CheckExistMPlateLabel(str1);
            if (j <= 0)
            {
                MPlateLabels.Add(str1);
                NMPlateLabels += 1;
                j = NMPlateLabels - 1;
            }
            for (int i = 0; i < view1.SelMP.Count; i++)
            {
                int k = view1.MPID.IndexOf(view1.SelMP[i]);
                if (view1.MiscPLOn[k] && k + 1 > view1.NLockMiscPlates) view1.MPLabel[k] = j;
            }
        }
        else
        {
            int i1 = listMPlateLabel.value;
            if (str1.ToUpper().Contains("DEL"))
            {
                DelMPlateLabel(i1);
            }
            else
            {
                MPlateLabels[i1] = str1;
            }
        }
        PopListMPlateLabel();
    }

    public void CheckAddModify()
    {
        GameObject.Find("bnMPlateLabel").GetComponentInChildren<Text>().text = (listMPlateLabel.value == 0) ? "Add" : "Modify";
    }

    public void DelMPlateLabel(int j)
    {
        View view1 = GameObject.Find("Main Camera").GetComponent<View>();
        MPlateLabels.RemoveAt(j);
        NMPlateLabels -= 1;
        // plates on the deleted label fall back to 0, the higher labels shift down by one
        for (int i = 0; i < view1.NMiscPlates; i++)
        {
            if (view1.MPLabel[i] == j) view1.MPLabel[i] = 0;
            if (view1.MPLabel[i] > j) view1.MPLabel[i] = view1.MPLabel[i] - 1;
        }
    }
}
