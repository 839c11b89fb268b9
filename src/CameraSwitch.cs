/*
 * Activates the car picked in the menu: in Start it reads Menu_Manager.trigger_car_selection once,
 * enables only that car's controller and points the main camera at that car.
 */
using UnityEngine;

public class CameraSwitch : MonoBehaviour {
    public RCC_Camera MainCam;

    public RCC_CarControllerV3 Car1;
    public RCC_CarControllerV3 Car2;
    public RCC_CarControllerV3 Car3;

	// Use this for initialization
	void Start () {

        // Values 0, 1 and 2 map to Car1, Car2 and Car3. Any other value matches no branch, so the
        // controllers and the camera target stay as the scene set them.
        if (Menu_Manager.trigger_car_selection == 0)
        {
            Car2.GetComponent<RCC_CarControllerV3>().enabled = false;
            Car3.GetComponent<RCC_CarControllerV3>().enabled = false;
            Car1.GetComponent<RCC_CarControllerV3>().enabled = true;
            MainCam.playerCar = Car1.transform;
        }
        if (Menu_Manager.trigger_car_selection == 1)
        {
            Car2.GetComponent<RCC_CarControllerV3>().enabled = true;
            Car3.GetComponent<RCC_CarControllerV3>().enabled = false;
            Car1.GetComponent<RCC_CarControllerV3>().enabled = false;
            MainCam.playerCar = Car2.transform;
        }
        if (Menu_Manager.trigger_car_selection == 2)
        {
            Car2.GetComponent<RCC_CarControllerV3>().enabled = false;
            Car3.GetComponent<RCC_CarControllerV3>().enabled = true;
            Car1.GetComponent<RCC_CarControllerV3>().enabled = false;
            MainCam.playerCar = Car3.transform;
        }
    }
}
