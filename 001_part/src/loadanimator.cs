using UnityEngine;

public class loadanimator : MonoBehaviour {
     public Texture2D[] myTextures; //массив текстур
     private float framesPerSecond= 10.0f; //скорость анимации

     public bool dripPlaying;

	// Use this for initialization
	void Start () 
	{
	GetComponent<GUITexture>().enabled = false;

	}
	
	// Update is called once per frame
	void Update () {
        if(dripPlaying){
        // Frame follows scaled time, e.g. 1.25 s gives 12, and with 5 textures 12 % 5 shows
        // texture 2; it freezes while timeScale is 0.
        int index =(int)(Time.time * framesPerSecond);
        // An empty texture array throws here.
        index = index % myTextures.GetLength(0);
        GetComponent<GUITexture>().texture =myTextures[index]; 
        GetComponent<GUITexture>().enabled = true;
        }
        else
        {
        GetComponent<GUITexture>().enabled = false;
        }
	}
}
