/*
 * Weapon button with a 28 second cooldown. While charging, it tints itself and the ballui sprite
 * grey. Once ready, both turn white, and a click replaces the Player with a new pBazooka at
 * posplayer holding 3 ammo.
 */
using UnityEngine;

public class bazooka : MonoBehaviour {
	public GameObject pBazooka;
	float time;
	void Update(){
		time += 1 * Time.deltaTime;
		// Grey is applied every frame before the check, so white holds only while time exceeds 28.
		gameObject.GetComponent<SpriteRenderer> ().color = new Color (0.5f,0.5f,0.5f,1);
		GameObject.Find ("ballui").GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
		if (time > 28) {
			gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("ballui").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		}
	}
	void OnMouseDown(){
		if (time > 28) {
			GameObject posplayer = GameObject.Find ("posplayer");
			GameObject playerOld = GameObject.FindWithTag ("Player");
			Destroy (playerOld.gameObject);
			// The old Player is destroyed at the end of this frame, so the new one takes over the
			// tag from then on.
			Instantiate (pBazooka, posplayer.transform.position, transform.rotation);
			GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo = 3;
			GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().maxAmmo = 3;
			time = 0;
		}
	}
}
