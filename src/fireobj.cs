/*
 * Grows a translucent flash by 8 units per second and destroys it after 0.05 seconds. It then
 * clears fireTrue on the fire components of objects named fire and fire1, so they stop spawning
 * flashes.
 */
using UnityEngine;

public class fireobj : MonoBehaviour {

	public float timer;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	timer+=1*Time.deltaTime;
		transform.localScale +=  new Vector3(8*Time.deltaTime, 8*Time.deltaTime,0);
		// Alpha 0.4 is reapplied every frame to the first material only.
		transform.GetComponent<Renderer> ().materials [0].color = new Color (1,1,1, 0.4f);
		if (timer > 0.05f) {
			Destroy (gameObject);
			timer = 0;
			if (GameObject.Find("fire") != null) {
				GameObject.Find ("fire").GetComponent<fire> ().fireTrue = false;
			}
			if (GameObject.Find("fire1") != null) {
				GameObject.Find ("fire1").GetComponent<fire> ().fireTrue = false;
			}
		}
	}
}
