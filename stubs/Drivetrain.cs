// Stand-in for the car physics script Drivetrain, which is not part of this project: only the fields
// that the game's scripts set, doing nothing with them.
using UnityEngine;

public class Drivetrain : MonoBehaviour {
public float maxRPM;
public float maxPower;
public float powerRPM;
public float maxTorque;
public float torqueRPM;
public float finalDriveRatio;
}
