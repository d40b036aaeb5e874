using UnityEngine;

/// <summary>
/// Holds no logic; it only serves as a component to attach.
/// </summary>
public class bgScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
