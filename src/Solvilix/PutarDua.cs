/*
 * Idles for 11.7 s, then repeats a 12 s cycle of 4 s spins at 65 degrees/s: first about x, then y
 * reversed, then z. A second timer starts drifting the object at 16.5 s. At 42.2 s it swaps the
 * Simulasi Dua scene for build-index scene 7, and panggilTujuh jumps straight to that point.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PutarDua : MonoBehaviour {
	float waktuDua;
	float lajuPutar = 65f;

	float waktuPutar = 23.7f;

	void FixedUpdate () {
		waktuPutar -= Time.deltaTime;
		waktuDua -= Time.deltaTime;
		if (waktuPutar <= 12f && waktuPutar > 8f) {
			transform.Rotate (new Vector3 (lajuPutar, 0, 0) * Time.deltaTime);
		} //pertama
		if (waktuPutar <= 8f && waktuPutar > 4f) {
			transform.Rotate (new Vector3 (0, -lajuPutar, 0) * Time.deltaTime);
		} //kedua
		if (waktuPutar <= 4f && waktuPutar > 0f) {
			transform.Rotate (new Vector3 (0, 0, lajuPutar) * Time.deltaTime);
		} //ketiga
		if (waktuPutar <= 0f) {
			waktuPutar = 12f;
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
