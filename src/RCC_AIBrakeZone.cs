using UnityEngine;

/// <summary>
/// Brake zone.
/// </summary>
[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/Brake Zone")]
public class RCC_AIBrakeZone : MonoBehaviour {

	/// <summary>
	/// Defaults to 50. This class only stores the value.
	/// </summary>
	public float targetSpeed = 50f;		//	Target speed.

}
