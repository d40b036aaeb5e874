/*
 * A smoke column that narrows by 1 per second in x, stretches by 1.5 per second in y, fades out by
 * 1.25 s and is destroyed after 5 s.
 */
using UnityEngine;

public class fumaca1r : MonoBehaviour {
	public float a;
	public float t;
	void Start () {
		a = 1;
	}
	void Update () {
		t += 1 * Time.deltaTime;
		if(t > 5){
			Destroy(gameObject);	}
		transform.localScale = new Vector3(transform.localScale.x - 1 * Time.deltaTime, transform.localScale.y + 1.5f * Time.deltaTime, 1);
		a -= 0.8f * Time.deltaTime;
		gameObject.GetComponent<SpriteRenderer>().color = new Color(0.543f, 0.414f, 0.115f, a);
	}
}
