using UnityEngine;
using UnityEngine.SceneManagement;

public class PutarDua : MonoBehaviour {
	float waktuDua;
	float xX = 65f;

	float waktuSompreti = 23.7f;

	void FixedUpdate () {
		waktuSompreti -= Time.deltaTime;
		waktuDua -= Time.deltaTime;
		if (waktuSompreti <= 12f && waktuSompreti > 8f) {
			transform.Rotate (new Vector3 (xX, 0, 0) * Time.deltaTime);
		} //pertama
		if (waktuSompreti <= 8f && waktuSompreti > 4f) {
			transform.Rotate (new Vector3 (0, -xX, 0) * Time.deltaTime);
		} //kedua
		if (waktuSompreti <= 4f && waktuSompreti > 0f) {
			transform.Rotate (new Vector3 (0, 0, xX) * Time.deltaTime);
		} //ketiga
		if (waktuSompreti <= 0f) {
			waktuSompreti = 12f;
		}
			

		if (waktuDua <= -16.5f) {
			transform.Translate (new Vector3 (-0.25f, -0.21f, 0.12f) * Time.deltaTime);
		}

		if (waktuDua <= -42.2f) {
			SceneManager.UnloadScene ("Simulasi Dua");//kembali pertama
			SceneManager.LoadScene (7, LoadSceneMode.Additive);
		}
			
	}
	public void panggilTujuh(){
		waktuDua = -50f;
	}

}
