/*
 * Hides the quit canvas on wake, then shows it again at start only for the even case numbers from
 * 2 to 10.
 */
using UnityEngine;

public class WatchQuito : MonoBehaviour
{
	public GameObject kanvasQuit;
	private int kasusNomor;
	void Awake(){
		kasusNomor = PlayerPrefs.GetInt("Kasuslo");
		kanvasQuit.SetActive (false);
	}
	// Use this for initialization
	void Start ()
	{
		if (kasusNomor == 2 || kasusNomor == 4 || kasusNomor == 6 ||kasusNomor == 8 ||kasusNomor == 10)
		{
			kanvasQuit.SetActive(true);
		}
	}
}
