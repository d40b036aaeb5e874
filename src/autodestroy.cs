using UnityEngine;

public class autodestroy : MonoBehaviour {
	float tempo;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	tempo +=1*Time.deltaTime;
		// Removes the object about 0.35 seconds after it appears.
		if (tempo > 0.35f) {
			Destroy (gameObject);
		}
	}
}
