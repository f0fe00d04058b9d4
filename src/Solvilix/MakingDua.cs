/*
 * After 1.8 s, each fixed step cuts sudutNyeDua by 1 degree and applies it as an absolute rotation
 * about (muterXxDua, muterYyDua, 0). This continues until the angle reaches bataSudutDua, so going
 * from 90 to 0 takes 90 steps.
 */
using UnityEngine;

public class MakingDua : MonoBehaviour {

	public int muterXxDua;
	public int muterYyDua;
	public float sudutNyeDua;
	public int bataSudutDua;

	float waktuSatuDua = 1.8f;

	void Update () {

	}

	void FixedUpdate () {

		waktuSatuDua -= Time.deltaTime;

		if (waktuSatuDua <= 0f && sudutNyeDua > bataSudutDua) {
			sudutNyeDua -= 1f;
			transform.rotation = Quaternion.AngleAxis (sudutNyeDua, new Vector3 (muterXxDua, muterYyDua, 0));
		}
	}

}
