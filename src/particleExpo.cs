/*
 * Animates an explosion particle that lives 1.4 seconds. For the first 0.3 seconds it grows and
 * drifts slowly, then it shrinks and moves faster until it is destroyed.
 */
using UnityEngine;

public class particleExpo : MonoBehaviour {

	public float timer;
	public float RandomT;
	// Use this for initialization
	void Start () {
		// particleLaranja gets a small 0.2 to 0.3 bonus, and other particles get 1 to 2, which
		// makes them grow and shrink faster.
		if (gameObject.name == "particleLaranja") {
			RandomT = Random.Range (0.2f, 0.3f);
		} else {
			RandomT = Random.Range (1f, 2f);
		}
	}
	// Update is called once per frame
	void Update () {
		timer+=1*Time.deltaTime;
		if (timer > 0 && timer < 0.3f) {
			transform.localScale +=  new Vector3((RandomT + 4) *Time.deltaTime, (RandomT + 4) *Time.deltaTime,0);
			transform.Translate (0.5f * Time.deltaTime, 0, 0);
		}
		// The destroy at 1.4 comes first, so the bound of 5 is never reached. Shrinking stops once
		// either scale component drops below 0.
		if (timer > 0.3f && timer < 5) {
			if (transform.localScale.x >= 0 && transform.localScale.y >= 0) {
				transform.localScale += new Vector3 (-(RandomT + 2) * Time.deltaTime, -(RandomT + 2) * Time.deltaTime, 0);
				transform.Translate (2f * Time.deltaTime, 0, 0);
			}
		}
		if (timer > 1.4f) {
			Destroy (gameObject);
		}
	}
}
