/*
 * After 3.8 s the object creeps up 0.02 units/s for 3.05 s. From 13.85 s to 16.75 s it rises 1.65
 * units/s, about 4.8 units in all.
 */
using UnityEngine;
public class GerakOut : MonoBehaviour {

	float delayNya = 3.8f;
	float lajuNaik = 0.02f;

	void FixedUpdate () {
		delayNya -= Time.deltaTime;
		if (delayNya <= 0f && delayNya >= -3.05f) {
			transform.Translate (new Vector3 (0, lajuNaik, 0) * Time.deltaTime);
		}
		

		if (delayNya <= -10.05f && delayNya >= -12.95f) {
			transform.Translate(new Vector3(0, 1.65f, 0) * Time.deltaTime);
			}
	}
}
