/*
 * Starts races through the menus and drives the race scene with touch, lift, enter, leave and wait
 * commands, checking printed lines, scene objects, textures, Time.timeScale and the save.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 12 to 22: the race scene's scripts.
public class RaceTests : GameTest {
	[Fact]
	public void TuningIsAppliedWhenTheCarAppears() {
		Do("tap CAREER", "tap BUYCAR", "tap CSELECTCOLOR", "tap TUNECAR");
		Do("tap ENGINE", "tap STAGE2", "tap BUYTUNE", "tap WEIGHT", "tap STAGE1", "tap BUYTUNE");
		Do("tap GEARBOX", "tap STAGE1", "tap BUYTUNE", "tap TIRES", "tap STAGE2", "tap BUYTUNE");
		string shown = Do("tap BACKFROMTUNE", "tap SRACE", "tap CRACE");
		// car1's 1200 kg drops to 1100 with weight stage 1, and engine stage 2 gives 147100 × 1.5
		// = 220650 power.
		Assert.Contains("car: mass 1100, power 220650, torque 441.3, final drive 4.1, grip 1.2, heading 0", shown);
	}

	[Fact]
	public void PauseStopsTimeAndOffersResumeRestartRetire() {
		ArcadeRace();
		Do("touch PAUSE", "lift");
		// Pausing sets the time scale to 0 and adds the RETIRE button; RESUME undoes both.
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("RETIRE"));
		Do("tap RESUME");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("RETIRE"));
		GameObject car = GameObject.FindGameObjectWithTag("Player");
		Assert.Contains("level harbour", Do("touch PAUSE", "lift", "tap RESTART"));
		// RESTART reloads the level, so the tagged player car is a new object.
		Assert.NotSame(car, GameObject.FindGameObjectWithTag("Player"));
		string shown = Do("touch PAUSE", "lift", "tap RETIRE");
		// RETIRE returns to the menu level at the car choice and sets the time scale back to 1.
		Assert.Contains("level choosecar\nNEXTTRACK | PREVIOUSTRACK | RACE", shown);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SoundButtonStartsFromTheSettingAndToggles() {
		Do("tap SETTINGS", "tap SOUNDOFF", "tap BACKTOMENU");
		Assert.Contains("sound muted True", ArcadeRace());
		GUITexture button = GameObject.Find("SOUNDBUTTON").GetComponent<GUITexture>();
		Assert.Equal("sound off", button.texture.name);
		Assert.Contains("sound muted False", Do("touch SOUNDBUTTON", "lift"));
		Assert.Equal("sound on", button.texture.name);
		// A fresh touch mutes again, with no lift needed.
		Assert.Contains("sound muted True", Do("touch SOUNDBUTTON"));
	}

	[Fact]
	public void SplashIsHiddenAtTheStartAndShownOnALevelChange() {
		ArcadeRace();
		GameObject splash = Host.scene.First(go => go.name == "splash");
		Assert.False(splash.activeSelf);
		Do("touch PAUSE", "lift", "tap RETIRE");
		// Retiring changes the level, which shows the splash again.
		Assert.True(splash.activeSelf);
	}

	[Fact]
	public void LoadingAnimationCyclesWhilePlaying() {
		GameObject loading = GameObject.Find("loading");
		Assert.False(loading.GetComponent<GUITexture>().enabled);
		// The loader is off until dripPlaying is set; after that the frames change while time
		// passes.
		loading.GetComponent<loadanimator>().dripPlaying = true;
		Do("wait 0.02");
		Texture first = loading.GetComponent<GUITexture>().texture;
		Assert.True(loading.GetComponent<GUITexture>().enabled);
		Do("wait 0.1");
		Assert.NotSame(first, loading.GetComponent<GUITexture>().texture);
	}

	[Fact]
	public void PedalIsPressedWhileItsTouchLasts() {
		ArcadeRace();
		Assert.Contains("pedal pressed True", Do("touch PEDAL"));
		Assert.Equal("pedal down", GameObject.Find("PEDAL").GetComponent<GUITexture>().texture.name);
		Assert.Contains("pedal pressed False", Do("lift"));
		// Lifting, or a touch on another button, releases the pedal.
		Assert.Contains("pedal pressed False", Do("touch PAUSE"));
	}

	[Fact]
	public void DecalGoesOnTheCarPaint() {
		ArcadeRace();
		ChangeDecal decal = GameObject.Find("decal").GetComponent<ChangeDecal>();
		Assert.Same(decal.decal, decal.carpaint.mainTexture);
	}

	[Fact]
	public void ReflectionIsRenderedAtStartAndEveryUpdateTime() {
		// Two renders are counted once the race is up, and each waited second adds one.
		Assert.Contains("probe renders 2", ArcadeRace());
		Assert.Contains("probe renders 3", Do("wait 1"));
		Assert.Contains("probe renders 4", Do("wait 1"));
	}

	[Fact]
	public void SignShowsWhileTheCarIsInItsTrigger() {
		Assert.Contains("sign shown False", ArcadeRace());
		Assert.Contains("sign shown True", Do("enter SIGN"));
		Assert.Contains("sign shown False", Do("leave SIGN"));
	}

	[Fact]
	public void WrongWayTurnsThePlayerRound() {
		ArcadeRace();
		Assert.Contains("heading 180", Do("enter WRONGWAY"));
		// Entering the trigger again after leaving turns the car back to heading 0.
		Assert.Contains("heading 0", Do("leave WRONGWAY", "enter WRONGWAY"));
	}

	[Fact]
	public void DebugScriptsLogAndSave() {
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try {
			ArcadeRace();
			new GameObject("debug").AddComponent<savesee>().trysave = true;
			// A short wait lets the added savesee run once before the console is restored.
			Do("wait 0.02");
		}
		finally {
			Console.SetOut(console);
		}
		Assert.Equal("1\nnull\nnull\n", log.ToString().Replace("\r", ""));
		Assert.Equal(30000, Saved().careercash);
	}
}
