using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// For test only. 
/// It resets scene when you press R.
/// </summary>
public class RCCResetScene : MonoBehaviour{


	void Update (){


		// For test only.
		if (Input.GetKeyUp (KeyCode.R)) {
			// Reloads by build index, so the scene must be in Build Settings. Static fields are
			// not reset.
			SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
		}


	}



}
