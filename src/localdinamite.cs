/*
 * Drives placed explosives. The object named dinamite spins 20 degrees per frame. Any other object
 * hides the bg (i) slot at exactly its position and shows the rest, and a claymoreBomb clone
 * shrinks the higher it sits. Touching an enemy spawns explosao and removes the bomb.
 */
using UnityEngine;

public class localdinamite : MonoBehaviour {
	public GameObject explosao;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.name == "dinamite") {
			transform.Rotate (0, 0, -20);
		}
		if (gameObject.name != "dinamite") {
			for(int i = 0; i < 21; i++){
				// Find skips inactive objects, so a slot hidden here is not found on later frames
				// and stays hidden until something else reactivates it.
				if (GameObject.Find ("bg ("+i+")") != null) {
					if (GameObject.Find ("bg ("+i+")").transform.position == transform.position) {
						GameObject.Find ("bg ("+i+")").SetActive (false);
					} else {
						GameObject.Find ("bg ("+i+")").SetActive (true);
					}
				}
			}
		}
		// A y between 1.5 and 2, or between 2.5 and 3, leaves the scale as it was.
		if (gameObject.name == "claymoreBomb(Clone)") {
			if (transform.position.y <= 1.5f) {
				transform.localScale = new Vector3 (0.26f, 0.26f, 0f);
			} else if (transform.position.y >= 2f && transform.position.y < 2.5f) {
				transform.localScale = new Vector3 (0.22f, 0.22f, 0f);	
			} else if (transform.position.y >= 3f) {
				transform.localScale = new Vector3 (0.18f, 0.18f, 0f);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "enemy") {
			Instantiate(explosao,transform.position,transform.rotation);
			Destroy (gameObject);
		}
	}
}
