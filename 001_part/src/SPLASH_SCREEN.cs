using UnityEngine;

public class SPLASH_SCREEN : MonoBehaviour {
GameObject splash;

	// Use this for initialization
	void Start () {
	// Must be found while active; tag lookup skips inactive objects, so it is cached before
	// hiding.
	splash = GameObject.FindGameObjectWithTag("splash");
	splash.SetActive(false); 
	}
	
	// Update is called once per frame
	void Update () {
		
	}

   public void changelevel(string level)
   {
   	// Splash is shown first so it is visible during the level load.
   	splash.SetActive(true);
   	Application.LoadLevel(level);
   }
}
