using UnityEngine;

/// <summary>
/// Background cloud that drifts right and wraps from x 18 back to -18.
/// </summary>
public class extraclouds1 : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		if (transform.position.x < 18)
		transform.position = new Vector3 (transform.position.x + 1 * Time.deltaTime, transform.position.y, transform.position.z);
		
		// Exactly x 18 matches neither check, so a cloud sitting there stops moving.
		if (transform.position.x > 18)
		transform.position = new Vector3 (-18, transform.position.y, transform.position.z);
		
	}
}
