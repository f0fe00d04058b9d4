/*
 * Runs the sequence of cases. Awake resets the shared PlayerPrefs keys, Start loads the first case
 * scene additively, and Update polls Kasuslo about once a second. When a button script has raised
 * Kasuslo above kasusBerjalan, ProgMembaca reads the delay and tallies, and FixedUpdate waits out
 * that delay. ProgInduk then adds up the time totals, records a best score and loads either the
 * next-case scene or the ending scene. stopDulu orders these phases: 1 means polling, 777 means
 * waiting, and 555 means inside ProgInduk.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BosPengatur : MonoBehaviour {

	int kasusNomor;
	float timeTunda;
	int trueLo;
	int wrongLo;
	int skoreWaktu;
	int jumlahSkoreWaktu;
	int waktuSisa;
	int jumlahWaktuSisa;
	int skoreGame;
	int skoreMaks;
	int kemudahan;

	/// <summary>
	/// Number of the case now running, compared with Kasuslo to detect that a case has been
	/// answered.
	/// </summary>
	int kasusBerjalan = 1;
	float waktuCek = 0.98f;
	int stopDulu = 1;

	void Awake () {
		PlayerPrefs.SetInt ("TigaKali", 1);
		PlayerPrefs.SetInt ("Onez", 0);
		PlayerPrefs.SetInt ("Twoz", 0);
		PlayerPrefs.SetInt ("Threez", 0);
		PlayerPrefs.SetInt ("Fourz", 0);
		PlayerPrefs.SetInt ("Fivez", 0);
		PlayerPrefs.SetInt ("Sixz", 0);
		PlayerPrefs.SetInt ("jumlahSisaWaktu", 0);
		PlayerPrefs.SetInt ("TimeSkore", 0);
		PlayerPrefs.SetInt ("SisaWaktu", 0);
		PlayerPrefs.SetInt ("Salahlo", 0);
		PlayerPrefs.SetInt ("Betulo", 0);
		PlayerPrefs.SetInt ("jumlahTimeSkore", 0);
		PlayerPrefs.SetInt ("NilaiAAA", 0);
		PlayerPrefs.SetInt ("NilaiBBB", 0);
		PlayerPrefs.SetInt ("NilaiCCC", 0);
		// This is the case limit: once Kasuslo exceeds 7, ProgInduk loads the ending scene instead
		// of another case.
		PlayerPrefs.SetInt ("EasyNormal", 7);
		PlayerPrefs.SetInt ("Kasuslo", 1);
		PlayerPrefs.SetFloat ("SalmanLama", 1.5f);
	}

	void Start () {
		SceneManager.LoadScene (1, LoadSceneMode.Additive);  //kasus 1
	}

	void Update () {
		waktuCek -= Time.deltaTime;

		if (waktuCek <= 0f && stopDulu == 1) {
			kasusNomor = PlayerPrefs.GetInt ("Kasuslo");
			waktuCek = 0.98f;

			if (kasusNomor > kasusBerjalan) {
				stopDulu = 777;
				ProgMembaca ();
			}
		}

	}

	void ProgMembaca (){
		timeTunda = PlayerPrefs.GetFloat ("SalmanLama");
		trueLo = PlayerPrefs.GetInt ("Betulo");
		wrongLo = PlayerPrefs.GetInt ("Salahlo");
		kemudahan = PlayerPrefs.GetInt ("EasyNormal");
	}

	void FixedUpdate () {

		if (kasusNomor > kasusBerjalan && stopDulu == 777) {
			timeTunda -= Time.deltaTime;

			if (timeTunda <= 0f) {
				stopDulu = 555;
				ProgInduk ();

			}

		}
	}

	void ProgInduk (){
		kasusBerjalan += 1;
		PlayerPrefs.SetFloat ("SalmanLama", 1.5f);

		skoreWaktu = PlayerPrefs.GetInt ("TimeSkore");
		jumlahSkoreWaktu = PlayerPrefs.GetInt ("jumlahTimeSkore");
		jumlahSkoreWaktu += skoreWaktu;
		PlayerPrefs.SetInt ("jumlahTimeSkore", jumlahSkoreWaktu);

		waktuSisa = PlayerPrefs.GetInt ("SisaWaktu");
		jumlahWaktuSisa = PlayerPrefs.GetInt ("jumlahSisaWaktu");
		jumlahWaktuSisa += waktuSisa;
		PlayerPrefs.SetInt ("jumlahSisaWaktu", jumlahWaktuSisa);

		// Each Betulo is worth 900, plus the summed SisaWaktu. For example, 3 and 120 give 2820.
		skoreGame = 900 * trueLo + jumlahWaktuSisa;

		// GetInt returns 0 for a missing key, so on first play any positive score becomes the
		// record.
		skoreMaks = PlayerPrefs.GetInt ("KambingMaks");
		if (skoreGame > skoreMaks) {
			PlayerPrefs.SetInt ("KambingMaks", skoreGame);
			PlayerPrefs.SetInt ("BetulMaks", trueLo);
			PlayerPrefs.SetInt ("SalahMaks", wrongLo);
			PlayerPrefs.SetInt ("WaktuMaks", jumlahSkoreWaktu);
		}

		// Polling resumes here. kasusBerjalan has already been raised, so the same Kasuslo value
		// does not trigger again.
		stopDulu = 1;
		if (kasusNomor <= kemudahan) {
			MuatKasusBerikut ();
		}

		if (kasusNomor > kemudahan) {
			MuatGameAbis ();
		}

	}

	void MuatKasusBerikut() {
		SceneManager.UnloadScene ("Tumbila Salah");//kembaliPertama
		SceneManager.UnloadScene ("LaguBetul");//kembaliPertama
		SceneManager.UnloadScene ("LaguSalah");//kembaliPertama
		SceneManager.LoadScene (3, LoadSceneMode.Additive); //hasilKalkulator
	}

	void MuatGameAbis() {
		SceneManager.UnloadScene ("Tumbila Salah");//kembaliPertama
		SceneManager.UnloadScene ("LaguBetul");//kembaliPertama
		SceneManager.UnloadScene ("LaguSalah");//kembaliPertama
		SceneManager.LoadScene (6, LoadSceneMode.Additive); //BonusTigaKali
	}
}
