/*
 * Judges a pick of the first of three options. FixedUpdate copies the NilaiAAA, NilaiBBB and
 * NilaiCCC flags from PlayerPrefs during a short window. When destroyer is called, it scores
 * NilaiAAA into Salahlo or Betulo, loads an additive scene and removes the options not flagged 1.
 * It also raises Kasuslo, which BosPengatur polls to move on to the next case.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AAButon : MonoBehaviour {

	public GameObject dominoSatu;
	public GameObject dominoDua;
	public GameObject dominoTiga;
	public GameObject gapleSatu;
	public GameObject gapleDua;
	public GameObject gapleTiga;

	int trueAAA;
	int trueBBB;
	int trueCCC;
	int kasuske;
	int betulnya;
	int salahnya;

	public GameObject gambarBetul;
	public GameObject gambarSalah;
	public GameObject betulAno;
	public GameObject perhitWaktu;

	/// <summary>
	/// The countdown starts at 4.37 s, and the flags are read only while it is between 1.3 and 2,
	/// about 2.37 to 3.07 s in. A destroyer call before then sees all three flags as 0.
	/// </summary>
	float waktuBaca = 4.37f;

	void Awake () {
		gambarBetul.SetActive (false);
		gambarSalah.SetActive (false);
		betulAno.SetActive (false);
	}

	void FixedUpdate () {
		waktuBaca -= Time.deltaTime;

		if (waktuBaca <= 2f && waktuBaca >= 1.3f) {
			trueAAA = PlayerPrefs.GetInt ("NilaiAAA");
			trueBBB = PlayerPrefs.GetInt ("NilaiBBB");
			trueCCC = PlayerPrefs.GetInt ("NilaiCCC");
		}
		
	}
	public void destroyer(){
		if (trueAAA != 1) {
			Destroy (dominoSatu);
			salahnya = PlayerPrefs.GetInt ("Salahlo");
			salahnya += 1;
			PlayerPrefs.SetInt ("Salahlo", salahnya);
			gambarSalah.SetActive (true);
			// A value of 3 here makes BosPengatur wait 3 s, rather than its default 1.5 s, before
			// it advances.
			PlayerPrefs.SetFloat ("SalmanLama", 3f);
			SceneManager.LoadScene (5, LoadSceneMode.Additive); //salah
			betulAno.SetActive (true);
		}


		if (trueAAA == 1) {
			betulnya = PlayerPrefs.GetInt ("Betulo");
			betulnya += 1;
			PlayerPrefs.SetInt ("Betulo", betulnya);
			gambarBetul.SetActive (true);
			SceneManager.LoadScene (4, LoadSceneMode.Additive); //betul
			betulAno.SetActive (true);
		}

		if (trueBBB != 1) {
			Destroy (dominoDua);
		}
		if (trueCCC != 1) {
			Destroy (dominoTiga);
		}

		kasuske = PlayerPrefs.GetInt ("Kasuslo");
		kasuske += 1;
		PlayerPrefs.SetInt ("Kasuslo", kasuske);

		Destroy (gapleSatu);
		Destroy (gapleDua);
		Destroy (gapleTiga);
		Destroy (perhitWaktu);
	}
}
