// Stand-in for the mobile Joystick script, which is not part of this project: NEW_GUI_Input only
// declares an array of it.
using UnityEngine;

public class Joystick : MonoBehaviour {
}
