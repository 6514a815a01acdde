// The console start of the menu. It does the host's part that Unity does in the game and no more:
// builds the menu scene as the editor's scene would hold it, runs frames at a fixed step on a
// 1280x800 screen, and turns typed taps into mouse presses. No scene files or art are used.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Host {

	public const float Step = 1f / 30;
	//The menu script of the scene built last
	public static GUI_MenuScript menu;
	//The game level a script asked for, once one has: not part of this program, so it ends there
	public static string levelToOpen;

	public static void Main () {
		BuildMenu ();
		Run (3);
		Console.WriteLine (OnScreen ());
		string line;
		while (levelToOpen == null && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			string said = words.Length == 2 && words [0] == "tap" ? Tap (words [1])
				: words.Length == 3 && words [0] == "drag" ? Drag (words [1], words [2])
				: "type: tap NAME, or drag FROM TO";
			if (said != null)
				Console.WriteLine (said);
			Run (3);
			if (levelToOpen == null)
				Console.WriteLine (OnScreen ());
		}
		if (levelToOpen != null)
			Console.WriteLine (levelToOpen + " would open now");
	}

	//Builds the menu scene: each element starts where the code's own exit tweens send it
	public static GUI_MenuScript BuildMenu () {
		GameObject.scene.Clear ();
		Application.loadedLevelName = null;
		levelToOpen = null;
		Screen.width = 1280;
		Screen.height = 800;
		menu = new GameObject ("GUI_MenuScript").AddComponent<GUI_MenuScript> ();

		//The main menu
		menu.Title_Game = Gui ("Title_Game", -1.5f, 0.43f);
		menu.Btn_Lb = Gui ("Btn_Lb", 0.03f, -0.5f);
		menu.Btn_Ach = Gui ("Btn_Ach", 0.15f, -0.5f);
		menu.Btn_Set = Gui ("Btn_Set", 0.27f, -0.5f);
		menu.Btn_Play = Gui ("Btn_Play", 0.435f, -0.5f);
		menu.Btn_Store = Gui ("Btn_Store", 0.62f, -0.5f);
		menu.Btn_Mg = Gui ("Btn_Mg", 0.74f, -0.5f);

		//Settings; nothing moves Title_Set
		menu.Title_Set = Gui ("Title_Set", -0.5f, 0.85f);
		menu.Panel_Set = Gui ("Panel_Set", 0.144f, 1.5f);
		menu.Lable_Set = Gui ("Lable_Set", -0.5f, 0.78f);
		menu.Btn_Home_Set = Gui ("Btn_Home_Set", -0.5f, 0.3f);
		menu.Btn_Sound_Set = Gui ("Btn_Sound_Set", 1.5f, 0.5f);
		menu.Btn_Mg_Set = Gui ("Btn_Mg_Set", 1.5f, 0.3f);
		menu.DaldaLor = Gui ("DaldaLor", 0.32f, -0.5f);

		//Store; the Buy buttons ride on Panel_Store
		menu.Ttl_Store = Gui ("Ttl_Store", -0.5f, 0.8f);
		menu.Panel_Store = Gui ("Panel_Store", 0.144f, 2);
		menu.Panel_NoAds = Gui ("Panel_NoAds", 0.144f, 1.5f);
		menu.Panel_UnLckAllTrucks = Gui ("Panel_UnLckAllTrucks", 0.144f, -0.5f);
		menu.Panel_UnLckAlLvlsnTrucks = Gui ("Panel_UnLckAlLvlsnTrucks", 0.144f, -0.5f);
		menu.Btn_Home_Store = Gui ("Btn_Home_Store", 1.5f, 0.8f);
		menu.Btn_Buy_NoAdds = Gui ("Btn_Buy_NoAdds", 0.05f, 0.05f, menu.Panel_Store);
		menu.Btn_Buy_UnLckAllLevels = Gui ("Btn_Buy_UnLckAllLevels", 0.27f, 0.05f, menu.Panel_Store);
		menu.Btn_Buy_UnLckLvlnTrucks = Gui ("Btn_Buy_UnLckLvlnTrucks", 0.49f, 0.05f, menu.Panel_Store);

		//Level select: levels 1 to 5 above the screen, 6 to 10 below it, each lock on its button;
		//a new game, so levels 2 to 10 show their locks
		menu.Panel_LevelSel = Gui ("Panel_LevelSel", 2, 0.2f);
		menu.Ttl_LevelSelect = Gui ("Ttl_LevelSelect", -0.5f, 0.8f);
		menu.Btn_Back_LvlSel = Gui ("Btn_Back_LvlSel", -0.5f, 0.05f);
		menu.LevelSel = new GUITexture[10];
		menu.Locks = new GUITexture[10];
		for (int i = 0; i < 10; i++) {
			menu.LevelSel [i] = Gui ("LevelSel" + (i + 1), 0.2f + 0.12f * (i % 5), i < 5 ? 1.5f : -0.5f);
			menu.Locks [i] = Gui ("Locks" + (i + 1), 0.03f, 0.03f, menu.LevelSel [i]);
			menu.Locks [i].gameObject.SetActive (i > 0);
		}

		//Truck select
		menu.Btn_BackTs = Gui ("Btn_BackTs", -0.5f, 0.45f);
		menu.Btn_NextTs = Gui ("Btn_NextTs", 1.5f, 0.45f);
		menu.Btn_HomeTs = Gui ("Btn_HomeTs", -0.5f, 0.05f);
		menu.Ttl_TruckSel = Gui ("Ttl_TruckSel", -0.5f, 0.82f);

		//The camera walks between these views; the trucks stand in front of them, clear of the rays
		//through the truck page's buttons
		menu.Pos_CamAt_Start = Thing ("Pos_CamAt_Start", 0, 6, -30);
		menu.Pos_CamAt_Menu = Thing ("Pos_CamAt_Menu", 0, 2, -10);
		menu.Pos_CamAt_TruckSel = Thing ("Pos_CamAt_TruckSel", 0, 1, 0);
		menu.Pos_CamAt_TruckSel2 = Thing ("Pos_CamAt_TruckSel2", 2, 1, 1);
		menu.MyGameCam = Thing ("MyGameCam", 0, 6, -30);
		menu.MyGameCam.AddComponent<Camera> ();
		menu.Truck1 = Truck ("Truck1");
		menu.Truck2 = Truck ("Truck2");
		menu.Truck3 = Truck ("Truck3");
		menu.Truck4 = Truck ("Truck4");
		menu.Truck5 = Truck ("Truck5");

		new GameObject ("DaldaLorInApps").AddComponent<DaldaLorInApps> ().allSkus = new string[] {
			"remove_ads", "unlock_trucks", "unlock_trucks_levels", "unlock_levels", "product_5", "product_6" };
		new GameObject ("DaldaLorAdsManager").AddComponent<DaldaLorAdsManager> ();
		return menu;
	}

	static GUITexture Gui (string name, float x, float y, GUITexture parent = null) {
		GameObject gameObject = Thing (name, x, y, 0);
		gameObject.transform.parent = parent == null ? null : parent.transform;
		return gameObject.AddComponent<GUITexture> ();
	}

	static GameObject Thing (string name, float x, float y, float z) {
		GameObject gameObject = new GameObject (name);
		gameObject.transform.localPosition = new Vector3 (x, y, z);
		return gameObject;
	}

	static GameObject Truck (string name) {
		GameObject truck = Thing (name, 0, 0, 10);
		truck.AddComponent<BoxCollider> ().size = new Vector3 (2, 1, 3);
		return truck;
	}

	//One frame: Start for each new behaviour, then Update for each active one; then the scene a script asked for
	static void Frame () {
		Time.deltaTime = Step;
		List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		foreach (GameObject gameObject in GameObject.scene.ToArray ())
			if (gameObject.activeInHierarchy)
				behaviours.AddRange (gameObject.GetComponents<MonoBehaviour> ());
		foreach (MonoBehaviour behaviour in behaviours)
			if (!behaviour.started) {
				behaviour.started = true;
				Call (behaviour, "Start");
			}
		foreach (MonoBehaviour behaviour in behaviours)
			if (behaviour.gameObject.activeInHierarchy && behaviour.gameObject.components.Contains (behaviour))
				Call (behaviour, "Update");

		string asked = Application.loadedLevelName;
		Application.loadedLevelName = null;
		if (asked == "Loading") {
			GameObject.scene.Clear ();
			new GameObject ("Loading").AddComponent<Loading> ();
		} else if (asked != null)
			levelToOpen = asked;
	}

	static void Call (MonoBehaviour behaviour, string method) {
		MethodInfo found = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (found != null)
			found.Invoke (behaviour, null);
	}

	//Runs frames for that long, or until a game level is asked for
	public static void Run (float seconds) {
		for (int i = 0; i < Math.Round (seconds / Step) && levelToOpen == null; i++)
			Frame ();
	}

	public static string Tap (string name) {
		return Drag (name, name);
	}

	//Presses on one object and, a frame later, releases on the other; says so when one is not on screen
	public static string Drag (string from, string to) {
		Vector3? press = ScreenPoint (GameObject.Find (from)), release = ScreenPoint (GameObject.Find (to));
		if (press == null || release == null)
			return (press == null ? from : to) + " is not on screen";
		Input.mousePosition = press.Value;
		Input.buttonDown = true;
		Frame ();
		Input.buttonDown = false;
		Input.mousePosition = release.Value;
		Input.buttonUp = true;
		Frame ();
		Input.buttonUp = false;
		return null;
	}

	//The centre of an element's screen rect, or where an object's position falls on the screen
	static Vector3? ScreenPoint (GameObject gameObject) {
		if (gameObject == null)
			return null;
		Vector3 point;
		GUITexture gui = gameObject.GetComponent<GUITexture> ();
		if (gui != null) {
			Vector2 centre = gui.GetScreenRect ().center;
			point = new Vector3 (centre.x, centre.y, 0);
		} else {
			Vector3 at = gameObject.transform.position - Camera.main.transform.position;
			if (at.z <= 0)
				return null;
			point = new Vector3 ((at.x / at.z + 0.5f) * Screen.width, (at.y / at.z + 0.5f) * Screen.height, 0);
		}
		if (point.x < 0 || point.x > Screen.width || point.y < 0 || point.y > Screen.height)
			return null;
		return point;
	}

	//The GUITextures whose centre lies on the screen, and the active trucks
	public static List<string> Shown () {
		List<string> names = new List<string> ();
		foreach (GameObject gameObject in GameObject.scene)
			if (gameObject.activeInHierarchy && (gameObject.GetComponent<BoxCollider> () != null
			    || gameObject.GetComponent<GUITexture> () != null && ScreenPoint (gameObject) != null))
				names.Add (gameObject.name);
		return names;
	}

	//What is on screen, and the camera's place with the view it stands nearest
	public static string OnScreen () {
		string line = "on screen: " + string.Join (", ", Shown ());
		if (Camera.main == null)
			return line;
		Vector3 camera = Camera.main.transform.position;
		GameObject nearest = null;
		foreach (GameObject view in new GameObject[] { menu.Pos_CamAt_Start, menu.Pos_CamAt_Menu, menu.Pos_CamAt_TruckSel, menu.Pos_CamAt_TruckSel2 })
			if (nearest == null || Vector3.Distance (camera, view.transform.position) < Vector3.Distance (camera, nearest.transform.position))
				nearest = view;
		return line + string.Format ("; camera at ({0:0.0}, {1:0.0}, {2:0.0}), nearest {3}", camera.x, camera.y, camera.z, nearest.name);
	}
}
