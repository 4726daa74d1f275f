/*
 * Controls a panel of input fields for soil properties: shear wave velocity, unit weight,
 * Poisson's ratio and damping. Start hides the panel and fills default values. The ck methods
 * reject invalid entries by restoring those defaults and showing a message. SetUnit and SetUpType
 * adjust labels and which layer buttons are shown from the View and DYNA components on the main
 * camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class DYNASoil : MonoBehaviour
{
    public GameObject dynaSoilPanel;
    public InputField invs, inUW, inPRatio, inDamp;
    public Text txtmvs, txtmUW, txtMessage,txtDamp;
    public Button bnLayerSoil, bnSideSoil;
    void Start()
    {
        // GameObject.Find only finds active objects, so the reference is taken before the panel is
        // hidden and then reused by the toggle and drag handlers.
        dynaSoilPanel = GameObject.Find("DYNASoilPanel");
        dynaSoilPanel.SetActive(false);
        dynaSoilPanel.transform.position = new Vector2(370, 380);
        invs.text = "150"; inUW.text = "20"; inPRatio.text = "0.35"; inDamp.text = "0.03";
        txtDamp.text = "Damping:";
    }
    public void SetUnit()
    {
        View mView = GameObject.Find("Main Camera").GetComponent<View>();

        if (mView.isUnit)
        {
            txtmvs.text = "m/s"; txtmUW.text = "kN/m3";
        }
        else { txtmvs.text = "ft/s"; txtmUW.text = "kips/ft3"; }
    }
     /// <summary>
     /// Shows the layer buttons for the analysis type chosen in the DYNA dropdown: 0 shows both, 1
     /// only side soil, 2 neither; any other value shows only side soil and relabels the damping
     /// field as a vs ratio.
     /// </summary>
     public void SetUpType()
    {
        DYNA mdyna = GameObject.Find("Main Camera").GetComponent<DYNA>();

        txtDamp.text = "Damping:";
        if (mdyna.listDYNAType.value == 0)
        {
            bnLayerSoil.gameObject.SetActive(true);
            bnSideSoil.gameObject.SetActive(true);
        }
        else if (mdyna.listDYNAType.value == 1)
        {
            bnLayerSoil.gameObject.SetActive(false);
            bnSideSoil.gameObject.SetActive(true);
        }
        else if (mdyna.listDYNAType.value == 2)
        {
            bnLayerSoil.gameObject.SetActive(false);
            bnSideSoil.gameObject.SetActive(false);
        }
        else
        {
            bnLayerSoil.gameObject.SetActive(false);
            bnSideSoil.gameObject.SetActive(true);
            txtDamp.text = "vs ratio:";
        }
        mdyna = null;

    }

    public void DYNASoilPanelDrag()
    {
        View m_View = GameObject.Find("Main Camera").GetComponent<View>();
        // The panel follows the mouse only when View.listPan is 2.
        if (m_View.listPan == 2)
        { dynaSoilPanel.transform.position = Input.mousePosition; }


    }
    public void clickDYNASoilPanel()
    {
        if (!dynaSoilPanel.activeSelf)
        { dynaSoilPanel.SetActive(true);  }
        else { dynaSoilPanel.SetActive(false); }
    }
    /// <summary>
    /// Each check restores the matching Start default on bad input, so the field never keeps an
    /// unparsable or out-of-range value.
    /// </summary>
    public void ckvs()
    {
        float sT;
        if (!float.TryParse(invs.text.ToString(), out sT) || sT <= 0.0f)
        {
            txtMessage.text = " vs is not acceptable ";
            invs.text = "150.0";
        }
        else
        {
            txtMessage.text = "";
        }
    }
    public void ckUW()
    {
        float sT;
        if (!float.TryParse(inUW.text.ToString(), out sT) || sT <= 0.0f)
        {
            txtMessage.text = " Unit weight (UW) is not acceptable ";
            inUW.text = "20.0";
        }
        else
        {
            txtMessage.text = "";
        }
    }
    public void ckPRatio()
    {
        float sT;
        if (!float.TryParse(inPRatio.text.ToString(), out sT) || sT <= 0.0f || sT >= 0.5f)
        {
            txtMessage.text = " Paisson's ratio is not acceptable ";
            inPRatio.text = "0.35";
        }
        else
        {
            txtMessage.text = "";
        }
    }
    public void ckDamp()
    {
        float sT;
        // Unlike the side-soil table, zero damping is rejected here.
        if (!float.TryParse(inDamp.text.ToString(), out sT) || sT <= 0.0f)
        {
            txtMessage.text = " Damping is not acceptable ";
            inDamp.text = "0.03";
        }
        else
        {
            txtMessage.text = "";
        }
    }

}
