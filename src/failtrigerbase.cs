/*
 * When the player-tagged object enters this trigger, it reports a failed level to Gamemanager,
 * shows the fail panel and plays the crash clip.
 */
using UnityEngine;

public class failtrigerbase : MonoBehaviour {
	public AudioClip carcrashsound;
	public AudioSource soundsource;
	void Start () {
		
	}
	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "playernew") {
			Gamemanager.Instance.onlevelfail ();
			Gamemanager.Instance.failpanel.SetActive (true);
			soundsource.clip = carcrashsound;
			soundsource.Play ();
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
