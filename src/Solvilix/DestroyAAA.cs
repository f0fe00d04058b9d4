using UnityEngine;
public class DestroyAAA : MonoBehaviour {

	int nilaiKamera;

	float saatKamera = 5.2f;

	void Update () {
		saatKamera -= Time.deltaTime;
		if (saatKamera <= 2f && saatKamera >= 1.2f) {
			nilaiKamera = PlayerPrefs.GetInt ("NilaiAAA");
		}

		if (saatKamera <= 0.9f && saatKamera >= 0f && nilaiKamera != 1) {
			PanggilCombro ();
		}


	}
	void PanggilCombro (){
		Destroy (this.gameObject);
	}
}
