/*
 * Destroys its object unless NilaiBBB, sampled 3.4 to 4.2 s in, is 1. The check runs from 4.5 to
 * 5.4 s in, and a flag that was never sampled counts as 0.
 */
using UnityEngine;
public class DestroyBBB : MonoBehaviour {

	int nilaiJawaban;

	float waktuHapus = 5.4f;

	void Update () {
		waktuHapus -= Time.deltaTime;
		if (waktuHapus <= 2f && waktuHapus >= 1.2f) {
			nilaiJawaban = PlayerPrefs.GetInt ("NilaiBBB");
		}

		if (waktuHapus <= 0.9f && waktuHapus >= 0f && nilaiJawaban != 1) {
			Hancurkan ();
		}


	}
	void Hancurkan (){
		Destroy (this.gameObject);
	}
}
