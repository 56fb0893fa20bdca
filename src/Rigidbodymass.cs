/*
 * Each frame fetches the attached Rigidbody and sets its mass to 500, overriding any other value.
 */
using UnityEngine;

public class Rigidbodymass : MonoBehaviour 
{
	public Rigidbody rigidbodyms;
	public float mass;
	void Start () 
	{

		
	}
	
	void Update () 
	{
	mass = 500;
	
	rigidbodyms = GetComponent<Rigidbody>();
	rigidbodyms.mass = mass;
		
	}
}
