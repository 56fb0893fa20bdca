/*
 * Chase camera. Each LateUpdate eases its yaw and height toward the target's, then places itself
 * distance behind the target along the eased yaw, at the eased height, and looks at the target. A
 * missing target skips the frame.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : MonoBehaviour
	{
		[SerializeField] private Transform target;
		[SerializeField] private float rotationDamping;
		[SerializeField] private float heightDamping;
		[SerializeField] private float distance = 10.0f;
		[SerializeField] private float height = 5.0f;
		private void Start()
		{

		}
		private void LateUpdate ()
		{
			if (!target)
			{
				return;
			}
			float wantedRotationAngle = target.eulerAngles.y;
			float wantedHeight = target.position.y + height;

			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;

			// Damping times deltaTime is the fraction moved per frame; for example, 3 × 0.02 moves
			// 6% of the gap. With damping 0 the camera never turns.
			currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping*Time.deltaTime);


			currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			

			Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
			
			transform.position = target.position;
			transform.position -= currentRotation * Vector3.forward * distance;
			
			transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
			transform.LookAt(target);
		}
	}
}
