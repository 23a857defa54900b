/*
 * Turns the camera toward a Targetable's offset point each frame, turning off FreeForm while a
 * target exists and turning it back on when none is found.
 */
using UnityEngine;
namespace ThirdPersonCamera
{
	[RequireComponent(typeof(CameraController))]
	[RequireComponent(typeof(FreeForm))]
	public class LockOnTarget : MonoBehaviour
	{
		public Targetable followTarget;
		public float rotationSpeed = 3.0f;
		public Vector3 tiltVector;

		CameraController cc;
		FreeForm ff;
		
		void Start()
		{
			cc = GetComponent<CameraController>();
			ff = GetComponent<FreeForm>();
		}
		
		// Update is called once per frame
		void Update () {
			if (followTarget == null)
			{
				// With no target set, the scene is searched every frame and the first Targetable
				// returned is used.
				Targetable[] allTargets = FindObjectsOfType<Targetable>();
				if (allTargets != null && allTargets.Length > 0)
				{
					followTarget = allTargets[0];
				}
			}

			if (followTarget != null)
			{
				ff.cameraEnabled = false;
				Vector3 lookDir = (followTarget.transform.position + followTarget.offset) - transform.position;
				Quaternion lookRotation = Quaternion.LookRotation(lookDir, Vector3.up);
				// Slerp covers a fraction of the remaining angle each frame; at 60 fps and speed 3
				// that is 0.05, so turning eases out.
				cc.transform.rotation = Quaternion.Slerp(cc.transform.rotation, lookRotation, Time.deltaTime * rotationSpeed);
			}
			else
			{
				ff.cameraEnabled = true;
			}
		}
	}
}
