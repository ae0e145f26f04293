/*
 * Per-track settings on a track label: level name, mode, career flag, race-or-drift and unlock
 * count.
 */
using UnityEngine;

public class personalbestandloader : MonoBehaviour {
public int racemode;
public string leveltoload;
public bool careerrace;
public bool racetrueordriftfalse;
public int racestounlock;
}
