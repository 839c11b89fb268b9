// Stand-ins for the car-controller package's camera and vehicle controller: plain behaviours with
// the one field that src/ sets. They drive and film nothing.
using UnityEngine;

public class RCC_Camera : MonoBehaviour {

	public Transform playerCar;
}

public class RCC_CarControllerV3 : MonoBehaviour {
}
