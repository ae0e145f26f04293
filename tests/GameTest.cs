using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh save folder and a fresh menu scene of the example.
public abstract class GameTest {
	protected readonly Game game;

	protected GameTest() {
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		StaticRaceClass.menumode = "main";
		StaticRaceClass.players2car = null;
		Time.timeScale = 1;
		AudioListener.pause = false;
		Host.quit = false;
		Input.touches = new Touch[0];
		foreach (GameObject go in new List<GameObject>(Host.scene)) Object.Destroy(go);
		game = new Game();
	}

	// Carries out the commands and returns what the last one printed.
	protected string Do(params string[] commands) {
		string shown = null;
		foreach (string command in commands) shown = game.Do(command);
		return shown;
	}

	protected static Save Saved() {
		StaticRaceClass.loadprogress();
		return StaticRaceClass.mygame;
	}

	protected static void SaveCredits(int credits) {
		Save save = Saved();
		save.careercash = credits;
		save.cashhash = credits.GetHashCode().ToString();
		StaticRaceClass.saveprogress();
	}

	// Buys car1 in red, then car2 in blue, which becomes the selected car.
	protected string BuyTwoCars() {
		return Do("tap CAREER", "tap BUYCAR", "tap CSELECTCOLOR", "tap SHOP", "tap CNEXTCAR", "tap BUYCAR", "tap CNEXTCOLOR", "tap CSELECTCOLOR");
	}

	protected string ArcadeRace() {
		return Do("tap ARCADE", "tap RACE", "tap SELECTCAR", "tap SELECTCOLOR");
	}
}
