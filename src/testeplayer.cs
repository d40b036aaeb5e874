/*
 * Swaps the player for another weapon prefab on keys 1, 2 and 3. Each key destroys the object
 * tagged Player and instantiates the espingarda, pistol or shotgun prefab at this object's
 * position and rotation.
 */
using UnityEngine;

public class testeplayer : MonoBehaviour {
	public GameObject ppistol;
	public GameObject pshotugun;
	public GameObject pespingarda;
	
	void Update () {
		// The three checks are separate ifs rather than else-ifs, so several keys pressed in the
		// same frame are each handled.
		if (Input.GetKeyDown("1")) {
			GameObject playerOld = GameObject.FindWithTag ("Player");
			Destroy(playerOld.gameObject);
			Instantiate (pespingarda, transform.position, transform.rotation);
			
		}if (Input.GetKeyDown("2")) {
			GameObject playerOld = GameObject.FindWithTag ("Player");
			Destroy(playerOld.gameObject);
			Instantiate (ppistol, transform.position, transform.rotation);
		}if (Input.GetKeyDown("3")) {
			GameObject playerOld = GameObject.FindWithTag ("Player");
			Destroy(playerOld.gameObject);
			Instantiate (pshotugun, transform.position, transform.rotation);
		}
	}
}
