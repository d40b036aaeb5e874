/*
 * Flies like the shotgun bullet, aimed from the weapon-tagged object with up to 15 degrees of
 * random spread when a shotgun object exists. It moves at 45 to 59 units per second, re-rolled
 * each frame, and expires after two seconds.
 */
using UnityEngine;

public class missel : MonoBehaviour {
	float tempo;
	public GameObject explosao;
	// Use this for initialization
	void Start () {
		if (GameObject.Find ("shotgun") != null) {
			transform.localEulerAngles = new Vector3 (GameObject.FindWithTag ("weapon").transform.rotation.x, GameObject.FindWithTag ("weapon").transform.rotation.y, Random.Range (GameObject.FindWithTag ("weapon").transform.localEulerAngles.z - 15, GameObject.FindWithTag ("weapon").transform.localEulerAngles.z + 15));
		} else {
			transform.localEulerAngles = GameObject.FindWithTag ("weapon").transform.localEulerAngles;
		}
	}
	// Update is called once per frame
	void Update () {
		transform.Translate (Random.Range(45,60) * Time.deltaTime, 0 , 0);
		tempo+=1*Time.deltaTime;
		if (tempo > 2) {
			Destroy (gameObject);
		}
	}
	/// <summary>
	/// Only a hit on an enemy or boss leaves an explosao at its position; the two second timeout
	/// removes it without one.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "enemy"||col.gameObject.tag == "boss") {
			Instantiate(explosao,transform.position,transform.rotation);
			Destroy (gameObject);
		}
	}
}
