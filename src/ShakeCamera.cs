/*
 * While the shared static iscolide is true, jitters this object's local position around its start
 * point using smooth noise, scaled per axis by positionShakeRange.
 */
using UnityEngine;
public class ShakeCamera : MonoBehaviour {
	
	Vector3 position;
	
	public static bool iscolide;
	public float positionShakeSpeed = 0.1f;
	public Vector3 positionShakeRange = new Vector3(0.1f, 0.1f, 0.1f);
	
	void Start ()
	{
		iscolide = false;
		position = transform.localPosition;
	}
	
	void Update () 
	{
		if(iscolide == true && positionShakeSpeed > 0)
			transform.localPosition = position + Vector3.Scale(SmoothRandom.GetVector3(positionShakeSpeed),positionShakeRange);
		
	}
}
