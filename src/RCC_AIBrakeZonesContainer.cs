/*
 * Draws each listed zone's BoxCollider in the editor as a translucent red box that follows the
 * zone's position, rotation and scale.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Brake zones container.
/// </summary>
[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/Brake Zones Container")]
public class RCC_AIBrakeZonesContainer : MonoBehaviour {

	public List<Transform> brakeZones = new List<Transform>();		//	Brake zones list.

	/// <summary>
	/// Some gizmos..
	/// </summary>
	void OnDrawGizmos (){

		for(int i = 0; i < brakeZones.Count; i ++)
		{

			Gizmos.matrix = brakeZones[i].transform.localToWorldMatrix;
			Gizmos.color = new Color(1, 0, 0, 0.25f);
			// Each listed transform needs a BoxCollider, and the box is drawn centered on the
			// transform's origin.
			Gizmos.DrawCube(Vector3.zero, brakeZones[i].GetComponent<BoxCollider>().size);

		}

	}

}
