/*
 * Runs a timed sequence in fixed steps. After a 9.9-second wait it loops three 2-second turns, and
 * 3 seconds later it starts drifting. It spawns a tick sound every 4.3 seconds, and 33 seconds
 * past the wait it switches scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PutarSatu : MonoBehaviour
{
	private float lajuPutar = 155f;
	private float waktuDua = 9.9f;
	private float waktuTiga = 6.05f;
	private float waktuSuara = 3.4f;
	public GameObject suaraDetik;
	
	void FixedUpdate ()
	{
		waktuDua -= Time.deltaTime;
		if (waktuDua <= 0f)
			{
				waktuTiga -= Time.deltaTime;
			}
		if (waktuTiga <= 6f && waktuTiga > 4f)
		{
			transform.Rotate(new Vector3(lajuPutar, 0, 0) * Time.deltaTime);
		}
		if (waktuTiga <= 4f && waktuTiga > 2f)
		{
			transform.Rotate(new Vector3(-90f, lajuPutar, 0) * Time.deltaTime);
		}
		if (waktuTiga <= 2f && waktuTiga > 0f)
		{
			transform.Rotate(new Vector3(0, 0, -lajuPutar) * Time.deltaTime);
		}
			
		// Resetting to 6 rather than 6.05 restarts the loop directly at the first turn.
		if (waktuTiga <= 0f)
			{
				waktuTiga = 6f;
			}

		if (waktuDua <= -3f)
		{
			transform.Translate(new Vector3(0.06f, 0.12f, -0.48f) * Time.deltaTime);
		}

		waktuSuara -= Time.deltaTime;
		if (waktuSuara <= 0f)
		{
			waktuSuara = 4.3f;
			Instantiate(suaraDetik);
		}

		if (waktuDua <= -33f)
		{
			easylima();
		}
	}

	/// <summary>
	/// Both methods unload the current scene, store a difficulty value (7 here, 11 in the other,
	/// which are the two values PutarKubus acts on), and then additively load build index 3.
	/// </summary>
	public void easylima()
	{
		SceneManager.UnloadScene("Simulasi Satu");
		PlayerPrefs.SetInt("EasyNormal", 7);
		SceneManager.LoadScene(3, LoadSceneMode.Additive);
	}
	public void normalsembilan()
	{
		SceneManager.UnloadScene("Simulasi Satu");
		PlayerPrefs.SetInt("EasyNormal", 11);
		SceneManager.LoadScene(3, LoadSceneMode.Additive);
	}
}
