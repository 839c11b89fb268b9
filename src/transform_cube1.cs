/*
 * Follows Menu_Manager.garage_indicator: at 1 it spins this object and shows car21, at 0 it snaps
 * back to a fixed rotation and hides car21.
 */
using UnityEngine;

public class transform_cube1 : MonoBehaviour {

	public GameObject car21;


	// Update is called once per frame
	void Update () {

		if (Menu_Manager.garage_indicator == 1){
			transform.Rotate(new Vector3(0 , -15 * Time.deltaTime , 0));
			car21.SetActive(true);
		}else  if(Menu_Manager.garage_indicator == 0){
			gameObject.transform.eulerAngles=new Vector3(-4.251f , -594.859f , -1.952f);
			car21.SetActive(false);
		}
		
	
	}
}
