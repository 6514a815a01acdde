/*
 * Drives a Unity main menu built from GUITexture elements. Start scales each element to the screen
 * from a 1280x800 design layout and plays an intro tween. Update eases the camera toward the
 * target pose its flags select and passes mouse-down and mouse-up positions to two handlers. A
 * button fires only when both the press and the release fall inside its screen rect: the press
 * handler sets a per-button flag, and the release handler checks it and clears it. Pages are shown
 * and hidden by iTween moves. Choosing an unlocked level switches to the truck view, where Next
 * and Back cycle through five truck objects and tapping the shown truck stores the choices in
 * static fields and loads the "Loading" scene.
 */
using UnityEngine;

/// <summary>
/// Unity calls Start once and Update every frame. The fields below are the only state shared
/// between those two and the button handlers, and they keep their values from frame to frame.
/// </summary>
public class GUI_MenuScript : MonoBehaviour {

	//GUIPage D: 1280x800
	float GUIPageWidth = 1280;
	/// <summary>
	/// Design-space page size. GuiTextureSizer divides each element's design width and height by
	/// these values to get a fraction of the real screen, so changing them rescales every element
	/// at once.
	/// </summary>
	float GUIPageHeight = 800;

	//Set the Title
	public GUITexture Title_Game;
	//Themain buttons
	public GUITexture Btn_Play;
	/// <summary>
	/// These five share the 124x116 design size and move together with Btn_Play in every menu
	/// transition. On release, only Play, Set and Store start a page change; Mg, Ach and Lb just
	/// log and clear their flags.
	/// </summary>
	public GUITexture Btn_Set;
	public GUITexture Btn_Store;
	public GUITexture Btn_Mg;
	public GUITexture Btn_Ach;
	public GUITexture Btn_Lb;

	//The Settings page
	public GUITexture Title_Set;
	/// <summary>
	/// Settings page elements. Btn_SetAct slides them in and Btn_HomeSetAct slides them out. Only
	/// Btn_Home_Set has an action on release; Sound and Mg_Set only log.
	/// </summary>
	public GUITexture Btn_Sound_Set;
	public GUITexture Btn_Home_Set;
	public GUITexture Btn_Mg_Set;
	public GUITexture Panel_Set;
	public GUITexture Lable_Set;
	/// <summary>
	/// Moves with the settings page, up to local y 0.22 on open and down to -0.5 on close. Start
	/// sizes it at 452x153.
	/// </summary>
	public GUITexture DaldaLor;

	//The Store page
	public GUITexture Panel_Store;
	/// <summary>
	/// Store page elements. Btn_StoreAct brings them in and Btn_Hm_StoreAct takes them out.
	/// </summary>
	public GUITexture Ttl_Store;
	public GUITexture Panel_NoAds;
	public GUITexture Panel_UnLckAllTrucks;
	public GUITexture Panel_UnLckAlLvlsnTrucks;
	public GUITexture Btn_Home_Store;
	/// <summary>
	/// On release, each of these three buy buttons passes one entry of
	/// DaldaLorInApps.Instance.allSkus to GoogleBilling.purchaseProduct.
	/// </summary>
	public GUITexture Btn_Buy_NoAdds;
	public GUITexture Btn_Buy_UnLckAllLevels;
	public GUITexture Btn_Buy_UnLckLvlnTrucks;

	//Booleans to check which button is pressed and released
	bool Is_Btn_Play;
	/// <summary>
	/// Each flag records that a press started inside that button. MovementControl2 runs the
	/// button's action only if the flag is set and the release also lands inside the button, and it
	/// clears every flag on each mouse-up.
	/// </summary>
	bool Is_Btn_Set;
	bool Is_Btn_Store;
	bool Is_Btn_Mg;
	bool Is_Btn_Ach;
	bool Is_Btn_Lb;
	bool Is_Btn_Sound;
	bool Is_Btn_Home_Set;
	bool Is_Btn_Mg_Set;
	bool Is_Btn_Home_Store;
	bool Is_BtnBuy_NoAdds;
	bool Is_BtnBuy_UnLckAllLevels;
	bool Is_BtnBuy_UnLckLvlnTrucks;

	//Camera Position walk thru
	public GameObject MyGameCam;
	/// <summary>
	/// Target poses for the camera. Each frame Update eases MyGameCam's position and rotation
	/// toward the target whose flag is set, so moving one of these objects in the scene changes
	/// where the camera settles.
	/// </summary>
	public GameObject Pos_CamAt_Menu;
	public GameObject Pos_CamAt_Start;
	public GameObject Pos_CamAt_TruckSel;
	public GameObject Pos_CamAt_TruckSel2;

	//Booleans used in control of camera 
	bool Is_CamMvng2Menu;
	/// <summary>
	/// Update runs one Lerp block for each true flag, in the order menu, TruckSel, TruckSel2.
	/// Is_CamMvng2Menu starts true and is cleared only by LevelSelectiong. Back and Next each set
	/// one truck flag and clear the other.
	/// </summary>
	bool Is_CamMvng2Start;
	bool Is_CamMvng2TruckSel;
	/// <summary>
	/// Each block covers a fraction of the remaining gap per frame: 0.5 times deltaTime for the
	/// menu and 0.75 times deltaTime for the trucks. At 60 fps the menu lerp closes about 0.83% of
	/// the gap per frame, so the camera slows as it nears the target and has no fixed arrival time.
	/// </summary>
	bool Is_CamMvng2TruckSel2;

	//The LvlSel Page
	public GUITexture Panel_LevelSel;
	public GUITexture Ttl_LevelSelect;
	public GUITexture Btn_Back_LvlSel;
	/// <summary>
	/// Both arrays are indexed 0..9 in Start, in both input handlers and in the page tweens, so
	/// each needs at least ten entries or an IndexOutOfRangeException is thrown. Index i is level
	/// i+1. For i from 1 to 9, an active Locks[i] blocks that level on release.
	/// </summary>
	public GUITexture[] LevelSel;
	public GUITexture[] Locks;
	/// <summary>
	/// Because it is public, Unity serializes it and shows it in the Inspector, but the release
	/// handler clears it on every mouse-up anyway.
	/// </summary>
	public bool Is_BtnBack_LvlSel;

	//The Truck Sel Page
	public GUITexture Btn_NextTs;
	/// <summary>
	/// Truck-selection controls, slid in by LevelSelectiong. Their transform scale is used as
	/// feedback while they are held down.
	/// </summary>
	public GUITexture Btn_BackTs;
	public GUITexture Ttl_TruckSel;
	public GUITexture Btn_HomeTs;

	//Bool to check the LvlSel Buttons
	bool[] Is_LevelNumbers = new bool[10];

	//BOOls to check the buttons
	bool Is_BtnNxt;
	/// <summary>
	/// Press flags for the truck-selection Back, Next and Home buttons, cleared on every mouse-up.
	/// Is_AtTruckSel gates the truck raycast and is set true only by LevelSelectiong.
	/// </summary>
	bool Is_BtnBack;
	bool Is_BtnHome;
	bool Is_AtTruckSel;

	//Raycasting
	RaycastHit hit = new RaycastHit();
	/// <summary>
	/// Reused on every press. ray is rebuilt from the mouse position, and hit receives the first
	/// collider found within 1000 units.
	/// </summary>
	Ray ray = new Ray();

	
	//Truck Selection
	public GameObject Truck1;
	/// <summary>
	/// After TruckSelecting runs, only one of the five is active. Physics.Raycast ignores inactive
	/// GameObjects, so a tap can only pick the truck currently shown.
	/// </summary>
	public GameObject Truck2;
	public GameObject Truck3;
	public GameObject Truck4;
	public GameObject Truck5;

	/// <summary>
	/// 1-based index of the shown truck. The Back and Next handlers keep it within 1..5, and
	/// TruckSelecting maps it to the active object.
	/// </summary>
	private int TruckCount;

	// Use this for initialization
	void Start () {
	
		//Sizing the GUITextures using function "GuiTextureSizer"
		GuiTextureSizer (Title_Game, 1044, 530);
		
		//Sizing the main button
		GuiTextureSizer (Btn_Play, 168, 162);
		// GuiTextureSizer sets pixelInset to (0, 0, Screen.width*w/1280, Screen.height*h/800). On
		// a 1920x1080 screen, Btn_Play's 168x162 becomes 252x218.7 pixels, so each element's
		// aspect ratio follows the screen rather than the design. The inset origin stays at (0,0),
		// which keeps each texture's lower-left corner on its transform position.
		GuiTextureSizer (Btn_Set, 124, 116);
		GuiTextureSizer (Btn_Store, 124, 116);
		GuiTextureSizer (Btn_Mg, 124, 116);
		GuiTextureSizer (Btn_Ach, 124, 116);
		GuiTextureSizer (Btn_Lb, 124, 116);

		//Sizing the contents of Game_Set
		GuiTextureSizer (Btn_Sound_Set, 124, 116);
		GuiTextureSizer (Btn_Home_Set, 124, 116);
		GuiTextureSizer (Btn_Mg_Set, 124, 116);
		GuiTextureSizer (Panel_Set, 911, 466);
		GuiTextureSizer (Lable_Set, 508, 116);


		GuiTextureSizer (DaldaLor, 452, 153);

		//Sizing the contents of Store
		GuiTextureSizer (Panel_Store, 911, 466);
		GuiTextureSizer (Ttl_Store, 508, 116);
		GuiTextureSizer (Panel_NoAds, 911, 466);
		GuiTextureSizer (Panel_UnLckAllTrucks, 911, 466);
		GuiTextureSizer (Panel_UnLckAlLvlsnTrucks, 911, 466);
		GuiTextureSizer (Btn_Home_Store, 124, 116);
		
		// The buy buttons use a wide 226x52 design size, which is about 17.7% by 6.5% of the
		// screen.
		GuiTextureSizer (Btn_Buy_NoAdds, 226, 52);
		GuiTextureSizer (Btn_Buy_UnLckAllLevels, 226, 52);
		GuiTextureSizer (Btn_Buy_UnLckLvlnTrucks, 226, 52);

		//Checking the camera should move to the menu page or not
		Is_CamMvng2Menu = true;
		//Intro animation of game
		GameStartAnim ();

		//Setting th GUITextures in the LvlSel Page
		for (int Act_Num = 0; Act_Num <= 9; Act_Num++) {
			GuiTextureSizer (LevelSel[Act_Num], 121, 117);
			GuiTextureSizer (Locks[Act_Num], 67, 76);
		}

		// The settings, store and level-select panels share the 911x466 design size, so they cover
		// the same screen fraction.
		GuiTextureSizer (Panel_LevelSel, 911, 466);
		GuiTextureSizer (Ttl_LevelSelect, 508, 116);

		GuiTextureSizer (Btn_Back_LvlSel, 104, 102);

		//Setting the GUITextures in Truck Selecion
		GuiTextureSizer (Ttl_TruckSel, 508, 116);
		// The truck-selection Back, Next and Home buttons share the 104x102 size used for the
		// level-select back button.
		GuiTextureSizer (Btn_NextTs, 104, 102);
		GuiTextureSizer (Btn_BackTs, 104, 102);
		GuiTextureSizer (Btn_HomeTs, 104, 102);

		//Checking if theObjet should move to Truck Pos or not 
		Is_AtTruckSel = false;

		//Only 1st Truck should we active in hierarchy
		Truck2.gameObject.SetActive (false);
		// Truck1 keeps whatever active state the scene gives it, and TruckSelecting is not called
		// here. Truck1 therefore shows only if it is already active in the scene, which matches
		// TruckCount starting at 1.
		Truck3.gameObject.SetActive (false);
		Truck4.gameObject.SetActive (false);
		Truck5.gameObject.SetActive (false);

		//Initial number of truck
		TruckCount = 1;

	}
	
	//function to call character movement functions
	void Update () {

		//Main Camera position
		if (Is_CamMvng2Menu == true) {
			//We set the poisiton of the Our Object to the one  lerp to target 
			MyGameCam.transform.position = Vector3.Lerp (MyGameCam.transform.position, Pos_CamAt_Menu.transform.position, 0.5f * Time.deltaTime);
			
			//We Set the roation of our object to other lerp to  rotation
			MyGameCam.transform.rotation = Quaternion.Lerp (MyGameCam.transform.rotation, Pos_CamAt_Menu.transform.rotation, 0.5f * Time.deltaTime);
		}

		//Truck Selection  Position
		if (Is_CamMvng2TruckSel == true) {
			//We set the poisiton of the Our Object to the one  lerp to target 
			MyGameCam.transform.position = Vector3.Lerp (MyGameCam.transform.position, Pos_CamAt_TruckSel.transform.position, 0.75f * Time.deltaTime);
			
			//We Set the roation of our object to other lerp to  rotation
			MyGameCam.transform.rotation = Quaternion.Lerp (MyGameCam.transform.rotation, Pos_CamAt_TruckSel.transform.rotation, 0.75f * Time.deltaTime);
			
		}

		//Second Truck Selection position
		if (Is_CamMvng2TruckSel2 == true) {
			//We set the poisiton of the Our Object to the one  lerp to target 
			MyGameCam.transform.position = Vector3.Lerp (MyGameCam.transform.position, Pos_CamAt_TruckSel2.transform.position, 0.75f * Time.deltaTime);
			
			//We Set the roation of our object to other lerp to  rotation
			MyGameCam.transform.rotation = Quaternion.Lerp (MyGameCam.transform.rotation, Pos_CamAt_TruckSel2.transform.rotation, 0.75f * Time.deltaTime);
			
		}

		//When the mouse is pressed
		if (Input.GetMouseButtonDown (0))
			MovementControl (Input.mousePosition);

		//When the mouse is uppressed
		if (Input.GetMouseButtonUp (0))
			MovementControl2 (Input.mousePosition);

	}

	//functions to call when the mouse is pressed
	void MovementControl(Vector2 position){

		//Setting a raycast from cam to our touch place
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		//Checking which button is pressed
		if (Btn_Play.GetScreenRect ().Contains (position)) {
			// Press stage. Every button rect is tested against the same point, whichever page is
			// showing, and a hit only sets that button's flag; no action runs until the matching
			// release. GetScreenRect and mousePosition both measure pixels from the screen's
			// lower-left corner.
			print ("Btn_Play_3 Is Pressed");
			Is_Btn_Play = true;
		}


		if (Btn_Set.GetScreenRect ().Contains (position)) {
			print ("Btn_Set Is Pressed");
			Is_Btn_Set = true;
		} 

		if (Btn_Store.GetScreenRect ().Contains (position)) {
			print ("Btn_Store Is Pressed");
			Is_Btn_Store = true;
		} 

		if (Btn_Ach.GetScreenRect ().Contains (position)) {
			print ("Btn_Ach Is Pressed");
			Is_Btn_Ach = true;
		} 

		if (Btn_Lb.GetScreenRect ().Contains (position)) {
			print ("Btn_Lb Is Pressed");
			Is_Btn_Lb = true;
		} 

		if (Btn_Mg.GetScreenRect ().Contains (position)) {
			print ("Btn_Mg Is Pressed");
			Is_Btn_Mg = true;
		} 

		if (Btn_Home_Set.GetScreenRect ().Contains (position)) {
			print ("Btn_Home_Set Is Pressed");
			Is_Btn_Home_Set = true;
		} 
		// Settings buttons are tested on every press, even while the settings page is closed.
		// Whether a touch can reach them depends on where the last tween left them.
		if (Btn_Sound_Set.GetScreenRect ().Contains (position)) {
			print ("Btn_Sound_Set Is Pressed");
			Is_Btn_Sound = true;
		} 
		if (Btn_Mg_Set.GetScreenRect ().Contains (position)) {
			print ("Btn_Mg_Set Is Pressed");
			Is_Btn_Mg_Set = true;
		} 
		if (Btn_Home_Store.GetScreenRect ().Contains (position)) {
			print ("Btn_Sound_Set Is Released");
			Is_Btn_Home_Store = true;
		} 

		// Buy buttons only arm here. The purchase call waits for a release inside the same button.
		if (Btn_Buy_NoAdds.GetScreenRect ().Contains (position)) {
			print ("Btn_Buy_NoAdds Is Released");
			Is_BtnBuy_NoAdds = true;
		} 

		if (Btn_Buy_UnLckAllLevels.GetScreenRect ().Contains (position)) {
			print ("Btn_Buy_UnLckAllLevels Is Released");
			Is_BtnBuy_UnLckAllLevels = true;
		} 

		if (Btn_Buy_UnLckLvlnTrucks.GetScreenRect ().Contains (position)) {
			print ("Btn_Buy_UnLckLvlnTrucks Is Released");
			Is_BtnBuy_UnLckLvlnTrucks = true;
		} 

		//Checkng buttons in LvlSel
		if (Btn_Back_LvlSel.GetScreenRect ().Contains (position)) {
			print ("Btn_Back_LvlSel Is Released");
			Is_BtnBack_LvlSel = true;
		} 

		//Checking when pressed the Level select buttons
		for (int Act_Num = 0; Act_Num <= 9; Act_Num++) {
			// A press on tile i sets Is_LevelNumbers[i]. The chain of Act_Num checks does the same
			// as indexing with Act_Num, and adds a log line naming level number i+1.
			if (LevelSel [Act_Num].GetScreenRect ().Contains (position)) {
				if (Act_Num == 0) {
					print ("LevelNumbers -1- Is Pressed");
					Is_LevelNumbers [0] = true;
				}
				if (Act_Num == 1) {
					print ("LevelNumbers -2- Is Pressed");
					Is_LevelNumbers [1] = true;
				}
				if (Act_Num == 2) {
					print ("LevelNumbers -3- Is Pressed");
					Is_LevelNumbers [2] = true;
				}
				if (Act_Num == 3) {
					print ("LevelNumbers -4- Is Pressed");
					Is_LevelNumbers [3] = true;
				}
				if (Act_Num == 4) {
					print ("LevelNumbers -5- Is Pressed");
					Is_LevelNumbers [4] = true;
				}
				if (Act_Num == 5) {
					print ("LevelNumbers -6- Is Pressed");
					Is_LevelNumbers [5] = true;
				}
				if (Act_Num == 6) {
					print ("LevelNumbers -7- Is Pressed");
					Is_LevelNumbers [6] = true;
				}
				if (Act_Num == 7) {
					print ("LevelNumbers -8- Is Pressed");
					Is_LevelNumbers [7] = true;
				}
				if (Act_Num == 8) {
					print ("LevelNumbers -9- Is Pressed");
					Is_LevelNumbers [8] = true;
				}
				if (Act_Num == 9) {
					print ("LevelNumbers -10- Is Pressed");
					Is_LevelNumbers [9] = true;
				}
			}
		}
			
 
		//Checkring Buttons at truSel
		//Now checking if any selection buttons are selleted
		//BAck
		if (Btn_BackTs.GetScreenRect ().Contains (position)) {
			print ("Btn_BackTs Is Pressed");
			// A GUITexture's drawn size is its pixelInset plus its transform scale times the
			// screen size. A scale of -0.025 therefore shrinks the held button by 2.5% of the
			// screen in each axis, and the release handler sets the scale back to zero.
			Btn_BackTs.gameObject.transform.localScale = new Vector3 (-0.025f, -0.025f, 0);
			Is_BtnBack = true;
		}

		//Next
		if (Btn_NextTs.GetScreenRect ().Contains (position)) {
			// Same press feedback and arming for Next as for Back.
			print ("Btn_NextTs  Is Pressed");
			Btn_NextTs.gameObject.transform.localScale = new Vector3 (-0.025f, -0.025f, 0);
			Is_BtnNxt = true;
		}

		//handel the value for truck selection button where ever necessary
		if (Btn_HomeTs.GetScreenRect ().Contains (position)) {
			// Home is armed and shrunk the same way, but its release has no effect beyond the
			// visual reset.
			print ("Btn_HomeTs  Is Pressed");
			Btn_HomeTs.gameObject.transform.localScale = new Vector3 (-0.025f, -0.025f, 0);
			Is_BtnHome = true;
		}


		//Selecting the touched truck while at truck selection
		if (Is_AtTruckSel == true) {
			// Truck picking runs only after LevelSelectiong has set Is_AtTruckSel. The ray from
			// Camera.main through the touch point is matched by the name of the transform that
			// owns the hit collider, so that name must be exactly Truck1 to Truck5 for a branch to
			// run.
			if (Physics.Raycast (ray, out hit, 1000.0f)) {
				if (hit.transform.name == "Truck1") {
					print ("Selecting Truck 1");
					// The choice is stored as lower-case "truck1" in the static
					// selectedBikeData.selectedbike; each branch writes its own number.
					selectedBikeData.selectedbike = "truck1";
					
					// The level chosen earlier by the release handler (selectlevel.kklevelname) is
					// copied into Loading.levelName, and then the "Loading" scene is loaded. Every
					// truck branch repeats these two steps.
					Loading.levelName = selectlevel.kklevelname;
					Application.LoadLevel ("Loading");
				}
				if (hit.transform.name == "Truck2") {
					print ("Selecting Truck 2");
					selectedBikeData.selectedbike = "truck2";
					
					Loading.levelName = selectlevel.kklevelname;
					Application.LoadLevel ("Loading");
				}

				if (hit.transform.name == "Truck3") {
					print ("Selecting Truck 3");
					selectedBikeData.selectedbike = "truck3";
					
					Loading.levelName = selectlevel.kklevelname;
					Application.LoadLevel ("Loading");
				}

				if (hit.transform.name == "Truck4") {
					print ("Selecting Truck 4");
					selectedBikeData.selectedbike = "truck4";
					
					Loading.levelName = selectlevel.kklevelname;
					Application.LoadLevel ("Loading");
				}

				if (hit.transform.name == "Truck5") {
					print ("Selecting Truck 5");
					selectedBikeData.selectedbike = "truck5";
					
					Loading.levelName = selectlevel.kklevelname;
					Application.LoadLevel ("Loading");
				}
			}
		}
	}

	//functions to call when the mouse is releaesed
	void MovementControl2(Vector2 position){

		ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		//Now checking the any of the Buttons are pressed
		//Pressing Play Button
		if (Btn_Play.GetScreenRect ().Contains (position) && Is_Btn_Play) {
			// Release stage. A main button acts only if its flag was set by the press and the
			// release point is inside its rect, so sliding off a button before letting go cancels
			// it. Play, Set and Store start their page transitions here.
			print ("Btn_Play_3 Is Released");
			Btn_PlayAct ();
			Is_Btn_Play = false;
		}

		//Pressing Set Button
		if (Btn_Set.GetScreenRect().Contains (position) && Is_Btn_Set) {
			print ("Btn_Set Is Released");
			Btn_SetAct ();
			Is_Btn_Set = false;
		}

		//Pressing Store Button
		if (Btn_Store.GetScreenRect().Contains (position) && Is_Btn_Store) {
			print ("Btn_Store Is Released");
			Btn_StoreAct ();
			Is_Btn_Store = false;
		}

		//Pressing Ach Button
		if (Btn_Ach.GetScreenRect().Contains (position) && Is_Btn_Ach) {
			print ("Btn_Ach Is Released");
			Is_Btn_Ach = false;
		}

		//Pressing Lb Button
		if (Btn_Lb.GetScreenRect().Contains (position) && Is_Btn_Lb) {
			print ("Btn_Lb Is Released");
			Is_Btn_Lb = false;
		}

		//Pressing Mg Button
		if (Btn_Mg.GetScreenRect().Contains (position) && Is_Btn_Mg) {
			print ("Btn_Mg Is Released");
			Is_Btn_Mg = false;
		}
		// All main-button flags are cleared after every mouse-up, whether or not the release hit a
		// button, so a press never stays armed for a later release.
		Is_Btn_Play = false;
		Is_Btn_Set = false;
		Is_Btn_Store = false;
		Is_Btn_Ach = false;
		Is_Btn_Lb = false;
		Is_Btn_Mg = false;

		//Now cheking settings button
		//Home Button ofsetting
		if (Btn_Home_Set.GetScreenRect().Contains (position) && Is_Btn_Home_Set) {
			// Only Home on the settings page starts a transition, back to the main menu through
			// Btn_HomeSetAct.
			print ("Btn_Home_Set Is Released");
			Btn_HomeSetAct ();
			Is_Btn_Home_Set = false;
		}

		if (Btn_Sound_Set.GetScreenRect().Contains (position) && Is_Btn_Sound) {
			print ("Btn_Sound_Set Is Released");
			Is_Btn_Sound = false;
		}

		if (Btn_Mg_Set.GetScreenRect().Contains (position) && Is_Btn_Mg_Set) {
			print ("Btn_Mg_Set Is Released");
			Is_Btn_Mg_Set = false;
		}
		// The same unconditional reset applies to the settings flags.
		Is_Btn_Home_Set = false;
		Is_Btn_Sound = false;
		Is_Btn_Mg_Set = false;

		//Home Button in Store
		if (Btn_Home_Store.GetScreenRect().Contains (position) && Is_Btn_Home_Store) {
			// Home on the store page reverses Btn_StoreAct through Btn_Hm_StoreAct.
			print ("Btn_Sound_Set Is Released");
			Btn_Hm_StoreAct ();
			Is_Btn_Home_Store = false;
		}

		if (Btn_Buy_NoAdds.GetScreenRect().Contains (position) && Is_BtnBuy_NoAdds) {
			print ("Btn_Buy_NoAdds Is Released");
			// The no-ads button buys allSkus[0]. The other two use indices 3 and 2, so allSkus
			// must hold at least four entries by the time the unlock-all-levels button is
			// released.
			GoogleBilling.purchaseProduct (DaldaLorInApps.Instance.allSkus [0]);
			Is_BtnBuy_NoAdds = false;
		}

		if (Btn_Buy_UnLckAllLevels.GetScreenRect().Contains (position) && Is_BtnBuy_UnLckAllLevels) {
			print ("Btn_Buy_UnLckAllLevels Is Released");
			GoogleBilling.purchaseProduct (DaldaLorInApps.Instance.allSkus [3]);
			Is_BtnBuy_UnLckAllLevels = false;
		}

		if (Btn_Buy_UnLckLvlnTrucks.GetScreenRect().Contains (position) && Is_BtnBuy_UnLckLvlnTrucks) {
			print ("Btn_Buy_UnLckLvlnTrucks Is Released");
			GoogleBilling.purchaseProduct (DaldaLorInApps.Instance.allSkus [2]);
			Is_BtnBuy_UnLckLvlnTrucks = false;
		}

		// The store flags are cleared on every mouse-up, including when the release missed.
		Is_Btn_Home_Store = false;
		Is_BtnBuy_NoAdds = false;
		Is_BtnBuy_UnLckAllLevels = false;	
		Is_BtnBuy_UnLckLvlnTrucks = false;


		//Now checking the LvlSel Buttons
		//Btn_Bck to main menu
		if (Btn_Back_LvlSel.GetScreenRect().Contains (position) && Is_BtnBack_LvlSel) {
			// Back on the level-select page returns to the main menu through Btn_HomeLvlSel.
			print ("Btn_Back_LvlSel Is Released");
			Btn_HomeLvlSel  ();
			Is_BtnBack_LvlSel = false;
		}
		Is_BtnBack_LvlSel = false;

		//Assgning LvlSel BUtton Value in c

		for (int Act_Num = 0; Act_Num <= 9; Act_Num++) {
			// A level starts only when the release lands on tile i. Index 0 (level 1) needs
			// nothing more; tiles 1 to 9 also need the press flag from MovementControl and an
			// inactive Locks[i]. For example, pressing and releasing tile 2 with Locks[2] inactive
			// calls LevelSelectiong and sets kklevelname to "LEVEL3" and kkcurrentlevel to 3; with
			// Locks[2] active, nothing happens.
			if (LevelSel [Act_Num].GetScreenRect ().Contains (position)) {
				if (Act_Num == 0) {
					print ("LevelNumbers -1- Is released");
					// LevelSelectiong runs before kklevelname is written, but it does not read
					// that field. The later truck tap reads the value set here.
					LevelSelectiong ();
					print ("Selecting Level 1");
					selectlevel.kklevelname = "LEVEL1";
					selectlevel.kkcurrentlevel = 1; 
					Is_LevelNumbers [0] = false;
				}
				if (Act_Num == 1 && Is_LevelNumbers [1] == true && Locks[1].gameObject.activeInHierarchy == false) {
					print ("LevelNumbers -2- Is released");
					LevelSelectiong ();
					print ("Selecting Level 2");
					selectlevel.kklevelname = "LEVEL2";
					selectlevel.kkcurrentlevel = 2;
					Is_LevelNumbers [1] = false;
				}
				if (Act_Num == 2 && Is_LevelNumbers [2] == true && Locks[2].gameObject.activeInHierarchy == false) {
					print ("LevelNumbers -3- Is released");
					LevelSelectiong ();
					print ("Selecting Level 3");
					selectlevel.kklevelname = "LEVEL3";
					selectlevel.kkcurrentlevel = 3;
					Is_LevelNumbers [2] = false;
				}
				if (Act_Num == 3 && Is_LevelNumbers [3] == true && Locks[3].gameObject.activeInHierarchy == false) {
					print ("LevelNumbers -4- Is released");
					LevelSelectiong ();
					print ("Selecting Level 4");
					selectlevel.kklevelname = "LEVEL4";
					selectlevel.kkcurrentlevel = 4;
					Is_LevelNumbers [3] = false;
				}
				if (Act_Num == 4 && Is_LevelNumbers [4] == true && Locks[4].gameObject.activeInHierarchy == false) {
					print ("LevelNumbers -5- Is released");
					LevelSelectiong ();
					print ("Selecting Level 5");
					selectlevel.kklevelname = "LEVEL5";
					selectlevel.kkcurrentlevel = 5;
					Is_LevelNumbers [4] = false;
				}
				if (Act_Num == 5 && Is_LevelNumbers [5] == true && Locks[5].gameObject.activeInHierarchy == false) {
					print ("LevelNumbers -6- Is released");
					LevelSelectiong ();
					print ("Selecting Level 6");
					selectlevel.kklevelname = "LEVEL6";
					selectlevel.kkcurrentlevel = 6;
					Is_LevelNumbers [5] = false;
				}
				if (Act_Num == 6 && Is_LevelNumbers [6] == true && Locks[6].gameObject.activeInHierarchy == false) {
					print ("LevelNumbers -7- Is released");
					LevelSelectiong ();
					print ("Selecting Level 7");
					selectlevel.kklevelname = "LEVEL7";
					selectlevel.kkcurrentlevel = 7;
					Is_LevelNumbers [6] = false;
				}
				if (Act_Num == 7 && Is_LevelNumbers [7] == true && Locks[7].gameObject.activeInHierarchy == false) {
					print ("LevelNumbers -8- Is released");
					LevelSelectiong ();
					print ("Selecting Level 8");
					selectlevel.kklevelname = "LEVEL8";
					selectlevel.kkcurrentlevel = 8;
					Is_LevelNumbers [7] = false;
				}
				if (Act_Num == 8 && Is_LevelNumbers [8] == true && Locks[8].gameObject.activeInHierarchy == false) {
					print ("LevelNumbers -9- Is released");
					LevelSelectiong ();
					print ("Selecting Level 9");
					selectlevel.kklevelname = "LEVEL9";
					selectlevel.kkcurrentlevel = 9;
					Is_LevelNumbers [8] = false;
				}
				// The last tile gives kklevelname "LEVEL10" and kkcurrentlevel 10, the same
				// pattern as the other tiles.
				if (Act_Num == 9 && Is_LevelNumbers [9] == true && Locks[9].gameObject.activeInHierarchy == false ) {
					print ("LevelNumbers -10- Is released");
					LevelSelectiong ();
					print ("Selecting Level 10");
					selectlevel.kklevelname = "LEVEL10";
					selectlevel.kkcurrentlevel = 10;
					Is_LevelNumbers [9] = false;
				}
			} 
			//Making all the LevelSelect buttons false in case tehy are pressed
			Is_LevelNumbers [Act_Num] = false;
		}


		//Checkring Buttons at TruSel
		//The action whats needs to be whom is uppressed
		//BAck
		if (Btn_BackTs.GetScreenRect().Contains (position) && Is_BtnBack) {
			// Back lowers TruckCount, never below 1, reapplies the active truck and switches the
			// camera target to Pos_CamAt_TruckSel2. At TruckCount 1 it reshows truck 1 and still
			// moves the camera.
			print ("Btn_BackTs Is released");
			if (TruckCount > 1) {
				TruckCount--;
			}
			TruckSelecting ();
			// Setting one truck flag and clearing the other ensures only one truck Lerp block runs
			// in Update.
			Is_CamMvng2TruckSel2 = true;
			Is_CamMvng2TruckSel = false;
			Is_BtnBack = false;
		} 

		//Next
		if (Btn_NextTs.GetScreenRect().Contains (position) && Is_BtnNxt) {
			// Next raises TruckCount, never above 5, and aims the camera at Pos_CamAt_TruckSel.
			// For example, from 3, Next gives 4 and TruckSelecting activates only Truck4; from 5
			// the count stays at 5.
			print ("Btn_NextTs  Is released");
			if (TruckCount < 5) {
				TruckCount++;
			}
			TruckSelecting ();
			Is_CamMvng2TruckSel = true;
			Is_CamMvng2TruckSel2 = false;
			Is_BtnNxt = false;
		} 
		
		//handel the value for truck selection button where ever necessary
		if (Btn_HomeTs.GetScreenRect().Contains (position)) {
			// Home's release reapplies the held scale and clears its flag. The reset that follows
			// sets the scale back to zero in the same call, so nothing else results.
			print ("Btn_HomeTs  Is Pressed");
			Btn_HomeTs.gameObject.transform.localScale = new Vector3 (-0.025f, -0.025f, 0);
			Is_BtnHome = false;
		}

		//resereting its size to original value
		Btn_BackTs.gameObject.transform.localScale = new Vector3 (0, 0, 0);
		// A scale of zero leaves each button at the pixelInset size set in Start. The reset runs
		// on every mouse-up, so the press shrink never persists.
		Btn_NextTs.gameObject.transform.localScale = new Vector3 (0, 0, 0);
		Btn_HomeTs.gameObject.transform.localScale = new Vector3 (0, 0, 0);

		Is_BtnBack = false;
		Is_BtnNxt = false;
		Is_BtnHome = false;

				 
	}


	//Resizing the guitextures
	void GuiTextureSizer(GUITexture GUITextureToSize, float GUITextureWidth, float GUITextureHeight)
	{
		//We now size the texture using the pixelInset which is in the form new Rect functiecalled the rect function has 4 values namely rect(x,y,width,height)
		GUITextureToSize.pixelInset = new Rect (0, 0, Screen.width * (GUITextureWidth/GUIPageWidth),Screen.height * (GUITextureHeight/GUIPageHeight));
	}



	//Animation when the game starts
	void GameStartAnim()
	{
		//Main buttons Moving to front from down
		iTween.MoveTo(Btn_Play.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",1
		             ,"islocal",true
		             ,"delay",2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		// The intro tweens each main button in local space to y 0.03 after a 2 to 2.4 second
		// delay. Play (delay 2) moves first, and Set and Lb (delay 2.4) last. These values are the
		// main menu's resting layout, and every return-to-menu method repeats them, so a layout
		// change has to be made in each one.
		iTween.MoveTo(Btn_Store.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",2.1
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Set.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",2.4
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Mg.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",2.1
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Lb.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",2.4
		             ,"easetype",iTween.EaseType.easeInOutSine));
		// Ach rests at 0.035 instead of 0.03, here and on every return path.
		iTween.MoveTo(Btn_Ach.gameObject
		              ,iTween.Hash("y", 0.035
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",2.1
		             ,"easetype",iTween.EaseType.easeInOutSine));
		//Moving the title to cente from left	   
		iTween.MoveTo(Title_Game.gameObject
		              ,iTween.Hash("x", -0.11
		             ,"y", 0.43
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		//Restoring the title to  original size
		iTween.ScaleTo(Title_Game.gameObject
		               ,iTween.Hash("x", -0.275
		              ,"y", -0.15
		              ,"time",0.5
		              ,"islocal",true
		              ,"delay",2
		              ,"easetype",iTween.EaseType.easeInOutSine));	                				
	}
	

	//Show contents in settings
	void Btn_SetAct()
	{
		//Moving the main btns down
		iTween.MoveTo(Btn_Play.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		// Opening settings drops the main buttons to local y -0.5 with short 0.25 s tweens,
		// staggered by delays of 0 and 0.2. The title moves to (0.12, 0.26).
		iTween.MoveTo(Btn_Store.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Set.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Mg.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Lb.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Ach.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
              
		//Shinking the title and moving it down
		iTween.MoveTo(Title_Game.gameObject
		              ,iTween.Hash("x", 0.12
		             ,"y", 0.26
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		// Because scale is added to pixelInset, the settings scale of (-0.5, -0.35) draws the
		// title smaller than its menu scale of (-0.275, -0.15). Btn_HomeSetAct restores the menu
		// values.
		iTween.ScaleTo(Title_Game.gameObject
		               ,iTween.Hash("x", -0.5
		              ,"y", -0.35
		              ,"time",0.5
		              ,"islocal",true
		              ,"delay",0.2
		              ,"easetype",iTween.EaseType.easeInOutSine));	
		//The Panel_Set and inside contents move
		iTween.MoveTo(Panel_Set.gameObject
		              ,iTween.Hash("y", 0.175
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		// The settings contents slide in: the label to x 0.08, Home to x 0.15, and Mg and Sound to
		// x 0.76. The panel has already gone to y 0.175.
		iTween.MoveTo(Lable_Set.gameObject
		              ,iTween.Hash("x", 0.08
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Home_Set.gameObject
		              ,iTween.Hash("x", 0.15
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Mg_Set.gameObject
		              ,iTween.Hash("x", 0.76
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(DaldaLor.gameObject
		              ,iTween.Hash("y", 0.22
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Sound_Set.gameObject
		              ,iTween.Hash("x", 0.76
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));			   	           	         
	}

	//Moving Back contents to hold again
	void Btn_HomeSetAct()
	{
		//Moving the main btns up
		iTween.MoveTo(Btn_Play.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",1
		             ,"islocal",true
		             ,"delay",0.5
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		// This reverses Btn_SetAct. The main buttons and title return to the intro's resting
		// values, and the settings elements go to parking positions at 1.5 or -0.5, so the two
		// methods' targets must be changed in pairs.
		iTween.MoveTo(Btn_Store.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Set.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Mg.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Lb.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Ach.gameObject
		              ,iTween.Hash("y", 0.035
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
           
		//Restoring the title to its original size and position
		iTween.MoveTo(Title_Game.gameObject
		              ,iTween.Hash("x", -0.11
		             ,"y", 0.43
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));
		// Restores the menu title scale that Btn_SetAct changed.
		iTween.ScaleTo(Title_Game.gameObject
		               ,iTween.Hash("x", -0.275
		              ,"y", -0.15
		              ,"time",0.5
		              ,"islocal",true
		              ,"delay",0
		              ,"easetype",iTween.EaseType.easeInOutSine));	
		//The Panel_Set and inside contents move
		iTween.MoveTo(Panel_Set.gameObject
		              ,iTween.Hash("y", 1.5
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Lable_Set.gameObject
		              ,iTween.Hash("x", -0.5
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Home_Set.gameObject
		              ,iTween.Hash("x", -0.5
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Mg_Set.gameObject
		              ,iTween.Hash("x", 1.5
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(DaldaLor.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Sound_Set.gameObject
		              ,iTween.Hash("x", 1.5
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));			   	  
	}

	//Pressing Store to show its contents
	void Btn_StoreAct()
	{
		//Title Game to move out
		iTween.MoveTo(Title_Game.gameObject
		              ,iTween.Hash("x", -1.5
		             ,"y", 0.43
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));
			   
		//Moving the main btns down
		iTween.MoveTo(Btn_Play.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		// Opening the store sends the title to x -1.5 and drops the main buttons with 0.3 s
		// tweens.
		iTween.MoveTo(Btn_Store.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.3
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Set.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.3
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Mg.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.3
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Lb.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.3
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Ach.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.3
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		//The Ttl_Store and inside contents move
		iTween.MoveTo(Ttl_Store.gameObject
		              ,iTween.Hash("x", 0
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		// The store panel rises to y 0.175, the no-ads panel to 0.33, and the two unlock panels to
		// y 0, while Home moves to x 0.81.
		iTween.MoveTo(Panel_Store.gameObject
		              ,iTween.Hash("y", 0.175
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Panel_NoAds.gameObject
		              ,iTween.Hash("y", 0.33
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Panel_UnLckAllTrucks.gameObject
		              ,iTween.Hash("y", 0
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Panel_UnLckAlLvlsnTrucks.gameObject
		              ,iTween.Hash("y", 0
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Home_Store.gameObject
		              ,iTween.Hash("x", 0.81
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
	}

	//Moving Back contents to hold again
	void Btn_Hm_StoreAct()
	{
		//The Ttl_Store and inside contents move out
		iTween.MoveTo(Ttl_Store.gameObject
		              ,iTween.Hash("x", -0.5
		             ,"time",0.3
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		// Store elements leave in 0.3 s with no delay, before the title and main buttons return
		// after 0.2 s. The title's scale is left alone because Btn_StoreAct does not change it.
		iTween.MoveTo(Panel_Store.gameObject
		              ,iTween.Hash("y", 2
		             ,"time",0.3
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Panel_NoAds.gameObject
		              ,iTween.Hash("y", 1.5
		             ,"time",0.3
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine)); 
		iTween.MoveTo(Panel_UnLckAllTrucks.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.3
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Panel_UnLckAlLvlsnTrucks.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.3
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Home_Store.gameObject
		              ,iTween.Hash("x", 1.5
		             ,"time",0.3
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));				   
		//Title Game to move intoscreen
		iTween.MoveTo(Title_Game.gameObject
		              ,iTween.Hash("x", -0.11
		             ,"y", 0.43
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
			   
		//Moving the main btns up
		iTween.MoveTo(Btn_Play.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",1
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Store.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Set.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Mg.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Lb.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Ach.gameObject
		              ,iTween.Hash("y", 0.035
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
             			   
	}
	
	//Moving to Level Sel page
	void Btn_PlayAct()
	{
		//Moving Title to outside
		iTween.MoveTo(Title_Game.gameObject
		              ,iTween.Hash("x", -1.5
		             ,"y", 0.43
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));
			   
		//Moving the main btns down
		iTween.MoveTo(Btn_Play.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		// Opening the level select clears the main buttons and title in the same way as the store.
		iTween.MoveTo(Btn_Store.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Set.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Mg.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Lb.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Ach.gameObject
		              ,iTween.Hash("y", -0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		// The level-select back button, title and panel slide in after 0.2 s.
		iTween.MoveTo(Btn_Back_LvlSel.gameObject
		              ,iTween.Hash("x",0.15
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo (Ttl_LevelSelect.gameObject, iTween.Hash ("x", 0.06, "time", 0.25, "islocal", true, "delay", 0.2, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Panel_LevelSel.gameObject
		              ,iTween.Hash("x", 0.15
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		//Moving LvlSel GuiTextures
		for (int Act_Num = 0; Act_Num <= 9; Act_Num++) {
			// Tiles 0 to 4 form the top row at local y 0.475, and tiles 5 to 9 the bottom row at
			// 0.26. Only y is tweened, so each tile's x comes from the scene. The elastic ease
			// overshoots before settling over 1.75 s.
			if (Act_Num <= 4) {
				iTween.MoveTo (LevelSel [Act_Num].gameObject
					, iTween.Hash ("y", 0.475
					, "time", 1.75
					, "islocal", true
					, "delay", 0
					, "easetype", iTween.EaseType.easeInOutElastic));
			} else {
				iTween.MoveTo (LevelSel [Act_Num].gameObject
					, iTween.Hash ("y", 0.26
					, "time", 1.75
					, "islocal", true
					, "delay", 0
					, "easetype", iTween.EaseType.easeInOutElastic));
			}
		}

	}	

	//Move back from Level sel page to the main menu
	void Btn_HomeLvlSel(){
		// The top row leaves upward to 1.5 and the bottom row downward to -0.5, mirroring the rows
		// set in Btn_PlayAct.
		for (int Act_Num = 0; Act_Num <= 9; Act_Num++) {
			if (Act_Num <= 4) {
				iTween.MoveTo (LevelSel [Act_Num].gameObject
				               , iTween.Hash ("y", 1.5
				               , "time", 1.75
				               , "islocal", true
				               , "delay", 0
				               , "easetype", iTween.EaseType.easeOutElastic));
			} else {
				iTween.MoveTo (LevelSel [Act_Num].gameObject
				               , iTween.Hash ("y", -0.5
				               , "time", 1.75
				               , "islocal", true
				               , "delay", 0
				               , "easetype", iTween.EaseType.easeOutElastic));
			}
		}
		iTween.MoveTo(Btn_Back_LvlSel.gameObject
		              ,iTween.Hash("x", -0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Ttl_LevelSelect.gameObject
		              ,iTween.Hash("x",-0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Panel_LevelSel.gameObject
		              ,iTween.Hash("x", 2
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		// The main menu then returns to its resting layout, with the same values as the intro.
		iTween.MoveTo(Btn_Play.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",1
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Store.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Set.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Mg.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Lb.gameObject
		              ,iTween.Hash("y", 0.03
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
		iTween.MoveTo(Btn_Ach.gameObject
		              ,iTween.Hash("y", 0.035
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Title_Game.gameObject
		              ,iTween.Hash("x", -0.11
		             ,"y", 0.43
		             ,"time",0.5
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));	
	}

	//Moving from Level selection to the truck selection page
	void LevelSelectiong(){
		// Clearing Is_CamMvng2Menu stops Update's menu lerp, so it does not pull against the truck
		// lerp switched on next. Is_AtTruckSel turns on the truck raycast in the press handler.
		// Nothing in this class sets these back, so the truck view stays until the scene changes.
		Is_CamMvng2Menu = false;
		Is_CamMvng2TruckSel = true;
		Is_AtTruckSel = true;
		//Moving LvlSel GuiTextures
		for (int Act_Num = 0; Act_Num <= 9; Act_Num++) {
			if (Act_Num <= 4) {
				iTween.MoveTo (LevelSel [Act_Num].gameObject
					, iTween.Hash ("y", 1.5
					, "time", 1.75
					, "islocal", true
					, "delay", 0
					, "easetype", iTween.EaseType.easeOutElastic));
			} else {
				iTween.MoveTo (LevelSel [Act_Num].gameObject
					, iTween.Hash ("y", -0.5
					, "time", 1.75
					, "islocal", true
					, "delay", 0
					, "easetype", iTween.EaseType.easeOutElastic));
			}
		}
		// Level-select controls leave the screen with the same targets Btn_HomeLvlSel uses.
		iTween.MoveTo(Btn_Back_LvlSel.gameObject
		              ,iTween.Hash("x", -0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Ttl_LevelSelect.gameObject
		              ,iTween.Hash("x",-0.5
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Panel_LevelSel.gameObject
		              ,iTween.Hash("x", 2
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));

		//Setting Btns for Truck Selection
		iTween.MoveTo(Btn_BackTs.gameObject
		              ,iTween.Hash("x",0.06
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		// The truck controls slide in: Back and Home both to x 0.06, Next to x 0.85 and the title
		// to x 0.03.
		iTween.MoveTo(Btn_NextTs.gameObject
		              ,iTween.Hash("x", 0.85
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_HomeTs.gameObject
		              ,iTween.Hash("x",0.06
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Ttl_TruckSel.gameObject
		              ,iTween.Hash("x",0.03
		             ,"time",0.25
		             ,"islocal",true
		             ,"delay",0.2
		             ,"easetype",iTween.EaseType.easeInOutSine));
	}

	//function to call game scene
	void loadGame(string levelName)
		{
		// Looks up kkmaxtime in kkmaxtimearr using the 1-based kkcurrentlevel, so level 3 reads
		// index 2. If kkcurrentlevel is below 1 or beyond the array, the lookup throws before any
		// scene loads.
		selectlevel.kklevelname = levelName;
		print (selectlevel.goodscount + "=goods in =current level is ==" + selectlevel.kkcurrentlevel);
		selectlevel.kkmaxtime = selectlevel.kkmaxtimearr [selectlevel.kkcurrentlevel-1];
		//Load buffering scene at firsat and then the  gamescene
		Loading.levelName = levelName;
		// The target level name is stored in the static Loading.levelName before switching to the
		// "Loading" scene.
		Application.LoadLevel ("Loading");
		}

	//Checking wich truck is active currently
	void TruckSelecting(){
		//Truck 1 Active
		//We set the gameobject active
		if (TruckCount == 1) {
			// Each branch sets all five trucks so that exactly one stays active. A TruckCount
			// outside 1..5 matches no branch and leaves the current states unchanged.
			Truck1.gameObject.SetActive (true);
			Truck2.gameObject.SetActive (false);
			Truck3.gameObject.SetActive (false);
			Truck4.gameObject.SetActive (false);
			Truck5.gameObject.SetActive (false);
		}

		//Truck 2 Active
		//We set the gameobject active
		if (TruckCount == 2) {
			Truck1.gameObject.SetActive (false);
			Truck2.gameObject.SetActive (true);
			Truck3.gameObject.SetActive (false);
			Truck4.gameObject.SetActive (false);
			Truck5.gameObject.SetActive (false);
		}

		//Truck 3 Active
		//We set the gameobject active
		if (TruckCount == 3) {
			Truck1.gameObject.SetActive (false);
			Truck2.gameObject.SetActive (false);
			Truck3.gameObject.SetActive (true);
			Truck4.gameObject.SetActive (false);
			Truck5.gameObject.SetActive (false);
		}

		//Truck 4 Active
		//We set the gameobject active
		if (TruckCount == 4) {
			Truck1.gameObject.SetActive (false);
			Truck2.gameObject.SetActive (false);
			Truck3.gameObject.SetActive (false);
			Truck4.gameObject.SetActive (true);
			Truck5.gameObject.SetActive (false);
		}

		//Truck 5 Active
		//We set the gameobject active
		if (TruckCount == 5) {
			Truck1.gameObject.SetActive (false);
			Truck2.gameObject.SetActive (false);
			Truck3.gameObject.SetActive (false);
			Truck4.gameObject.SetActive (false);
			Truck5.gameObject.SetActive (true);
		}
}
}
