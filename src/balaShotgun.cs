/*
 * Moves a bullet along its own x axis and destroys it after two seconds, or as soon as it enters a
 * trigger tagged enemy or boss. Its starting angle is copied from the object tagged weapon.
 */
using UnityEngine;

public class balaShotgun : MonoBehaviour {
	float tempo;

	// Use this for initialization
	void Start () {
// When an object named shotgun exists, z is randomised within 15 degrees either side of the
// weapon's z.
if(GameObject.Find("shotgun")!= null){
	transform.localEulerAngles= new Vector3(GameObject.FindWithTag("weapon").transform.rotation.x, GameObject.FindWithTag("weapon").transform.rotation.y, Random.Range(GameObject.FindWithTag("weapon").transform.localEulerAngles.z-15, GameObject.FindWithTag("weapon").transform.localEulerAngles.z+15));
}else{
		transform.localEulerAngles = GameObject.FindWithTag("weapon").transform.localEulerAngles;
}
		
}
	
	// Update is called once per frame
	void Update () {
		// The speed is re-rolled every frame, from 45 to 59, because integer Random.Range excludes
		// its maximum.
		transform.Translate(Random.Range(45, 60) * Time.deltaTime, 0, 0);
		tempo+=1*Time.deltaTime;
		if(tempo > 2){
			Destroy(gameObject);
		}
	}
	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "enemy"||col.gameObject.tag == "boss") {
			Destroy(gameObject);
		}
	}
}
