// Stand-ins for the car-controller package's camera and touch-button scripts: behaviours holding just the members that
// src/ sets. They drive no car and move no camera.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
}

public class RCC_UIController : MonoBehaviour
{
	public bool pressing;
}

public class VehicleCameraLerp : MonoBehaviour
{
	public static bool isPos;
}
