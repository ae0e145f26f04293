// The example: it plays the Unity engine's part for the game's scripts and no more. It builds the two
// scenes that they expect (the menu "choosecar", and a race for every other level name), runs frames
// through the engine stand-in's frame runner, and turns typed commands into a player's taps and
// touches. Scenes are built in code; pictures are blank placeholder textures.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public class Game {
	/// <summary>
	/// Each frame advances time by one sixtieth of a second, so Wait(1f / 3) runs 20 frames and
	/// Wait(0.1f) runs 6.
	/// </summary>
	const float Frame = 1f / 60;
	// Assets, kept across levels as Unity keeps them.
	readonly Color[] colors = { new Color(0.8f, 0.1f, 0.1f, 1), new Color(0.1f, 0.3f, 0.9f, 1), new Color(1, 0.8f, 0, 1), new Color(0.1f, 0.1f, 0.1f, 1) };
	/// <summary>
	/// Parallel to colors: ColorName finds a color's index in colors and returns the name at that
	/// index, so the two arrays must keep the same length and order.
	/// </summary>
	readonly string[] colorNames = { "red", "blue", "yellow", "black" };
	/// <summary>
	/// Shared by both scenes: the menu receives it as playermaterial and the race decal as
	/// carpaint, and Screen reports its color as the player's paint.
	/// </summary>
	readonly Material paint = new Material { name = "paint" };
	readonly Material aipaint = new Material { name = "ai paint" };
	/// <summary>
	/// The three car prefabs, built once in the constructor and handed to every menu scene; they
	/// are out of the scene but can still be copied by Instantiate.
	/// </summary>
	readonly GameObject[] cars;
	/// <summary>
	/// Counter for Place, reset by Build, so the objects of each scene get the same positions every
	/// time the level is built.
	/// </summary>
	int place;
	/// <summary>
	/// Set by BuildRace and read only by the race branch of Screen; the menu branch returns before
	/// it reaches them.
	/// </summary>
	GameObject splash;
	GameObject sign;
	ReflectionProbe probe;
	NEW_GUI_Input pedal;

	public Game() {
		// RunFrame calls buildLevel for every pending level, so it has to be set before the first
		// frame runs.
		Host.buildLevel = Build;
		// car1's power of 147100 gives a stock maxTorque of 147100 / 500 = 294.2.
		cars = new GameObject[] { Car("car1", 3000, 147100, 1200), Car("car2", 6000, 220650, 1300), Car("car3", 15000, 294200, 1400) };
		// The load is only queued here; the first frame of the Wait below carries it out at the
		// end of that frame, and the other 19 frames let the menu's scripts Start and Update.
		Application.LoadLevel("choosecar");
		Wait(1f / 3);
	}

	// A car prefab: an asset, built once and kept out of the scene.
	GameObject Car(string name, int price, float power, float mass) {
		GameObject car = new GameObject(name);
		// Screen and Do find the car on show by this tag; copies made by Instantiate keep it.
		car.tag = "Player";
		Drivetrain drivetrain = car.AddComponent<Drivetrain>();
		drivetrain.maxRPM = 7000;
		drivetrain.maxPower = power;
		drivetrain.powerRPM = 6000;
		// Stock torque is power divided by 500; the stage torques below follow the same rule after
		// power is scaled by 1.2 and 1.5.
		drivetrain.maxTorque = power / 500;
		drivetrain.torqueRPM = 4000;
		drivetrain.finalDriveRatio = 3.9f;
		car.AddComponent<Rigidbody>().mass = mass;
		car.AddComponent<Collider>();
		CarController controller = car.AddComponent<CarController>();
		controller.wheels = new Wheel[4];
		// Screen reports only the first wheel's grip.
		for (int i = 0; i < 4; i++) {
			GameObject wheel = new GameObject("wheel");
			// Parenting makes the wheels part of the car's tree, so Instantiate copies them and
			// points the copy's wheels array at the copied wheels.
			wheel.transform.SetParent(car.transform);
			controller.wheels[i] = wheel.AddComponent<Wheel>();
			controller.wheels[i].grip = 1;
		}
		car.AddComponent<GUI_SPEED>();
		car.AddComponent<SPLASH_SCREEN>();
		carstuningandcash tuning = car.AddComponent<carstuningandcash>();
		// cash holds the car's price; the four stage-one prices are 1000 and the four stage-two
		// prices 2500 for every car.
		tuning.cash = price;
		tuning.ecash1 = tuning.wcash1 = tuning.dcash1 = tuning.gcash1 = 1000;
		tuning.ecash2 = tuning.wcash2 = tuning.dcash2 = tuning.gcash2 = 2500;
		// Stage weights take 100 and 200 off the stock mass: car2 at 1300 gives 1200 and 1100.
		tuning.weight1 = mass - 100;
		tuning.weight2 = mass - 200;
		tuning.revrpm1 = tuning.revrpm2 = 7500;
		// For car1, 147100 becomes 176520 at stage 1 and 220650 at stage 2, which equals car2's
		// stock power.
		tuning.powerwatts1 = power * 1.2f;
		tuning.powerwatts2 = power * 1.5f;
		tuning.powerrpm1 = tuning.powerrpm2 = 6500;
		tuning.torque1 = power * 1.2f / 500;
		tuning.torque2 = power * 1.5f / 500;
		tuning.torquerpm1 = tuning.torquerpm2 = 4500;
		tuning.finalgear1 = 4.1f;
		tuning.finalgear2 = 4.3f;
		tuning.gripcoeeff1 = 1.1f;
		tuning.gripcoeeff2 = 1.2f;
		// Destroy removes the prefab and its wheels from the scene at once, so finders, raycasts
		// and the frame runner skip them, yet the object can still be passed to Instantiate.
		UnityEngine.Object.Destroy(car);
		return car;
	}

	void Build(string level) {
		place = 0;
		// Every scene gets a fresh camera, as RunFrame has destroyed the old scene's objects;
		// Camera.main finds it by the MainCamera tag.
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		// At z -10 the camera's rays start in front of all placed objects, which sit at z 0, so
		// Physics.Raycast reaches them at distance 10.
		camera.transform.position = new Vector3(0, 0, -10);
		// Only the exact name choosecar builds the menu; any other level name, unknown ones
		// included, builds a race.
		if (level == "choosecar") BuildMenu();
		else BuildRace();
	}

	// The menu scene: every object MENUALL is given or looks up, all active, each panel the parent
	// of its buttons and texts.
	void BuildMenu() {
		MENUALL menu = new GameObject("menu").AddComponent<MENUALL>();
		menu.loadinganimation = Place("loading", null);
		menu.loadinganimation.AddComponent<GUITexture>();
		menu.loadinganimation.AddComponent<loadanimator>().myTextures = new Texture2D[] { Picture("loading 1"), Picture("loading 2"), Picture("loading 3") };
		// Panel gives each button a Collider and makes it a child, so a tap's raycast can hit it
		// and it is hidden whenever its panel is.
		menu.mainmenu = Panel("mainmenu", "SETTINGS", "ARCADE", "CAREER", "EXIT");
		menu.settings = Panel("settings", "SOUND", "SOUNDON", "SOUNDOFF", "TRACTION CONTROL", "TRACTIONON", "TRACTIONOFF", "STEERING", "TAPSTEER", "ACCELEROMETRSTEER", "ABS", "ABSON", "ABSOFF", "DAMAGE", "DON", "DOFF", "GRAPHICS", "GON", "GOFF", "BACKTOMENU");
		// Each entry is name:text; the name is the object's and the text is what Screen lists
		// while it is visible, e.g. son shows as sound on.
		foreach (string marker in "son:sound on,soff:sound off,ton:traction on,toff:traction off,acc:accelerometer,tap:tap steering,abson:abs on,absoff:abs off,damon:damage on,damoff:damage off,gron:high graphics,groff:low graphics".Split(',')) {
			Text(marker.Split(':')[0], menu.settings, marker.Split(':')[1]);
		}
		menu.arcademode = Panel("arcademode", "NEXTTRACK", "PREVIOUSTRACK", "RACE", "PRACTICE", "2PLAYERS", "BACKTOMAIN");
		// Arcade tracks need no wins; a race track gets racemode 1 and a drift track racemode 2.
		menu.tracks_choose = new GameObject[] { Track("harbour", menu.arcademode, true, 0), Track("canyon", menu.arcademode, false, 0), Track("city", menu.arcademode, true, 0) };
		menu.choosecar = Panel("choosecar", "NEXTCAR", "PREVIOUSCAR", "BACKTOARCADE", "SELECTCAR");
		menu.carinfo = Text("carinfo", menu.choosecar, "");
		menu.choosecarcolor = Panel("choosecarcolor", "NEXTCOLOR", "PREVIOUSCOLOR", "BACKTOCAR", "SELECTCOLOR");
		menu.careermode = Panel("careermode", "SHOP", "SSELECTCAR", "TUNECAR", "SRACE", "BACKMMENU");
		menu.careercareer = Panel("careercareer", "CNEXTTRACK", "CPREVIOUSTRACK", "CRACE", "CBACKTOCR");
		menu.crinrace = Text("crinrace", menu.careercareer, "");
		// summit needs one win, so its label reads TRACK summit (race), needs 1 win.
		menu.career_track_choose = new GameObject[] { Track("docks", menu.careercareer, true, 0), Track("quarry", menu.careercareer, false, 0), Track("summit", menu.careercareer, true, 1) };
		menu.careershop = Panel("careershop", "CNEXTCAR", "CPREVIOUSCAR", "BUYCAR", "BACKTOCAREER");
		// Find works here only because the panel and its BUYCAR button were just made active; the
		// TextMesh lets Screen show the button grey when its color is gray.
		menu.shopbuy = GameObject.Find("BUYCAR").AddComponent<TextMesh>();
		menu.shopinfo = Text("shopinfo", menu.careershop, "");
		menu.shopcredits = Text("shopcredits", menu.careershop, "");
		menu.careerchosecar = Panel("careerchosecar", "PNEXTCAR", "PPREVIOUSCAR", "PSELECTCAR", "PBACK");
		menu.careerchosecarinfo = Text("careerchosecarinfo", menu.careerchosecar, "");
		menu.careertuning = Panel("careertuning", "ENGINE", "WEIGHT", "GEARBOX", "TIRES", "BACKFROMTUNE");
		menu.engine = GameObject.Find("ENGINE").AddComponent<TextMesh>();
		menu.weight = GameObject.Find("WEIGHT").AddComponent<TextMesh>();
		menu.gearbox = GameObject.Find("GEARBOX").AddComponent<TextMesh>();
		menu.tires = GameObject.Find("TIRES").AddComponent<TextMesh>();
		menu.crintune = Text("crintune", menu.careertuning, "");
		GameObject choose = Panel("TUNINGCHOOSE", "STOCK", "STAGE1", "STAGE2", "BUYTUNE");
		// TUNINGCHOOSE is placed as a panel of its own and then put under careertuning, so it is
		// hidden with it while keeping the position Place gave it.
		choose.transform.SetParent(menu.careertuning.transform);
		menu.buytune = GameObject.Find("BUYTUNE").AddComponent<TextMesh>();
		Text("stockon", choose, "* stock");
		Text("stage1on", choose, "* stage 1");
		Text("stage2on", choose, "* stage 2");
		menu.tuninginfo = Text("tuninginfo", choose, "");
		menu.careerpaint = Panel("careerpaint", "CNEXTCOLOR", "CPREVIOUSCOLOR", "BACKTOBUY", "CSELECTCOLOR");
		menu.splashscreen = Place("splash", null);
		menu.spawnplace = Place("spawnplace", null);
		// The same point at which BuildRace puts the player's car.
		menu.spawnplace.transform.position = new Vector3(0, -5, 0);
		menu.cars_choose = cars;
		menu.colors = colors;
		menu.playermaterial = paint;
		menu.aimaterial = aipaint;
		// This TextMesh is stored in no field; it only lets CRACE be shown grey through its color.
		GameObject.Find("CRACE").AddComponent<TextMesh>();
	}

	// The race scene: the car the menu readied, the pause, sound and pedal buttons and the small
	// scene scripts.
	void BuildRace() {
		splash = Place("splash", null);
		splash.tag = "splash";
		// StaticRaceClass.playerscar must be set before a race level is built, or Instantiate
		// fails on null; the copy keeps the Player tag and its copied wheels.
		UnityEngine.Object.Instantiate(StaticRaceClass.playerscar, new Vector3(0, -5, 0), Quaternion.identity);
		GameObject pause = Panel("pause", "RESUME", "RESTART", "RETIRE");
		GameObject button = Place("PAUSE", null);
		// PAUSE has no Collider, so no raycast can hit it; only its GUITexture covers the unit
		// square round its place.
		button.AddComponent<GUITexture>().texture = Picture("pause");
		button.AddComponent<PAUSEBUTTON>().pause = pause;
		button = Place("SOUNDBUTTON", null);
		SOUNDBUTTONCONTRL sound = button.AddComponent<SOUNDBUTTONCONTRL>();
		sound.on = Picture("sound on");
		sound.off = Picture("sound off");
		// Starts with the sound-on picture.
		button.AddComponent<GUITexture>().texture = sound.on;
		button = Place("PEDAL", null);
		pedal = button.AddComponent<NEW_GUI_Input>();
		pedal.button_off = Picture("pedal up");
		pedal.button_on = Picture("pedal down");
		button.AddComponent<GUITexture>().texture = pedal.button_off;
		ChangeDecal decal = Place("decal", null).AddComponent<ChangeDecal>();
		decal.decal = Picture("decal");
		decal.carpaint = paint;
		GameObject reflection = Place("probe", null);
		probe = reflection.AddComponent<ReflectionProbe>();
		// Screen reports how often the probe has rendered through ReflectionProbe.renders.
		reflection.AddComponent<ReflectionUpdate>().update_time = 1;
		sign = Place("SIGN", null);
		sign.AddComponent<Renderer>();
		// The enter and leave commands send trigger messages to this object's scripts; Screen
		// reports whether its Renderer is enabled.
		sign.AddComponent<ToggleObjectTrigger>();
		Place("WRONGWAY", null).AddComponent<YOUCANNTBEHERE>();
		GameObject debug = Place("debug", null);
		debug.AddComponent<setmode>();
		debug.AddComponent<savesee>();
	}

	// An object at the next free place on screen.
	GameObject Place(string name, GameObject parent) {
		GameObject go = new GameObject(name);
		// Post-increment puts the first object at x 0 and each next one two units right; with
		// unit-square hits no two places overlap, e.g. loading at 0, mainmenu at 2, SETTINGS at 4.
		go.transform.position = new Vector3(2 * place++, 0, 0);
		// Only the parent link changes; the child keeps the world position set above.
		if (parent != null) go.transform.SetParent(parent.transform);
		return go;
	}

	GameObject Panel(string name, params string[] buttons) {
		GameObject panel = Place(name, null);
		foreach (string button in buttons) Place(button, panel).AddComponent<Collider>();
		return panel;
	}

	TextMesh Text(string name, GameObject parent, string text) {
		TextMesh mesh = Place(name, parent).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	GameObject Track(string level, GameObject parent, bool race, int wins) {
		// The label is also what Screen lists for the track, e.g. TRACK canyon (drift).
		personalbestandloader loader = Text(level, parent, "TRACK " + level + (race ? " (race)" : " (drift)") + (wins > 0 ? ", needs " + wins + " win" : "")).gameObject.AddComponent<personalbestandloader>();
		loader.leveltoload = level;
		loader.racemode = race ? 1 : 2;
		loader.racetrueordriftfalse = race;
		// True only for tracks placed on the panel named careercareer.
		loader.careerrace = parent.name == "careercareer";
		loader.racestounlock = wins;
		return loader.gameObject;
	}

	Texture2D Picture(string name) {
		// Each call makes a new texture, so two pictures of the same name are separate objects.
		return new Texture2D { name = name };
	}

	// Runs frames for that long, unless the game has quit.
	void Wait(float seconds) {
		// Rounds to the nearest whole frame and runs at least one, so Wait(0) runs one frame and a
		// negative time also one; it stops early once Application.Quit has set Host.quit.
		for (int i = 0; i < Math.Max(1, Math.Round(seconds / Frame)) && !Host.quit; i++) Host.RunFrame(Frame);
	}

	// Carries out one typed command and tells what a player sees afterwards.
	public string Do(string command) {
		// Splits at the first space only, so the rest, spaces included, is the object name or the
		// number of seconds.
		string[] words = command.Trim().Split(new char[] { ' ' }, 2);
		string name = words.Length > 1 ? words[1] : "";
		// Looked up before the command runs; Find sees only active objects of the scene, so a
		// button on a hidden panel counts as not on screen.
		GameObject target = GameObject.Find(name);
		GameObject car = GameObject.FindGameObjectWithTag("Player");
		float seconds;
		if ((words[0] == "tap" || words[0] == "touch" || words[0] == "enter" || words[0] == "leave") && target == null) return name + " is not on screen\n";
		switch (words[0]) {
			case "tap":
				// The button is held for 6 frames, then released for 20, which gives time for a
				// level queued by the tap to be built and its scripts to start.
				Input.mousePosition = target.transform.position;
				Input.mouseButtonHeld = true;
				Wait(0.1f);
				Input.mouseButtonHeld = false;
				Wait(1f / 3);
				break;
			case "touch":
				// A touch begins for one frame, then stays Stationary for 6 frames and stays down
				// until lift.
				Input.touches = new Touch[] { new Touch { position = target.transform.position, phase = TouchPhase.Began } };
				Wait(Frame);
				Input.touches[0].phase = TouchPhase.Stationary;
				Wait(0.1f);
				break;
			case "lift":
				if (Input.touchCount == 0) return "no touch is down\n";
				// Ended is shown for one frame before the touch list is emptied, so scripts
				// reading the phase see the touch end.
				Input.touches[0].phase = TouchPhase.Ended;
				Wait(Frame);
				Input.touches = new Touch[0];
				Wait(Frame);
				break;
			case "wait":
				// Parsed with the invariant culture, so the decimal point is a dot: wait 1.5 runs
				// 90 frames.
				if (!float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return "wait takes seconds\n";
				Wait(seconds);
				break;
			case "enter":
			case "leave":
				if (car == null) return "no car is on screen\n";
				// Acts as a physics trigger would: each script on the target gets OnTriggerEnter
				// or OnTriggerExit with the Collider of the first active object tagged Player.
				target.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", car.GetComponent<Collider>());
				Wait(Frame);
				break;
			default:
				return "unknown command: " + command + "\n";
		}
		// Once the game has quit, no screen is described.
		return Host.quit ? "the game quit\n" : Screen();
	}

	// The loaded level and what is on screen in it.
	public string Screen() {
		StringBuilder text = new StringBuilder("level " + Application.loadedLevelName + "\n");
		GameObject car = GameObject.FindGameObjectWithTag("Player");
		if (Application.loadedLevelName == "choosecar") {
			List<string> shown = new List<string>();
			// Walks the scene in creation order, so the listing follows the order in which Build
			// made the objects.
			foreach (GameObject go in Host.scene) {
				Collider button = go.GetComponent<Collider>();
				TextMesh mesh = go.GetComponent<TextMesh>();
				// Hidden objects and the car on show are skipped; a Collider marks a button, shown
				// grey when disabled or when its TextMesh is gray, and other objects are listed
				// only by non-empty text.
				if (!go.activeInHierarchy || go == car) continue;
				if (button != null) shown.Add(go.name + (!button.enabled || (mesh != null && mesh.color.Equals(Color.gray)) ? " (grey)" : ""));
				else if (mesh != null && mesh.text != "") shown.Add(mesh.text.Replace("\r\n", "; ").TrimEnd(' ', ';'));
			}
			text.AppendLine(string.Join(" | ", shown));
			// The paint is read from the shared material, not from the car.
			if (car != null) text.AppendLine("car on show: " + car.name + ", paint " + ColorName(paint.color));
			return text.ToString();
		}
		// The race branch reads the player car, its parts, the pedal, splash, sign and probe
		// without checks, so all of them must exist in the scene.
		text.AppendLine("set-up: mode " + StaticRaceClass.mode + ", level " + StaticRaceClass.leveltoload + ", careerrace " + StaticRaceClass.careerrace
			+ ", player " + StaticRaceClass.playerscar.name + " " + ColorName(StaticRaceClass.pl1_color)
			+ ", player 2 " + (StaticRaceClass.players2car == null ? "none" : StaticRaceClass.players2car.name + " " + ColorName(StaticRaceClass.pl2_color))
			+ ", AI " + ColorName(aipaint.color));
		Drivetrain drivetrain = car.GetComponent<Drivetrain>();
		Quaternion heading = car.transform.rotation;
		text.AppendLine(string.Format(CultureInfo.InvariantCulture, "car: mass {0}, power {1}, torque {2}, final drive {3}, grip {4}, heading {5}",
			car.GetComponent<Rigidbody>().mass, drivetrain.maxPower, drivetrain.maxTorque, drivetrain.finalDriveRatio,
			car.GetComponent<CarController>().wheels[0].grip, (Math.Round(2 * Math.Atan2(heading.y, heading.w) * 180 / Math.PI) + 360) % 360));
		// A timeScale of 0 is reported as paused.
		text.AppendLine("paused " + (Time.timeScale == 0) + ", sound muted " + AudioListener.pause + ", pedal pressed " + pedal.pressed
			+ ", splash shown " + splash.activeSelf + ", sign shown " + sign.GetComponent<Renderer>().enabled + ", probe renders " + probe.renders);
		return text.ToString();
	}

	string ColorName(Color color) {
		int index = Array.IndexOf(colors, color);
		// Colors are matched exactly; anything outside the palette reads white if it equals
		// Material's default white, else none.
		if (index < 0) return color.Equals(Color.white) ? "white" : "none";
		return colorNames[index];
	}
}
