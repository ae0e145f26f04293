// Stand-in for the car physics script CarController, which is not part of this project: only the
// fields that the game's scripts set, doing nothing with them.
using UnityEngine;

public class CarController : MonoBehaviour {
public Wheel[] wheels;
public bool mobile_input;
public bool accelerometr_input;
public bool tractionControl;
public bool abs;
}
