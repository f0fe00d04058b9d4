/*
 * Removes its object at Start if the Kasuslo value read in Awake equals any of the nine inspector
 * numbers. Fields left at 0 match only a Kasuslo of 0, and BosPengatur starts Kasuslo at 1.
 */
using UnityEngine;

public class NongolDi : MonoBehaviour {

	public int tidakPertama;
	public int tidakKedua;
	public int tidakKetiga;
	public int tidakKeempat;
	public int tidakKelima;
	public int tidakKeenam;
	public int tidakKetujuh;
	public int tidakKedelapan;
	public int tidakKesembilan;

	int stageNya;

	void Awake () {
		stageNya = PlayerPrefs.GetInt ("Kasuslo");
	}

	void Start () {
		if (tidakPertama == stageNya || tidakKedua == stageNya || tidakKetiga == stageNya
			|| tidakKeempat == stageNya || tidakKelima == stageNya || tidakKeenam == stageNya
			|| tidakKetujuh == stageNya || tidakKedelapan == stageNya || tidakKesembilan == stageNya) {
			Destroy (this.gameObject);
		}
	}
	

}
