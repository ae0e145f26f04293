/*
 * Toggles a pause menu when a touch begins on this object's GUI texture, and freezes time while
 * paused. While paused, it raycasts mouse presses into the menu to resume, reload the current
 * level, or go to car selection.
 */
using UnityEngine;

public class PAUSEBUTTON : MonoBehaviour {
public GameObject pause;
 bool paused = false;
 /// <summary>
 /// Seconds between menu press checks. It counts down in unscaled time because scaled time is zero
 /// while paused.
 /// </summary>
 float react_timer = 0.2f;

	// Use this for initialization
	void Start () {
	pause.SetActive(false);
	paused = false;
	}
	
	// Update is called once per frame
	void Update () {
		//раздел управления паузой
		if (Input.touchCount > 0)
		{
			for(int i=0;i< Input.touchCount; i++)
			{
				// получим касание
				Touch curTouch = Input.GetTouch(i);
				if(curTouch.phase == TouchPhase.Began)
				{
					if (GetComponent<GUITexture>().HitTest(curTouch.position))
					{
						if (paused)
						{
						paused = false;
						pause.SetActive(false);
						Time.timeScale = 1;
						}
						else
						{
						paused = true;
						pause.SetActive(true);
						}
					}
				}
			}
		}

		if(paused)
		{
			Time.timeScale = 0;
			//определим откуда было касание и нужно ли оно
  			react_timer-=Time.unscaledDeltaTime;
  			if(react_timer<=0.0f)
  			{
  				if(Input.GetMouseButton(0))
  				{
					RaycastHit hit;
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit, Mathf.Infinity))
					{
						if(hit.collider.name == "RESUME")
						{
						paused = false;
						pause.SetActive(false);
						Time.timeScale = 1;
						}
						if(hit.collider.name == "RESTART")
						{
						Time.timeScale = 1;
						GameObject.FindGameObjectWithTag("Player").GetComponent<SPLASH_SCREEN>().changelevel(Application.loadedLevelName);
						}
						if(hit.collider.name == "RETIRE")
						{
						Time.timeScale = 1;
						GameObject.FindGameObjectWithTag("Player").GetComponent<SPLASH_SCREEN>().changelevel("choosecar");
						}
					}
		
  				// The timer is rearmed only after a press, so a held press triggers menu actions
  				// at most once every 0.2 seconds.
  				react_timer = 0.2f;
  				}
  			}
  		}
	}
}
