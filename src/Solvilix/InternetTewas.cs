/*
 * Quits the application 1.6 s after its first frame. The Unity editor ignores Application.Quit.
 */
using UnityEngine;

public class InternetTewas : MonoBehaviour {
	float waktuQuit = 1.6f;

	void Update () {
		waktuQuit -= Time.deltaTime;

		if (waktuQuit <= 0) {
			Application.Quit ();
		}
	}
}
