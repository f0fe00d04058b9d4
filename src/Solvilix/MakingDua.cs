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
			Vector3 theDevil = new Vector3 (muterXxDua, muterYyDua, 0);
			transform.rotation = Quaternion.AngleAxis (sudutNyeDua, theDevil);
		}
	}

}
