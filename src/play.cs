using UnityEngine;

/// <summary>
/// A clickable play icon; it needs a collider for OnMouseDown.
/// </summary>
public class play : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnMouseDown()
	{
		// Asks pauseplay to swap icons, then sets time back to normal speed.
		GameObject.Find("midia").GetComponent<pauseplay>().pp = true;
		Time.timeScale = 1;
	}
}
