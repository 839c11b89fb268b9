using UnityEngine;

public class CarRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(new Vector3(0,30*Time.deltaTime,0));
	}
}
