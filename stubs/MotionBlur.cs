// Stand-in for the standard assets' MotionBlur image effect: a behaviour that is enabled or not. It renders nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class MotionBlur : MonoBehaviour
	{
	}
}
