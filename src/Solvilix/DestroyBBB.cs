using UnityEngine;
public class DestroyBBB : MonoBehaviour {

	int nilaiKamera;

	float saatKamera = 5.4f;

	void Update () {
		saatKamera -= Time.deltaTime;
		if (saatKamera <= 2f && saatKamera >= 1.2f) {
			nilaiKamera = PlayerPrefs.GetInt ("NilaiBBB");
		}

		if (saatKamera <= 0.9f && saatKamera >= 0f && nilaiKamera != 1) {
			PanggilCombro ();
		}


	}
	void PanggilCombro (){
		Destroy (this.gameObject);
	}
}
