/*
 * Runs the panel for dynamic load settings: the frequency range and step, and phase shifts for
 * three forces and three moments. Start hides and places the panel, fills default values and sets
 * which shift fields show. Each ck method validates one field, resetting it to a fixed value and
 * showing a message when the input is rejected. Opening the panel also registers a DYNACASE tag in
 * View's load case list, once.
 */
using UnityEngine;

using UnityEngine.UI;

public class DYNALoad : MonoBehaviour {

	// Canvas
	public GameObject		dynaLoadPanel;
	
	// Dropdown menu
	public Dropdown listQuad;
	public Dropdown listPhase;

	// Input fields
	public InputField inFMax;
	public InputField inFMin;
	public InputField inFStep;
	public InputField inShiftFx;
	public InputField inShiftFy;
	public InputField inShiftFz;
	public InputField inShiftMx;
	public InputField inShiftMy;
	public InputField inShiftMz;

	// Text
	public Text txtMessage;
	public Text txtShiftFx;
	public Text txtShiftFy;
	public Text txtShiftFz;
	public Text txtShiftMx;
	public Text txtShiftMy;
	public Text txtShiftMz;
	public Text txtShift;

	void Start() {
		// The panel is found by name, replacing whatever the public field held before.
		dynaLoadPanel = GameObject.Find ("DYNALoadPanel");
		dynaLoadPanel.SetActive (false);
		// This is the screen position where the panel first appears.
		dynaLoadPanel.transform.position = new Vector2 (380f, 380f);

		inFMax.text = "7200";
		inFMin.text = "0";
		inFStep.text = "100";
		inShiftFx.text = "0";
		inShiftFy.text = "90";
		inShiftFz.text = "0";
		inShiftMx.text = "0";
		inShiftMy.text = "90";
		inShiftMz.text = "0";
		
		SetUpPhase ();
		
	}

	public void clickDYNALoadPanel() {
		if (dynaLoadPanel.activeSelf == true) {
			dynaLoadPanel.SetActive (false);
		} else {
			dynaLoadPanel.SetActive (true);
			// Only opening the panel, not closing it, ensures a DYNACASE load case exists.
			AddDYNALoadCase();
		}

	}

	public void DYNALoadPanelDrag() {
		View view = GameObject.Find ("Main Camera").GetComponent<View>();
		// The panel follows the mouse only while View.listPan is 2.
		if (view.listPan == 2) {
			dynaLoadPanel.transform.position = Input.mousePosition;
		}
	}

	public void SetUpPhase() {
		// The shift labels and inputs show only for the first phase option (value 0) and are
		// hidden for any other.
		if (listPhase.value == 0) {
			txtShift.gameObject.SetActive(true);
			txtShiftFx.gameObject.SetActive(true);
			txtShiftFy.gameObject.SetActive(true);
			txtShiftFz.gameObject.SetActive(true);
			txtShiftMx.gameObject.SetActive(true);
			txtShiftMy.gameObject.SetActive(true);
			txtShiftMz.gameObject.SetActive(true);
			inShiftFx.gameObject.SetActive(true);
			inShiftFy.gameObject.SetActive(true);
			inShiftFz.gameObject.SetActive(true);
			inShiftMx.gameObject.SetActive(true);
			inShiftMy.gameObject.SetActive(true);
			inShiftMz.gameObject.SetActive(true);
		} else {
			txtShift.gameObject.SetActive(false);
			txtShiftFx.gameObject.SetActive(false);
			txtShiftFy.gameObject.SetActive(false);
			txtShiftFz.gameObject.SetActive(false);
			txtShiftMx.gameObject.SetActive(false);
			txtShiftMy.gameObject.SetActive(false);
			txtShiftMz.gameObject.SetActive(false);
			inShiftFx.gameObject.SetActive(false);
			inShiftFy.gameObject.SetActive(false);
			inShiftFz.gameObject.SetActive(false);
			inShiftMx.gameObject.SetActive(false);
			inShiftMy.gameObject.SetActive(false);
			inShiftMz.gameObject.SetActive(false);
		}
	}
	public void ckFMax () {
		float a = 0;
		// Maximum frequency and step must be above zero. A rejected value resets the field and
		// shows a message; an accepted one clears the message.
		if (float.TryParse (inFMax.text.ToString (), out a) == false || a <= 0f) {
			txtMessage.text = " Max. frequency is not acceptable ";
			inFMax.text = "7200";
		} else {
			txtMessage.text = "";
		}
	}
	
	public void ckFMin () {
		float a = 0;
		// Zero is allowed for the minimum and for every shift; only negatives and text that does
		// not parse are rejected.
		if (float.TryParse (inFMin.text.ToString (), out a) == false || a < 0f) {
			txtMessage.text = " Min. frequency is not acceptable ";
			inFMin.text = "0";
		} else {
			txtMessage.text = "";
		}
	}
	
	public void ckFStep () {
		float a = 0;
		if (float.TryParse (inFStep.text.ToString (), out a) == false || a <= 0f) {
			txtMessage.text = " frequency step is not acceptable ";
			inFStep.text = "100";
		} else {
			txtMessage.text = "";
		}
	}
	public void ckShiftFx () {
		float a = 0;
		// On rejection, every shift check resets its field to 0.
		if (float.TryParse (inShiftFx.text.ToString (), out a) == false || a < 0f) {
			txtMessage.text = " Shift for force in X difrection is not acceptable ";
			inShiftFx.text = "0";
		} else {
			txtMessage.text = "";
		}
	}
	
	public void ckShiftFy () {
		float a = 0;
		if (float.TryParse (inShiftFy.text.ToString (), out a) == false || a < 0f) {
			txtMessage.text = " Shift for force in Y difrection is not acceptable ";
			inShiftFy.text = "0";
		} else {
			txtMessage.text = "";
		}
	}
	
	public void ckShiftFz () {
		float a = 0;
		if (float.TryParse (inShiftFz.text.ToString (), out a) == false || a < 0f) {
			txtMessage.text = " Shift for force in Z difrection is not acceptable ";
			inShiftFz.text = "0";
		} else {
			txtMessage.text = "";
		}
	}
	
	public void ckShiftMx () {
		float a = 0;
		if (float.TryParse (inShiftMx.text.ToString (), out a) == false || a < 0f) {
			txtMessage.text = " Shift for moment in X difrection is not acceptable ";
			inShiftMx.text = "0";
		} else {
			txtMessage.text = "";
		}
	}

	public void ckShiftMy () {
		float a = 0;
		if (float.TryParse (inShiftMy.text.ToString (), out a) == false || a < 0f) {
			txtMessage.text = " Shift for moment in Y difrection is not acceptable ";
			inShiftMy.text = "0";
		} else {
			txtMessage.text = "";
		}
	}
	
	public void ckShiftMz () {
		float a = 0;
		if (float.TryParse (inShiftMz.text.ToString (), out a) == false || a < 0f) {
			txtMessage.text = " Shift for moment in Z difrection is not acceptable ";
			inShiftMz.text = "0";
		} else {
			txtMessage.text = "";
		}
	}

	public void AddDYNALoadCase () {
		View view = GameObject.Find("Main Camera").GetComponent<View>();
		// Any tag containing DYNACASE counts, so opening the panel again adds no second case.
		if (view.NBLCs > 0) {
			for (int i = 0; i < view.NBLCs; i++) {
				if (view.BLCTag[i].Contains("DYNACASE") == true) {
					view = null;
					return;
				}
			}
		}
		// The new tag goes into the slot at index NBLCs, and the count is then raised to include
		// it.
		view.BLCTag [view.NBLCs] = "DYNACASE";
		view.NBLCs++;
		view = null;
	}
}
