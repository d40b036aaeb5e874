using UnityEngine;

public class distance : MonoBehaviour {
	public float dist;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Recomputed every frame and throws if no object is tagged "Player".
	dist = Vector3.Distance (GameObject.FindWithTag ("Player").transform.position, transform.position);
	}
}
