/*
 * Spawns a one-off burst on the first Update. It scatters fumaca and fumaca2 smoke within 1 unit
 * of this position, and for each explosion count it creates one explosionAudio at the centre plus
 * one explo within 1.2 units.
 */
using UnityEngine;

public class explosion : MonoBehaviour {
	public int minimoExpo;
	public int minimoFumaca;
	public int minimoFumaca2;
	public GameObject explo;
	public GameObject fumaca;
	public GameObject fumaca2;
	public GameObject explosionAudio;
	public bool explodir;
	
	// Use this for initialization
	void Start () {
		explodir = true;
		// Integer Random.Range excludes its maximum, so the counts run from 5 to 9, from 4 to 7
		// and from 5 to 6.
		minimoExpo = Random.Range (5,10);
		minimoFumaca = Random.Range (4,8);
		minimoFumaca2 = Random.Range (5,7);
	}
	
	// Update is called once per frame
	void Update () {
		if (explodir) {
			for (int i = 0; i < minimoFumaca; i++) {
				Instantiate(fumaca, new Vector2(Random.Range(transform.position.x -1,transform.position.x +1),Random.Range(transform.position.y -1,transform.position.y +1)),transform.rotation);
			}
			for (int i = 0; i < minimoFumaca2; i++) {
				Instantiate(fumaca2, new Vector2(Random.Range(transform.position.x -1,transform.position.x +1),Random.Range(transform.position.y -1,transform.position.y +1)),transform.rotation);
			}
			for (int i = 0; i < minimoExpo; i++) {
				Instantiate(explosionAudio,transform.position,transform.rotation);
					Instantiate (explo ,new Vector2(Random.Range(transform.position.x - 1.2f,transform.position.x + 1.2f),Random.Range(transform.position.y - 1.2f,transform.position.y + 1.2f)),transform.rotation);
			}
			// Cleared after the burst so that later frames spawn nothing more.
			explodir = false;
		} 
	}
}
