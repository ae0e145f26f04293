using UnityEngine;

/// <summary>
/// Assigns to the referenced material itself, so every renderer sharing carpaint shows the decal.
/// </summary>
public class ChangeDecal : MonoBehaviour {

public Texture2D decal;
public Material carpaint;

	// Use this for initialization
	void Start () {
		
		carpaint.mainTexture = decal;
		}
	
	// Update is called once per frame
	void Update () {
		
	}
}
