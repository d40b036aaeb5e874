/*
 * Moves a thrown object along a timed arc. tempo starts at -1, so it waits one second, then rises,
 * drifts up, dips and finally falls at 8 units per second. The horizontal speed velocidade, used
 * in the first and last phases, comes from the mouse's screen x and is re-read every frame.
 */
using UnityEngine;

public class dinamite : MonoBehaviour {
	float tempo;
	public float addTempo;
	public float velocidade;
	// Use this for initialization
	void Start () {
		tempo = -1;
	}
	// Update is called once per frame
	void Update () {
		// addTempo is added per frame rather than scaled by deltaTime, so it speeds the timeline
		// in proportion to frame count.
		tempo += 1 * Time.deltaTime + addTempo; //esse update acumula 1 a cada segundo que é passado
		if (tempo > 0 && tempo < 1) {
			transform.Translate (velocidade*Time.deltaTime, 4*Time.deltaTime, 0);
		} 
		if (tempo > 1 && tempo < 1.5f) {
			transform.Translate (1*Time.deltaTime, 1*Time.deltaTime, 0);
		}
		if (tempo > 1.5f && tempo < 2) {
			transform.Translate (1*Time.deltaTime, -1*Time.deltaTime, 0);
		}
		if (tempo > 2) {
			transform.Translate (velocidade*Time.deltaTime, -8*Time.deltaTime, 0);
		}
		print (Input.mousePosition);
		// The bands share their edges, so a later test wins: x = 390 gives 1, not 0. Below 300,
		// velocidade keeps its previous value.
		if (Input.mousePosition.x >= 300 && Input.mousePosition.x <= 390) {
			velocidade = 0;
			
		} 
		if(Input.mousePosition.x >= 390 && Input.mousePosition.x <=565){
			velocidade = 1;
		}
		if(Input.mousePosition.x >= 565 && Input.mousePosition.x <=740){
			velocidade = 3;
		}
		if(Input.mousePosition.x >= 740 && Input.mousePosition.x <=935){
			velocidade =5;
		}
		if(Input.mousePosition.x >= 935){
			velocidade =7;
		}
	}
	}
