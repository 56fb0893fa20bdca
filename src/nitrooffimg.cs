using UnityEngine;

/// <summary>
/// Hides the nitro image when the car leaves this zone.
/// </summary>
public class nitrooffimg : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	 void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "playernew") {
			Gamemanager.Instance.nitroboostimg.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
