using UnityEngine;

public class setmode : MonoBehaviour {

public int debugmode;
	// Use this for initialization
	void Start () {
	// Logs the current race mode at scene start.
	Debug.Log(StaticRaceClass.mode);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
