/*
 * Keeps a list of member label names, shows them in a numbered dropdown, and lets the user add,
 * rename or delete labels through an input field. Labels are applied to the members selected in
 * the View component on the "Main Camera" object by writing a label index into its MLabel array,
 * so the indices in MemberLabels and MLabel must stay aligned. Adding a label appends it and tags
 * members, renaming replaces the text in place, and deleting removes the entry and renumbers
 * member labels. After each change the dropdown is rebuilt, and the button caption follows whether
 * dropdown entry 0 is chosen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MemberLabel : MonoBehaviour
{
    public GameObject memberLabelPanel;
    public Dropdown listMemberLabel;
    public InputField inMemberLabel;
    public Toggle ckMemberLabel;
    public Button bnMemberLabel;
    /// <summary>
    /// Count of labels, kept in step with MemberLabels by hand in AddMemberLabel and
    /// DelMemberLabel; PopListMemberLabel reads this many entries.
    /// </summary>
    public int NMemberLabels;

    public List<string> MemberLabels = new List<string>();
    
    // Start is called before the first frame update
    void Start()
    {
        CheckAddModify();
    }

    public void MemberLabelPanelDrag()
    {
        // The panel follows the mouse only while the View's listPan is 2.
        if (GameObject.Find("Main Camera").GetComponent<View>().listPan == 2) memberLabelPanel.transform.position = Input.mousePosition;
    }

    public void PopListMemberLabel()
    {
        // The array holds NMemberLabels entries, each a numbered "j. label" entry, e.g. "0. beam".
        string[] name1 = new string[NMemberLabels];
        for (int j = 0; j < NMemberLabels; j++) name1[j] = j.ToString() + ". " + MemberLabels[j];
        listMemberLabel.ClearOptions();
        List<string> items1 = new List<string>(name1);
        listMemberLabel.AddOptions(items1);
        name1 = null;
    }

    public void CheckMemberLabel()
    {
        View view1 = GameObject.Find("Main Camera").GetComponent<View>();
        string str1 = inMemberLabel.text.ToString().Trim();
        // Rejects labels containing a space, #, @, & or %, showing the alert panel; the input
        // field text is left as it is.
        if (str1.Contains(" ") || (str1.Contains("#")) || (str1.Contains("@")) || (str1.Contains("&")) || (str1.Contains("%")))
        {
            view1.txtAlert.text = ("input is not acceptable...");
            view1.AlertPanel.SetActive(true);
            view1 = null;
            return;
        }
        view1 = null;
    }

    /// <summary>
    /// Returns the index of the first label equal to the trimmed text, or 0 when none matches, so
    /// the caller reads a result of 0 as no match.
    /// </summary>
    int CheckExistMemberLabel(string str1)
    {
        if (NMemberLabels > 0)
        {
            for (int j = 0; j < NMemberLabels; j++)
            {
                if (str1.Trim() == MemberLabels[j]) return j;
            }
        }
        return 0;
    }

    public void AddMemberLabel()
    {
        View view1 = null;
        view1 = GameObject.Find("Main Camera").GetComponent<View>();
        string str1 = "";
        str1 = inMemberLabel.text.ToString().Trim();
        
        if (str1.ToUpper() == "ALL_LABELS")
        {
            view1.txtAlert.text = ("input is not acceptable...");
            view1.AlertPanel.SetActive(true);
            view1 = null;
            return;
        }
        if (str1 == "")
        {
            view1.txtAlert.text = ("empty input,  not acceptable...");
            view1.AlertPanel.SetActive(true);
            view1 = null;
            return;
        }

        // Dropdown entry 0 selects add mode; any other entry selects that label for renaming or
        // deletion.
        if (listMemberLabel.value == 0)
        {
            if (str1.ToUpper().Contains("DEL"))
            {
                view1.txtAlert.text = ("label contains 'DEL' is  not acceptable...");
                view1.AlertPanel.SetActive(true);
                view1 = null;
                return;
            }

            if (view1.SelMem.Count <= 0)
            {
                //length of selected members is less or equal to zero
                view1 = null;
                return;
            }

            int j = CheckExistMemberLabel(str1);
            // A new label is appended, so its index is the old count; with 3 labels it becomes
            // index 3.
            if (j <= 0)
            {
                MemberLabels.Add(str1);
                NMemberLabels += 1;
                j = NMemberLabels - 1;
            }

            if (view1.SelMem.Count > 0)
            {
                for (int i = 0; i < view1.SelMem.Count; i++)
                {
                    int k1 = view1.SelMem[i];
                    int k = view1.MemID.IndexOf(k1);

                    // Members whose position k is below NLockMembers are skipped, as are members
                    // with MOn false; with NLockMembers 2, positions 0 and 1 never change.
                    if ((view1.MOn[k]) && (k + 1 > view1.NLockMembers)) view1.MLabel[k] = j;
                }
            }
        }
        else
        {
            int i1 = listMemberLabel.value;
            // Text containing DEL, in any letter case, deletes the selected label instead of
            // renaming it.
            if (str1.ToUpper().Contains("DEL"))
            {
                DelMemberLabel(i1);
            }
            else
            {
                MemberLabels[i1] = str1;
            }
        }
        PopListMemberLabel();
        view1 = null;
    }

    public void CheckAddModify()
    {
        if (listMemberLabel.value == 0)
        {
            GameObject.Find("bnMemberLabel").GetComponentInChildren<Text>().text = "Add";
        } else
        {
            GameObject.Find("bnMemberLabel").GetComponentInChildren<Text>().text = "Modify";
        }
    }

    public void DelMemberLabel(int j)
    {
        View view1 = null;
        view1 = GameObject.Find("Main Camera").GetComponent<View>();
        
        MemberLabels.RemoveAt(j);
        NMemberLabels -= 1;

        // Members that used the removed label fall back to 0, and higher indices shift down one to
        // match the shortened list; deleting index 2 turns labels 3 and 4 into 2 and 3.
        if (view1.NMembers > 0)
        {
            for (int i = 0; i < view1.NMembers; i++)
            {
                if (view1.MLabel[i] == j) view1.MLabel[i] = 0;
                if (view1.MLabel[i] > j) view1.MLabel[i] = view1.MLabel[i] - 1;
            }
        }
        view1 = null;
    }
}
