/*
 * Tumbles this object through six 1.9-second turns at 165 degrees per second on a looping
 * countdown, while moving it at a fixed local velocity every frame.
 */
using UnityEngine;

public class PutarPintar : MonoBehaviour
{
	private float lajuPutar = 165f;
	/// <summary>
	/// This starts at 5.5, already inside the first phase, so that phase runs only 1.7 seconds on
	/// the first pass.
	/// </summary>
	private float waktuTiga = 5.5f;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		waktuTiga -= Time.deltaTime;
		if (waktuTiga <= 5.7f && waktuTiga > 3.8f)
		{
			transform.Rotate(new Vector3(-lajuPutar, 0, 0) * Time.deltaTime);
		}
		if (waktuTiga <= 3.8f && waktuTiga > 1.9f)
		{
			transform.Rotate(new Vector3(0, 0, lajuPutar) * Time.deltaTime);
		}
		if (waktuTiga <= 1.9f && waktuTiga > 0f)
		{
			transform.Rotate(new Vector3(lajuPutar, 0, 0) * Time.deltaTime);
		}
		if (waktuTiga <= 0f && waktuTiga > -1.9f)
		{
			transform.Rotate(new Vector3(0, lajuPutar, lajuPutar) * Time.deltaTime);
		}
		if (waktuTiga <= -1.9f && waktuTiga > -3.8f)
		{
			transform.Rotate(new Vector3(0, 0, -lajuPutar) * Time.deltaTime);
		}
		if (waktuTiga <= -3.8f && waktuTiga > -5.7f)
		{
			transform.Rotate(new Vector3(0, lajuPutar, 0) * Time.deltaTime);
		}
		if (waktuTiga <= -5.7f)
		{ 
			// Resetting to 5.68, just under 5.7, gives the first phase nearly its full 1.9 seconds
			// on later passes.
			waktuTiga = 5.68f;
		}

		transform.Translate(new Vector3(0.044f, 2.453f, 0.088f) * Time.deltaTime);
	}
}
