// Stand-in for the race speedometer script GUI_SPEED, which is not part of this project: the menu
// only switches it on and off.
using UnityEngine;

public class GUI_SPEED : MonoBehaviour {
}
