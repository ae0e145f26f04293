// Stand-in for the car physics script Wheel, which is not part of this project: only the field that
// the game's scripts set, doing nothing with it.
using UnityEngine;

public class Wheel : MonoBehaviour {
public float grip;
}
