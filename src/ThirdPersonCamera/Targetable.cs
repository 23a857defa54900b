using UnityEngine;

namespace ThirdPersonCamera
{
	/// <summary>
	/// Marks an object that the lock-on camera may aim at.
	/// </summary>
	public class Targetable : MonoBehaviour
	{
		/// <summary>
		/// Added to the world position to give the aim point.
		/// </summary>
		public Vector3 offset;

		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
			
		}
	}
}
