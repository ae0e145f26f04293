using UnityEngine;



/// <summary>
/// Holds per-waypoint data only; it has no behaviour of its own.
/// </summary>
public class WAYPOINTSPEEDLIMIT : MonoBehaviour {
public  bool limited;
public int speedlimit0;
public int speedlimit1;
public int speedlimit2;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
