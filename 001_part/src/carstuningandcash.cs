/*
 * Applies bought upgrades to this car once at start: mass, engine limits, final drive ratio and
 * wheel grip. Each category has two tiers checked in order, tier 1 then tier 2, so when both flags
 * are set the tier 2 values win. A category with neither flag keeps the car's existing setup.
 */
using UnityEngine;

public class carstuningandcash : MonoBehaviour {
public int cash;
public bool car_weight1;
public int wcash1;
public float weight1;
public bool car_weight2;
public int wcash2;
public float weight2;

public bool car_engine1;
public int ecash1;
public float revrpm1;
public float powerwatts1;
public float powerrpm1;
public float torque1;
public float torquerpm1;

public bool car_engine2;
public int ecash2;
public float revrpm2;
public float powerwatts2;
public float powerrpm2;
public float torque2;
public float torquerpm2;

public bool car_grip1;
public int gcash1;
public float gripcoeeff1;
public bool car_grip2;
public int gcash2;
public float gripcoeeff2;

public bool car_drivetrain1;
public int dcash1;
public float finalgear1;

public bool car_drivetrain2;
public int dcash2;
public float finalgear2;

	// Use this for initialization
	void Start () {
//weight
if(car_weight1)
	{
	gameObject.GetComponent<Rigidbody>().mass = weight1;
	}
// Example: with weight1 at 1200, weight2 at 1100 and both flags on, the mass ends at 1100.
if(car_weight2)
	{
	gameObject.GetComponent<Rigidbody>().mass = weight2;
	}
	
//engine
if(car_engine1)
	{
	// All five engine values are set together, so the power and torque peaks come from one tier.
	gameObject.GetComponent<Drivetrain>().maxRPM = revrpm1;
	gameObject.GetComponent<Drivetrain>().maxPower = powerwatts1;
	gameObject.GetComponent<Drivetrain>().powerRPM = powerrpm1;
	gameObject.GetComponent<Drivetrain>().maxTorque = torque1;
	gameObject.GetComponent<Drivetrain>().torqueRPM = torquerpm1;
	}

if(car_engine2)
	{
	gameObject.GetComponent<Drivetrain>().maxRPM = revrpm2;
	gameObject.GetComponent<Drivetrain>().maxPower = powerwatts2;
	gameObject.GetComponent<Drivetrain>().powerRPM = powerrpm2;
	gameObject.GetComponent<Drivetrain>().maxTorque = torque2;
	gameObject.GetComponent<Drivetrain>().torqueRPM = torquerpm2;
	}

//drive train
if(car_drivetrain1)
	{	
	gameObject.GetComponent<Drivetrain>().finalDriveRatio = finalgear1;
	}

if(car_drivetrain2)
	{	
	gameObject.GetComponent<Drivetrain>().finalDriveRatio = finalgear2;
	}

//grip
if(car_grip1)
	{
	// Every wheel listed in the controller gets the same coefficient, with no difference between
	// front and rear.
	foreach (Wheel aWheel in gameObject.GetComponent<CarController>().wheels)
	{
		aWheel.grip = gripcoeeff1;
	}
	}
if(car_grip2)
	{
	foreach (Wheel aWheel in gameObject.GetComponent<CarController>().wheels)
	{
		aWheel.grip = gripcoeeff2;
	}
	}
}
	
	// Update is called once per frame
	void Update () {
	}
}
