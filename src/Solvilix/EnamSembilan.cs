/*
 * Generates six integers from 1 to 9 and publishes them to PlayerPrefs as Onez to Sixz. Start sets
 * all six equal and schedules three saves and two reshuffles. While the repeating 1.8 s timer is
 * between 1.8 and 0.25, Update rerolls each later value that equals, or differs by exactly 6 from,
 * any earlier one. satuAA is never rerolled and serves as the anchor.
 */
using UnityEngine;
using UnityEngine.UI;


public class EnamSembilan : MonoBehaviour {
	
	public int satuAA;
	public int duaBB;
	public int tigaCC;
	public int empatDD;
	public int limaEE;
	public int enamFF;
	int acaKo;

	float waktuAcako = 1.8f;

	// Use this for initialization
	void Start () {
		acaKo = Random.Range (1, 10);

		duaBB = acaKo;
		satuAA = acaKo;
		empatDD = acaKo;
		tigaCC = acaKo;
		enamFF = acaKo;
		limaEE = acaKo;

		// Each save lands just after a reroll window closes, at about 1.55, 3.35 and 5.15 s. Each
		// acakLagi runs just after the timer resets to 1.8, which reopens the window.
		Invoke ("simpanDulu", 1.6f);
		Invoke ("acakLagi", 1.82f);
		Invoke ("simpanDulu", 3.4f);
		Invoke ("acakLagi", 3.62f);
		Invoke ("simpanDulu", 5.2f);
	}
	void Update () {
		
		waktuAcako -= Time.deltaTime;

		if (waktuAcako <= 1.8f && waktuAcako >= 0.25f) {
			// Only the pairs 1 and 7, 2 and 8, and 3 and 9 differ by 6. So a valid set of six must
			// contain 4, 5, 6 and one number from each pair. A conflicting value is redrawn at
			// most once per frame.
			if (duaBB == satuAA || duaBB == satuAA + 6 || duaBB == satuAA - 6) {
				acaKo = Random.Range (1, 10);
				duaBB = acaKo;
			}

			if (tigaCC == satuAA || tigaCC == duaBB || tigaCC == satuAA + 6 || tigaCC == satuAA - 6 
				|| tigaCC == duaBB + 6 || tigaCC == duaBB - 6) {
				acaKo = Random.Range (1, 10);
				tigaCC = acaKo;
			}

			if (empatDD == satuAA || empatDD == duaBB || empatDD == tigaCC 
				|| empatDD == satuAA + 6 || empatDD == satuAA - 6
				|| empatDD == duaBB + 6 || empatDD == duaBB - 6 
				|| empatDD == tigaCC + 6 || empatDD == tigaCC - 6) {
				acaKo = Random.Range (1, 10);
				empatDD = acaKo;
			}
			if (limaEE == satuAA || limaEE == duaBB 
				|| limaEE == tigaCC 
				|| limaEE == empatDD 
				|| limaEE == satuAA + 6 || limaEE == satuAA - 6
				|| limaEE == duaBB + 6 || limaEE == duaBB - 6 
				|| limaEE == tigaCC + 6 || limaEE == tigaCC - 6
				|| limaEE == empatDD + 6 || limaEE == empatDD - 6) {
				acaKo = Random.Range (1, 10);
				limaEE = acaKo;
			}
			if (enamFF == satuAA || enamFF == duaBB 
				|| enamFF == tigaCC 
				|| enamFF == empatDD 
				|| enamFF == limaEE 
				|| enamFF == satuAA + 6 || enamFF == satuAA - 6
				|| enamFF == duaBB + 6 || enamFF == duaBB - 6 
				|| enamFF == tigaCC + 6 || enamFF == tigaCC - 6
				|| enamFF == empatDD + 6 || enamFF == empatDD - 6
				|| enamFF == limaEE + 6 || enamFF == limaEE - 6) {
				acaKo = Random.Range (1, 10);
				enamFF = acaKo;
			}



		}
			

		if (waktuAcako <= 0f) {
			waktuAcako = 1.8f;
		}
	}

	void simpanDulu (){
		PlayerPrefs.SetInt ("Onez", satuAA);
		PlayerPrefs.SetInt ("Twoz", duaBB);
		PlayerPrefs.SetInt ("Threez", tigaCC);
		PlayerPrefs.SetInt ("Fourz", empatDD);
		PlayerPrefs.SetInt ("Fivez", limaEE);
		PlayerPrefs.SetInt ("Sixz", enamFF);
	}

	void acakLagi (){
		acaKo = Random.Range (1, 10);
		satuAA = acaKo;
		tigaCC = acaKo;
		duaBB = acaKo;
		empatDD = acaKo;
		limaEE = acaKo;
		enamFF = acaKo;
	}



}
