using UnityEngine;

public class carrotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Forces normal time every frame so the showroom turntable spins even after a paused race
		// left timeScale at zero.
		Time.timeScale = 1f;
		transform.Rotate (0f,Time.deltaTime*40,0f);
	}
}
