using UnityEngine;

/// <summary>
/// A clickable pause icon; OnMouseDown needs a collider on this object.
/// </summary>
public class pause : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnMouseDown()
	{
		// Asks the "midia" object's pauseplay to swap icons, then freezes game time.
		GameObject.Find("midia").GetComponent<pauseplay>().pp = true;
		Time.timeScale = 0;
	}
}
