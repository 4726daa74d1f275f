using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Commons : MonoBehaviour {

	public InputField inMode;			//generate mode selection input field
	public InputField inFLineWidth;		//line width input field
	public InputField inFTextHgt;       //text height input field
	
	/// <summary>
	/// Clears every lock counter on the View found on the object named "Main Camera";
	/// GameObject.Find returns null if no such object exists, and the member access then throws.
	/// </summary>
	public void InitLockNum(){
		View view = GameObject.Find ("Main Camera").GetComponent <View>();
		view.NLockJoints    = 0;	// # of locked joints
		view.NLockPlates    = 0;	// # of locked plates - not used
		view.NLockMiscPlates= 0;	// # of locked misc. plates
		view.NLockMembers   = 0;	// # of locked members
		view.NLockTexts     = 0;	// # of locked free texts
		view.NLockDimens    = 0;	// # of locked dimension lines
		view.NLockLines     = 0;	// # of locked free lines
		view.NLockBars      = 0;	// # of locked free bars
		view.NLockTies      = 0;	// # of locked free ties
		view.NLockOcts      = 0;	// # of locked free octagons
		view.NLockABolts    = 0;	// # of locked anchor bolts
		view.NLockJLoads    = 0;	// # of locked joint loads
		view.NLockCLoads    = 0;	// # of locked citical member loads
		view.NLockDLoads    = 0;	// # of locked dead loads
		view.NLockSLoads    = 0;	// # of locked stability loads
		view.NLockKTs       = 0;    // # of lock bracket types
		view.NLockHoles     = 0;    // # of lock hole types
		view.NLockSBolts    = 0;    // # of lock single bolt groups
		view.NLockWelds		= 0;    // # of lock welds
		view.NLockWSymbols	= 0;    // # of lock weld symbols
	}

	/// <summary>
	/// Sets each table to the base size of its group: resizing truncates entries past the base
	/// size, and growing pads with default values (zero or null).
	/// </summary>
	public void ReSizeArray0(){	//resize all arrays
		View view = GameObject.Find("Main Camera").GetComponent <View>();
		// Arrays in one group share a size constant, so an index into one array of a group is
		// valid in the others only while they are resized together.
		Array.Resize (ref view.MatTag     , View.NMATSize0);		//material type
		Array.Resize (ref view.Fy         , View.NMATSize0);		//resize yielding stress
		Array.Resize (ref view.Es         , View.NMATSize0);		//resize modulus of elasticity
		Array.Resize (ref view.u          , View.NMATSize0);		//resize unit weight
		Array.Resize (ref view.uw         , View.NMATSize0);		//resize unit weight
		Array.Resize (ref view.alfaT      , View.NMATSize0);		//resize thermal expansion coefficient
		// Plate tables use NPLTSize0, while misc plate tables use the separate NMPTSize0.
		Array.Resize (ref view.MatTypePL  , View.NPLTSize0);		//resize material type
		Array.Resize (ref view.thk        , View.NPLTSize0);		//resize plate thickness
		Array.Resize (ref view.MatTypeMiscP, View.NMPTSize0);		//resize misc plate material type
		Array.Resize (ref view.MiscTag    , View.NMPTSize0);		//resize tag
		Array.Resize (ref view.MiscPx     , View.NMPTSize0);		//resize misc plate x coord.
		Array.Resize (ref view.MiscPy     , View.NMPTSize0);		//resize misc plate y coord.
		Array.Resize (ref view.MiscPt     , View.NMPTSize0);		//resize misc plate thickness
		Array.Resize (ref view.CopeLen    , View.NCSize0);		//resize cope length
		Array.Resize (ref view.CopeHt     , View.NCSize0);		//resize cope height
		// The shape tables all use NSSize0; an array added to this group must be resized here too,
		// or its length will drift from the others.
		Array.Resize (ref view.SType      , View.NSSize0);		//resize shape name
		Array.Resize (ref view.SShape     , View.NSSize0);		//resize shape type
		Array.Resize (ref view.SNation    , View.NSSize0);		//resize shape manufacturer
		Array.Resize (ref view.MatType    , View.NSSize0);		//resize shape material type
		Array.Resize (ref view.ds         , View.NSSize0);		//resize shape depth
		Array.Resize (ref view.bs         , View.NSSize0);		//resize shape flange width
		Array.Resize (ref view.ts         , View.NSSize0);		//resize shape flange thickness
		Array.Resize (ref view.ws         , View.NSSize0);		//resize shape web thickness
		Array.Resize (ref view.Ks         , View.NSSize0);		//resize K factor
		Array.Resize (ref view.K1s        , View.NSSize0);		//resize K1 factor
		Array.Resize (ref view.mass       , View.NSSize0);		//resize mass per unit length
		// BLCTag is the only array sized by NBLCSize0.
		Array.Resize (ref view.BLCTag     , View.NBLCSize0);		//resize BLC name
		Array.Resize (ref view.HoleL      , View.NHoleTypeSize0);	//resize bolt hole slot length
		Array.Resize (ref view.HoleW      , View.NHoleTypeSize0);	//resize bolt slot hole width
	}
}
