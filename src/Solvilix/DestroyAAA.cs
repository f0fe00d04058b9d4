/*
 * Destroys its object unless NilaiAAA, sampled 3.2 to 4.0 s in, is 1. The check runs from 4.3 to
 * 5.2 s in, and a flag that was never sampled counts as 0.
 */
using UnityEngine;
public class DestroyAAA : MonoBehaviour {

	int nilaiJawaban;

	float waktuHapus = 5.2f;

	void Update () {
		waktuHapus -= Time.deltaTime;
		if (waktuHapus <= 2f && waktuHapus >= 1.2f) {
			nilaiJawaban = PlayerPrefs.GetInt ("NilaiAAA");
		}

		if (waktuHapus <= 0.9f && waktuHapus >= 0f && nilaiJawaban != 1) {
			Hancurkan ();
		}


	}
	void Hancurkan (){
		Destroy (this.gameObject);
	}
}
