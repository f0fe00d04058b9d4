/*
 * Runs the round countdown. After a 6.1-second delay it lowers a whole-second counter once per
 * second, shows it, and stores the remaining and used time. It plays warning sounds at set values,
 * and at 1 or below it records a wrong answer and advances the case number.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeSkor : MonoBehaviour
{
	private int waktuDipakai;
	public Text angkaWaktu;
	public GameObject suaraDetikSaja;
	public GameObject suaraAlarm;
	private int kasusNomor;
	private int levelWaktu = 71;
	private float waktuMulaiDitunda = 6.1f;
	private float waktuTime = 1f;
	private int stoper = 111;
	private int kasuske;
	private int salahnya;

	void Awake()
	{
		kasusNomor = PlayerPrefs.GetInt("Kasuslo");
	}
	
	// Use this for initialization
	void Start ()
	{
		// Each case gets 5 fewer seconds: case 1 starts at 71 and case 3 at 61, so the first tick
		// shows 70 or 60.
		levelWaktu = 71 - ((kasusNomor - 1) * 5);
	}
	
	void FixedUpdate ()
	{
		waktuMulaiDitunda -= Time.deltaTime;
		if (waktuMulaiDitunda <= 0f)
		{
			waktuTime -= Time.deltaTime;

			if (waktuTime <= 0f)
			{
				levelWaktu--;
				waktuTime = 1f;
				angkaWaktu.text = levelWaktu.ToString();
				waktuDipakai = 70 - ((kasusNomor - 1) * 5) - levelWaktu;
				PlayerPrefs.SetInt("TimeSkore", waktuDipakai);
				
				PlayerPrefs.SetInt("SisaWaktu", levelWaktu);
			}

			// stoper alternates between 111 and 333, so the checks at 20, 15, 10, 5 and 1 fire
			// once each, in that order.
			if (levelWaktu == 20 && stoper == 111)
			{
				stoper = 333;
				Instantiate(suaraDetikSaja);
			}

			if (levelWaktu == 15 && stoper == 333)
			{
				stoper = 111;
				Instantiate(suaraDetikSaja);
			}

			if (levelWaktu == 10 && stoper == 111)
			{
				stoper = 333;
				Instantiate(suaraDetikSaja);
			}

			if (levelWaktu == 5 && stoper == 333)
			{
				stoper = 111;
				Instantiate(suaraAlarm);
			}

			if (levelWaktu <= 1 && stoper == 111)
			{
				salahnya = PlayerPrefs.GetInt("Salahlo");
				salahnya++;
				PlayerPrefs.SetInt("Salahlo", salahnya);
				stoper = 333;
				kasuske = PlayerPrefs.GetInt("Kasuslo");
				kasuske++;
				PlayerPrefs.SetInt("Kasuslo", kasuske);
			}
		}
	}
}
