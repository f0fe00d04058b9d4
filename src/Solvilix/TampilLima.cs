/*
 * Shows one of nine prefabs, chosen by a number stored under Fivez. When the countdown reaches
 * zero the number is read once. About 0.1 seconds later the matching prefab is spawned once, at
 * this object's position and rotation and under the same parent.
 */
using UnityEngine;

public class TampilLima : MonoBehaviour
{
	public GameObject pertama;
	public GameObject kedua;
	public GameObject ketiga;
	public GameObject keempat;
	public GameObject kelima;
	public GameObject keenam;
	public GameObject ketujuh;
	public GameObject kedelapan;
	public GameObject kesembilan;
	private int nilaiNya;
	/// <summary>
	/// Each flag latches, so the read and the spawn each happen once even though the countdown
	/// keeps running.
	/// </summary>
	private bool nilaiDibaca;
	private bool tampilDice;
	public float waktuPangil = 2.25f;

	void FixedUpdate ()
	{
		waktuPangil -= Time.deltaTime;
		if (waktuPangil <= 0f && !nilaiDibaca)
		{
			nilaiDibaca = true;
			nilaiNya = PlayerPrefs.GetInt("Fivez");
		}

		if (waktuPangil <= -0.1f && !tampilDice)
		{
			tampilDice = true;
			// Values 1 to 9 pick the prefab in field order. Any other value, including 0 for a
			// missing key, spawns nothing.
			if (nilaiNya == 1)
			{
				Instantiate(pertama, transform.position, transform.rotation, transform.parent);
			}
			if (nilaiNya == 2)
			{
				Instantiate(kedua, transform.position, transform.rotation, transform.parent);
			}
			if (nilaiNya == 3)
			{
				Instantiate(ketiga, transform.position, transform.rotation, transform.parent);
			}
			if (nilaiNya == 4)
			{
				Instantiate(keempat, transform.position, transform.rotation, transform.parent);
			}
			if (nilaiNya == 5)
			{
				Instantiate(kelima, transform.position, transform.rotation, transform.parent);
			}
			if (nilaiNya == 6)
			{
				Instantiate(keenam, transform.position, transform.rotation, transform.parent);
			}
			if (nilaiNya == 7)
			{
				Instantiate(ketujuh, transform.position, transform.rotation, transform.parent);
			}
			if (nilaiNya == 8)
			{
				Instantiate(kedelapan, transform.position, transform.rotation, transform.parent);
			}
			if (nilaiNya == 9)
			{
				Instantiate(kesembilan, transform.position, transform.rotation, transform.parent);
			}
		}
	}
}
