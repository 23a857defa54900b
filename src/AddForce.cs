/*
 * Gives its rigidbody one forward push of 500 as acceleration at start.
 */
using UnityEngine;

public class AddForce : MonoBehaviour {
	void Start () {
		gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 500,ForceMode.Acceleration);
	}
	void Update () {
	
	}


}
