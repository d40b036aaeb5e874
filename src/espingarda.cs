/*
 * Weapon button with a 10 second cooldown. It greys itself and ballui while charging and whitens
 * both once ready. A click then swaps the Player for a new pespingarda at posplayer with 5 ammo.
 */
using UnityEngine;

public class espingarda : MonoBehaviour {
	public GameObject pespingarda;
	/// <summary>
	/// Because the field is public, a value set in the Inspector replaces this 0 and shortens the
	/// first cooldown.
	/// </summary>
	public float time = 0;
	void Update(){
		time += 1 * Time.deltaTime;
		gameObject.GetComponent<SpriteRenderer> ().color = new Color (0.5f,0.5f,0.5f,1);
		GameObject.Find ("ballui").GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.5f, 0.5f, 1);
		if (time > 10) {
			gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("ballui").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		}
	}
	void OnMouseDown(){
		if (time > 10) {
			GameObject posplayer = GameObject.Find ("posplayer");
			GameObject playerOld = GameObject.FindWithTag ("Player");
			Destroy (playerOld.gameObject);
			Instantiate (pespingarda, posplayer.transform.position, transform.rotation);
			// The pinfo component on the object tagged posplayer holds the ammo counts, and both
			// are reset to the weapon's capacity.
			GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo = 5;
			GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().maxAmmo = 5;
			time = 0;
		}
	}
}
