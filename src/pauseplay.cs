/*
 * Swaps a spawned pause object for a play object and back whenever another script sets pp. The
 * control field tracks which one was spawned last: 1 for pause, 0 for play.
 */
using UnityEngine;

public class pauseplay : MonoBehaviour 
{
	public GameObject pause;
	public GameObject play;
	public bool pp;
	public int control;

	// Use this for initialization
	void Start () 
	{ 
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(pp == true && control == 0)
		{
			// Clearing pp here stops the second block from undoing this swap in the same Update.
			pp = false;
			
			if(GameObject.Find("play(Clone)"))
			{
				Destroy(GameObject.Find("play(Clone)"));
			}
			
			Instantiate(pause,this.transform.position,this.transform.rotation);
			
			control = 1;
		}
		
		if(pp == true && control == 1)
		{
			pp = false;
			
			if(GameObject.Find("pause(Clone)"))
			{
				Destroy(GameObject.Find("pause(Clone)"));
			}
			Instantiate(play,this.transform.position,this.transform.rotation);
			
			control = 0;
		}
	}
}
