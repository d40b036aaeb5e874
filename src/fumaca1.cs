/*
 * A smoke puff that grows by 1 scale unit per second, fades at 0.8 alpha per second (invisible by
 * 1.25 s) and is destroyed after 2 s.
 */
using UnityEngine;

public class fumaca1 : MonoBehaviour {
	public float a;
	public float t;
	void Start () {
		a = 1;
	}
	void Update () {
		t += 1 * Time.deltaTime;
		if(t > 2){
			Destroy(gameObject);	}
		transform.localScale = new Vector3(transform.localScale.x + 1 * Time.deltaTime, transform.localScale.y + 1 * Time.deltaTime, 1);
		a -= 0.8f * Time.deltaTime;
		gameObject.GetComponent<SpriteRenderer>().color = new Color(0.543f, 0.414f, 0.115f, a);
	}
}
