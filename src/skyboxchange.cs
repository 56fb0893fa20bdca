using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Picks the skybox of the chosen level, levelselection.levelselected.
/// </summary>
public class skyboxchange : MonoBehaviour {
public Material mycamera;
	public List<Material> lst_mateials = new List<Material>();
	// Use this for initialization
	void Start () {
		GetComponent<Camera> ().GetComponent<Skybox> ().material = lst_mateials[levelselection.levelselected-1];
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
