/*
 * On start, applies the car color picked earlier by reading the static
 * ChangeCarColor.CheckColorSelection and tinting this object's renderer with the same
 * code-to-color mapping.
 */
using UnityEngine;

public class ChangeColorInGame : MonoBehaviour {

	Renderer CarBodyColor;

	void Start () {
		CarBodyColor = GetComponent<Renderer> ();
		print (ChangeCarColor.CheckColorSelection + " : Color No");
		// Code 0, the default before any pick, or any value outside 1 to 7 leaves the material's
		// own color unchanged.
		if (ChangeCarColor.CheckColorSelection==1) {
			CarBodyColor.material.color = Color.red;
		}
		if (ChangeCarColor.CheckColorSelection==2) {
			CarBodyColor.material.color = Color.yellow;
		}
		if (ChangeCarColor.CheckColorSelection==3) {
			CarBodyColor.material.color = Color.green;
		}
		if (ChangeCarColor.CheckColorSelection==4) {
			CarBodyColor.material.color = Color.white;
		}
		if (ChangeCarColor.CheckColorSelection==5) {
			CarBodyColor.material.color = Color.black;
		}
		if (ChangeCarColor.CheckColorSelection==6) {
			CarBodyColor.material.color = Color.blue;
		}
		if (ChangeCarColor.CheckColorSelection==7) {
			CarBodyColor.material.color = Color.magenta;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
