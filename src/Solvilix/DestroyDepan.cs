/*
 * Destroys its object after delayNya seconds, which is 3.5 unless set in the inspector.
 */
using UnityEngine;
public class DestroyDepan : MonoBehaviour {

	public float delayNya = 3.5f;


	void Update () {
		delayNya -= Time.deltaTime;

		if (delayNya <= 0f) {
			Hancurkan ();
		}
	}
	void Hancurkan (){
		Destroy (this.gameObject);
	}
}
