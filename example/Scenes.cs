// The six scenes of the two games, built in code as small as the scripts allow, in place of the
// engine's scene files. A script's public reference fields are filled with the scene's objects
// named after the field, so that scripts naming the same field share one object.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes {

	/// <summary>The game whose menu is MenuManager: 0 loading, 1 menu, 2 play.</summary>
	public static void MenuManager (int level) {
		if (level == 0) {
			Add("LoadingAds", typeof(LoadingAds));
		} else if (level == 1) {
			Add("MenuManager", typeof(global::MenuManager));
			Add("BlueCar", typeof(Renderer), typeof(ChangeCarColor));
			Add("LoadingCar", typeof(CarRotation));
			Fill();
		} else if (level == 2) {
			Add("GameManager", typeof(GameManager));
			foreach (string car in new string[] { "BlueCar", "WhiteCar", "YellowCar", "RedCar", "GreenCar" }) {
				Add(car, typeof(Renderer), typeof(ChangeColorInGame), typeof(CarCollision));
			}
			Add("MainCam", typeof(Camera));
			Fill("GamePanel", "GamePlayPanel");
		}
	}

	/// <summary>The game whose menu is Menu_Manager: 0 loading, 1 menu, 2 play.</summary>
	public static void Menu_Manager (int level) {
		if (level == 0) {
			Add("Loadingaddsscript", typeof(Loadingaddsscript));
		} else if (level == 1) {
			Add("Menu_Manager", typeof(global::Menu_Manager));
			Add("garage", typeof(transform_cube1));
			Add("display", typeof(transform_cube2));
			Fill();
			Off("loading_panel", "mode_panel", "carselectpanel", "nextdusra", "previousdusra", "previousteesra");
			for (int i = 2; i <= 15; i++) {
				Off("unlocked" + i);
			}
		} else if (level == 2) {
			Add("gamePanelMenu", typeof(gamePanelMenu));
			foreach (string vehicle in new string[] { "jeep", "YellowCar", "blueDaala" }) {
				Add(vehicle, typeof(RCC_CarControllerV3), typeof(CP_col_player));
			}
			Add("CameraSwitch", typeof(CameraSwitch));
			Add("MainCam", typeof(RCC_Camera));
			Add("Countdown_timer", typeof(Countdown_timer));
			Add("RCCResetScene", typeof(RCCResetScene));
			RCC_AIBrakeZonesContainer container = Add("RCC_AIBrakeZonesContainer", typeof(RCC_AIBrakeZonesContainer)).GetComponent<RCC_AIBrakeZonesContainer>();
			container.brakeZones.Add(Zone("BrakeZone1", new Vector3(-600, 23, -500), 90, new Vector3(10, 4, 20)));
			container.brakeZones.Add(Zone("BrakeZone2", new Vector3(120, 53, -480), 0, new Vector3(12, 4, 12)));
			Fill("Car1", "jeep", "Car2", "YellowCar", "Car3", "blueDaala", "PlayPanel", "GamePanel");
			Host.Find("CheckPoint6").AddComponent<MeshRenderer>();
			Off("pausePanel", "loading__panel");
		}
	}

	static GameObject Add (string name, params Type[] components) {
		GameObject o = new GameObject(name);
		foreach (Type type in components) {
			o.AddComponent(type);
		}
		return o;
	}

	static Transform Zone (string name, Vector3 position, float yaw, Vector3 size) {
		GameObject zone = Add(name, typeof(RCC_AIBrakeZone), typeof(BoxCollider));
		zone.transform.position = position;
		zone.transform.eulerAngles = new Vector3(0, yaw, 0);
		zone.GetComponent<BoxCollider>().size = size;
		return zone.transform;
	}

	static void Off (params string[] names) {
		foreach (string name in names) {
			Host.Find(name).SetActive(false);
		}
	}

	/// <summary>
	/// Fills every empty public GameObject or component field of the scene's scripts with the object
	/// named after the field, or after its alias (pairs of field name and object name), made where
	/// the scene has none.
	/// </summary>
	static void Fill (params string[] aliases) {
		for (int i = 0; i < Host.objects.Count; i++) {
			foreach (MonoBehaviour behaviour in Host.objects[i].GetComponents<MonoBehaviour>()) {
				foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
					Type type = field.FieldType;
					bool reference = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) && type != typeof(Transform);
					if (!reference || field.GetValue(behaviour) != null) {
						continue;
					}
					int alias = Array.IndexOf(aliases, field.Name);
					string name = alias >= 0 && alias % 2 == 0 ? aliases[alias + 1] : field.Name;
					GameObject o = Host.Find(name) ?? new GameObject(name);
					field.SetValue(behaviour, type == typeof(GameObject) ? o : o.GetComponent(type) ?? o.AddComponent(type));
				}
			}
		}
	}
}
