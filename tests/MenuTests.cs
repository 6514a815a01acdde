using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

//The engine stand-in is static, so tests run one at a time
[assembly: CollectionBehavior (DisableTestParallelization = true)]

//Each test opens the menu through the console host, as the program joins it, and taps as a player would
public class MenuTests {

	/// <summary>
	/// Title_Game comes first so Skip (1) in the settings test leaves it out: the title stays on
	/// screen, smaller, beside the settings page.
	/// </summary>
	static readonly string[] MainPage = { "Title_Game", "Btn_Play", "Btn_Set", "Btn_Store", "Btn_Mg", "Btn_Ach", "Btn_Lb" };
	static readonly string[] SettingsPage = { "Panel_Set", "Lable_Set", "Btn_Home_Set", "Btn_Sound_Set", "Btn_Mg_Set", "DaldaLor" };
	static readonly string[] StorePage = { "Ttl_Store", "Panel_Store", "Panel_NoAds", "Panel_UnLckAllTrucks", "Panel_UnLckAlLvlsnTrucks",
		"Btn_Home_Store", "Btn_Buy_NoAdds", "Btn_Buy_UnLckAllLevels", "Btn_Buy_UnLckLvlnTrucks" };
	/// <summary>
	/// The Locks children are not listed, so a shown lock never breaks AssertPage.
	/// </summary>
	static readonly string[] LevelPage = Enumerable.Range (1, 10).Select (level => "LevelSel" + level)
		.Concat (new[] { "Ttl_LevelSelect", "Panel_LevelSel", "Btn_Back_LvlSel" }).ToArray ();
	static readonly string[] TruckPage = { "Btn_BackTs", "Btn_NextTs", "Btn_HomeTs", "Ttl_TruckSel" };

	//Opens the menu, with no level or truck chosen, and waits out the intro
	static GUI_MenuScript Open () {
		// Cleared so a test can assert null when no level is chosen.
		selectlevel.kklevelname = null;
		selectlevel.kkcurrentlevel = 0;
		selectedBikeData.selectedbike = null;
		Loading.levelName = null;
		GUI_MenuScript menu = Host.BuildMenu ();
		Host.Run (3);
		return menu;
	}

	static void Tap (string name) {
		// Host.Tap gives null only when both points are on screen, so tapping a hidden name fails
		// here instead of doing nothing.
		Assert.Null (Host.Tap (name));
		Host.Run (3);
	}

	static void AssertPage (IEnumerable<string> shown, IEnumerable<string> hidden) {
		List<string> onScreen = Host.Shown ();
		// Assert.Subset takes the superset first: every name in shown must be on screen, and other
		// names may be too.
		Assert.Subset (onScreen.ToHashSet (), shown.ToHashSet ());
		Assert.Empty (onScreen.Intersect (hidden));
	}

	static float CameraTo (GameObject view) {
		// A distance, so tests compare nearness to one view against another or against a share of
		// an earlier distance.
		return Vector3.Distance (Host.menu.MyGameCam.transform.position, view.transform.position);
	}

	static List<string> Trucks () {
		// Shown lists each active object with a BoxCollider wherever it stands, so this gives the
		// active trucks.
		return Host.Shown ().Where (name => name.StartsWith ("Truck")).ToList ();
	}

	[Fact]
	public void IntroBringsTheMainMenuInSizedToTheScreen () {
		GUI_MenuScript menu = Host.BuildMenu ();
		// Set after BuildMenu, which sets 1280x800, and before the first frame, so the menu sizes
		// itself to 640x400.
		Screen.width = 640;
		Screen.height = 400;
		Host.Run (1.9f);
		Assert.DoesNotContain ("Btn_Play", Host.Shown ());
		Host.Run (1.1f);
		Assert.Subset (Host.Shown ().ToHashSet (), MainPage.ToHashSet ());
		Assert.Equal (84, menu.Btn_Play.pixelInset.width, 3);
		Assert.Equal (81, menu.Btn_Play.pixelInset.height, 3);
		Assert.Equal (62, menu.Btn_Set.pixelInset.width, 3);
		Assert.Equal (58, menu.Btn_Set.pixelInset.height, 3);
		// The camera must have covered more than half the way from the start view to the menu
		// view.
		Assert.True (CameraTo (menu.Pos_CamAt_Menu)
		             < Vector3.Distance (menu.Pos_CamAt_Start.transform.position, menu.Pos_CamAt_Menu.transform.position) / 2);
		Assert.Equal (new[] { "Truck1" }, Trucks ());
	}

	[Fact]
	public void SettingsComeInAndGoBack () {
		GUI_MenuScript menu = Open ();
		float title = menu.Title_Game.GetScreenRect ().width;
		Tap ("Btn_Set");
		AssertPage (SettingsPage.Append ("Title_Game"), MainPage.Skip (1));
		Assert.True (menu.Title_Game.GetScreenRect ().width < title);
		Tap ("Btn_Home_Set");
		AssertPage (MainPage, SettingsPage);
		Assert.Equal (title, menu.Title_Game.GetScreenRect ().width, 3);
	}

	[Fact]
	public void StoreComesInAndGoesBack () {
		Open ();
		Tap ("Btn_Store");
		AssertPage (StorePage, MainPage);
		Tap ("Btn_Home_Store");
		AssertPage (MainPage, StorePage);
	}

	[Fact]
	public void ButtonsThatOnlyLogLeaveTheMenuAsItIs () {
		Open ();
		List<string> before = Host.Shown ();
		// These only log, so Shown must match before and after, order included.
		Tap ("Btn_Ach");
		Tap ("Btn_Lb");
		Tap ("Btn_Mg");
		Assert.Equal (before, Host.Shown ());
	}

	[Fact]
	public void LevelSelectComesInInTwoRowsAndGoesBack () {
		GUI_MenuScript menu = Open ();
		Tap ("Btn_Play");
		AssertPage (LevelPage, MainPage);
		// GetScreenRect's y is position.y times the screen height, so the first row, which starts
		// above the screen, must end with the larger y.
		float[] rows = menu.LevelSel.Select (level => level.GetScreenRect ().y).ToArray ();
		Assert.All (rows.Take (5), row => Assert.Equal (rows [0], row));
		Assert.All (rows.Skip (5), row => Assert.Equal (rows [5], row));
		Assert.True (rows [0] > rows [5]);
		Tap ("Btn_Back_LvlSel");
		AssertPage (MainPage, LevelPage);
	}

	[Fact]
	public void ChoosingALevelStoresItAndBringsTheTruckPage () {
		GUI_MenuScript menu = Open ();
		Tap ("Btn_Play");
		float before = CameraTo (menu.Pos_CamAt_TruckSel);
		// Locks is zero-based, so this hides level 3's lock, shown in a new game.
		menu.Locks [2].gameObject.SetActive (false);
		Tap ("LevelSel3");
		Assert.Equal ("LEVEL3", selectlevel.kklevelname);
		Assert.Equal (3, selectlevel.kkcurrentlevel);
		AssertPage (TruckPage, LevelPage);
		// The camera must have closed at least three quarters of its distance to the truck view.
		Assert.True (CameraTo (menu.Pos_CamAt_TruckSel) < before / 4);
	}

	[Fact]
	public void NextAndBackStepThroughTheTrucksAndMoveTheCamera () {
		GUI_MenuScript menu = Open ();
		Tap ("Btn_Play");
		Tap ("LevelSel1");
		Tap ("Btn_NextTs");
		Assert.Equal (new[] { "Truck2" }, Trucks ());
		Tap ("Btn_BackTs");
		Assert.Equal (new[] { "Truck1" }, Trucks ());
		// Truck1 is shown here with the camera nearer Pos_CamAt_TruckSel2, and Truck2 next with it
		// nearer Pos_CamAt_TruckSel.
		Assert.True (CameraTo (menu.Pos_CamAt_TruckSel2) < CameraTo (menu.Pos_CamAt_TruckSel));
		Tap ("Btn_NextTs");
		Assert.Equal (new[] { "Truck2" }, Trucks ());
		Assert.True (CameraTo (menu.Pos_CamAt_TruckSel) < CameraTo (menu.Pos_CamAt_TruckSel2));
	}

	[Fact]
	public void TappingTheShownTruckOpensTheChosenLevelThroughLoading () {
		Open ();
		Tap ("Btn_Play");
		Tap ("LevelSel1");
		Tap ("Btn_NextTs");
		Tap ("Btn_NextTs");
		// Truck3 has no GUITexture, so Host taps where its position projects from the camera.
		Tap ("Truck3");
		Assert.Equal ("truck3", selectedBikeData.selectedbike);
		Assert.Equal ("LEVEL1", Loading.levelName);
		// Loading's Start asks for LEVEL1, and Frame records it in levelToOpen, which stops Run.
		Assert.Equal ("LEVEL1", Host.levelToOpen);
	}

	[Fact]
	public void ALevelWhoseLockIsShownDoesNotGoAhead () {
		Open ();
		Tap ("Btn_Play");
		// Level 4's lock still shows, so neither the chosen level nor the page changes.
		Tap ("LevelSel4");
		Assert.Null (selectlevel.kklevelname);
		AssertPage (LevelPage, TruckPage);
	}

	[Fact]
	public void TrucksAreClampedAtOneAndFive () {
		Open ();
		Tap ("Btn_Play");
		Tap ("LevelSel1");
		Tap ("Btn_BackTs");
		Assert.Equal (new[] { "Truck1" }, Trucks ());
		Tap ("Btn_NextTs");
		Assert.Equal (new[] { "Truck2" }, Trucks ());
		for (int i = 0; i < 4; i++)
			Tap ("Btn_NextTs");
		Assert.Equal (new[] { "Truck5" }, Trucks ());
		Tap ("Btn_BackTs");
		Assert.Equal (new[] { "Truck4" }, Trucks ());
	}

	[Fact]
	public void APressThatEndsOnAnotherButtonFiresNothing () {
		GUI_MenuScript menu = Open ();
		List<string> before = Host.Shown ();
		// Pressed on Btn_Set and released on Btn_Store, so nothing may change.
		Assert.Null (Host.Drag ("Btn_Set", "Btn_Store"));
		Host.Run (3);
		Assert.Equal (before, Host.Shown ());
		Tap ("Btn_Play");
		// Level 6 is unlocked, so the split press alone explains why no level is chosen.
		menu.Locks [5].gameObject.SetActive (false);
		Assert.Null (Host.Drag ("LevelSel5", "LevelSel6"));
		Host.Run (3);
		Assert.Null (selectlevel.kklevelname);
		AssertPage (LevelPage, TruckPage);
	}

	[Fact]
	public void BuyButtonsReachBillingAndEachProductIsApplied () {
		Open ();
		Tap ("Btn_Store");
		// Unpaid billing only logs, so no Buy button sets any key.
		Assert.Equal ("", Bought (() => { Tap ("Btn_Buy_NoAdds"); Tap ("Btn_Buy_UnLckAllLevels"); Tap ("Btn_Buy_UnLckLvlnTrucks"); }));
		string trucks = "Truck2UnLocked Truck3UnLocked Truck4UnLocked Truck5UnLocked Truck6UnLocked Truck7UnLocked";
		GoogleBilling.SetPaid (true);
		try {
			Assert.Equal ("AdsRemoved", Bought (() => Tap ("Btn_Buy_NoAdds")));
			// allSkus [1] is unlock_trucks, bought straight through billing: it sets the six truck
			// keys and no level count.
			Assert.Equal (trucks, Bought (() => GoogleBilling.purchaseProduct (DaldaLorInApps.Instance.allSkus [1])));
			Assert.Equal (trucks + " LevelsUnlocked=15", Bought (() => Tap ("Btn_Buy_UnLckLvlnTrucks")));
			Assert.Equal ("LevelsUnlocked=15", Bought (() => Tap ("Btn_Buy_UnLckAllLevels")));
		} finally {
			GoogleBilling.SetPaid (false);
		}
	}

	//The PlayerPrefs keys that a purchase sets in a clean store
	static string Bought (Action buy) {
		// Cleared first so only keys set by this purchase are reported.
		PlayerPrefs.DeleteAll ();
		buy ();
		string[] keys = { gameEnum.AdsRemoved, gameEnum.Truck2UnLocked, gameEnum.Truck3UnLocked, gameEnum.Truck4UnLocked,
			gameEnum.Truck5UnLocked, gameEnum.Truck6UnLocked, gameEnum.Truck7UnLocked };
		// GetString gives "" for a missing key, so only keys set to "true" count.
		IEnumerable<string> set = keys.Where (key => PlayerPrefs.GetString (key) == "true");
		int levels = PlayerPrefs.GetInt (gameEnum.LevelsUnlocked);
		// Example: buying trucks and levels gives the six truck keys, then LevelsUnlocked=15; a
		// level count of 0 adds nothing.
		return string.Join (" ", levels == 0 ? set : set.Append (gameEnum.LevelsUnlocked + "=" + levels));
	}
}
