using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FileExp : MonoBehaviour
{
    public GameObject fileExpPanel;

    public UnityEngine.UI.Text  txtMessage, txtFileExp, txtFolder, txtSaveFile;

    public InputField inSaveFile;
    public Button bnFileExpApply;
    public Dropdown listFileExp;

    public int intFileActType;  //1 Open File, 2 Save File
    public string strFolder;
    public string strFilter;

    public int intFileApply;    // 1 read pipe point file, 2 read pipe restraint file, 3 read pipe node file, 
                                // 4 read pipe out put file, 5 read pipe element file, 6 import n file, 
                                // 7 read DYNA output file, 8 append file, 9 open file, 10 save as
    public string[] listFile;
    public string[] listFile1, listFile2;

    //FileExp exe
    void Start()
    {
        //panel
        fileExpPanel.SetActive(false);
        // Fixed screen position in pixels; FileExpDrag later moves it to the mouse.
        fileExpPanel.transform.position = new Vector2(480.0f, 380.0f);

        //folder & filter
        strFolder = Directory.GetCurrentDirectory();
        txtFolder.text = "Project Folder: " + strFolder;

        // Starts in open mode with the model extension; callers change intFileActType and
        // strFilter before opening the panel.
        intFileActType = 1;
        strFilter = ".s3d";

        //set button
        SetFileActType();
        // Fills the drop-down once at start; listFile is then nulled below, so FileApply fails
        // until the panel is reopened through ClickFileExpPanel.
        GetFiles();

        //other
        intFileApply = 0;
        listFile = null;
        listFile1 = null;
        listFile2 = null;
    }

    //FileExp drag
    public void FileExpDrag()
    {
        int i = GameObject.Find("Main Camera").GetComponent<View>().listPan;

        // Only follows the mouse while View reports listPan 2, so drags meant for other panels
        // leave this one in place.
        if (i == 2)     //file exp
        {
            fileExpPanel.transform.position = Input.mousePosition;      //drag
        }
    }

    //FileExp select
    public void ClickFileExpPanel()
    {
        txtMessage.text = "";

        // Lists are cleared on both open and close, so a closed panel never keeps a stale
        // selection.
        listFile = null;
        listFile1 = null;
        listFile2 = null;
        listFileExp.ClearOptions();     //clear drop-down list

        //file exp
        if (fileExpPanel.activeSelf == false)       // select file exp
        {
            fileExpPanel.SetActive(true);
            txtMessage.text = "file type:  " + strFilter;
            SetFileActType();
            GetFiles();
        }
        else                                    // file exp select again
        {
            fileExpPanel.SetActive(false);
        }
    }

    //set file operation type
    public void SetFileActType()
    {
        // Any value other than 1 is treated as save mode.
        if (intFileActType == 1)        // open file
        {
            bnFileExpApply.GetComponentInChildren<Text>().text = "Open";
            txtFileExp.text = "Open File";

            inSaveFile.gameObject.SetActive(false);      // file name input gameobject - OFF
            txtSaveFile.gameObject.SetActive(false);     // file name text gameobject - OFF
        }
        else        //save file
        {
            bnFileExpApply.GetComponentInChildren<Text>().text = "Save";
            txtFileExp.text = "Save File";

            inSaveFile.gameObject.SetActive(true);      // file name input gameobject - ON
            txtSaveFile.gameObject.SetActive(true);     // file name text gameobject - ON
        }
    }

    //get all files in the project folder
    public void GetFiles()
    {
        int n1 = 0, n2 = 0, pos;
        string strFilter1 = "", strFilter2 = "";

        //get file name list
        if (strFilter.Contains(","))        // contain 2 filter type
        {
            //set filter array
            pos = strFilter.IndexOf(',');
            strFilter1 = strFilter.Substring(0, pos);
            strFilter2 = strFilter.Substring(pos + 1);

            //get file list
            listFile1 = Directory.GetFiles(strFolder, "*" + strFilter1.Trim());
            n1 = listFile1.Length;
            listFile2 = Directory.GetFiles(strFolder, "*" + strFilter2.Trim());
            n2 = listFile2.Length;
        }
        else        // 1 filter type
        {
            //get file list
            listFile1 = Directory.GetFiles(strFolder, "*" + strFilter.Trim());
            n1 = listFile1.Length;
        }

        //pop file list
        if (n1 + n2 > 0)        //at least 1 file is exist
        {
            PopListFile(n1, n2);
        }
        else        //files does not exist
        {
            // listFile is not touched here; from ClickFileExpPanel it is already null, so
            // FileApply reports no selection.
            txtMessage.text = "no files (" + strFilter + ") in the project folder";
            listFile1 = null;
            listFile2 = null;
        }
    }

    //pop file list
    private void PopListFile(int n1, int n2)
    {
        // On a null listFile this creates a new array of n1 + n2 slots; every slot is overwritten
        // below.
        Array.Resize(ref listFile, n1 + n2);
        string strLine = "";
        int pos = 0;

        if (n1 > 0)      //>= 1 file of str1 is exist
        {
            for (int i = 0; i < n1; i++)
            {
                strLine = listFile1[i].Trim();

                //get file short name (without "file path")
                pos = strLine.LastIndexOf('\\');        // is last string of a folder path 
                if (pos >= 0)
                {
                    strLine = strLine.Substring(pos + 1);
                }

                //input file short name
                listFile[i] = strLine.Trim();
            }
        }

        if (n2 > 0)      //>= 1 file of str2 is exist
        {
            for (int i = 0; i < n2; i++)
            {
                strLine = listFile2[i].Trim();

                //get file short name (without "file path")
                pos = strLine.LastIndexOf('\\');        // is last string of a folder path 
                if (pos >= 0)
                {
                    strLine = strLine.Substring(pos + 1);
                }

                //input file short name
                listFile[n1 + i] = strLine.Trim();
            }
        }

        listFileExp.ClearOptions();
        List<string> files = new List<string>(listFile);

        //input listFile
        listFileExp.AddOptions(files);
        // Only listFile must survive until FileApply; the per-filter arrays are no longer needed.
        listFile1 = null;
        listFile2 = null;
    }

    //FileExp apply
    public void FileApply()
    {
        string strFile = "";
        int n;

        // The drop-down index is checked against listFile because listFile may have been nulled
        // since the options were shown.
        n = listFileExp.value;
        if(listFile != null && n >= 0 && n < listFile.Length)       // range of listFile
        { 
            // Only the short name is passed, with no folder, so readers resolve it themselves.
            strFile = listFile[n];      //pass selected file name
        }
        else if (intFileApply != 10)       // out range list file (save as reads the typed name)
        {
            txtMessage.text = "please select a file...";
            listFile = null;
            listFile1 = null;
            listFile2 = null;

            return;
        }

        // An intFileApply of 0 or above 10 calls no reader, yet the panel still closes below.
        if (intFileApply == 1)          // read pipe point file
        {
            GameObject.Find("Main Camera").GetComponent<ImportPipe>().ReadPipePoint8(strFile);
        }
        else if (intFileApply == 2)          // read pipe restraint file
        {
            GameObject.Find("Main Camera").GetComponent<ImportPipe>().ReadPipeRestraint8(strFile);
        }
        else if (intFileApply == 3)     // read pipe node file
        {
            GameObject.Find("Main Camera").GetComponent<ImportPipe>().ReadPipeNode8(strFile);
        }
        else if (intFileApply == 4)     // read pipe out put file
        {
            GameObject.Find("Main Camera").GetComponent<ImportPipe>().ReadPipeOutput8(strFile);
        }
        else if (intFileApply == 5)     // read pipe element file
        {
            GameObject.Find("Main Camera").GetComponent<ImportPipe>().ReadPipeElement8(strFile);
        }
        else if (intFileApply == 6)      // import file
        {
            GameObject.Find("Main Camera").GetComponent<View>().ImportFile(strFile);
        }
        else if (intFileApply == 7)      // read DYNA output file
        {
            GameObject.Find("Main Camera").GetComponent<DYNARead>().ReadDYNAOutput(strFile);   // read DYNA output file
        }
        else if (intFileApply == 8)      // append file
        {
            GameObject.Find("Main Camera").GetComponent<View>().AppendFile(strFile);           // File append to current file
        }
        else if (intFileApply == 9)      // open file
        {
            GameObject.Find("Main Camera").GetComponent<View>().OpenFile(strFile);             // File open
        }
        else if (intFileApply == 10)     // save as
        {
            string strSaveFile = inSaveFile.text.ToString().Trim();
            if (strSaveFile.Length > 0)     // is file has been input
            {
                // The model extension is always appended, so typing "a.s3d" saves as "a.s3d.s3d".
                strFile = strSaveFile + ".s3d";

                GameObject.Find("Main Camera").GetComponent<View>().SaveAs(strFile);
            }
            else        // file name had not been input
            {
                txtMessage.text = "file name is empty, plesse re-input file name...";
                // Returns before the clean-up so the panel and list stay open for the user to type
                // a name.
                return;                 // return
            }
        }

        //over exe
        listFile = null;
        listFile1 = null;
        listFile2 = null;
        fileExpPanel.SetActive(false);
    }

    //FileExp cancel
    public void FileCancel()
    {
        listFile = null;
        listFile1 = null;
        listFile2 = null;
        fileExpPanel.SetActive(false);
    }
}
