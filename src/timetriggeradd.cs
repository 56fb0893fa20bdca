using UnityEngine;

/// <summary>
/// Checkpoint in timed mode only: adds 8 seconds and then removes itself so it counts once.
/// </summary>
public class timetriggeradd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "playernew" && PlayerPrefs.GetInt("GameMode",0) == 2) {
			Gamemanager.Instance.timermain = Gamemanager.Instance.timermain + 8;
			Destroy (this.gameObject);
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
