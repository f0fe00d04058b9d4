/*
 * Shows the PlayerPrefs Kasuslo value in a UI Text once, at Start, and does not refresh it
 * afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class AngkaKasusKe : MonoBehaviour {

	public Text angkaGantiGambar;
	int kasusNomor = 1;

	void Start () {
		kasusNomor = PlayerPrefs.GetInt("Kasuslo");
		angkaGantiGambar.text = kasusNomor.ToString();
	}
	

}
