/*
 * Weapon button with a 15 second cooldown. It greys itself and ballui while charging and turns
 * both white when ready. A click then swaps the Player for a new ppistol at posplayer with 10
 * ammo.
 */
using UnityEngine;

public class pistol : MonoBehaviour {
	public GameObject ppistol;
	float time;
	void Update(){
		time += 1 * Time.deltaTime;
		gameObject.GetComponent<SpriteRenderer> ().color = new Color (0.5f,0.5f,0.5f,1);
		GameObject.Find ("ballui").GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
		if (time > 15) {
			gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("ballui").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		}
	}
	void OnMouseDown(){
		if (time > 15) {
			GameObject posplayer = GameObject.Find ("posplayer");
			GameObject playerOld = GameObject.FindWithTag ("Player");
			// Destroy takes effect at the end of the frame, so the old and new Player briefly
			// coexist until then.
			Destroy (playerOld.gameObject);
			Instantiate (ppistol, posplayer.transform.position, transform.rotation);
			GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo = 10;
			GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().maxAmmo = 10;
			time = 0;
		}
	}
}
