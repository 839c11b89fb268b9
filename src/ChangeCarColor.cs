/*
 * Tints the car body's material when a color button is chosen. It also stores a color code in the
 * static CheckColorSelection, which ChangeColorInGame reads after the scene changes.
 */
using UnityEngine;

public class ChangeCarColor : MonoBehaviour {

	Renderer BlueCarBody;
	/// <summary>
	/// Codes 1 to 7 map to red, yellow, green, white, black, blue and magenta; 0 means no choice
	/// has been made yet.
	/// </summary>
	public static int CheckColorSelection = 0;
	 
	void Start () {
		
		BlueCarBody = GetComponent<Renderer> ();
	}
	

	public void RedColorF(){
		CheckColorSelection = 1;
		BlueCarBody.material.color = Color.red;
	}
	public void YellowColorF(){
		CheckColorSelection = 2;
		BlueCarBody.material.color = Color.yellow;
	}
	public void GreenColorF(){
		CheckColorSelection = 3;
		BlueCarBody.material.color = Color.green;
	}
	public void WhiteColorF(){
		CheckColorSelection = 4;
		BlueCarBody.material.color = Color.white;
	}
	public void BlackColorF(){
		CheckColorSelection= 5;
		BlueCarBody.material.color = Color.black;
	}
	public void BlueColorF(){
		CheckColorSelection = 6;
		BlueCarBody.material.color = Color.blue;
	}
	public void MgentaColorF(){
		CheckColorSelection = 7;
		BlueCarBody.material.color = Color.magenta;
	}

}
