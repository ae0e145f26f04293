/*
 * Loads the save, logs its car count or null, and when trysave is set saves 30000 cash.
 */
using UnityEngine;

public class savesee : MonoBehaviour {
public TextMesh txt;
public bool trysave;

	// Use this for initialization
	void Start () {
	StaticRaceClass.loadprogress(); 
	if (StaticRaceClass.mygame.playercars != null)
		{
		Debug.Log(StaticRaceClass.mygame.playercars.Count);
		}
		else {Debug.Log("null");}
	if (trysave)
		{
		StaticRaceClass.mygame.careercash = 30000;
		// Without the matching hash, the next load would reset cash to 10000.
		StaticRaceClass.mygame.cashhash = StaticRaceClass.mygame.careercash.GetHashCode().ToString();
		StaticRaceClass.saveprogress();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
