/*
 * Turns a GUITexture into a touch button that swaps between two textures and reports whether it is
 * held.
 */
using UnityEngine;
using System;

[Serializable]
public class NEW_GUI_Input : MonoBehaviour{
	[NonSerialized]
	private static Joystick[] joysticks;
	[NonSerialized]
	private static bool enumeratedJoysticks;
	public int tapCount;
	private int lastFingerId;
	[NonSerialized]
	private static float tapTimeDelta = 0.3f;
	private float tapTimeWindow;
	private Vector2 fingerDownPos;
	private float fingerDownTime;
	private float firstDeltaTime;
	public NEW_GUI_Input(){
		// -1 means no finger is latched, which IsFingerDown checks.
		lastFingerId = -1;
		firstDeltaTime = 0.5f;
	}
	public bool pressed;
	public Texture button_off;
	public Texture button_on;
	public virtual void  Start(){
		pressed = false;
	}
	public virtual void Update(){
		if (Input.touchCount > 0){
			Touch touch = Input.touches[0];
			// Only touches[0] is read; a press starts only when that touch begins inside the
			// texture.
			if ((touch.phase == TouchPhase.Began) && (GetComponent<GUITexture>().HitTest(touch.position))){
				pressed = true;
				GetComponent<GUITexture>().texture = button_on;
			}
			else if ((touch.phase == TouchPhase.Ended) || (touch.phase == TouchPhase.Canceled)){
				pressed = false;
				GetComponent<GUITexture>().texture = button_off;
			}
		}
	}			
	public virtual bool get_Pressed_STATE(){
		return pressed;
	}
	public virtual void ResetJoystick(){
		lastFingerId = -1;
		fingerDownPos = Vector2.zero;
	}
	public virtual bool IsFingerDown(){
		return (lastFingerId != -1);
	}
	public virtual void LatchedFinger(int fingerId){
		// Other finger ids leave the latch unchanged.
		if (lastFingerId == fingerId)
			ResetJoystick();
	}
	public virtual void Main(){
	}
}
