using UnityEngine;

public class YOUCANNTBEHERE : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

/// <summary>
/// One Player entering turns every Player-tagged object 180 degrees about its own up axis.
/// </summary>
void OnTriggerEnter (Collider other) {
	if (other.tag == "Player")
		{
		GameObject[] pl;
        pl = GameObject.FindGameObjectsWithTag("Player");
        foreach (GameObject tagpl in pl)
        	{
        	tagpl.transform.Rotate(Vector3.up, 180);
        	}
		}
}
}
