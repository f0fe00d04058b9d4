using UnityEngine;

public class InternetTewas : MonoBehaviour {
	float waktuQuitox = 1.6f;

	void Update () {
		waktuQuitox -= Time.deltaTime;

		if (waktuQuitox <= 0) {
			Application.Quit ();
		}
	}
}
