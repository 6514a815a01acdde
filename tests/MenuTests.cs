using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

//The engine stand-in is static, so tests run one at a time
[assembly: CollectionBehavior (DisableTestParallelization = true)]

//Each test opens the menu through the console host, as the program joins it, and taps as a player would
public class MenuTests {

	static readonly string[] MainPage = { "Title_Game", "Btn_Play", "Btn_Set", "Btn_Store", "Btn_Mg", "Btn_Ach", "Btn_Lb" };

	static List<string> Trucks () {
		return Host.Shown ().Where (name => name.StartsWith ("Truck")).ToList ();
	}

	[Fact]
	public void IntroBringsTheMainMenuInSizedToTheScreen () {
		GUI_MenuScript menu = Host.BuildMenu ();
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
		Assert.True (Vector3.Distance (menu.MyGameCam.transform.position, menu.Pos_CamAt_Menu.transform.position)
		             < Vector3.Distance (menu.Pos_CamAt_Start.transform.position, menu.Pos_CamAt_Menu.transform.position) / 2);
		Assert.Equal (new[] { "Truck1" }, Trucks ());
	}
}
