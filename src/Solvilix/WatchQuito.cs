using UnityEngine;

public class WatchQuito : MonoBehaviour
{
	public GameObject kanvasQuit;
	private int nilaiGanti;
	void Awake(){
		nilaiGanti = PlayerPrefs.GetInt("Kasuslo");
		kanvasQuit.SetActive (false);
	}
	// Use this for initialization
	void Start ()
	{
		if (nilaiGanti == 2 || nilaiGanti == 4 || nilaiGanti == 6 ||nilaiGanti == 8 ||nilaiGanti == 10)
		{
			kanvasQuit.SetActive(true);
		}
	}
}
