using UnityEngine;
using UnityEngine.UI;

public class AngkaKasusKe : MonoBehaviour {

	public Text angkaGantiGambar;
	int leveLe = 1;

	void Start () {
		leveLe = PlayerPrefs.GetInt("Kasuslo");
		angkaGantiGambar.text = leveLe.ToString();
	}
	

}
