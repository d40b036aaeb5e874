/*
 * A smoke puff that grows by 1 scale unit per second and drifts 0.5 units per second along local x
 * while fading at 0.8 alpha per second. It is destroyed once its timer passes 1 s, so it lives
 * about one second.
 */
using UnityEngine;

public class fumaca2 : MonoBehaviour {
	public float timer;
	public float a;
	public float t;
	void Start () {
		a = 1;
	}
	void Update () {
		timer += 1 * Time.deltaTime;
		if(timer > 0f && timer < 1f){
			transform.localScale += new Vector3(1 * Time.deltaTime, 1 * Time.deltaTime, 0);
			transform.Translate(0.5f * Time.deltaTime, 0, 0);
		}
		if(timer > 1f && timer < 5f){
		if(transform.localScale.x >= 0 ){
				if( transform.localScale.y >= 0){
				transform.localScale += new Vector3(-0.5f * Time.deltaTime, -0.5f * Time.deltaTime, 0);
				transform.Translate(2 * Time.deltaTime, 0,0);
				}
			}
		}
		if (timer > 1){
			Destroy(gameObject);
		}
		a -= 0.8f * Time.deltaTime;
		gameObject.GetComponent<SpriteRenderer>().color = new Color(0.543f, 0.414f, 0.115f, a);
	}
}
