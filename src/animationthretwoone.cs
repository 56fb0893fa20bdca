using UnityEngine;

/// <summary>
/// Shows the HUD and hides the start lights once the countdown ends.
/// </summary>
public class animationthretwoone : MonoBehaviour {
public GameObject hud;
public GameObject lightsobjects;
	void Start () {
		
	}
public void animationsss()
{
		hud.SetActive (true);
	lightsobjects.SetActive (false);
}
	// Update is called once per frame
	void Update () {
		
	}
}
