/*
 * After 1.9 s the object rises at 4.4 units/s. It is destroyed at 6.1 s, about 18.5 units up.
 */
using UnityEngine;
public class PertaMox : MonoBehaviour {

	float delayNya = 1.9f;
	float lajuNaik = 4.4f;

	void Update () {
		delayNya -= Time.deltaTime;

		if (delayNya <= 0f) {
			transform.Translate(new Vector3(0, lajuNaik, 0) * Time.deltaTime);
		}

		if (delayNya <= -4.2f) {
			Hancurkan ();
		}
	}
	void Hancurkan (){
		Destroy (this.gameObject);
	}
}
