/*
 * Holds game-wide state shared across scenes: race flags and results, menu and mode choices,
 * two-player data, and the persisted Save in mygame. loadprogress reads the save file or creates
 * defaults, then compares each guarded value with its stored hash string, resets the failing ones
 * along with all settings, and writes the file back. saveprogress serializes mygame to the same
 * file, and loadprogress must run before any code reads mygame.
 */
using UnityEngine;
using System.IO; 
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

public static class StaticRaceClass
{
public static bool racestart;
public static int driftpoints;
public static float timer;
public static bool win;
public static bool draw;

public static string menumode = "main";
public static int mode;
public static float rplace ;
public static int rcar;
public static Save mygame;
public static string leveltoload;

public static GameObject playerscar;
public static GameObject players2car;
public static float pl1_time;
public static int pl1_drft;
public static bool player2active;
public static Color pl1_color;
public static Color pl2_color;
public static int ai_level;
public static int driftpointstorun;
public static int racecash;
public static bool careerrace = false;

public static int sparks_online;
public static int smoke_online;

/// <summary>
/// Save location under the platform's persistent data folder; loading and saving both use it.
/// </summary>
private static string filePath = Application.persistentDataPath + "/" + "savefile.save";

public static void reset2players()
  {
  pl1_drft = 0;
  pl1_time = 0.0f;
  player2active = false;
  }

public static void reset_class()
  {
  racestart = false;
  driftpoints = 0;
  timer = 0.0f;
  win = false;
  draw = false;
  }

public static void loadprogress()
{
mygame = new Save();
	if (File.Exists(filePath))
	   {
           using(Stream stream = File.Open(filePath, FileMode.Open)){
           BinaryFormatter bf = new BinaryFormatter();
 
           mygame = (Save)bf.Deserialize(stream);
           stream.Close();
           }
	   }
	else
	{
	mygame.careerracewins = 0;
	// An int's hash code is its own value, so 0 is stored as "0" and 10000 as "10000".
	mygame.racewinhash = mygame.careerracewins.GetHashCode().ToString();

	mygame.careercash = 10000;
	mygame.cashhash = mygame.careercash.GetHashCode().ToString();

	mygame.playercars = null;
	mygame.carshash = String.Empty;
	mygame.trackrecords = null;
	mygame.recordshash = String.Empty;

	mygame.audio = true;
	mygame.accelerometr = false;
	mygame.tractioncontrol = true;
	mygame.abs = true;

	mygame.careerselectedcar = 0;
	mygame.destructible = false;
	mygame.highgraphics = false;
	// Written straight away so the next launch reads a file instead of rebuilding the defaults.
	saveprogress();
	}

	// A failed check resets only the failing values, but every setting below also returns to its
	// default and the result is saved.
	if(!hashcheck_int(mygame.careerracewins,mygame.racewinhash) || !hashcheck_int(mygame.careercash,mygame.cashhash) || !hashcheck_cars(mygame.playercars,mygame.carshash) || !hashcheck_records(mygame.trackrecords,mygame.recordshash))
		{
		if(!hashcheck_int(mygame.careerracewins,mygame.racewinhash))
			{
			mygame.careerracewins = 0;
			mygame.racewinhash = mygame.careerracewins.GetHashCode().ToString();
			}

		if(!hashcheck_int(mygame.careercash,mygame.cashhash))
			{
			mygame.careercash = 10000;
			mygame.cashhash = mygame.careercash.GetHashCode().ToString();
			}

		if(!hashcheck_cars(mygame.playercars,mygame.carshash))
			{
			mygame.playercars = null;
			mygame.carshash = String.Empty;
			}

		if(!hashcheck_records(mygame.trackrecords,mygame.recordshash))
			{
			mygame.trackrecords = null;
			mygame.recordshash = String.Empty;
			}

		mygame.audio = true;
		mygame.accelerometr = false;
		mygame.tractioncontrol = true;
		mygame.abs = true;

		mygame.careerselectedcar = 0;
		mygame.destructible = false;
		mygame.highgraphics = false;
		saveprogress();
		}
}

public static void saveprogress()
{

	// FileMode.Create replaces any existing file, so each save overwrites the whole previous one.
	Stream stream = File.Open(filePath, FileMode.Create);
    BinaryFormatter bf = new BinaryFormatter();
    
    bf.Serialize(stream, mygame);
    stream.Close();
}

/// <summary>
/// True only when the text of the value's hash code equals the stored string; for 10000 that text
/// is "10000", so a cash value edited without its hash fails.
/// </summary>
public static bool hashcheck_int (int parametr, string hash)
  {
  bool result = false;
  if(parametr.GetHashCode().ToString() == hash)
  	{
  	result = true;
  	}
  	return result;
  }

public static bool hashcheck_cars (List<Careerplayercarsaving> parametr, string hash)
  {
  bool result = false;
  if(parametr != null && parametr.GetHashCode().ToString() == hash)
  	{
  	result = true;
  	}
  	return true;
  }

public static bool hashcheck_records (List<Records> parametr, string hash)
  {
  bool result = false;
  if(parametr != null && parametr.GetHashCode().ToString() == hash)
  	{
  	result = true;
  	}
  	return true;
  }

}
