using UnityEngine;

public class fire : MonoBehaviour {
	public GameObject fireP;
	public float timer;
	public bool fireTrue;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		if (fireTrue == true) {
			
			// Spawns one fireP every frame while fireTrue is set; fireobj clears the flag.
			Instantiate (fireP,transform.position,transform.rotation);
		}
	}
}
