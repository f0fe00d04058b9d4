/*
 * Shows the stored best and latest counts of right answers, wrong answers and time on the end
 * screen. After 23.2 seconds, or when panggilSeven is called, it unloads that scene and additively
 * loads build index 7.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SkoreAkhir : MonoBehaviour
{
	private int betulHigh;
	public Text trueHigh;
	private int salahHigh;
	public Text wrongHigh;
	private int waktuHigh;
	public Text timeHigh;
	private int betulSkore;
	public Text trueSkore;
	private int salahSkore;
	public Text wrongSkore;
	private int waktuSkore;
	public Text timeSkore;
	private float waktuQuit = 23.2f;

	void Awake()
	{
		betulHigh = PlayerPrefs.GetInt("BetulMaks");
		salahHigh = PlayerPrefs.GetInt("SalahMaks");
		waktuHigh = PlayerPrefs.GetInt("WaktuMaks");
		betulSkore = PlayerPrefs.GetInt("Betulo");
		salahSkore = PlayerPrefs.GetInt("Salahlo");
		// The time score is read from the key jumlahTimeSkore; a missing key gives 0.
		waktuSkore = PlayerPrefs.GetInt("jumlahTimeSkore");
	}
	// Use this for initialization
	void Start ()
	{
		trueHigh.text = betulHigh.ToString();
		wrongHigh.text = salahHigh.ToString();
		timeHigh.text = waktuHigh.ToString();
		trueSkore.text = betulSkore.ToString();
		wrongSkore.text = salahSkore.ToString();
		timeSkore.text = waktuSkore.ToString();
	}
	
	void FixedUpdate ()
	{
		waktuQuit -= Time.deltaTime;
		if (waktuQuit <= 0f)
		{
			SceneManager.UnloadScene("Game Abis");
			SceneManager.LoadScene(7, LoadSceneMode.Additive);
		}
	}

	public void panggilSeven()
	{
		// A negative countdown also satisfies the timed check in FixedUpdate on the next fixed
		// step.
		waktuQuit = -10f;
		SceneManager.UnloadScene("Game Abis");
		SceneManager.LoadScene(7, LoadSceneMode.Additive);
	}
}
