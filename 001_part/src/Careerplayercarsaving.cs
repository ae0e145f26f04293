/*
 * A serializable record of one car: its index, its RGBA paint, and two stage flags each for
 * engine, weight, drivetrain and grip.
 */
using System;

[Serializable]
public class Careerplayercarsaving {
public int car_index;
public float rcolor;
public float gcolor;
public float bcolor;
public float acolor;

public bool car_engine1;
public bool car_engine2;
public bool car_weight1;
public bool car_weight2;
public bool car_drivetrain1;
public bool car_drivetrain2;
public bool car_grip1;
public bool car_grip2;
}
