using UnityEngine;

public class transform_cube2 : MonoBehaviour {

	// Update is called once per frame
	void Update () {

		// Turns 25 degrees per second, scaled by deltaTime to stay frame-rate independent.
		transform.Rotate(new Vector3 (0, -25*Time.deltaTime ,0 ));
	}
}
