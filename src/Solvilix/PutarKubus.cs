/*
 * Rotates this object through a repeating sequence of six timed turns about its local axes, driven
 * by a countdown. Awake reads a difficulty value and a case number from PlayerPrefs. Start turns
 * them into phase boundaries, a spin speed and two sign flips, which Update then applies each
 * frame.
 */
using UnityEngine;

public class PutarKubus : MonoBehaviour
{
	private float lajuPutar;
	private int kasusNomor;
	private float arahY = 1f;
	private float arahZ = 1f;
	private float waktuTiga;
	private float satu;
	private float dua;
	private float tiga;
	private float empat;
	private float lima;
	private float enam;
	private float tujuh;
	private float delapan;
	private int kesulitan;

	void Awake()
	{
		kesulitan = PlayerPrefs.GetInt("EasyNormal");
		kasusNomor = PlayerPrefs.GetInt("Kasuslo");
	}
	// Use this for initialization
	void Start ()
	{
		if (kasusNomor == 3 || kasusNomor == 4 || kasusNomor == 6 || kasusNomor == 8)
		{
			arahY = -1f;
		}

		if (kasusNomor == 2 || kasusNomor == 4 || kasusNomor == 6 || kasusNomor == 7)
		{
			arahZ = -1f;
		}

		// Only the values 7 and 11 set timings. Any other value leaves every boundary at 0, so
		// each phase range in Update is empty and the object never turns.
		if (kesulitan == 7)
		{
			// Example for 7: counting down from 15.5, nothing moves until 12, then six 4-second
			// phases follow at 34 degrees per second, giving 136 degrees each.
			waktuTiga = 15.5f;
			lajuPutar = 34f;
			satu = 12f;
			dua = 8f;
			tiga = 4f;
			empat = 0f;
			lima = -4f;
			enam = -8f;
			tujuh = -12f;
			delapan = 12f;
		}

		if (kesulitan == 11)
		{
			waktuTiga = 7.2f;
			lajuPutar = 36f;
			satu = 3.3f;
			dua = 2.2f;
			tiga = 1.1f;
			empat = 0f;
			lima = -1.1f;
			enam = -2.2f;
			tujuh = -3.3f;
			delapan = 3.3f;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		waktuTiga -= Time.deltaTime;

		if (waktuTiga <= satu && waktuTiga > dua)
		{
			transform.Rotate(new Vector3(0, 0, lajuPutar) * Time.deltaTime);
		}
		if (waktuTiga <= dua && waktuTiga > tiga)
		{
			transform.Rotate(new Vector3(-lajuPutar, 0, 0) * Time.deltaTime);
		}
		if (waktuTiga <= tiga && waktuTiga > empat)
		{
			transform.Rotate(new Vector3(0, lajuPutar, 0) * Time.deltaTime);
		}
		if (waktuTiga <= empat && waktuTiga > lima)
		{
			transform.Rotate(new Vector3(lajuPutar, 0, 0) * Time.deltaTime);
		}

		if (waktuTiga <= lima && waktuTiga > enam)
		{
			transform.Rotate(new Vector3(0f, -lajuPutar * arahY, 0) * Time.deltaTime);
		}

		if (waktuTiga <= enam && waktuTiga > tujuh)
		{
			transform.Rotate(new Vector3(0f, 0f, lajuPutar * arahZ) * Time.deltaTime);
		}
			
		// Resetting to the first boundary rather than the starting value means the opening pause
		// plays only once.
		if (waktuTiga <= tujuh)
		{
			waktuTiga = delapan;
		}
	}
}
