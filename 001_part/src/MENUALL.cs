/*
 * Drives every menu screen of the racing game from one component. In Update, a held mouse button
 * past a 0.2-second cooldown casts a ray from the main camera, and the name of the collider hit
 * picks a handler. Handlers toggle panels, step index fields through the track, car and colour
 * arrays, and edit save data in StaticRaceClass.mygame between loadprogress and saveprogress
 * calls. Previewed cars are clones of cars_choose prefabs placed at spawnplace; they are found
 * again by the Player tag and destroyed before the next spawn. Career tuning chains a category
 * button, a stage selector and buypart, while the race buttons fill StaticRaceClass and load the
 * level.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The public fields are assigned in the Inspector. The private marker fields come from
/// GameObject.Find calls in Start, so those named objects must exist and be active when the scene
/// starts.
/// </summary>
public class MENUALL : MonoBehaviour {
	/// <summary>
	/// Cooldown in seconds between handled clicks. Update counts it down and sets it back to 0.2
	/// after each handled press, so a held button repeats its action about five times per second
	/// rather than every frame.
	/// </summary>
	private float menu_react_timer = 0.2f;
	
	/// <summary>
	/// Copied from StaticRaceClass.menumode in Start, where "main", "career" or "arcade" picks the
	/// first panel shown; any other value leaves every panel hidden. Handlers assign it later, but
	/// only Start reads it.
	/// </summary>
	private string menu_mode;
	
	public GameObject loadinganimation;
	/// <summary>
	/// Most handlers set its dripPlaying flag to true on entry and to false on exit, so the loading
	/// animation brackets the work.
	/// </summary>
	private loadanimator lanimator;
	public GameObject mainmenu;
	public GameObject arcademode;
	public GameObject choosecar;
	public GameObject choosecarcolor;
	public GameObject careermode;
	public GameObject careercareer;
	public GameObject careershop;
	public GameObject careerchosecar;
	public GameObject careertuning;
	public GameObject careerpaint;
	public GameObject settings;
	/// <summary>
	/// Arcade track cards. Handlers keep only the card at trackindex active, and the race buttons
	/// read mode, level and careerrace from that card's personalbestandloader.
	/// </summary>
	public GameObject[] tracks_choose;
	/// <summary>
	/// Career track cards, handled like tracks_choose. In addition, each card's racestounlock
	/// decides whether CRACE can be clicked.
	/// </summary>
	public GameObject[] career_track_choose;
	/// <summary>
	/// Car prefabs. Arcade and shop screens index them with carindex, and saved career cars index
	/// them through car_index. Handlers change components on these prefab entries directly and then
	/// Instantiate them, so each clone starts with whatever state its entry was last given.
	/// </summary>
	public GameObject[] cars_choose;
	/// <summary>
	/// Every preview clone is placed at this object's position and rotation.
	/// </summary>
	public GameObject spawnplace;
	
	public TextMesh carinfo;
	public TextMesh shopinfo;
	public TextMesh shopcredits;
	public TextMesh shopbuy;
	public TextMesh careerchosecarinfo;
	
	/// <summary>
	/// Paint palette. colorindex wraps within it, and a random entry goes to aimaterial before each
	/// race.
	/// </summary>
	public Color[] colors;
	/// <summary>
	/// Its colour follows colorindex on the paint screens and the stored colour whenever a career
	/// car is spawned.
	/// </summary>
	public Material playermaterial;
	/// <summary>
	/// Gets a random palette colour just before a race level is loaded.
	/// </summary>
	public Material aimaterial;
	public GameObject splashscreen;

	/// <summary>
	/// Index of the visible card in tracks_choose or career_track_choose. Both track screens share
	/// it, and ARCADE and SRACE reset it to 0.
	/// </summary>
	private int trackindex;
	/// <summary>
	/// This field has two meanings. On the arcade and shop screens it indexes cars_choose; in the
	/// career car chooser (SSELECTCAR, PNEXTCAR, PPREVIOUSCAR, PSELECTCAR) it indexes
	/// mygame.playercars. playerscarcareerload also sets it to careerselectedcar, so check which
	/// screen is open before relying on it.
	/// </summary>
	private int carindex;
	/// <summary>
	/// Index into colors. It is reset to 0 whenever a paint screen opens or is left, moves with
	/// wrap-around, and is replaced by a random index once the player's colour has been copied.
	/// </summary>
	private int colorindex;

	/// <summary>
	/// On/off marker pairs for the six settings, in order: sound, steering (acc for tilt, tap for
	/// touch), traction control, ABS, damage and graphics. The settings screen keeps one marker of
	/// each pair active to show the stored value.
	/// </summary>
	private GameObject son;
	private GameObject soff;
	private GameObject acc;
	private GameObject tap;
	private GameObject ton;
	private GameObject toff;
	private GameObject abson;
	private GameObject absoff;
	private GameObject don;
	private GameObject doff;
	private GameObject gon;
	private GameObject goff;
	
	/// <summary>
	/// Markers for the stage shown on the tuning screen. tuningmodesloader and the three stage
	/// selecters keep exactly one of them active.
	/// </summary>
	private GameObject stock;
	private GameObject stage1;
	private GameObject stage2;
	/// <summary>
	/// Stage-choice panel. It is visible while a tuning category is open and hidden again by
	/// BACKFROMTUNE, TUNECAR and each purchase.
	/// </summary>
	private GameObject tuneselecting;
	public TextMesh tuninginfo;
	public TextMesh buytune;
	public TextMesh engine;
	public TextMesh gearbox;
	public TextMesh weight;
	public TextMesh tires;
	public TextMesh crintune;
	public TextMesh crinrace;
	
	/// <summary>
	/// Tuning category last opened: "engine", "weight", "gearbox" or "tires". The selecters and
	/// buypart switch on this value, and a value outside these four makes their switches do
	/// nothing.
	/// </summary>
	private string tuningmode;
	/// <summary>
	/// Stage last picked: "STOCK", "STAGE1" or "STAGE2". The matching selecter sets it and buypart
	/// reads it; a purchase does not clear it.
	/// </summary>
	private string tuningstage;
	/// <summary>
	/// True while a category's stage panel is open. BACKFROMTUNE uses it so that the first press
	/// closes that panel and only a press with no category open leaves the tuning screen.
	/// </summary>
	private bool intuning;
	
	/// <summary>
	/// Tracks two-player car choice. It is false while player one picks and becomes true after
	/// player one's SELECTCOLOR in a mode above 3. Only Start sets it back to false.
	/// </summary>
	private bool pl_choosed;
	
	void Start(){
		// The loading animation runs for the whole of Start and is switched off as its last step.
		lanimator = loadinganimation.GetComponent<loadanimator> ();
		lanimator.dripPlaying = true;
		menu_mode = StaticRaceClass.menumode;
		// Every panel starts hidden; at most one is shown again further down, depending on
		// menu_mode.
		mainmenu.SetActive(false);
		arcademode.SetActive(false);
		choosecar.SetActive(false);
		choosecarcolor.SetActive(false);
		careermode.SetActive(false);
		careercareer.SetActive(false);
		careershop.SetActive(false);
		careerchosecar.SetActive(false);
		// These lookups run before careertuning is hidden. GameObject.Find skips inactive objects,
		// so hiding a parent before the lookup would leave the field null.
		stock = GameObject.Find("stockon");
		stage1 = GameObject.Find("stage1on");
		stage2 = GameObject.Find("stage2on");
		tuneselecting= GameObject.Find("TUNINGCHOOSE");
		intuning = false;
		careertuning.SetActive(false);
		careerpaint.SetActive(false);
		splashscreen.SetActive(false);
		
		// The settings markers are looked up here, before settings is deactivated further down,
		// for the same reason: GameObject.Find only returns active objects.
		son = GameObject.Find("son");
		soff = GameObject.Find("soff");
		acc = GameObject.Find("acc");
		tap = GameObject.Find("tap");
		ton = GameObject.Find("ton");
		toff = GameObject.Find("toff");
		abson = GameObject.Find("abson");
		absoff = GameObject.Find("absoff");
		don = GameObject.Find("damon");
		doff = GameObject.Find("damoff");
		gon = GameObject.Find("gron");
		goff = GameObject.Find("groff");
		settings.SetActive(false);
		pl_choosed = false;
		
		if(menu_mode == "main"){
			mainmenu.SetActive(true);
		}
		if(menu_mode == "career"){
			// On a return to the career menu, any Player-tagged object still in the scene is
			// removed before the track list opens at its first card.
			Destroy(GameObject.FindGameObjectWithTag("Player"));
			careercareer.SetActive(true);
			foreach(GameObject _go in career_track_choose){
				_go.SetActive(false);
			}
			career_track_choose[0].SetActive(true);
			// The credits label reads mygame before the loadprogress call below, so it shows the
			// value StaticRaceClass already holds.
			crinrace.text = "CREDITS "+ StaticRaceClass.mygame.careercash+" Cr";
		}
		if(menu_mode == "arcade"){
			arcademode.SetActive(true);
			foreach(GameObject _go in tracks_choose){
				_go.SetActive(false);
			}
			tracks_choose[0].SetActive(true);
		}
		// The save is loaded and then the graphics flag is applied, so the quality level matches
		// the stored setting from the first frame.
		StaticRaceClass.loadprogress();
		switch_Graphics(StaticRaceClass.mygame.highgraphics);
		lanimator.dripPlaying = false;
	}
	
	void Update(){
		menu_react_timer -= Time.deltaTime;
		// Only the left button is read, as a held state, and only once the cooldown has run out.
		// The ray stops at the nearest collider, and each following if compares that collider's
		// name, so only the handler whose name matches runs.
		if(menu_react_timer<=0 && Input.GetMouseButton(0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray,out hit, Mathf.Infinity)){
				if(hit.collider.name == "EXIT"){
					Application.Quit();
				}
				if(hit.collider.name == "SETTINGS"){
					// Settings are reloaded from the save before they are shown. For each of the
					// six options, the marker for the state not in effect is hidden; the other
					// marker of the pair is left as it is.
					lanimator.dripPlaying = true;
					mainmenu.SetActive(false);
					StaticRaceClass.loadprogress();
					settings.SetActive(true);
					if(StaticRaceClass.mygame.audio){
						soff.SetActive(false);
					}
					else{
						son.SetActive(false);
					}
					if(StaticRaceClass.mygame.tractioncontrol){
						toff.SetActive(false);
					}
					else{
						ton.SetActive(false);
					}
					if(StaticRaceClass.mygame.accelerometr){
						tap.SetActive(false);
					}
					else{
						acc.SetActive(false);
					}
					if(StaticRaceClass.mygame.abs){
						absoff.SetActive(false);
					}
					else{
						abson.SetActive(false);
					}
					if(StaticRaceClass.mygame.destructible){
						doff.SetActive(false);
					}
					else{
						don.SetActive(false);
					}
					if(StaticRaceClass.mygame.highgraphics){
						goff.SetActive(false);
					}
					else{
						gon.SetActive(false);
					}
					lanimator.dripPlaying = false;
				}
				// Each option can be changed in two ways: its label (here TRACTION CONTROL) flips
				// the stored flag, while the TRACTIONON and TRACTIONOFF buttons set it directly.
				// Both ways keep the on and off markers opposite. Changes stay in mygame in memory
				// until BACKTOMENU saves them.
				if(hit.collider.name == "TRACTION CONTROL"){
					if(StaticRaceClass.mygame.tractioncontrol){
						StaticRaceClass.mygame.tractioncontrol = false;
						ton.SetActive(false);
						toff.SetActive(true);
					}
					else{
						StaticRaceClass.mygame.tractioncontrol = true;
						ton.SetActive(true);
						toff.SetActive(false);
					}
				}
				if(hit.collider.name == "TRACTIONON"){
					StaticRaceClass.mygame.tractioncontrol = true;
					ton.SetActive(true);
					toff.SetActive(false);
				}
				if(hit.collider.name == "TRACTIONOFF"){
					StaticRaceClass.mygame.tractioncontrol = false;
					ton.SetActive(false);
					toff.SetActive(true);
				}
				if(hit.collider.name == "SOUND"){
					if(StaticRaceClass.mygame.audio){
						StaticRaceClass.mygame.audio = false;
						son.SetActive(false);
						soff.SetActive(true);
					}
					else{
						StaticRaceClass.mygame.audio = true;
						son.SetActive(true);
						soff.SetActive(false);
					}
				}
				if(hit.collider.name == "SOUNDON"){
					StaticRaceClass.mygame.audio = true;
					son.SetActive(true);
					soff.SetActive(false);
				}
				if(hit.collider.name == "SOUNDOFF"){
					StaticRaceClass.mygame.audio = false;
					son.SetActive(false);
					soff.SetActive(true);
				}
				// accelerometr true means tilt steering and shows acc; false shows tap.
				// SELECTCOLOR and playerscarcareerload turn this flag into CarController's input
				// mode when a car is readied for a race.
				if(hit.collider.name == "STEERING"){
					if(StaticRaceClass.mygame.accelerometr){
						StaticRaceClass.mygame.accelerometr = false;
						acc.SetActive(false);
						tap.SetActive(true);
					}
					else{
						StaticRaceClass.mygame.accelerometr = true;
						acc.SetActive(true);
						tap.SetActive(false);
					}
				}
				if(hit.collider.name == "TAPSTEER"){
					StaticRaceClass.mygame.accelerometr = false;
					tap.SetActive(true);
					acc.SetActive(false);
				}
				if(hit.collider.name == "ACCELEROMETRSTEER"){
					StaticRaceClass.mygame.accelerometr = true;
					acc.SetActive(true);
					tap.SetActive(false);
				}
				// The ABS flag is copied onto CarController.abs whenever a car is readied for a
				// race.
				if(hit.collider.name == "ABS"){
					if(StaticRaceClass.mygame.abs){
						StaticRaceClass.mygame.abs = false;
						abson.SetActive(false);
						absoff.SetActive(true);
					}
					else{
						StaticRaceClass.mygame.abs = true;
						abson.SetActive(true);
						absoff.SetActive(false);
					}
				}
				if(hit.collider.name == "ABSON"){
					StaticRaceClass.mygame.abs = true;
					abson.SetActive(true);
					absoff.SetActive(false);
				}
				if(hit.collider.name == "ABSOFF"){
					StaticRaceClass.mygame.abs = false;
					abson.SetActive(false);
					absoff.SetActive(true);
				}
				if(hit.collider.name == "DAMAGE"){
					if(StaticRaceClass.mygame.destructible){
						StaticRaceClass.mygame.destructible = false;
						don.SetActive(false);
						doff.SetActive(true);
					}
					else{
						StaticRaceClass.mygame.destructible = true;
						don.SetActive(true);
						doff.SetActive(false);
					}
				}
				if(hit.collider.name == "DON"){
					StaticRaceClass.mygame.destructible = true;
					don.SetActive(true);
					doff.SetActive(false);
				}
				if(hit.collider.name == "DOFF"){
					StaticRaceClass.mygame.destructible = false;
					don.SetActive(false);
					doff.SetActive(true);
				}
				// Graphics is the only option applied at once: switch_Graphics changes the quality
				// level here, and Start applies it again on each scene start.
				if(hit.collider.name == "GRAPHICS"){
					if(StaticRaceClass.mygame.highgraphics){
						StaticRaceClass.mygame.highgraphics = false;
						gon.SetActive(false);
						goff.SetActive(true);
						switch_Graphics(StaticRaceClass.mygame.highgraphics);
					}
					else{
						StaticRaceClass.mygame.highgraphics = true;
						gon.SetActive(true);
						goff.SetActive(false);
						switch_Graphics(StaticRaceClass.mygame.highgraphics);
					}
				}
				if(hit.collider.name == "GON"){
					StaticRaceClass.mygame.highgraphics = true;
					gon.SetActive(true);
					goff.SetActive(false);
					switch_Graphics(StaticRaceClass.mygame.highgraphics);
				}
				if(hit.collider.name == "GOFF"){
					StaticRaceClass.mygame.highgraphics = false;
					gon.SetActive(false);
					goff.SetActive(true);
					switch_Graphics(StaticRaceClass.mygame.highgraphics);
				}
				// Settings changes are written to the save here, before the main menu is shown
				// again.
				if(hit.collider.name == "BACKTOMENU"){
					lanimator.dripPlaying = true;
					StaticRaceClass.saveprogress();
					settings.SetActive(false);
					mainmenu.SetActive(true);
					lanimator.dripPlaying = false;
				}
				
//ARCADE
				if(hit.collider.name == "ARCADE"){
					// Entering arcade also records the mode in StaticRaceClass.menumode, so the
					// next start of the menu scene opens the arcade panel directly.
					lanimator.dripPlaying = true;
					mainmenu.SetActive(false);
					arcademode.SetActive(true);
					menu_mode = "arcade";
					StaticRaceClass.menumode = "arcade";
					// The loop starts at 1 and track 0 is shown after it, as Start does.
					trackindex = 0;
					for(int i=1; i<tracks_choose.GetLength(0); i++){
						tracks_choose[i].SetActive(false);
					}
					tracks_choose[0].SetActive(true);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "BACKTOMAIN"){
					lanimator.dripPlaying = true;
					arcademode.SetActive(false);
					mainmenu.SetActive(true);
					lanimator.dripPlaying = false;
				}
				// Moves forward with wrap-around: with 4 cards, index 3 goes to 0. The old card is
				// hidden before the index moves, so only the new card stays active.
				if(hit.collider.name == "NEXTTRACK"){
					lanimator.dripPlaying = true;
					tracks_choose[trackindex].SetActive(false);
					trackindex ++;
					if(trackindex >= tracks_choose.GetLength(0)){
						trackindex = 0;
					}
					tracks_choose[trackindex].SetActive(true);
					lanimator.dripPlaying = false;
				}
				// Moves backward with wrap-around: with 4 cards, index 0 goes to 3.
				if(hit.collider.name == "PREVIOUSTRACK"){
					lanimator.dripPlaying = true;
					tracks_choose[trackindex].SetActive(false);
					trackindex --;
					if(trackindex < 0){
						trackindex = tracks_choose.GetLength(0)-1;
					}
					tracks_choose[trackindex].SetActive(true);
					lanimator.dripPlaying = false;
				}
				// Copies mode, level and careerrace from the shown card's personalbestandloader,
				// then opens car choice at the first car. carindex is reset only here; PRACTICE
				// and 2PLAYERS keep the last car index.
				if(hit.collider.name == "RACE"){
					lanimator.dripPlaying = true;
					personalbestandloader pbal = tracks_choose[trackindex].GetComponent<personalbestandloader>();
					StaticRaceClass.mode = pbal.racemode;
					StaticRaceClass.leveltoload = pbal.leveltoload;
					StaticRaceClass.careerrace = pbal.careerrace;
					arcademode.SetActive(false);
					menu_mode = "arcade";
					choosecar.SetActive(true);
					carindex = 0;
					carspawntoshow(carindex);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "PRACTICE"){
					lanimator.dripPlaying = true;
					personalbestandloader pbal = tracks_choose[trackindex].GetComponent<personalbestandloader>();
					// Practice forces mode 0 and takes only the level from the card;
					// StaticRaceClass.careerrace is left as it was.
					StaticRaceClass.mode = 0;
					StaticRaceClass.leveltoload = pbal.leveltoload;
					arcademode.SetActive(false);
					menu_mode = "arcade";
					choosecar.SetActive(true);
					carspawntoshow(carindex);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "2PLAYERS"){
					lanimator.dripPlaying = true;
					personalbestandloader pbal = tracks_choose[trackindex].GetComponent<personalbestandloader>();
					// Race tracks give mode 4 and drift tracks give mode 5, as
					// racetrueordriftfalse decides. Both are above 3, which makes SELECTCOLOR ask
					// for a second car before loading the level.
					if(pbal.racetrueordriftfalse){
						StaticRaceClass.mode = 4;
					}
					else{
						StaticRaceClass.mode = 5;
					}
					// reset2players runs before any car is stored, so the two-player data starts
					// fresh for this selection.
					StaticRaceClass.reset2players();
					StaticRaceClass.leveltoload = pbal.leveltoload;
					arcademode.SetActive(false);
					menu_mode = "arcade";
					choosecar.SetActive(true);
					carspawntoshow(carindex);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "NEXTCAR"){
					lanimator.dripPlaying = true;
					// The current preview is destroyed before carspawntoshow makes the next clone.
					// carindex wraps, so with 6 prefabs index 5 goes to 0.
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					if(carindex >= cars_choose.GetLength(0)-1){
						carindex = 0;
					}
					else{
						carindex ++;
					}
					carspawntoshow(carindex);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "PREVIOUSCAR"){
					lanimator.dripPlaying = true;
					// Moves backward through the same prefabs: with 6 prefabs, index 0 goes to 5.
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					carindex --;
					if(carindex < 0){
						carindex = cars_choose.GetLength(0)-1;
					}
					carspawntoshow(carindex);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "BACKTOARCADE"){
					lanimator.dripPlaying = true;
					// Removes the preview so the arcade track screen is shown without a car.
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					choosecar.SetActive(false);
					arcademode.SetActive(true);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "SELECTCAR"){
					lanimator.dripPlaying = true;
					// Opens painting with the first palette colour applied to playermaterial; the
					// preview clone stays in the scene.
					choosecar.SetActive(false);
					choosecarcolor.SetActive(true);
					colorindex = 0;
					playermaterial.color = colors[colorindex];
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "NEXTCOLOR"){
					lanimator.dripPlaying = true;
					// Colour steps wrap around: with 5 colours, index 4 goes to 0.
					if(colorindex >= colors.GetLength(0)-1){
						colorindex = 0;
					}
					else{
						colorindex ++;
					}
					playermaterial.color = colors[colorindex];
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "PREVIOUSCOLOR"){
					lanimator.dripPlaying = true;
					// Moving back from index 0 with 5 colours gives index 4.
					if(colorindex <= 0){
						colorindex = colors.GetLength(0)-1;
					}
					else{
						colorindex --;
					}
					playermaterial.color = colors[colorindex];
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "BACKTOCAR"){
					lanimator.dripPlaying = true;
					choosecarcolor.SetActive(false);
					// Going back to car choice resets the paint to the first colour, so the next
					// visit to painting starts from the same point.
					colorindex = 0;
					playermaterial.color = colors[colorindex];
					lanimator.dripPlaying = false;
					choosecar.SetActive(true);
				}
				if(hit.collider.name == "SELECTCOLOR"){
					lanimator.dripPlaying = true;
					// Turns the chosen prefab entry into a drivable car: speed display, splash and
					// controller enabled, rotation unfrozen, and the input mode, traction control
					// and ABS taken from freshly loaded settings. This undoes what carspawntoshow
					// switched off on the same entry.
					cars_choose[carindex].GetComponent<GUI_SPEED>().enabled = true;
					StaticRaceClass.loadprogress();
					if(StaticRaceClass.mygame.accelerometr){
						cars_choose[carindex].GetComponent<CarController>().accelerometr_input = true;
						cars_choose[carindex].GetComponent<CarController>().mobile_input = false;
					}
					else{
						cars_choose[carindex].GetComponent<CarController>().mobile_input = true;
						cars_choose[carindex].GetComponent<CarController>().accelerometr_input = false;
					}
					cars_choose[carindex].GetComponent<SPLASH_SCREEN>().enabled = true;
					cars_choose[carindex].GetComponent<CarController>().enabled = true;
					cars_choose[carindex].GetComponent<Rigidbody>().freezeRotation = false;
					cars_choose[carindex].GetComponent<CarController>().tractionControl = StaticRaceClass.mygame.tractioncontrol;
					cars_choose[carindex].GetComponent<CarController>().abs = StaticRaceClass.mygame.abs;
					// The prefab entry itself, not the preview clone, goes into StaticRaceClass:
					// for player one first, and for player two once pl_choosed is set.
					if(!pl_choosed){
						StaticRaceClass.playerscar = cars_choose[carindex];
						StaticRaceClass.pl1_color = colors[colorindex];
					}
					else{
						StaticRaceClass.players2car = cars_choose[carindex];
						StaticRaceClass.pl2_color = colors[colorindex];
					}
					// Integer Random.Range excludes its upper bound, so any colour can be picked.
					colorindex = UnityEngine.Random.Range(0,colors.GetLength(0));
					aimaterial.color = colors[colorindex];
					// In a two-player mode, the first choice returns to car choice for player two.
					// Otherwise, or on the second choice, the splash is shown and the level stored
					// by RACE, PRACTICE or 2PLAYERS is loaded.
					if(StaticRaceClass.mode > 3 && !pl_choosed){
						pl_choosed = true;
						choosecarcolor.SetActive(false);
						choosecar.SetActive(true);
						lanimator.dripPlaying = false;
					}
					else{
						lanimator.dripPlaying = false;
						splashscreen.SetActive(true);
						Application.LoadLevel(StaticRaceClass.leveltoload);
					}
				}
				
//CAREER
				if(hit.collider.name == "CAREER"){
					// Career mode is recorded in menumode so the menu scene reopens in career
					// after a race.
					lanimator.dripPlaying = true;
					mainmenu.SetActive(false);
					StaticRaceClass.menumode = "career";
					StaticRaceClass.loadprogress();
					Debug.Log(StaticRaceClass.mygame.careerselectedcar);
					// A save with a car list that has at least one car opens the career panel with
					// the selected car spawned. A save without a list opens the shop at the first
					// car, so a new career begins by buying a car.
					if(StaticRaceClass.mygame.playercars!=null){
						if(StaticRaceClass.mygame.playercars.Count!=0){
							careermode.SetActive(true);
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
						}
					}
					else{
						StaticRaceClass.loadprogress();
						carindex = 0;
						careershopspawncartoshow(carindex);
						shopcredits.text = "CREDITS "+ StaticRaceClass.mygame.careercash+" Cr";
						careershop.SetActive(true);
					}
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "BACKMMENU"){
					lanimator.dripPlaying = true;
					// Saves before leaving, so career changes held in memory are kept.
					StaticRaceClass.saveprogress();
					careermode.SetActive(false);
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					mainmenu.SetActive(true);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "SHOP"){
					lanimator.dripPlaying = true;
					// The save is reloaded so the credits label and the buy button reflect the
					// stored cash. careershopspawncartoshow greys BUYCAR when the car costs more
					// than careercash.
					StaticRaceClass.loadprogress();
					careermode.SetActive(false);
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					carindex = 0;
					careershopspawncartoshow(carindex);
					shopcredits.text = "CREDITS "+ StaticRaceClass.mygame.careercash+" Cr";
					careershop.SetActive(true);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "SSELECTCAR"){
					lanimator.dripPlaying = true;
					StaticRaceClass.loadprogress();
					// From here on, carindex indexes playercars. DestroyImmediate is used because
					// careergetcarinfo then finds the car by the Player tag; Destroy only takes
					// effect at the end of the frame, so the old clone could still be found.
					carindex = StaticRaceClass.mygame.careerselectedcar;
					careermode.SetActive(false);
					DestroyImmediate(GameObject.FindGameObjectWithTag("Player"));
					careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
					careergetcarinfo();
					careerchosecar.SetActive(true);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "TUNECAR"){
					// Opens tuning with all four category labels white and the stage panel hidden.
					// No category is active until ENGINE, WEIGHT, GEARBOX or TIRES is pressed.
					lanimator.dripPlaying = true;
					StaticRaceClass.loadprogress();
					careermode.SetActive(false);
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
					crintune.text = "CREDITS "+ StaticRaceClass.mygame.careercash+" Cr";
					Color tuningrelated = Color.white;
					engine.color = tuningrelated;
					weight.color = tuningrelated;
					tires.color = tuningrelated;
					gearbox.color = tuningrelated;
					careertuning.SetActive(true);
					tuneselecting.SetActive(false);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "SRACE"){
					lanimator.dripPlaying = true;
					careermode.SetActive(false);
					careercareer.SetActive(true);
					foreach(GameObject _go in career_track_choose){
						_go.SetActive(false);
					}
					career_track_choose[0].SetActive(true);
					trackindex = 0;
					// CRACE may still be greyed from a locked track shown before.
					GameObject crace = GameObject.Find("CRACE");
					// A track stays locked while its racestounlock is greater than careerracewins.
					// With 3 needed and 2 wins, CRACE turns grey and its collider is disabled, so
					// the ray can no longer hit it; with 2 needed and 2 wins, the track is open.
					if(career_track_choose[trackindex].GetComponent<personalbestandloader>().racestounlock > StaticRaceClass.mygame.careerracewins){
						crace.GetComponent<TextMesh>().color = Color.gray;
						crace.GetComponent<Collider>().enabled = false;
					}
					else{
						crace.GetComponent<TextMesh>().color = Color.white;
						crace.GetComponent<Collider>().enabled = true;
					}
					// This flags the race as a career race before any card is chosen; CRACE later
					// replaces the flag with the card's own value.
					StaticRaceClass.careerrace = true;
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					crinrace.text = "CREDITS "+ StaticRaceClass.mygame.careercash+" Cr";
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "CNEXTCAR"){
					lanimator.dripPlaying = true;
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					// Shop browsing runs over all of cars_choose, wrapping at both ends like the
					// arcade car list, and shows a price with every preview.
					if(carindex >= cars_choose.GetLength(0)-1){
						carindex = 0;
					}
					else{
						carindex ++;
					}
					careershopspawncartoshow(carindex);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "CPREVIOUSCAR"){
					lanimator.dripPlaying = true;
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					carindex --;
					if(carindex < 0){
						carindex = cars_choose.GetLength(0)-1;
					}
					careershopspawncartoshow(carindex);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "BACKTOCAREER"){
					lanimator.dripPlaying = true;
					// Leaving the shop requires an existing car list. Without one the shop stays
					// open, and each press appends another prompt line to shopinfo until the next
					// preview rebuilds the text.
					if(StaticRaceClass.mygame.playercars!=null){
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					careershop.SetActive(false);
					StaticRaceClass.loadprogress();
					careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
					careermode.SetActive(true);
					}
					else{
					shopinfo.text = shopinfo.text + "\r\n"+"BUY YOUR FIRST CAR TO CONTINUE";
					}
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "BUYCAR"){
					// Moves on to painting the chosen car before any credits change. Payment
					// happens only in CSELECTCOLOR, so BACKTOBUY returns without charging.
					lanimator.dripPlaying = true;
					careershop.SetActive(false);
					careerpaint.SetActive(true);
					colorindex = 0;
					playermaterial.color = colors[colorindex];
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "CNEXTCOLOR"){
					lanimator.dripPlaying = true;
					if(colorindex >= colors.GetLength(0)-1){
						colorindex = 0;
					}
					else{
						colorindex ++;
					}
					playermaterial.color = colors[colorindex];
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "CPREVIOUSCOLOR"){
					lanimator.dripPlaying = true;
					if(colorindex <= 0){
						colorindex = colors.GetLength(0)-1;
					}
					else{
						colorindex --;
					}
					playermaterial.color = colors[colorindex];
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "BACKTOBUY"){
					lanimator.dripPlaying = true;
					// Respawns the shop preview for the same carindex, which still points into
					// cars_choose here.
					careerpaint.SetActive(false);
					colorindex = 0;
					playermaterial.color = colors[colorindex];					
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					careershop.SetActive(true);
					careershopspawncartoshow(carindex);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "CSELECTCOLOR"){
					lanimator.dripPlaying = true;
					StaticRaceClass.loadprogress();
					
					// Builds the save record for the new car: every tuning flag false, car_index
					// pointing into cars_choose, and the colour stored as four floats.
					Careerplayercarsaving playercar = new Careerplayercarsaving();
					playercar.car_drivetrain1 = false;
					playercar.car_drivetrain2 = false;
					playercar.car_engine1 = false;
					playercar.car_engine2 = false;
					playercar.car_grip1 = false;
					playercar.car_grip2 = false;
					playercar.car_weight1 = false;
					playercar.car_weight2 = false;
					
					playercar.car_index = carindex;
					playercar.rcolor = colors[colorindex].r;
					playercar.gcolor = colors[colorindex].g;
					playercar.bcolor = colors[colorindex].b;
					playercar.acolor = colors[colorindex].a;
					
					// Price example: with 5000 credits, buying a 3000-credit car leaves 2000. The
					// price is read from the prefab's carstuningandcash, the same value the shop
					// displayed.
					StaticRaceClass.mygame.careercash = StaticRaceClass.mygame.careercash - cars_choose[carindex].GetComponent<carstuningandcash>().cash;
					// cashhash and carshash are recomputed after every change to careercash or
					// playercars, here and in buypart, before the save is written.
					StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
					// The first purchase creates the list.
					if(StaticRaceClass.mygame.playercars == null){
						StaticRaceClass.mygame.playercars = new List<Careerplayercarsaving>();
					}
					StaticRaceClass.mygame.playercars.Add(playercar);
					// The new car becomes the selected car. It is the last entry, so with two cars
					// already owned the third gets index 2.
					StaticRaceClass.mygame.careerselectedcar = StaticRaceClass.mygame.playercars.Count -1;
					StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
					
					StaticRaceClass.saveprogress();
					careerpaint.SetActive(false);
					careermode.SetActive(true);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "PNEXTCAR"){
					lanimator.dripPlaying = true;
					DestroyImmediate(GameObject.FindGameObjectWithTag("Player"));
					// Cycles owned cars by playercars index, not by cars_choose index: with 3 cars
					// owned, index 2 goes to 0. careercarspawnnpreload maps each entry to its
					// prefab.
					if(carindex >= StaticRaceClass.mygame.playercars.Count-1){
						carindex = 0;
					}
					else{
						carindex ++;
					}
					careercarspawnnpreload(carindex);
					careergetcarinfo();
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "PPREVIOUSCAR"){
					lanimator.dripPlaying = true;
					DestroyImmediate(GameObject.FindGameObjectWithTag("Player"));
					// Moving back from index 0 with 3 cars owned gives index 2.
					carindex --;
					if(carindex < 0){
						carindex = StaticRaceClass.mygame.playercars.Count-1;
					}
					careercarspawnnpreload(carindex);
					careergetcarinfo();
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "PBACK"){
					lanimator.dripPlaying = true;
					// Leaves without changing careerselectedcar; the saved selection is reloaded
					// and spawned again for the career panel.
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					careerchosecar.SetActive(false);
					StaticRaceClass.loadprogress();
					careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
					careermode.SetActive(true);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "PSELECTCAR"){
					lanimator.dripPlaying = true;
					careerchosecar.SetActive(false);
					// Commits carindex, a playercars index here, as careerselectedcar and saves
					// before respawning that car for the career panel.
					StaticRaceClass.mygame.careerselectedcar = carindex;
					Destroy(GameObject.FindGameObjectWithTag("Player"));
					StaticRaceClass.saveprogress();
					careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
					careermode.SetActive(true);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "BACKFROMTUNE"){
					// A first press inside a category saves and closes the stage panel and whitens
					// the labels. A press with no category open reloads the save, respawns the
					// selected car and returns to the career panel.
					if(intuning){
						lanimator.dripPlaying = true;
						StaticRaceClass.saveprogress();
						tuneselecting.SetActive(false);
						intuning = false;
						Color tuningrelated = Color.white;
						engine.color = tuningrelated;
						weight.color = tuningrelated;
						tires.color = tuningrelated;
						gearbox.color = tuningrelated;
						lanimator.dripPlaying = false;
					}
					else{
						lanimator.dripPlaying = true;
						StaticRaceClass.loadprogress();
						careertuning.SetActive(false);
						Destroy(GameObject.FindGameObjectWithTag("Player"));
						careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
						careermode.SetActive(true);
						lanimator.dripPlaying = false;
					}
				}
				if(hit.collider.name == "ENGINE"){
					// Each category button sets intuning and tuningmode; tuningmodesloader then
					// marks the owned stage and greys the other categories.
					lanimator.dripPlaying = true;
					intuning = true;
					tuningmode = "engine";
					tuningmodesloader();
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "WEIGHT"){
					lanimator.dripPlaying = true;
					intuning = true;
					tuningmode = "weight";
					tuningmodesloader();
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "GEARBOX"){
					lanimator.dripPlaying = true;
					intuning = true;
					tuningmode = "gearbox";
					tuningmodesloader();
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "TIRES"){
					lanimator.dripPlaying = true;
					intuning = true;
					tuningmode = "tires";
					tuningmodesloader();
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "STOCK"){
					// The stage selecters only preview a price and enable BUYTUNE when the change
					// is allowed. Nothing is bought until BUYTUNE calls buypart, which reads the
					// tuningstage they set.
					lanimator.dripPlaying = true;
					tuningstockselecter();
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "STAGE1"){
					lanimator.dripPlaying = true;
					tuningstage1selecter();
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "STAGE2"){
					lanimator.dripPlaying = true;
					tuningstage2selecter();
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "BUYTUNE"){
					lanimator.dripPlaying = true;
					buypart();
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "CBACKTOCR"){
					// The selected car is respawned because SRACE destroyed the preview when the
					// track list opened.
					lanimator.dripPlaying = true;
					careercareer.SetActive(false);
					careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
					careermode.SetActive(true);
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "CNEXTTRACK"){
					lanimator.dripPlaying = true;
					// The unlock check is repeated after each move, so the state of CRACE always
					// matches the card shown.
					career_track_choose[trackindex].SetActive(false);
					trackindex ++;
					if(trackindex >= career_track_choose.GetLength(0)){
						trackindex = 0;
					}
					career_track_choose[trackindex].SetActive(true);
					GameObject crace = GameObject.Find("CRACE");
					if(career_track_choose[trackindex].GetComponent<personalbestandloader>().racestounlock > StaticRaceClass.mygame.careerracewins){
						crace.GetComponent<TextMesh>().color = Color.gray;
						crace.GetComponent<Collider>().enabled = false;
					}
					else{
						crace.GetComponent<TextMesh>().color = Color.white;
						crace.GetComponent<Collider>().enabled = true;
					}
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "CPREVIOUSTRACK"){
					lanimator.dripPlaying = true;
					career_track_choose[trackindex].SetActive(false);
					trackindex --;
					if(trackindex < 0){
						trackindex = career_track_choose.GetLength(0)-1;
					}
					career_track_choose[trackindex].SetActive(true);
					GameObject crace = GameObject.Find("CRACE");
					if(career_track_choose[trackindex].GetComponent<personalbestandloader>().racestounlock > StaticRaceClass.mygame.careerracewins){
						crace.GetComponent<TextMesh>().color = Color.gray;
						crace.GetComponent<Collider>().enabled = false;
					}
					else{
						crace.GetComponent<TextMesh>().color = Color.white;
						crace.GetComponent<Collider>().enabled = true;
					}
					lanimator.dripPlaying = false;
				}
				if(hit.collider.name == "CRACE"){
					lanimator.dripPlaying = true;
					// Starts a career race with the track data from the card, a random AI colour,
					// and the car returned by playerscarcareerload. menumode is still "career"
					// from the CAREER handler, so the menu scene reopens the career track list
					// afterwards.
					personalbestandloader pbal = career_track_choose[trackindex].GetComponent<personalbestandloader>();
					StaticRaceClass.mode = pbal.racemode;
					StaticRaceClass.careerrace = pbal.careerrace;
					StaticRaceClass.leveltoload = pbal.leveltoload;
					careercareer.SetActive(false);
					menu_mode = "career";
					colorindex = UnityEngine.Random.Range(0,colors.GetLength(0));
					aimaterial.color = colors[colorindex];
					lanimator.dripPlaying = false;
					splashscreen.SetActive(true);
					StaticRaceClass.playerscar = playerscarcareerload();
					Application.LoadLevel(StaticRaceClass.leveltoload);
				}
			}

			// The reset happens only when a press was handled, whether or not the ray hit
			// anything.
			menu_react_timer = 0.2f;
		}
	}
	
	/// <summary>
	/// Fills carinfo from the prefab's Drivetrain and Rigidbody. It then turns off the prefab's
	/// speed display, splash, input and controller, freezes its rotation and clones it at
	/// spawnplace, so the preview stays still. Power example: a maxPower of 147100 divided by 735.5
	/// gives 200, and the int cast drops any fraction.
	/// </summary>
	void carspawntoshow(int carindex){
		carinfo.text = "POWER "+(int)(cars_choose[carindex].GetComponent<Drivetrain>().maxPower/735.5)+"@"+cars_choose[carindex].GetComponent<Drivetrain>().powerRPM+"RPM\r\nTORQUE "+(int)cars_choose[carindex].GetComponent<Drivetrain>().maxTorque+"@"+(int)cars_choose[carindex].GetComponent<Drivetrain>().torqueRPM+"RPM\r\nMASS "+(int)cars_choose[carindex].GetComponent<Rigidbody>().mass+"KG";
		cars_choose[carindex].GetComponent<GUI_SPEED>().enabled = false;
		cars_choose[carindex].GetComponent<CarController>().mobile_input = false;
		cars_choose[carindex].GetComponent<CarController>().accelerometr_input = false;
		cars_choose[carindex].GetComponent<SPLASH_SCREEN>().enabled = false;
		cars_choose[carindex].GetComponent<CarController>().enabled = false;
		cars_choose[carindex].GetComponent<Rigidbody>().freezeRotation = true;
		Instantiate(cars_choose[carindex],spawnplace.transform.position,spawnplace.transform.rotation);
	}
	
	/// <summary>
	/// Sets up the preview the same way as carspawntoshow and appends the price. BUYCAR is white
	/// and clickable only when careercash is at least that price, so 3000 credits against a
	/// 3000-credit car passes the &gt;= check.
	/// </summary>
	void careershopspawncartoshow(int carindex){
		shopinfo.text = "POWER "+(int)(cars_choose[carindex].GetComponent<Drivetrain>().maxPower/735.5)+"@"+cars_choose[carindex].GetComponent<Drivetrain>().powerRPM+"RPM\r\nTORQUE "+(int)cars_choose[carindex].GetComponent<Drivetrain>().maxTorque+"@"+(int)cars_choose[carindex].GetComponent<Drivetrain>().torqueRPM+"RPM\r\nMASS "+(int)cars_choose[carindex].GetComponent<Rigidbody>().mass;
		shopinfo.text = shopinfo.text + "KG\r\nCREDITS "+cars_choose[carindex].GetComponent<carstuningandcash>().cash+" Cr";
		cars_choose[carindex].GetComponent<GUI_SPEED>().enabled = false;
		cars_choose[carindex].GetComponent<CarController>().mobile_input = false;
		cars_choose[carindex].GetComponent<CarController>().accelerometr_input = false;
		cars_choose[carindex].GetComponent<SPLASH_SCREEN>().enabled = false;
		cars_choose[carindex].GetComponent<CarController>().enabled = false;
		cars_choose[carindex].GetComponent<Rigidbody>().freezeRotation = true;
		if(StaticRaceClass.mygame.careercash >= cars_choose[carindex].GetComponent<carstuningandcash>().cash){
			shopbuy.color = Color.white;
			shopbuy.GetComponent<Collider>().enabled = true;
		}
		else{
			shopbuy.color = Color.gray;
			shopbuy.GetComponent<Collider>().enabled = false;
		}
		Instantiate(cars_choose[carindex],spawnplace.transform.position,spawnplace.transform.rotation);
	}
	
	/// <summary>
	/// Takes a playercars index, maps it through car_index to a prefab, and disables driving on
	/// that prefab. It then paints playermaterial with the stored colour and copies the eight
	/// tuning flags onto the prefab's carstuningandcash before cloning. An index past the end of
	/// the list makes the List indexer throw.
	/// </summary>
	void careercarspawnnpreload(int carindex){
		StaticRaceClass.loadprogress();
		int spawnnedcar = StaticRaceClass.mygame.playercars[carindex].car_index;
		GameObject spawnedobj = cars_choose[spawnnedcar];
		
		spawnedobj.GetComponent<GUI_SPEED>().enabled = false;
		spawnedobj.GetComponent<CarController>().mobile_input = false;
		spawnedobj.GetComponent<CarController>().accelerometr_input = false;
		spawnedobj.GetComponent<SPLASH_SCREEN>().enabled = false;
		spawnedobj.GetComponent<CarController>().enabled = false;
		spawnedobj.GetComponent<Rigidbody>().freezeRotation = true;
		playermaterial.color = new Color(StaticRaceClass.mygame.playercars[carindex].rcolor,StaticRaceClass.mygame.playercars[carindex].gcolor,StaticRaceClass.mygame.playercars[carindex].bcolor,StaticRaceClass.mygame.playercars[carindex].acolor);
		spawnedobj.GetComponent<carstuningandcash>().car_drivetrain1 = StaticRaceClass.mygame.playercars[carindex].car_drivetrain1;
		spawnedobj.GetComponent<carstuningandcash>().car_drivetrain2 = StaticRaceClass.mygame.playercars[carindex].car_drivetrain2;
		spawnedobj.GetComponent<carstuningandcash>().car_engine1 = StaticRaceClass.mygame.playercars[carindex].car_engine1;
		spawnedobj.GetComponent<carstuningandcash>().car_engine2 = StaticRaceClass.mygame.playercars[carindex].car_engine2;
		spawnedobj.GetComponent<carstuningandcash>().car_grip1 = StaticRaceClass.mygame.playercars[carindex].car_grip1;
		spawnedobj.GetComponent<carstuningandcash>().car_grip2 = StaticRaceClass.mygame.playercars[carindex].car_grip2;
		spawnedobj.GetComponent<carstuningandcash>().car_weight1 = StaticRaceClass.mygame.playercars[carindex].car_weight1;
		spawnedobj.GetComponent<carstuningandcash>().car_weight2 = StaticRaceClass.mygame.playercars[carindex].car_weight2;
		
		Instantiate(spawnedobj,spawnplace.transform.position,spawnplace.transform.rotation);
	}
	
	/// <summary>
	/// Reads the stats from the Player-tagged clone, not from a prefab, so the previous clone must
	/// already be gone; this is why PNEXTCAR, PPREVIOUSCAR and SSELECTCAR use DestroyImmediate.
	/// </summary>
	void careergetcarinfo(){
		careerchosecarinfo.text = "POWER "+(int)(GameObject.FindGameObjectWithTag("Player").GetComponent<Drivetrain>().maxPower/735.5)+"@"+GameObject.FindGameObjectWithTag("Player").GetComponent<Drivetrain>().powerRPM+"RPM\r\nTORQUE "+(int)GameObject.FindGameObjectWithTag("Player").GetComponent<Drivetrain>().maxTorque+"@"+(int)GameObject.FindGameObjectWithTag("Player").GetComponent<Drivetrain>().torqueRPM+"RPM\r\nMASS "+(int)GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().mass+"KG";
	}
	
	void tuningmodesloader(){
			// Opens the stage panel for the current tuningmode and reloads the save. It greys and
			// disables BUYTUNE, marks the owned stage (stage 1 is checked before stage 2, and
			// stock applies when neither flag is set), highlights only the active category label,
			// and shows a price of 0.
			StaticRaceClass.loadprogress();
			tuneselecting.SetActive(true);
			Color tuningrelated = Color.white;
			Color tuningrelatedgray = Color.gray;
			buytune.color = tuningrelatedgray;
			buytune.GetComponent<Collider>().enabled = false;
			switch (tuningmode){
				case "engine":
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine1){
						stock.SetActive(false);
						stage1.SetActive(true);
						stage2.SetActive(false);
					}
					else{
						if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine2){
						stock.SetActive(false);
						stage1.SetActive(false);
						stage2.SetActive(true);
						}
						else{
						stock.SetActive(true);
						stage1.SetActive(false);
						stage2.SetActive(false);
						}
					}
					engine.color = tuningrelated;
					weight.color = tuningrelatedgray;
					gearbox.color = tuningrelatedgray;
					tires.color = tuningrelatedgray;
					// Engine and weight also list the current stats of the spawned clone; gearbox
					// and tires show only the zero price.
					tuninginfo.text = "SELECTED 0 Cr\r\n"+"POWER "+(int)(GameObject.FindGameObjectWithTag("Player").GetComponent<Drivetrain>().maxPower/735.5)+"@"+GameObject.FindGameObjectWithTag("Player").GetComponent<Drivetrain>().powerRPM+"RPM\r\nTORQUE "+(int)GameObject.FindGameObjectWithTag("Player").GetComponent<Drivetrain>().maxTorque+"@"+(int)GameObject.FindGameObjectWithTag("Player").GetComponent<Drivetrain>().torqueRPM+"RPM";
					break;
				case "weight":
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight1){
						stock.SetActive(false);
						stage1.SetActive(true);
						stage2.SetActive(false);
					}
					else{
						if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight2){
						stock.SetActive(false);
						stage1.SetActive(false);
						stage2.SetActive(true);
						}
						else{
						stock.SetActive(true);
						stage1.SetActive(false);
						stage2.SetActive(false);
						}
					}
					engine.color = tuningrelatedgray;
					weight.color = tuningrelated;
					gearbox.color = tuningrelatedgray;
					tires.color = tuningrelatedgray;
					tuninginfo.text = "SELECTED 0 Cr\r\n"+"MASS "+(int)GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().mass+"KG";
					break;
				case "gearbox":
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain1){
						stock.SetActive(false);
						stage1.SetActive(true);
						stage2.SetActive(false);
					}
					else{
						if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain2){
						stock.SetActive(false);
						stage1.SetActive(false);
						stage2.SetActive(true);
						}
						else{
						stock.SetActive(true);
						stage1.SetActive(false);
						stage2.SetActive(false);
						}
					}
					tuninginfo.text = "SELECTED 0 Cr";
					engine.color = tuningrelatedgray;
					weight.color = tuningrelatedgray;
					gearbox.color = tuningrelated;
					tires.color = tuningrelatedgray;
					break;
				case "tires":
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip1){
						stock.SetActive(false);
						stage1.SetActive(true);
						stage2.SetActive(false);
					}
					else{
						if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip2){
						stock.SetActive(false);
						stage1.SetActive(false);
						stage2.SetActive(true);
						}
						else{
						stock.SetActive(true);
						stage1.SetActive(false);
						stage2.SetActive(false);
						}
					}
					tuninginfo.text = "SELECTED 0 Cr";
					engine.color = tuningrelatedgray;
					weight.color = tuningrelatedgray;
					gearbox.color = tuningrelatedgray;
					tires.color = tuningrelated;
					break;
			}
	}
	/// <summary>
	/// Stock means selling the owned stage for its full listed price, shown with "+". BUYTUNE starts
	/// greyed, as tuningmodesloader leaves it, and stays so when the car is already stock.
	/// </summary>
	void tuningstockselecter(){
			tuningstage = "STOCK";
			Color tuningrelated = Color.white;
			Color tuningrelatedgray = Color.gray;
			buytune.color = tuningrelatedgray;
			buytune.GetComponent<Collider>().enabled = false;
			stock.SetActive(true);
			stage1.SetActive(false);
			stage2.SetActive(false);
			tuninginfo.text = "SELECTED";
			// With ecash1 at 1000 and ecash2 at 2500, an engine at stage 2 shows "SELECTED +2500
			// Cr" and enables BUYTUNE.
			switch (tuningmode){
				case "engine":
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine1){
						// All tuning prices come from the carstuningandcash on the Player-tagged
						// clone, which is the car careercarspawnnpreload last spawned.
						tuninginfo.text = tuninginfo.text +" +"+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash1+" Cr";
						buytune.color = tuningrelated;
						buytune.GetComponent<Collider>().enabled = true;
					}
					else{
						if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine2){
						tuninginfo.text = tuninginfo.text +" +"+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash2+" Cr";
						buytune.color = tuningrelated;
						buytune.GetComponent<Collider>().enabled = true;
						}
					}
					break;
				case "weight":
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight1){
						tuninginfo.text = tuninginfo.text +" +"+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash1+" Cr";
						buytune.color = tuningrelated;
						buytune.GetComponent<Collider>().enabled = true;
					}
					else{
						if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight2){
						tuninginfo.text = tuninginfo.text +" +"+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash2+" Cr";
						buytune.color = tuningrelated;
						buytune.GetComponent<Collider>().enabled = true;
						}
					}
					break;
				case "gearbox":
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain1){
						tuninginfo.text = tuninginfo.text +" +"+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash1+" Cr";
						buytune.color = tuningrelated;
						buytune.GetComponent<Collider>().enabled = true;
					}
					else{
						if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain2){
						tuninginfo.text = tuninginfo.text +" +"+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash2+" Cr";
						buytune.color = tuningrelated;
						buytune.GetComponent<Collider>().enabled = true;
						}
					}
					break;
				case "tires":
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip1){
						tuninginfo.text = tuninginfo.text +" +"+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash1+" Cr";
						buytune.color = tuningrelated;
						buytune.GetComponent<Collider>().enabled = true;
					}
					else{
						if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip2){
						tuninginfo.text = tuninginfo.text +" +"+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash2+" Cr";
						buytune.color = tuningrelated;
						buytune.GetComponent<Collider>().enabled = true;
						}
					}
					break;
			}
	}
	/// <summary>
	/// Prices stage 1 against what the car owns. From stock it costs ecash1, and BUYTUNE is enabled
	/// only if careercash covers it. From stage 2 the difference ecash2 - ecash1 is a refund shown
	/// with "+" and is always allowed. With ecash1 at 1000 and ecash2 at 2500, a car at stage 2
	/// shows "+1500 Cr".
	/// </summary>
	void tuningstage1selecter(){
		tuningstage = "STAGE1";
			Color tuningrelated = Color.white;
			Color tuningrelatedgray = Color.gray;
			buytune.color = tuningrelatedgray;
			buytune.GetComponent<Collider>().enabled = false;
			stock.SetActive(false);
			stage1.SetActive(true);
			stage2.SetActive(false);
			tuninginfo.text = "SELECTED";
			switch (tuningmode){
				case "engine":
					if(!StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine1 && !StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine2){
						tuninginfo.text = tuninginfo.text +" "+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash1+" Cr";
						if(StaticRaceClass.mygame.careercash >= (GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash1)){
							buytune.color = tuningrelated;
							buytune.GetComponent<Collider>().enabled = true;
						}
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine2){
						tuninginfo.text = tuninginfo.text +" +"+(GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash1)+" Cr";
						buytune.color = tuningrelated;
						buytune.GetComponent<Collider>().enabled = true;
					}
					// This check comes last so that an owned stage 1 overrides the text and
					// buttons set above, leaving "SELECTED 0 Cr" with BUYTUNE greyed.
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine1){
						buytune.color = tuningrelatedgray;
						buytune.GetComponent<Collider>().enabled = false;
						tuninginfo.text = "SELECTED 0 Cr";
					}
					// The stage 1 power and torque come from carstuningandcash, not from the
					// Drivetrain, so they show the values for that stage whatever the car owns
					// now.
					tuninginfo.text = tuninginfo.text + "\r\nPOWER "+(int)(GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().powerwatts1/735.5)+"@"+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().powerrpm1+"RPM\r\nTORQUE "+(int)GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().torque1+"@"+(int)GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().torquerpm1+"RPM\r\n";
					break;
				case "weight":
					if(!StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight1 && !StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight2){
						tuninginfo.text = tuninginfo.text +" "+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash1+" Cr";
						if(StaticRaceClass.mygame.careercash >= (GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash1)){
							buytune.color = tuningrelated;
							buytune.GetComponent<Collider>().enabled = true;
						}
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight2){
						tuninginfo.text = tuninginfo.text +" +"+(GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash1)+" Cr";
						buytune.color = tuningrelated;
						buytune.GetComponent<Collider>().enabled = true;
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight1){
						buytune.color = tuningrelatedgray;
						buytune.GetComponent<Collider>().enabled = false;
						tuninginfo.text = "SELECTED 0 Cr";
					}
					// Weight shows the stage 1 mass; gearbox and tires show only the price line.
					tuninginfo.text = tuninginfo.text + "\r\nMASS "+(int)GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().weight1+"KG";
					break;
				case "gearbox":
					if(!StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain1 && !StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain2){
						tuninginfo.text = tuninginfo.text +" "+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash1+" Cr";
						if(StaticRaceClass.mygame.careercash >= (GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash1)){
							buytune.color = tuningrelated;
							buytune.GetComponent<Collider>().enabled = true;
						}
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain2){
						tuninginfo.text = tuninginfo.text +" +"+(GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash1)+" Cr";
						buytune.color = tuningrelated;
						buytune.GetComponent<Collider>().enabled = true;
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain1){
						buytune.color = tuningrelatedgray;
						buytune.GetComponent<Collider>().enabled = false;
						tuninginfo.text = "SELECTED 0 Cr";
					}
					break;
				case "tires":
					if(!StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip1 && !StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip2){
						tuninginfo.text = tuninginfo.text +" "+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash1+" Cr";
						if(StaticRaceClass.mygame.careercash >= (GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash1)){
							buytune.color = tuningrelated;
							buytune.GetComponent<Collider>().enabled = true;
						}
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip2){
						tuninginfo.text = tuninginfo.text +" +"+(GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash1)+" Cr";
						buytune.color = tuningrelated;
						buytune.GetComponent<Collider>().enabled = true;
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip1){
						buytune.color = tuningrelatedgray;
						buytune.GetComponent<Collider>().enabled = false;
						tuninginfo.text = "SELECTED 0 Cr";
					}
					break;
			}
	}
	/// <summary>
	/// From stock the price is ecash2 and needs careercash &gt;= ecash2. From stage 1 the cost
	/// shown is ecash2 - ecash1, and needs that much. When stage 2 is already owned, buying is
	/// disabled.
	/// </summary>
	void tuningstage2selecter(){
		tuningstage = "STAGE2";
			Color tuningrelated = Color.white;
			Color tuningrelatedgray = Color.gray;
			buytune.color = tuningrelatedgray;
			buytune.GetComponent<Collider>().enabled = false;
			stock.SetActive(false);
			stage1.SetActive(false);
			stage2.SetActive(true);
			tuninginfo.text = "SELECTED";
			switch (tuningmode){
				case "engine":
					if(!StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine1 && !StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine2){
						tuninginfo.text = tuninginfo.text +" "+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash2+" Cr";
						if(StaticRaceClass.mygame.careercash >= (GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash2)){
							buytune.color = tuningrelated;
							buytune.GetComponent<Collider>().enabled = true;
						}
					}
					// With ecash1 at 1000 and ecash2 at 2500, a car at stage 1 shows 1500 Cr and
					// needs careercash of at least 1500.
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine1){
						tuninginfo.text = tuninginfo.text +" "+(GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash1)+" Cr";
						if(StaticRaceClass.mygame.careercash >= (GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash1)){
							buytune.color = tuningrelated;
							buytune.GetComponent<Collider>().enabled = true;
						}
					}
					// An owned stage 2 is checked last and overrides the price and the enabled
					// button set above.
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine2){
						buytune.color = tuningrelatedgray;
						buytune.GetComponent<Collider>().enabled = false;
						tuninginfo.text = "SELECTED 0 Cr";
					}
					tuninginfo.text = tuninginfo.text + "\r\nPOWER "+(int)(GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().powerwatts2/735.5)+"@"+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().powerrpm2+"RPM\r\nTORQUE "+(int)GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().torque2+"@"+(int)GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().torquerpm2+"RPM\r\n";
					break;
				case "weight":
					if(!StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight1 && !StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight2){
						tuninginfo.text = tuninginfo.text +" "+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash2+" Cr";
						if(StaticRaceClass.mygame.careercash >= (GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash2)){
							buytune.color = tuningrelated;
							buytune.GetComponent<Collider>().enabled = true;
						}
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight1){
						tuninginfo.text = tuninginfo.text +" "+(GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash1)+" Cr";
						if(StaticRaceClass.mygame.careercash >= (GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash1)){
							buytune.color = tuningrelated;
							buytune.GetComponent<Collider>().enabled = true;
						}
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight2){
						buytune.color = tuningrelatedgray;
						buytune.GetComponent<Collider>().enabled = false;
						tuninginfo.text = "SELECTED 0 Cr";
					}
					tuninginfo.text = tuninginfo.text + "\r\nMASS "+(int)GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().weight2+"KG";
					break;
				case "gearbox":
					if(!StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain1 && !StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain2){
						tuninginfo.text = tuninginfo.text +" "+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash2+" Cr";
						if(StaticRaceClass.mygame.careercash >= (GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash2)){
							buytune.color = tuningrelated;
							buytune.GetComponent<Collider>().enabled = true;
						}
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain1){
						tuninginfo.text = tuninginfo.text +" "+(GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash1)+" Cr";
						if(StaticRaceClass.mygame.careercash >= (GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash1)){
							buytune.color = tuningrelated;
							buytune.GetComponent<Collider>().enabled = true;
						}
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain2){
						buytune.color = tuningrelatedgray;
						buytune.GetComponent<Collider>().enabled = false;
						tuninginfo.text = "SELECTED 0 Cr";
					}
					break;
				case "tires":
					if(!StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip1 && !StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip2){
						tuninginfo.text = tuninginfo.text +" "+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash2+" Cr";
						if(StaticRaceClass.mygame.careercash >= (GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash2)){
							buytune.color = tuningrelated;
							buytune.GetComponent<Collider>().enabled = true;
						}
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip1){
						tuninginfo.text = tuninginfo.text +" "+(GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash1)+" Cr";
						if(StaticRaceClass.mygame.careercash >= (GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash1)){
							buytune.color = tuningrelated;
							buytune.GetComponent<Collider>().enabled = true;
						}
					}
					if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip2){
						buytune.color = tuningrelatedgray;
						buytune.GetComponent<Collider>().enabled = false;
						tuninginfo.text = "SELECTED 0 Cr";
					}
					break;
			}
	}
	/// <summary>
	/// Applies tuningstage to the tuningmode category of the selected car and moves cash by the
	/// amounts the selecters show. Trace with ecash1 1000, ecash2 2500 and 3000 credits: stock to
	/// stage 1 leaves 2000, stage 1 to stage 2 leaves 500, and a return to stock gives back 2500,
	/// making 3000.
	/// </summary>
	void buypart(){
		StaticRaceClass.loadprogress();
		switch (tuningstage){
				case "STOCK":
					switch (tuningmode){
						case "engine":
							// STOCK is reached only with a stage owned, because
							// tuningstockselecter enables BUYTUNE only then; when stage 1 is not
							// set, the else branch refunds and clears stage 2.
							if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine1){
								int price = StaticRaceClass.mygame.careercash + GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash1;
								StaticRaceClass.mygame.careercash = price;
								// The entry is read, changed and assigned back at the same index,
								// which updates the list whether the record type is a class or a
								// struct.
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_engine1 = false;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							else{
								int price = StaticRaceClass.mygame.careercash + GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash2;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_engine2 = false;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
							StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
							// After the change the save is written, the old clone is destroyed,
							// and the car is respawned from the reloaded save so the preview
							// carries the new flags. The stage panel then closes and all category
							// labels turn white. Every category and stage case follows this same
							// sequence.
							StaticRaceClass.saveprogress();
							Destroy(GameObject.FindWithTag("Player"));
							StaticRaceClass.loadprogress();
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
							tuneselecting.SetActive(false);
							intuning = false;
							Color tuningrelated = Color.white;
							engine.color = tuningrelated;
							weight.color = tuningrelated;
							gearbox.color = tuningrelated;
							tires.color = tuningrelated;
							break;
						case "weight":
							if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight1){
								int price = StaticRaceClass.mygame.careercash + GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_weight1 = false;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							else{
								int price = StaticRaceClass.mygame.careercash + GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash2;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_weight2 = false;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
							StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
							StaticRaceClass.saveprogress();
							Destroy(GameObject.FindWithTag("Player"));
							StaticRaceClass.loadprogress();
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
							tuneselecting.SetActive(false);
							intuning = false;
							tuningrelated = Color.white;
							engine.color = tuningrelated;
							weight.color = tuningrelated;
							gearbox.color = tuningrelated;
							tires.color = tuningrelated;
							break;
						case "gearbox":
							if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain1){
								int price = StaticRaceClass.mygame.careercash + GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_drivetrain1 = false;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							else{
								int price = StaticRaceClass.mygame.careercash + GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash2;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_drivetrain2 = false;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
							StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
							StaticRaceClass.saveprogress();
							Destroy(GameObject.FindWithTag("Player"));
							StaticRaceClass.loadprogress();
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
							tuneselecting.SetActive(false);
							intuning = false;
							tuningrelated = Color.white;
							engine.color = tuningrelated;
							weight.color = tuningrelated;
							gearbox.color = tuningrelated;
							tires.color = tuningrelated;
							break;
						case "tires":
							if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip1){
								int price = StaticRaceClass.mygame.careercash + GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_grip1 = false;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							else{
								int price = StaticRaceClass.mygame.careercash + GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash2;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_grip2 = false;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
							StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
							StaticRaceClass.saveprogress();
							Destroy(GameObject.FindWithTag("Player"));
							StaticRaceClass.loadprogress();
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
							tuneselecting.SetActive(false);
							intuning = false;
							tuningrelated = Color.white;
							engine.color = tuningrelated;
							weight.color = tuningrelated;
							gearbox.color = tuningrelated;
							tires.color = tuningrelated;
							break;
					}
					break;
				case "STAGE1":
					switch (tuningmode){
						case "engine":
							// A stage change sets one flag of the category and clears the other,
							// so after any purchase at most one of its two flags is true.
							if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine2){
								int price = StaticRaceClass.mygame.careercash + GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_engine1 = true;
								_cs.car_engine2 = false;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							else{
								int price = StaticRaceClass.mygame.careercash - GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_engine1 = true;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
							StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
							StaticRaceClass.saveprogress();
							Destroy(GameObject.FindWithTag("Player"));
							StaticRaceClass.loadprogress();
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
							tuneselecting.SetActive(false);
							intuning = false;
							Color tuningrelated = Color.white;
							engine.color = tuningrelated;
							weight.color = tuningrelated;
							gearbox.color = tuningrelated;
							tires.color = tuningrelated;
							break;
						case "weight":
							if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight2){
								int price = StaticRaceClass.mygame.careercash + GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_weight1 = true;
								_cs.car_weight2 = false;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							else{
								int price = StaticRaceClass.mygame.careercash - GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_weight1 = true;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
							StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
							StaticRaceClass.saveprogress();
							Destroy(GameObject.FindWithTag("Player"));
							StaticRaceClass.loadprogress();
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
							tuneselecting.SetActive(false);
							intuning = false;
							tuningrelated = Color.white;
							engine.color = tuningrelated;
							weight.color = tuningrelated;
							gearbox.color = tuningrelated;
							tires.color = tuningrelated;
							break;
						case "gearbox":
							if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain2){
								int price = StaticRaceClass.mygame.careercash + GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_drivetrain1 = true;
								_cs.car_drivetrain2 = false;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							else{
								int price = StaticRaceClass.mygame.careercash - GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_drivetrain1 = true;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
							StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
							StaticRaceClass.saveprogress();
							Destroy(GameObject.FindWithTag("Player"));
							StaticRaceClass.loadprogress();
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
							tuneselecting.SetActive(false);
							intuning = false;
							tuningrelated = Color.white;
							engine.color = tuningrelated;
							weight.color = tuningrelated;
							gearbox.color = tuningrelated;
							tires.color = tuningrelated;
							break;
						case "tires":
							if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip2){
								int price = StaticRaceClass.mygame.careercash + GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash2-GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_grip1 = true;
								_cs.car_grip2 = false;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							else{
								int price = StaticRaceClass.mygame.careercash - GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_grip1 = true;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
							StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
							StaticRaceClass.saveprogress();
							Destroy(GameObject.FindWithTag("Player"));
							StaticRaceClass.loadprogress();
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
							tuneselecting.SetActive(false);
							intuning = false;
							tuningrelated = Color.white;
							engine.color = tuningrelated;
							weight.color = tuningrelated;
							gearbox.color = tuningrelated;
							tires.color = tuningrelated;
							break;
					}
					break;
				case "STAGE2":
					switch (tuningmode){
						case "engine":
							if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_engine1){
								// Moving from stage 1 to stage 2 charges only the difference: 500
								// credits with ecash1 at 1000 and ecash2 at 2500 become 500 - 2500
								// + 1000 = -1000. The selecter enables BUYTUNE only when
								// careercash is at least 1500.
								int price = StaticRaceClass.mygame.careercash - GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash2+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_engine1 = false;
								_cs.car_engine2 = true;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							else{
								int price = StaticRaceClass.mygame.careercash - GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().ecash2;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_engine2 = true;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
							StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
							StaticRaceClass.saveprogress();
							Destroy(GameObject.FindWithTag("Player"));
							StaticRaceClass.loadprogress();
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
							tuneselecting.SetActive(false);
							intuning = false;
							Color tuningrelated = Color.white;
							engine.color = tuningrelated;
							weight.color = tuningrelated;
							gearbox.color = tuningrelated;
							tires.color = tuningrelated;
							break;
						case "weight":
							if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_weight1){
								int price = StaticRaceClass.mygame.careercash - GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash2+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_weight1 = false;
								_cs.car_weight2 = true;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							else{
								int price = StaticRaceClass.mygame.careercash - GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().wcash2;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_weight2 = true;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
							StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
							StaticRaceClass.saveprogress();
							Destroy(GameObject.FindWithTag("Player"));
							StaticRaceClass.loadprogress();
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
							tuneselecting.SetActive(false);
							intuning = false;
							tuningrelated = Color.white;
							engine.color = tuningrelated;
							weight.color = tuningrelated;
							gearbox.color = tuningrelated;
							tires.color = tuningrelated;
							break;
						case "gearbox":
							if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_drivetrain1){
								int price = StaticRaceClass.mygame.careercash - GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash2+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_drivetrain1 = false;
								_cs.car_drivetrain2 = true;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							else{
								int price = StaticRaceClass.mygame.careercash - GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().dcash2;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_drivetrain2 = true;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
							StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
							StaticRaceClass.saveprogress();
							Destroy(GameObject.FindWithTag("Player"));
							StaticRaceClass.loadprogress();
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
							tuneselecting.SetActive(false);
							intuning = false;
							tuningrelated = Color.white;
							engine.color = tuningrelated;
							weight.color = tuningrelated;
							gearbox.color = tuningrelated;
							tires.color = tuningrelated;
							break;
						case "tires":
							if(StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_grip1){
								int price = StaticRaceClass.mygame.careercash - GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash2+GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash1;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_grip1 = false;
								_cs.car_grip2 = true;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							else{
								int price = StaticRaceClass.mygame.careercash - GameObject.FindGameObjectWithTag("Player").GetComponent<carstuningandcash>().gcash2;
								StaticRaceClass.mygame.careercash = price;
								Careerplayercarsaving _cs = StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar];
								_cs.car_grip2 = true;
								StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar] = _cs;
							}
							StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
							StaticRaceClass.mygame.carshash = StaticRaceClass.mygame.playercars.GetHashCode().ToString();
							StaticRaceClass.saveprogress();
							Destroy(GameObject.FindWithTag("Player"));
							StaticRaceClass.loadprogress();
							careercarspawnnpreload(StaticRaceClass.mygame.careerselectedcar);
							tuneselecting.SetActive(false);
							intuning = false;
							tuningrelated = Color.white;
							engine.color = tuningrelated;
							weight.color = tuningrelated;
							gearbox.color = tuningrelated;
							tires.color = tuningrelated;
							break;
					}
					break;
			}
		// Runs after every branch, so the credits label is refreshed even when tuningstage or
		// tuningmode matched no case.
		crintune.text = "CREDITS "+ StaticRaceClass.mygame.careercash+" Cr";
	}
	/// <summary>
	/// Makes the Player-tagged clone drivable the same way SELECTCOLOR prepares a prefab: speed
	/// display, splash and controller on, rotation free, and the input mode, traction control and
	/// ABS taken from the reloaded settings.
	/// </summary>
	void presavetoraceplayerscar(){
		lanimator.dripPlaying = true;
		GameObject.FindGameObjectWithTag("Player").GetComponent<GUI_SPEED>().enabled = true;
		StaticRaceClass.loadprogress();
		if(StaticRaceClass.mygame.accelerometr){
			GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>().accelerometr_input = true;
			GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>().mobile_input = false;
		}
		else{
			GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>().mobile_input = true;
			GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>().accelerometr_input = false;
		}
		GameObject.FindGameObjectWithTag("Player").GetComponent<SPLASH_SCREEN>().enabled = true;
		GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>().enabled = true;
		GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().freezeRotation = false;
		GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>().tractionControl = StaticRaceClass.mygame.tractioncontrol;
		GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>().abs = StaticRaceClass.mygame.abs;
		lanimator.dripPlaying = false;
	}
	
	GameObject playerscarcareerload(){
		// The prefab is chosen from the selection already in memory, before loadprogress runs; the
		// colour and flags below are read after that reload.
		GameObject spawnedobj = cars_choose[StaticRaceClass.mygame.playercars[StaticRaceClass.mygame.careerselectedcar].car_index];
		StaticRaceClass.loadprogress();
		// Overwrites carindex with careerselectedcar, so the lines below read the selected car's
		// record.
		carindex = StaticRaceClass.mygame.careerselectedcar;
		if(StaticRaceClass.mygame.accelerometr){
			spawnedobj.GetComponent<CarController>().accelerometr_input = true;
			spawnedobj.GetComponent<CarController>().mobile_input = false;
		}
		else{
			spawnedobj.GetComponent<CarController>().mobile_input = true;
			spawnedobj.GetComponent<CarController>().accelerometr_input = false;
		}
		spawnedobj.GetComponent<GUI_SPEED>().enabled = true;
		spawnedobj.GetComponent<SPLASH_SCREEN>().enabled = true;
		spawnedobj.GetComponent<CarController>().enabled = true;
		spawnedobj.GetComponent<Rigidbody>().freezeRotation = false;
		spawnedobj.GetComponent<CarController>().tractionControl = StaticRaceClass.mygame.tractioncontrol;
		spawnedobj.GetComponent<CarController>().abs = StaticRaceClass.mygame.abs;
		// The stored colour goes into pl1_color rather than onto a material, because the race uses
		// StaticRaceClass for the player's paint.
		StaticRaceClass.pl1_color = new Color(StaticRaceClass.mygame.playercars[carindex].rcolor,StaticRaceClass.mygame.playercars[carindex].gcolor,StaticRaceClass.mygame.playercars[carindex].bcolor,StaticRaceClass.mygame.playercars[carindex].acolor);
		spawnedobj.GetComponent<carstuningandcash>().car_drivetrain1 = StaticRaceClass.mygame.playercars[carindex].car_drivetrain1;
		spawnedobj.GetComponent<carstuningandcash>().car_drivetrain2 = StaticRaceClass.mygame.playercars[carindex].car_drivetrain2;
		spawnedobj.GetComponent<carstuningandcash>().car_engine1 = StaticRaceClass.mygame.playercars[carindex].car_engine1;
		spawnedobj.GetComponent<carstuningandcash>().car_engine2 = StaticRaceClass.mygame.playercars[carindex].car_engine2;
		spawnedobj.GetComponent<carstuningandcash>().car_grip1 = StaticRaceClass.mygame.playercars[carindex].car_grip1;
		spawnedobj.GetComponent<carstuningandcash>().car_grip2 = StaticRaceClass.mygame.playercars[carindex].car_grip2;
		spawnedobj.GetComponent<carstuningandcash>().car_weight1 = StaticRaceClass.mygame.playercars[carindex].car_weight1;
		spawnedobj.GetComponent<carstuningandcash>().car_weight2 = StaticRaceClass.mygame.playercars[carindex].car_weight2;
		// Returns the configured prefab, not a clone; the caller stores it in
		// StaticRaceClass.playerscar before loading the level.
		return spawnedobj;
	}
	
				/// <summary>
				/// False selects quality level 2 and true selects level 0, by index into the
				/// project's quality list. The true argument lets Unity apply costly changes such
				/// as anti-aliasing at once.
				/// </summary>
				private void switch_Graphics(bool higr){
					if(!higr){
						QualitySettings.SetQualityLevel(2,true);
					}
					else{
						QualitySettings.SetQualityLevel(0,true);
					}
				}
}
