/*
 * Handles mouse picks in the 3D view. A ray is cast from the main camera through the mouse
 * position. The hit object's name, or its parent's name, is split into a kind prefix and a numeric
 * ID. That ID is looked up in the parallel lists of the View component on "Main Camera".
 * SelectSnapObjects records which object supplies snap points and redraws it. SelectJoint runs
 * multi-click commands chosen by View.opMode: it builds up picked IDs in iJoint1..iJoint4 and
 * coordinates in Pmt1..Pmt3 across calls, calls AddTools or Commons on the last pick, and then
 * resets the pick state. SelectGroup sets one selection state on every element of several kinds
 * that shares a group name.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class ZoomSelect : MonoBehaviour {
	// True when the first pick of the current weld or line was a point rather than a joint.
	private bool bPick1IsPoint = false;
	
	/// <summary>
	/// Casts a ray under the mouse and handles an object whose name carries a known prefix and an
	/// integer ID. The object is redrawn. When the snap toggle is on and the object is visible, the
	/// earlier point selection and snap objects are cleared first, and the ID is stored in the View
	/// field for that kind (iPtPlate, iPtMember and so on). Objects without a parent are matched on
	/// their own name; objects with a parent are matched on the parent's name. The method returns
	/// as soon as an ID fails to parse.
	/// </summary>
	public void SelectSnapObjects(){
		View ccc = GameObject.Find ("Main Camera").GetComponent<View> ();
		DrawObject drw = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();
		RaycastHit hitmb;
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// When the ray hits no collider, nothing is selected or redrawn.
		if (Physics.Raycast (ray, out hitmb)) {
			GameObject go = hitmb.collider.gameObject;
			// Unity's bool conversion on GameObject is false for a destroyed object as well as for
			// null.
			if (!go) {
				go = null;
				drw = null;
				ccc = null;
				return;
			}
			GameObject goP = null;
			if (go.transform.parent != null) {
				goP = go.transform.parent.gameObject;
			}
			
			// Objects without a parent are plates, KT objects, octagons and lines. This branch
			// always returns, so the parent-name tests below run only for objects that have a
			// parent.
			if (!goP) {
				if (go.name.ToString ().Contains ("PT-")) {
					int iPlateID = 0;
					// The ID is the text after the first '-', trimmed. For example, "PT-12" gives
					// 12. If that text is not an integer, the method leaves without drawing
					// anything.
					if (!int.TryParse (go.name.ToString ().Split ('-') [1].Trim(), out iPlateID)) {
						drw = null;
						ccc = null;
						return;
					} else {
						// k is the row of this ID in PLID, and PLOn is read at that same row. The
						// other kinds use the same ID-list and On-array pairing.
						int k = ccc.PLID.IndexOf (iPlateID);
						// Clearing the point selection and the snap objects before storing the new
						// plate ID means points taken from an earlier snap source do not stay
						// selected.
						if (ccc.ckSnap.isOn) {
							if (ccc.PLOn [k]) {
								ClearSelSnapPoints ();
								ccc.ClearSnapObjects ();
								ccc.iPtPlate = iPlateID;
							}
						}
						// The redraw happens whether or not snapping is on. Only IDs above zero
						// are drawn.
						if (iPlateID > 0) {
							drw.DrawPlate (iPlateID);
						}
					}
				}
				// The prefix tests are separate ifs, not else-ifs, so every prefix found in the
				// name is handled in turn.
				if (go.name.ToString ().Contains ("KT-")) {
					int iKTID = 0;
					if (!int.TryParse (go.name.ToString ().Split ('-') [1].Trim(), out iKTID)) {
						drw = null;
						ccc = null;
						return;
					} else {
						int k = ccc.KTID.IndexOf (iKTID);
						if (ccc.ckSnap.isOn) {
							if (ccc.KTOn [k]) {
								ClearSelSnapPoints ();
								ccc.ClearSnapObjects ();
								ccc.iPtKT = iKTID;
							}
						}
						if (iKTID > 0) {
							drw.DrawKT (iKTID);
						}
					}
				}
				if (go.name.ToString ().Contains ("OCT-")) {
					int iOctID = 0;
					if (!int.TryParse (go.name.ToString ().Split ('-') [1].Trim(), out iOctID)) {
						drw = null;
						ccc = null;
						return;
					} else {
						int k = ccc.OctID.IndexOf (iOctID);
						if (ccc.ckSnap.isOn) {
							if (ccc.OctOn [k]) {
								ClearSelSnapPoints ();
								ccc.ClearSnapObjects ();
								ccc.iPtOct = iOctID;
							}
						}
						if (iOctID > 0) {
							drw.DrawOctagon (iOctID);
						}
					}
				}
				if (go.name.ToString ().Contains ("LIN-")) {
					int iLineID = 0;
					if (!int.TryParse (go.name.ToString ().Split ('-') [1].Trim(), out iLineID)) {
						drw = null;
						ccc = null;
						return;
					} else {
						int k = ccc.LineID.IndexOf (iLineID);
						if (ccc.ckSnap.isOn) {
							if (ccc.LineOn [k]) {
								ClearSelSnapPoints ();
								ccc.ClearSnapObjects ();
								ccc.iPtLine = iLineID;
							}
						}
						if (iLineID > 0) {
							drw.DrawLine (iLineID);
						}
					}
				}
				go = null;
				drw = null;
				ccc = null;
				return;
			}
			// Member names are split on '-'. If the first part contains "ENV", the second part is
			// split again on '_' and only its head is parsed. For example, "M-4" gives 4, and
			// "ENVM-15_3" gives s1 "ENVM" and then 15.
			if (goP.name.ToString ().Contains ("M-")) {
				int iMemberID = 0;
				string[] sArrStr = goP.name.ToString ().Split ('-');

				string s1 = sArrStr [0];
				string s2 = sArrStr [1];
				if (s1.Contains ("ENV")) {
					sArrStr = s2.Split ('_');
					s2 = sArrStr [0];
				}
				if (!int.TryParse (s2, out iMemberID)) {
					drw = null;
					ccc = null;
					return;
				} else {
					int k = ccc.MemID.IndexOf (iMemberID);
					if (ccc.ckSnap.isOn) {
						if (ccc.MOn [k]) {
							ClearSelSnapPoints ();
							ccc.ClearSnapObjects ();
							ccc.iPtMember = iMemberID;
						}
					}
					if (iMemberID > 0) {
						drw.DrawMember (iMemberID);
					}
				}
			}
			// Parent-named kinds parse the text after the first '-' without trimming, so "BAR-9"
			// gives 9 but "BAR- 9" fails to parse. This block then sets iPtBar when snapping
			// applies and draws the rebar.
			if (goP.name.ToString ().Contains ("BAR-")) {
				int iBarID = 0;
				if (!int.TryParse (goP.name.ToString ().Split ('-') [1], out iBarID)) {
					drw = null;
					ccc = null;
					return;
				} else {
					int k = ccc.BarID.IndexOf (iBarID);
					if (ccc.ckSnap.isOn) {
						if (ccc.BarOn [k]) {
							ClearSelSnapPoints ();
							ccc.ClearSnapObjects ();
							ccc.iPtBar = iBarID;
						}
					}
					if (iBarID > 0) {
						drw.DrawRebar (iBarID);
					}
				}
			}
			if (goP.name.ToString ().Contains ("H-")) {
				int iHoleID = 0;
				if (!int.TryParse (goP.name.ToString ().Split ('-') [1], out iHoleID)) {
					drw = null;
					ccc = null;
					return;
				} else {
					int k = ccc.HoleID.IndexOf (iHoleID);
					if (ccc.ckSnap.isOn) {
						if (ccc.HoleOn [k]) {
							ClearSelSnapPoints ();
							ccc.ClearSnapObjects ();
							ccc.iPtHole = iHoleID;
						}
					}
					if (iHoleID > 0) {
						drw.DrawHole (iHoleID);
					}
				}
			}
			if (goP.name.ToString ().Contains ("AB-")) {
				int iABID = 0;
				if (!int.TryParse (goP.name.ToString ().Split ('-') [1], out iABID)) {
					drw = null;
					ccc = null;
					return;
				} else {
					int k = ccc.ABID.IndexOf (iABID);
					if (ccc.ckSnap.isOn) {
						if (ccc.ABOn [k]) {
							ClearSelSnapPoints ();
							ccc.ClearSnapObjects ();
							ccc.iPtABolt = iABID;
						}
					}
					if (iABID > 0) {
						drw.DrawAnchorBolt (iABID);
					}
				}
			}
			if (goP.name.ToString ().Contains ("SB-")) {
				int iSBID = 0;
				if (!int.TryParse (goP.name.ToString ().Split ('-') [1], out iSBID)) {
					drw = null;
					ccc = null;
					return;
				} else {
					int k = ccc.SBID.IndexOf (iSBID);
					if (ccc.ckSnap.isOn) {
						if (ccc.SBOn [k]) {
							ClearSelSnapPoints ();
							ccc.ClearSnapObjects ();
							ccc.iPtSBolt = iSBID;
						}
					}
					if (iSBID > 0) {
						drw.DrawStructBolt (iSBID);
					}
				}
			}
			if (goP.name.ToString ().Contains ("W-")) {
				int iWeldID = 0;
				if (!int.TryParse (goP.name.ToString ().Split ('-') [1], out iWeldID)) {
					drw = null;
					ccc = null;
					return;
				} else {
					int k = ccc.WeldID.IndexOf (iWeldID);
					if (ccc.ckSnap.isOn) {
						if (ccc.WeldOn [k]) {
							ClearSelSnapPoints ();
							ccc.ClearSnapObjects ();
							ccc.iPtWeld = iWeldID;
						}
					}
					if (iWeldID > 0) {
						drw.DrawWeld (iWeldID);
					}
				}
			}
			if (goP.name.ToString ().Contains ("CL-")) {
				int iCLoadID = 0;
				if (!int.TryParse (goP.name.ToString ().Split ('-') [1], out iCLoadID)) {
					drw = null;
					ccc = null;
					return;
				} else {
					int k = ccc.CLID.IndexOf (iCLoadID);
					if (ccc.ckSnap.isOn) {
						if (ccc.CLOn [k]) {
							ClearSelSnapPoints ();
							ccc.ClearSnapObjects ();
							ccc.iPtCLoad = iCLoadID;
						}
					}
					if (iCLoadID > 0) {
						drw.DrawConLoad (iCLoadID);
					}
				}
			}
			if (goP.name.ToString ().Contains ("DL-")) {
				int iDLoadID = 0;
				if (!int.TryParse (goP.name.ToString ().Split ('-') [1], out iDLoadID)) {
					drw = null;
					ccc = null;
					return;
				} else {
					int k = ccc.DLID.IndexOf (iDLoadID);
					if (ccc.ckSnap.isOn) {
						if (ccc.DLOn [k]) {
							ClearSelSnapPoints ();
							ccc.ClearSnapObjects ();
							ccc.iPtDLoad = iDLoadID;
						}
					}
					if (iDLoadID > 0) {
						drw.DrawDisLoad (iDLoadID);
					}
				}
			}
			if (goP.name.ToString ().Contains ("TIE-")) {
				int iTieID = 0;
				if (!int.TryParse (goP.name.ToString ().Split ('-') [1], out iTieID)) {
					drw = null;
					ccc = null;
					return;
				} else {
					int k = ccc.TieID.IndexOf (iTieID);
					if (ccc.ckSnap.isOn) {
						if (ccc.TieOn [k]) {
							ClearSelSnapPoints ();
							ccc.ClearSnapObjects ();
							ccc.iPtTie = iTieID;
						}
					}
					if (iTieID > 0) {
						drw.DrawTie (iTieID);
					}
				}
			}
			// Misc plates use the same "ENV" and '_' rule as members. Because a misc plate's name
			// holds "MP-" rather than "M-", it is not also handled by the member block.
			if (goP.name.ToString ().Contains ("MP-")) {
				int iMiscPlateID = 0;
				string[] sArrStr = goP.name.ToString ().Split ('-');
				string s1 = sArrStr [0];
				string s2 = sArrStr [1];
				if (s1.Contains ("ENV")) {
					sArrStr = s2.Split ('_');
					s2 = sArrStr [0];
				}
				if (!int.TryParse (s2, out iMiscPlateID)) {
					drw = null;
					ccc = null;
					return;
				} else {
					int k = ccc.MPID.IndexOf (iMiscPlateID);
					if (ccc.ckSnap.isOn) {
						if (ccc.MiscPLOn [k]) {
							ClearSelSnapPoints ();
							ccc.ClearSnapObjects ();
							ccc.iPtMiscPlate = iMiscPlateID;
						}
					}
					if (iMiscPlateID > 0) {
						drw.DrawMiscPlate (iMiscPlateID);
					}
				}
			}
			go = null;
			goP = null;
		}
		drw = null;
		ccc = null;
	}
	/// <summary>
	/// Sets View.NPoints to zero and clears the selection flag of the first 500 points. PSelect
	/// must therefore hold at least 500 entries.
	/// </summary>
	void ClearSelSnapPoints(){
		View ccc = GameObject.Find ("Main Camera").GetComponent<View> ();

		ccc.NPoints = 0;
		// The bound is the fixed count 500, not NPoints, so flags beyond the current point count
		// are cleared too.
		for (int i = 0; i < 500; i++) {
			ccc.PSelect [i] = false;
		}
		ccc = null;
	}
	/// <summary>
	/// Raycasts under the mouse. Names containing "J-" are joints and names containing "PO-" are
	/// points. View.opMode decides which command receives the click. Multi-click commands keep
	/// their progress in View.iJoint1..iJoint4 between calls, where 0 means not yet picked, so only
	/// positive IDs can fill a slot. Every finishing or failing pick resets these slots to 0. A
	/// missing-table alert also sets opMode to 0, which ends the command.
	/// </summary>
	public void SelectJoint(){
		View ccc = GameObject.Find ("Main Camera").GetComponent<View> ();
		DrawObject drw = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();
		RaycastHit hitmb;
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hitmb)) {
			GameObject go = hitmb.collider.gameObject;
			if (!go) {
				go = null;
				drw = null;
				ccc = null;
				return;
			}

			string strName = go.name.ToString ();

			// The joint ID is the text after the first '-', so "J-25" gives 25. k is its row in
			// JtID, and JOn, JSelect and JX/JY/JZ are read at that row.
			if (strName.Contains ("J-")) {
				int iJointID = 0;
				if (!int.TryParse (strName.Split ('-') [1], out iJointID)) {
					go = null;
					drw = null;
					ccc = null;
					return;
				} else {
					int k = ccc.JtID.IndexOf (iJointID);
					// In opMode 0 a visible joint toggles its selection. SelJt is kept in step
					// with JSelect: the ID is added when the joint becomes selected and removed
					// when it is deselected. The IndexOf checks keep duplicates out of the list.
					if (ccc.opMode == 0) {
						if (ccc.JOn [k]) {
							int iJt = ccc.SelJt.IndexOf (iJointID);
							if (!ccc.JSelect [k]) {
								if (iJt < 0) {
									ccc.SelJt.Add (iJointID);
								}
							} else {
								if (iJt >= 0) {
									ccc.SelJt.RemoveAt (iJt);
								}
							}
							ccc.JSelect [k] = !ccc.JSelect [k];
						}
						
					}
					if (ccc.opMode == 12) {
						if (ccc.JOn [k]) {
							// Joint loads are placed with a single click, and only when isWF is 2
							// and the joint's 1-based row k+1 is past NLockJoints. For example,
							// with NLockJoints 4 the rows 0 to 3 are ignored. iJoint1 is filled
							// and reset in the same call, and AddJointLoad runs only when
							// listJLWays is at entry 0.
							if (ccc.isWF == 2 && (k + 1) > ccc.NLockJoints) {
								if (ccc.iJoint1 == 0) {
									ccc.iJoint1 = iJointID;
									if (ccc.iJoint1 > 0) {
										if (ccc.listJLWays.value == 0) {
											GameObject.Find ("Main Camera").GetComponent<AddTools> ().AddJointLoad (ccc.iJoint1, 1);
										}
									}
									ccc.iJoint1 = 0;
									ccc.message0.text = "[Add Joint Load] Pick the Joint: ";
								}
							}
						}
					}
					// Also a single-click command: the picked joint is passed to AddOctagon, and
					// iJoint1 is cleared again straight away.
					if (ccc.opMode == 10) {
						if (ccc.JOn [k]) {
							if (ccc.iJoint1 == 0) {
								ccc.iJoint1 = iJointID;
								if (ccc.iJoint1 > 0) {

									GameObject.Find ("Main Camera").GetComponent<AddTools> ().AddOctagon (ccc.iJoint1);

								}
								ccc.iJoint1 = 0;
								ccc.message0.text = "[Add Octagon] Pick the Joint as Lower Center of Octagon: ";
							}
						}
					}
					// Anchor bolt is a two-click command. The first click fills iJoint1. The
					// second click checks that a material exists and then passes (first, second)
					// to AddAnchorBolt.
					if (ccc.opMode == 11) {
						if (ccc.JOn [k]) {
							if (ccc.iJoint1 == 0) {
								ccc.iJoint1 = iJointID;
								ccc.message0.text = "[Add Anchor Bolt] pick the joint embedded in concrete: ";
							} else {
								ccc.iJoint2 = iJointID;
								if (ccc.NMats <= 0) {
									ccc.txtAlert.text = "Please input Material Table ";
									ccc.AlertPanel.SetActive (true);
									ccc.iJoint1 = 0;
									ccc.iJoint2 = 0;
									ccc.opMode = 0;
									go = null;
									drw = null;
									ccc = null;
									return;
								}
								// Picking the same joint twice, for example 5 then 5, adds
								// nothing, but the slots still reset so the next click starts a
								// new bolt.
								if (ccc.iJoint1 > 0 && ccc.iJoint2 > 0 && ccc.iJoint1 != ccc.iJoint2) {
									GameObject.Find ("Main Camera").GetComponent<AddTools> ().AddAnchorBolt (ccc.iJoint1, iJointID);
								}
								ccc.iJoint1 = 0;
								ccc.iJoint2 = 0;
								ccc.message0.text = "[Add Anchor Bolt] pick the joint at surface of concrete: ";
							}
						}
					}
					// Member creation follows the two-click pattern but needs both a material and
					// a section. The call receives iJoint1 and the ID just clicked.
					if (ccc.opMode == 2) {
						if (ccc.JOn [k]) {
							if (ccc.iJoint1 == 0) {
								ccc.iJoint1 = iJointID;
								ccc.message0.text = "[Add Member] pick the second joint: ";
							} else {
								ccc.iJoint2 = iJointID;
								if (ccc.NMats <= 0 || ccc.NSections <= 0) {
									ccc.txtAlert.text = "Please input Material and Section Tables ";
									ccc.AlertPanel.SetActive (true);
									ccc.iJoint1 = 0;
									ccc.iJoint2 = 0;
									ccc.opMode = 0;
									go = null;
									drw = null;
									ccc = null;
									return;
								}
								if (ccc.iJoint1 > 0 && ccc.iJoint2 > 0 && ccc.iJoint1 != ccc.iJoint2) {

									GameObject.Find ("Main Camera").GetComponent<AddTools> ().AddMember (ccc.iJoint1, iJointID);

								}
								ccc.iJoint1 = 0;
								ccc.iJoint2 = 0;
								ccc.message0.text = "[Add Member] pick the first joint: ";
							}
						}
					}
					// Same flow as member creation, ending in AddHandrail.
					if (ccc.opMode == 16) {
						if (ccc.JOn [k]) {
							if (ccc.iJoint1 == 0) {
								ccc.iJoint1 = iJointID;
								ccc.message0.text = "[Add Handrails] pick the second joint: ";
							} else {
								ccc.iJoint2 = iJointID;
								if (ccc.NMats <= 0 || ccc.NSections <= 0) {
									ccc.txtAlert.text = "Please input Material and Section Tables ";
									ccc.AlertPanel.SetActive (true);
									ccc.iJoint1 = 0;
									ccc.iJoint2 = 0;
									ccc.opMode = 0;
									go = null;
									drw = null;
									ccc = null;
									return;
								}
								if (ccc.iJoint1 > 0 && ccc.iJoint2 > 0 && ccc.iJoint1 != ccc.iJoint2) {

									GameObject.Find ("Main Camera").GetComponent<AddTools> ().AddHandrail (ccc.iJoint1, iJointID);

								}
								ccc.iJoint1 = 0;
								ccc.iJoint2 = 0;
								ccc.message0.text = "[Add Handrails] pick the first joint: ";
							}
						}
					}
					if (ccc.opMode == 3) {
						if (ccc.JOn [k]) {
							// Measuring runs only when listView is at entry 0. Each pick copies
							// the joint's JX/JY/JZ at row k into Pmt1 or Pmt2. DrawDashLine and
							// GetMeasure are called only after both positions are written.
							if (ccc.listView.value == 0) {
								if (ccc.iJoint1 == 0) {
									ccc.iJoint1 = iJointID;
									ccc.Pmt1.x = ccc.JX [k];
									ccc.Pmt1.y = ccc.JY [k];
									ccc.Pmt1.z = ccc.JZ [k];
									ccc.message0.text = "[Measure] pick the second joint: ";
								} else {
									ccc.iJoint2 = iJointID;
									ccc.Pmt2.x = ccc.JX [k];
									ccc.Pmt2.y = ccc.JY [k];
									ccc.Pmt2.z = ccc.JZ [k];
									drw.DrawDashLine ();
									GameObject.Find ("Main Camera").GetComponent<Commons> ().GetMeasure ();
									ccc.message0.text = "[Measure] pick the first joint: ";
									ccc.iJoint1 = 0;
									ccc.iJoint2 = 0;
								}
							}
						}
					}
					if (ccc.opMode == 6) {
						// Line mode does not check JOn, and it ignores clicks while left Shift is
						// held or while listView is at entry 0. Setting bPick1IsPoint false
						// records that iJoint1 holds a joint ID, which must not be used as a
						// PSelect row.
						if (ccc.listView.value != 0 && !Input.GetKey (KeyCode.LeftShift)) {
							if (ccc.iJoint1 == 0) {
								ccc.iJoint1 = iJointID;
								ccc.Pmt1.x = ccc.JX [k];
								ccc.Pmt1.y = ccc.JY [k];
								ccc.Pmt1.z = ccc.JZ [k];
								bPick1IsPoint = false;
								ccc.message0.text = "[Line] click screen (hold left SHIFT) for the second point: ";
							} else {
								ccc.iJoint2 = iJointID;
								ccc.Pmt2.x = ccc.JX [k];
								ccc.Pmt2.y = ccc.JY [k];
								ccc.Pmt2.z = ccc.JZ [k];
								GameObject.Find ("Main Camera").GetComponent<AddTools> ().AddLine ();
								ccc.message0.text = "[Line] click screen (hold left SHIFT)  for the first point: ";
								ccc.iJoint1 = 0;
								ccc.iJoint2 = 0;
							}
						}
					}
					// Weld ends can be joints or points. Pmt1 and Pmt2 are filled before the
					// material check, and AddWeld takes no arguments.
					if (ccc.opMode == 20) {
						if (ccc.JOn [k]) {
							if (ccc.iJoint1 == 0) {
								ccc.iJoint1 = iJointID;
								ccc.Pmt1.x = ccc.JX [k];
								ccc.Pmt1.y = ccc.JY [k];
								ccc.Pmt1.z = ccc.JZ [k];
								bPick1IsPoint = false;
								ccc.message0.text = "[Add Weld] pick the second joint/point: ";
							} else {
								ccc.iJoint2 = iJointID;
								ccc.Pmt2.x = ccc.JX [k];
								ccc.Pmt2.y = ccc.JY [k];
								ccc.Pmt2.z = ccc.JZ [k];
								if (ccc.NMats <= 0) {
									ccc.txtAlert.text = "Please input Material Table ";
									ccc.AlertPanel.SetActive (true);
									ccc.iJoint1 = 0;
									ccc.iJoint2 = 0;
									ccc.opMode = 0;
									go = null;
									drw = null;
									ccc = null;
									return;
								}
								GameObject.Find ("Main Camera").GetComponent<AddTools> ().AddWeld ();
								ccc.message0.text = "[Add Weld] pick the first joint/point: ";
								ccc.iJoint1 = 0;
								ccc.iJoint2 = 0;
							}
						}
					}
					// Plate creation takes four clicks. Clicks two and three each store the next
					// ID and draw a dashed edge from the previous joint to the new one, finding
					// coordinates by looking up the stored IDs in JtID. Click four draws the
					// closing edge unless it repeats the third joint, checks the material and
					// plate-type tables, and adds the plate when all four IDs are positive and the
					// first three differ.
					if (ccc.opMode == 4) {
						if (ccc.JOn [k]) {
							if (ccc.iJoint1 == 0) {
								ccc.iJoint1 = iJointID;
								ccc.message0.text = "[Add plate] pick the second joint: ";
							} else {
								
								if (ccc.iJoint2 == 0 && ccc.iJoint1 > 0) {
									ccc.iJoint2 = iJointID;
									int kk = ccc.JtID.IndexOf (ccc.iJoint1);
									ccc.Pmt1.x = ccc.JX [kk];
									ccc.Pmt1.y = ccc.JY [kk];
									ccc.Pmt1.z = ccc.JZ [kk];
									kk = ccc.JtID.IndexOf (ccc.iJoint2);
									ccc.Pmt2.x = ccc.JX [kk];
									ccc.Pmt2.y = ccc.JY [kk];
									ccc.Pmt2.z = ccc.JZ [kk];
									drw.DrawDashLine ();
									ccc.message0.text = "[Add plate] pick the third joint: ";
									
								} else if (ccc.iJoint3 == 0 && ccc.iJoint1 > 0 && ccc.iJoint2 > 0) {
									ccc.iJoint3 = iJointID;
									int kk = ccc.JtID.IndexOf (ccc.iJoint2);
									ccc.Pmt1.x = ccc.JX [kk];
									ccc.Pmt1.y = ccc.JY [kk];
									ccc.Pmt1.z = ccc.JZ [kk];
									kk = ccc.JtID.IndexOf (ccc.iJoint3);
									ccc.Pmt2.x = ccc.JX [kk];
									ccc.Pmt2.y = ccc.JY [kk];
									ccc.Pmt2.z = ccc.JZ [kk];
									drw.DrawDashLine ();
									ccc.message0.text = "[Add plate] pick the fourth joint: ";
									
								} else {
									ccc.iJoint4 = iJointID;
									int kk = ccc.JtID.IndexOf (ccc.iJoint3);
									ccc.Pmt1.x = ccc.JX [kk];
									ccc.Pmt1.y = ccc.JY [kk];
									ccc.Pmt1.z = ccc.JZ [kk];
									kk = ccc.JtID.IndexOf (ccc.iJoint4);
									ccc.Pmt2.x = ccc.JX [kk];
									ccc.Pmt2.y = ccc.JY [kk];
									ccc.Pmt2.z = ccc.JZ [kk];
									// Only the first three joints must differ. For example, picks
									// 3, 7, 9, 9 draw edges 3-7 and 7-9, skip the dashed line for
									// 9-9, and call AddPlate(3, 7, 9, 9).
									if (ccc.iJoint3 != ccc.iJoint4) {
										drw.DrawDashLine ();
									}
									if (ccc.NMats <= 0 || ccc.NPLTypes <= 0) {
										ccc.txtAlert.text = "Please input Material and Plate Type Tables ";
										ccc.AlertPanel.SetActive (true);
										ccc.iJoint1 = 0;
										ccc.iJoint2 = 0;
										ccc.iJoint3 = 0;
										ccc.iJoint4 = 0;
										ccc.opMode = 0;
										go = null;
										drw = null;
										ccc = null;
										return;
									}
									if (ccc.iJoint1 > 0 && ccc.iJoint2 > 0 && ccc.iJoint3 > 0 && ccc.iJoint4 > 0 && ccc.iJoint1 != ccc.iJoint2 && ccc.iJoint2 != ccc.iJoint3 && ccc.iJoint1 != ccc.iJoint3) {
										GameObject.Find ("Main Camera").GetComponent<AddTools> ().AddPlate (ccc.iJoint1, ccc.iJoint2, ccc.iJoint3, ccc.iJoint4);
									}
									ccc.iJoint1 = 0;
									ccc.iJoint2 = 0;
									ccc.iJoint3 = 0;
									ccc.iJoint4 = 0;
									ccc.message0.text = "[Add plate] pick the first joint: ";
								}
							}
						}
					}
					// Rebar uses the two-click pattern with only the material check.
					if (ccc.opMode == 8) {
						if (ccc.JOn [k]) {
							if (ccc.iJoint1 == 0) {
								ccc.iJoint1 = iJointID;
								ccc.message0.text = "[Add Rebar] pick the second joint: ";
							} else {
								ccc.iJoint2 = iJointID;
								if (ccc.NMats <= 0) {
									ccc.txtAlert.text = "Please input Material Table ";
									ccc.AlertPanel.SetActive (true);
									ccc.iJoint1 = 0;
									ccc.iJoint2 = 0;
									ccc.opMode = 0;
									go = null;
									drw = null;
									ccc = null;
									return;
								}
								if (ccc.iJoint1 > 0 && ccc.iJoint2 > 0 && ccc.iJoint1 != ccc.iJoint2) {

									GameObject.Find ("Main Camera").GetComponent<AddTools> ().AddRebar (ccc.iJoint1, iJointID);

								}
								ccc.iJoint1 = 0;
								ccc.iJoint2 = 0;
								ccc.message0.text = "[Add Rebar] pick the first joint: ";
							}
						}
					}
					// The clicked joint is redrawn in every mode, after its selection or pick
					// state has changed, unless a missing-table alert returned earlier.
					drw.DrawJoint(iJointID);
				}
			}
			// The point ID is 1-based: "PO-1" is row 0 of PSelect, POn and PX/PY/PZ. In these
			// modes iJoint1..iJoint3 hold point IDs rather than joint IDs.
			if (strName.Contains ("PO-")) {
				int iPtID = 0;
				if (!int.TryParse (strName.Split ('-') [1], out iPtID)) {
					return;
				} else {
					if (ccc.opMode == 0) {
						// opMode 0 toggles a point's selection without checking POn.
						ccc.PSelect [iPtID - 1] = !ccc.PSelect [iPtID - 1];
					}
					// Measuring between points mirrors the joint version, and it also marks each
					// picked point as selected.
					if (ccc.opMode == 3) {
						if (ccc.POn [iPtID - 1]) {
							if (ccc.listView.value == 0) {
								if (ccc.iJoint1 == 0) {
									ccc.iJoint1 = iPtID;
									ccc.PSelect [iPtID - 1] = true;
									ccc.Pmt1.x = ccc.PX [iPtID - 1];
									ccc.Pmt1.y = ccc.PY [iPtID - 1];
									ccc.Pmt1.z = ccc.PZ [iPtID - 1];
									ccc.message0.text = "[Measure] pick the second joint: ";
								} else {
									ccc.iJoint2 = iPtID;
									ccc.PSelect [iPtID - 1] = true;
									ccc.Pmt2.x = ccc.PX [iPtID - 1];
									ccc.Pmt2.y = ccc.PY [iPtID - 1];
									ccc.Pmt2.z = ccc.PZ [iPtID - 1];
									drw.DrawDashLine ();
									GameObject.Find ("Main Camera").GetComponent<Commons> ().GetMeasure ();
									ccc.message0.text = "[Measure] pick the first joint: ";
									ccc.iJoint1 = 0;
									ccc.iJoint2 = 0;
								}
							}
						}
					}
					if (ccc.opMode == 6) {
						if (ccc.listView.value != 0 && !Input.GetKey (KeyCode.LeftShift)) {
							if (ccc.iJoint1 == 0) {
								ccc.iJoint1 = iPtID;
								ccc.PSelect [iPtID - 1] = true;
								ccc.Pmt1.x = ccc.PX [iPtID - 1];
								ccc.Pmt1.y = ccc.PY [iPtID - 1];
								ccc.Pmt1.z = ccc.PZ [iPtID - 1];
								bPick1IsPoint = true;
								ccc.message0.text = "[Line] click screen (hold left SHIFT) for the second point: ";
							} else {
								ccc.iJoint2 = iPtID;
								ccc.PSelect [iPtID - 1] = true;
								// The first end's highlight is cleared only when it was a point,
								// because only then is iJoint1 a PSelect row. The second point
								// stays selected.
								if (bPick1IsPoint) {
									ccc.PSelect [ccc.iJoint1 - 1] = false;
								}
								ccc.Pmt2.x = ccc.PX [iPtID - 1];
								ccc.Pmt2.y = ccc.PY [iPtID - 1];
								ccc.Pmt2.z = ccc.PZ [iPtID - 1];
								GameObject.Find ("Main Camera").GetComponent<AddTools> ().AddLine ();
								ccc.message0.text = "[Line] click screen (hold left SHIFT)  for the first point: ";
								ccc.iJoint1 = 0;
								ccc.iJoint2 = 0;
							}
						}
					}
					// Same as the joint weld flow, with the first point's highlight cleared on the
					// second pick when bPick1IsPoint is set.
					if (ccc.opMode == 20) {
						if (ccc.POn [iPtID - 1]) {
							if (ccc.iJoint1 == 0) {
								ccc.iJoint1 = iPtID;
								ccc.PSelect [iPtID - 1] = true;
								ccc.Pmt1.x = ccc.PX [iPtID - 1];
								ccc.Pmt1.y = ccc.PY [iPtID - 1];
								ccc.Pmt1.z = ccc.PZ [iPtID - 1];
								bPick1IsPoint = true;
								ccc.message0.text = "[Add Weld] pick the second joint/point: ";
							} else {
								ccc.iJoint2 = iPtID;
								ccc.PSelect [iPtID - 1] = true;
								if (bPick1IsPoint) {
									ccc.PSelect [ccc.iJoint1 - 1] = false;
								}
								ccc.Pmt2.x = ccc.PX [iPtID - 1];
								ccc.Pmt2.y = ccc.PY [iPtID - 1];
								ccc.Pmt2.z = ccc.PZ [iPtID - 1];
								if (ccc.NMats <= 0) {
									ccc.txtAlert.text = "Please input Material Table ";
									ccc.AlertPanel.SetActive (true);
									ccc.iJoint1 = 0;
									ccc.iJoint2 = 0;
									ccc.opMode = 0;
									go = null;
									drw = null;
									ccc = null;
									return;
								}
								GameObject.Find ("Main Camera").GetComponent<AddTools> ().AddWeld ();
								ccc.message0.text = "[Add Weld] pick the first joint/point: ";
								ccc.iJoint1 = 0;
								ccc.iJoint2 = 0;
							}
						}
					}
					// Stirrups need three point picks. Each later pick unselects the earlier
					// points, so only the latest stays highlighted. A dashed line is drawn only
					// when the first two points are further apart than View.zero0.
					if (ccc.opMode == 9) {
						if (ccc.POn [iPtID - 1]) {
							if (ccc.iJoint1 == 0) {
								ccc.iJoint1 = iPtID;
								ccc.PSelect [iPtID - 1] = true;
								ccc.Pmt1.x = ccc.PX [iPtID - 1];
								ccc.Pmt1.y = ccc.PY [iPtID - 1];
								ccc.Pmt1.z = ccc.PZ [iPtID - 1];
								ccc.message0.text = "[Add Stirrup] pick the second point: ";
							} else if (ccc.iJoint2 == 0 && ccc.iJoint1 > 0) {
								ccc.iJoint2 = iPtID;
								ccc.PSelect [ccc.iJoint1 - 1] = false;
								ccc.PSelect [iPtID - 1] = true;
								ccc.Pmt2.x = ccc.PX [iPtID - 1];
								ccc.Pmt2.y = ccc.PY [iPtID - 1];
								ccc.Pmt2.z = ccc.PZ [iPtID - 1];
								if (Vector3.Distance (ccc.Pmt2, ccc.Pmt1) > View.zero0) {
									drw.DrawDashLine ();
								}
								ccc.message0.text = "[Add Stirrup] pick the third point: ";
							} else {
								ccc.iJoint3 = iPtID;
								ccc.PSelect [ccc.iJoint1 - 1] = false;
								ccc.PSelect [ccc.iJoint2 - 1] = false;
								ccc.PSelect [iPtID - 1] = true;
								ccc.Pmt3.x = ccc.PX [iPtID - 1];
								ccc.Pmt3.y = ccc.PY [iPtID - 1];
								ccc.Pmt3.z = ccc.PZ [iPtID - 1];
								if (ccc.NMats <= 0) {
									ccc.txtAlert.text = "Please input Material Table ";
									ccc.AlertPanel.SetActive (true);
									ccc.iJoint1 = 0;
									ccc.iJoint2 = 0;
									ccc.iJoint3 = 0;
									ccc.opMode = 0;
									go = null;
									drw = null;
									ccc = null;
									return;
								}
								// AddTie runs only when all three pairwise distances exceed
								// View.zero0. For example, picking the same point first and second
								// adds nothing after the third pick, and the slots still reset.
								if (Vector3.Distance (ccc.Pmt2, ccc.Pmt1) > View.zero0 && Vector3.Distance (ccc.Pmt2, ccc.Pmt3) > View.zero0 && Vector3.Distance (ccc.Pmt1, ccc.Pmt3) > View.zero0) {
									GameObject.Find ("Main Camera").GetComponent<AddTools> ().AddTie ();
								}
								ccc.iJoint1 = 0;
								ccc.iJoint2 = 0;
								ccc.iJoint3 = 0;
								ccc.message0.text = "[Add Stirrup] pick the first point: ";
							}
						}
					}
				}
			}
			go = null;
		}
		drw = null;
		ccc = null;
	}
	/// <summary>
	/// Marks every misc plate, hole, structural bolt, weld and anchor bolt in group strGroup. Each
	/// one gets selection state b0, is made visible and is added to (b0 false: taken from) its selection list without
	/// duplicates, then redrawn. The element of kind strType ("M","H","S","W","A") whose ID equals
	/// jid is skipped, so the caller controls the clicked element itself. Group names are compared
	/// after trimming.
	/// </summary>
	void SelectGroup(string strGroup, string strType, int jid, bool b0){
		View ccc = GameObject.Find ("Main Camera").GetComponent<View> ();
		DrawObject drw = GameObject.Find ("Main Camera").GetComponent<DrawObject> ();
		
		// The group name is shown in the message line.
		ccc.message0.text = strGroup;
		int iTmpID;
		// Each kind loops over its own count (NMiscPlates, NHoles and so on), and its G array
		// holds group names at the same rows as its ID list.
		if (ccc.NMiscPlates > 0) {
			for (int i = 0; i < ccc.NMiscPlates; i++) {
				iTmpID = ccc.MPID [i];
				if (ccc.GMP [i].Trim () == strGroup.Trim ()) {
					// The empty branch is how the element of kind strType with ID jid is skipped.
					if (string.Compare (strType, "M") == 0 && iTmpID == jid) {
					} else {
						ccc.MiscPLSelect [i] = b0;
						// On is set true for both values of b0, so elements deselected through
						// their group stay visible.
						ccc.MiscPLOn [i] = true;
						// A group deselect takes the IDs out of the selection lists again.
						if (!b0) {
							// The add path checks IndexOf first, so this method never adds an ID
							// twice.
							ccc.SelMP.Remove (iTmpID);
						} else if (ccc.SelMP.IndexOf (iTmpID) < 0) {
							ccc.SelMP.Add (iTmpID);
						}
						drw.DrawMiscPlate (iTmpID);
					}
				}
			}
		}
		// Holes, structural bolts, welds and anchor bolts follow the same steps as misc plates,
		// each with its own arrays, selection list and draw call.
		if (ccc.NHoles > 0) {
			for (int i = 0; i < ccc.NHoles; i++) {
				iTmpID = ccc.HoleID [i];
				if (ccc.GHole [i].Trim () == strGroup.Trim ()) {
					if (string.Compare (strType, "H") == 0 && iTmpID == jid) {
					} else {
						ccc.HoleSelect [i] = b0;
						ccc.HoleOn [i] = true;
						if (!b0) {
							ccc.SelHole.Remove (iTmpID);
						} else if (ccc.SelHole.IndexOf (iTmpID) < 0) {
							ccc.SelHole.Add (iTmpID);
						}
						drw.DrawHole (iTmpID);
					}
				}
			}
		}
		if (ccc.NSBolts > 0) {
			for (int i = 0; i < ccc.NSBolts; i++) {
				iTmpID = ccc.SBID [i];
				if (ccc.GSBolt [i].Trim () == strGroup.Trim ()) {
					if (string.Compare (strType, "S") == 0 && iTmpID == jid) {
					} else {
						ccc.SBSelect [i] = b0;
						ccc.SBOn [i] = true;
						if (!b0) {
							ccc.SelSB.Remove (iTmpID);
						} else if (ccc.SelSB.IndexOf (iTmpID) < 0) {
							ccc.SelSB.Add (iTmpID);
						}
						drw.DrawStructBolt (iTmpID);
					}
				}
			}
		}
		if (ccc.NWelds > 0) {
			for (int i = 0; i < ccc.NWelds; i++) {
				iTmpID = ccc.WeldID [i];
				if (ccc.GWeld [i].Trim () == strGroup.Trim ()) {
					if (string.Compare (strType, "W") == 0 && iTmpID == jid) {
					} else {
						ccc.WeldSelect [i] = b0;
						ccc.WeldOn [i] = true;
						if (!b0) {
							ccc.SelWeld.Remove (iTmpID);
						} else if (ccc.SelWeld.IndexOf (iTmpID) < 0) {
							ccc.SelWeld.Add (iTmpID);
						}
						drw.DrawWeld (iTmpID);
					}
				}
			}
		}
		if (ccc.NABolts > 0) {
			for (int i = 0; i < ccc.NABolts; i++) {
				iTmpID = ccc.ABID [i];
				if (ccc.GABolt [i].Trim () == strGroup.Trim ()) {
					if (string.Compare (strType, "A") == 0 && iTmpID == jid) {
					} else {
						ccc.ABSelect [i] = b0;
						ccc.ABOn [i] = true;
						if (!b0) {
							ccc.SelAB.Remove (iTmpID);
						} else if (ccc.SelAB.IndexOf (iTmpID) < 0) {
							ccc.SelAB.Add (iTmpID);
						}
						drw.DrawAnchorBolt (iTmpID);
					}
				}
			}
		}
		// Only the local references are dropped. All state changes are already stored on View.
		drw = null;
		ccc = null;
	}
}
