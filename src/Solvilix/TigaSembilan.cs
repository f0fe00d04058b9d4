/*
 * Picks three numbers from 1 to 3. While the countdown is above 0.05, it re-rolls the second and
 * third each frame whenever they match an earlier one. Once the countdown reaches zero it stores
 * all three in PlayerPrefs, one time only.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TigaSembilan : MonoBehaviour
{
	private int tombolAAA;
	private int tombolBBB;
	private int tombolCCC;
	private int ranDe;
	private bool konciDeh;
	private float waktuRande = 1.35f;
	
	// Use this for initialization
	void Start ()
	{
		// Random.Range with int arguments excludes the upper bound, so the values are 1, 2 or 3.
		// All three start equal, which forces re-rolls in Update.
		ranDe = Random.Range(1, 4);
		tombolAAA = ranDe;
		tombolBBB = ranDe;
		tombolCCC = ranDe;
	}

	public void simmuldua()
	{
		SceneManager.UnloadScene("Tumbila Salah");
		SceneManager.UnloadScene("LaguBetul");
		SceneManager.UnloadScene("LaguSalah");
		SceneManager.LoadScene(2, LoadSceneMode.Additive);
	}
	
	// Update is called once per frame
	void Update ()
	{
		waktuRande -= Time.deltaTime;
			if (waktuRande <= 1.35f && waktuRande > 0.05f)
			{
				if (tombolBBB == tombolAAA)
				{
					ranDe = Random.Range(1, 4);
					tombolBBB = ranDe;
				}
				if(tombolCCC == tombolAAA || tombolCCC == tombolBBB)
				{
					ranDe = Random.Range(1, 4);
					tombolCCC = ranDe;
				}
			}
			
			if (waktuRande <= 0f && !konciDeh)
			{
				konciDeh = true;
				PlayerPrefs.SetInt("NilaiAAA", tombolAAA);
				PlayerPrefs.SetInt("NilaiBBB", tombolBBB);
				PlayerPrefs.SetInt("NilaiCCC", tombolCCC);
			}
	}
}
