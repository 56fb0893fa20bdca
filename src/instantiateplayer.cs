/*
 * Moves the Player-tagged object to the spawn point of the selected level, child levelselected - 1
 * of positionplayer, so level 1 uses child 0 and copies both its position and its rotation.
 */
using UnityEngine;

public class instantiateplayer : MonoBehaviour {
	public Transform Playernw;
	public GameObject positionplayer;
	void Start () {
		Playernw = GameObject.FindGameObjectWithTag ("Player").transform;
		Playernw.transform.position = positionplayer.transform.GetChild (levelselection.levelselected - 1).position;
		Playernw.transform.rotation = positionplayer.transform.GetChild (levelselection.levelselected - 1).rotation;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
