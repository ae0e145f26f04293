/*
 * Checks the main menu's buttons by tapping them through Game and reading the printed screen, the
 * quality level, StaticRaceClass fields and the saved settings.
 */
using UnityEngine;
using Xunit;

// Jobs 1 to 4 and 10: the menu's start, settings and arcade choice.
public class MenuTests : GameTest {
	[Fact]
	public void StartShowsTheMenuModesPanelAndAppliesGraphics() {
		// A fresh save holds 10000 credits and low graphics, shown as quality level 2.
		Assert.Contains("SETTINGS | ARCADE | CAREER | EXIT", game.Screen());
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.Equal(10000, Saved().careercash);
		StaticRaceClass.menumode = "career";
		// A Game created while menumode is career opens on the career race panel instead of the
		// main one.
		Assert.Contains("CNEXTTRACK | CPREVIOUSTRACK | CRACE | CBACKTOCR | CREDITS 10000 Cr | TRACK docks (race)", new Game().Screen());
	}

	[Fact]
	public void SettingsShowAndChangeTheSavedState() {
		string shown = Do("tap SETTINGS");
		Assert.Contains("sound on | traction on | tap steering | abs on | damage off | low graphics", shown);
		shown = Do("tap SOUNDOFF", "tap TRACTION CONTROL", "tap ACCELEROMETRSTEER", "tap ABS", "tap DON", "tap GRAPHICS");
		Assert.Contains("sound off | traction off | accelerometer | abs off | damage on | high graphics", shown);
		// Switching to high graphics sets quality level 0.
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.Contains("SETTINGS | ARCADE", Do("tap BACKTOMENU"));
		Save save = Saved();
		Assert.True(!save.audio && !save.tractioncontrol && save.accelerometr && !save.abs && save.destructible && save.highgraphics);
	}

	[Fact]
	public void ArcadeTrackChoice() {
		Assert.Contains("TRACK harbour", Do("tap ARCADE"));
		Assert.Contains("TRACK canyon", Do("tap NEXTTRACK"));
		Assert.Contains("TRACK harbour", Do("tap PREVIOUSTRACK"));
		Assert.Contains("SETTINGS | ARCADE", Do("tap BACKTOMAIN"));
	}

	[Fact]
	public void ArcadeCarAndColourReadyTheRace() {
		Do("tap SETTINGS", "tap ACCELEROMETRSTEER", "tap ABSOFF", "tap BACKTOMENU");
		// Practice is mode 0 and a plain race mode 2.
		Do("tap ARCADE", "tap NEXTTRACK", "tap PRACTICE");
		Assert.Equal(0, StaticRaceClass.mode);
		Do("tap BACKTOARCADE", "tap RACE");
		Assert.Equal(2, StaticRaceClass.mode);
		Assert.Contains("POWER 300@6000RPM; TORQUE 441@4000RPM; MASS 1300KG", Do("tap NEXTCAR"));
		Assert.Contains("paint blue", Do("tap SELECTCAR", "tap NEXTCOLOR"));
		string shown = Do("tap SELECTCOLOR");
		Assert.Contains("level canyon", shown);
		Assert.Contains("player car2 blue", shown);
		CarController controller = StaticRaceClass.playerscar.GetComponent<CarController>();
		// The player's CarController takes the accelerometer and ABS-off settings chosen above,
		// while traction control stays on by default.
		Assert.True(controller.enabled && controller.accelerometr_input && !controller.mobile_input && controller.tractionControl && !controller.abs);
		Assert.True(StaticRaceClass.playerscar.GetComponent<GUI_SPEED>().enabled);
	}

	[Fact]
	public void TwoPlayersChooseInTurn() {
		Do("tap ARCADE", "tap 2PLAYERS", "tap SELECTCAR");
		Assert.Equal(4, StaticRaceClass.mode);
		// After player one's colour the car list comes back for player two, whose car stays null
		// until picked.
		Assert.Contains("NEXTCAR | PREVIOUSCAR", Do("tap SELECTCOLOR"));
		Assert.Equal("car1", StaticRaceClass.playerscar.name);
		Assert.Null(StaticRaceClass.players2car);
		string shown = Do("tap NEXTCAR", "tap SELECTCAR", "tap NEXTCOLOR", "tap SELECTCOLOR");
		Assert.Contains("player car1 red, player 2 car2 blue", shown);
	}

	[Fact]
	public void ListsWrapAroundAtBothEnds() {
		// Stepping back from the first track, car or colour wraps to the last, and forward from
		// there returns to the first.
		Assert.Contains("TRACK city", Do("tap ARCADE", "tap PREVIOUSTRACK"));
		Assert.Contains("TRACK harbour", Do("tap NEXTTRACK"));
		Assert.Contains("car3(Clone)", Do("tap RACE", "tap PREVIOUSCAR"));
		Assert.Contains("car1(Clone)", Do("tap NEXTCAR"));
		Assert.Contains("paint black", Do("tap SELECTCAR", "tap PREVIOUSCOLOR"));
		Assert.Contains("paint red", Do("tap NEXTCOLOR"));
	}

	[Fact]
	public void ExitQuits() {
		// EXIT sets Host.quit and prints a single line.
		Assert.Equal("the game quit\n", Do("tap EXIT"));
		Assert.True(Host.quit);
	}
}
