/*
 * Each frame after 1.3 s, sudutNye drops 1.2 degrees and is applied as an absolute rotation. The
 * >= test allows overshoot, so a run from 10 toward 0 ends at -0.8.
 */
using UnityEngine;

public class MakingSatu : MonoBehaviour {

	public int muterXx;
	public int muterYy;
	public float sudutNye;
	public int bataSudut;

	float waktuSatu = 1.3f;
	
	void Update () {

		waktuSatu -= Time.deltaTime;

		if (waktuSatu <= 0f && sudutNye >= bataSudut) {
			sudutNye -= 1.2f;
			transform.rotation = Quaternion.AngleAxis (sudutNye, new Vector3 (muterXx, muterYy, 0));
		}

	}
}
