/*
 * Lowers its object about 3 units from 4.3 s to 6.17 s, then about 4.3 more from 10.3 s to 15.1 s.
 * It destroys the object at 17.5 s.
 */
using UnityEngine;

public class GerakSatuOut : MonoBehaviour {

	float telatNya = 4.3f;
	float lajuTurun = -1.6f;

	void FixedUpdate () {
		telatNya -= Time.deltaTime;
		if (telatNya <= 0f && telatNya >= -1.87f) {
			transform.Translate (new Vector3 (0, lajuTurun, 0) * Time.deltaTime);
						} //turun


		if (telatNya <= -6f && telatNya >= -10.8f) {
			transform.Translate (new Vector3 (0, -0.9f, 0) * Time.deltaTime);
			}

		if (telatNya <= -13.2f) {
			Destroy (this.gameObject);
			}
	}
}
