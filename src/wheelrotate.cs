using UnityEngine;

/// <summary>
/// Spins the model wheel about X at 490 degrees a second.
/// </summary>
public class wheelrotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (Time.deltaTime*490,0f,0f);
	}
}
