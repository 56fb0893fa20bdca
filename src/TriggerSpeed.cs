/*
 * Switches the car into a timed boost when the player-tagged object leaves this trigger. The boost
 * turns off RCC_Camera, turns on motion blur, sets pressing on both buttons, shows the nitro image
 * and particles, and raises the static inair and VehicleCameraLerp.isPos flags. Four seconds
 * later, nosfalsemethod reverses most of this.
 */
using UnityEngine;

public class TriggerSpeed : MonoBehaviour {
/// <summary>
/// Static, so every instance shares it and other scripts can read it. Start clears it and only
/// OnTriggerExit sets it.
/// </summary>
public static bool  inair = false;
	
	public GameObject NosButton;
	public GameObject Racebutton;

	void Start () {
		inair = false;
	}

	/// <summary>
	/// Reverses the boost except for inair and nitroboostimg, which it leaves as they are.
	/// </summary>
	public void nosfalsemethod()
	{
		Camera.main.transform.GetComponentInParent<RCC_Camera> ().enabled = true;
		NosButton.GetComponent<RCC_UIController> ().pressing = false;
		Racebutton.GetComponent<RCC_UIController> ().pressing = false;

		print ("nos methods working");
		Gamemanager.Instance.particlesnitro.SetActive (false);
		Camera.main.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur> ().enabled = false;
		VehicleCameraLerp.isPos = false;
	}
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "playernew") {
		}
	}

	void OnTriggerExit (Collider col)
	{
		if (col.gameObject.tag == "playernew") {
			VehicleCameraLerp.isPos = true;	
			Camera.main.transform.GetComponentInParent<RCC_Camera> ().enabled = false;
			inair = true;
			Camera.main.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur> ().enabled = true;
			NosButton.GetComponent<RCC_UIController> ().pressing = true;
			Racebutton.GetComponent<RCC_UIController> ().pressing = true;

			print ("high speed trigger get working");
			// Runs by name, so renaming nosfalsemethod breaks the reset without any compile
			// error.
			Invoke ("nosfalsemethod",4f);
			Gamemanager.Instance.nitroboostimg.SetActive (true);
			Gamemanager.Instance.particlesnitro.SetActive (true);
		}
	}

	void Update () {

	}
}
