/*
 * Weapon button with a 15 second cooldown. It tints itself and ballui grey while charging and
 * white once ready. A click then replaces the Player with a new pshotugun at posplayer holding 8
 * ammo and restarts the timer.
 */
using UnityEngine;

public class shotgun : MonoBehaviour {
	public GameObject pshotugun;
	float time;
	// Update is called once per frame
	void Update () {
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
			// The spawn position comes from the object named posplayer, while the ammo is written
			// to the pinfo on the object tagged posplayer.
			GameObject posplayer = GameObject.Find ("posplayer");
			GameObject playerOld = GameObject.FindWithTag ("Player");
			Destroy (playerOld.gameObject);
			Instantiate (pshotugun, posplayer.transform.position, transform.rotation);
			GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo = 8;
			GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().maxAmmo = 8;
			time = 0;
		}
	}
}
