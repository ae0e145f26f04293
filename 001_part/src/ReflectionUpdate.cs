/*
 * Renders the attached reflection probe at start and then every update_time seconds of scaled
 * time, so refreshes stop while the time scale is zero.
 */
using UnityEngine;
using System.Collections;

public class ReflectionUpdate : MonoBehaviour {
	private ReflectionProbe rflctn;
    public float update_time;

	void Start () {
		rflctn = GetComponent<ReflectionProbe>();
		rflctn.RenderProbe();
		StartCoroutine(UpdateReflection(update_time));
	}

	IEnumerator UpdateReflection(float waitTime) {
		while (true) {
		    rflctn.RenderProbe();
            yield return new WaitForSeconds(waitTime);
        }
    }
	
	// Update is called once per frame
	void Update () {
	}
}
