using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Picks the skybox from "Currentlevel"; 0 or an unset key gives index -1 and throws.
/// </summary>
public class skyboxchange : MonoBehaviour {
public Material mycamera;
	public List<Material> lst_mateials = new List<Material>();
	// Use this for initialization
	void Start () {
		GetComponent<Camera> ().GetComponent<Skybox> ().material = lst_mateials[PlayerPrefs.GetInt("Currentlevel")-1];
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
