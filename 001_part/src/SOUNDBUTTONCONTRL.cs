/*
 * Mutes or unmutes all audio when a touch begins on this GUI texture and swaps the on and off
 * images. The starting state comes from the saved audio setting, so the save must already be
 * loaded.
 */
using UnityEngine;

public class SOUNDBUTTONCONTRL : MonoBehaviour {
public Texture2D on;
public Texture2D off;
	// Use this for initialization
	void Start () {

	AudioListener.pause = !StaticRaceClass.mygame.audio;
	if(AudioListener.pause)
	{
		GetComponent<GUITexture>().texture = off;
	}
	}
	
	// Update is called once per frame
	void Update () {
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
					if (AudioListener.pause)
					{
					AudioListener.pause = false;
					GetComponent<GUITexture>().texture = on;
					}
					else
					{
					AudioListener.pause = true;
					GetComponent<GUITexture>().texture = off;
					}
				}
				}

						}
	}
	}
}
