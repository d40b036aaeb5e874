/*
 * Each click toggles the object named ClaymoreExist, which starts hidden, and reactivates the 21
 * scene objects bg (0) to bg (20). Start must look them all up while they are still active,
 * because GameObject.Find returns only active objects. It also reads the stored claymore count.
 */
using UnityEngine;

public class claymore : MonoBehaviour {
	public GameObject clay;
	public GameObject bg0;
	public GameObject bg1;
	public GameObject bg2;
	public GameObject bg3;
	public GameObject bg4;
	public GameObject bg5;
	public GameObject bg6;
	public GameObject bg7;
	public GameObject bg8;
	public GameObject bg9;
	public GameObject bg10;
	public GameObject bg11;
	public GameObject bg12;
	public GameObject bg13;
	public GameObject bg14;
	public GameObject bg15;
	public GameObject bg16;
	public GameObject bg17;
	public GameObject bg18;
	public GameObject bg19;
	public GameObject bg20;
	/// <summary>
	/// Tracks whether ClaymoreExist is shown; it starts false to match the hide in Start.
	/// </summary>
	public bool act;
	/// <summary>
	/// Read from the PlayerPrefs key claymore, which gives 0 if the key was never saved.
	/// </summary>
	public int claymoreQtn;
	// Use this for initialization
	void Start () {
		clay = GameObject.Find ("ClaymoreExist");
		bg0 = GameObject.Find("bg (0)");
		bg1 = GameObject.Find("bg (1)");
		bg2 = GameObject.Find("bg (2)");
		bg3 = GameObject.Find("bg (3)");
		bg4 = GameObject.Find("bg (4)");
		bg5 = GameObject.Find("bg (5)");
		bg6 = GameObject.Find("bg (6)");
		bg7 = GameObject.Find("bg (7)");
		bg8 = GameObject.Find("bg (8)");
		bg9 = GameObject.Find("bg (9)");
		bg10 = GameObject.Find("bg (10)");
		bg11 = GameObject.Find("bg (11)");
		bg12 = GameObject.Find("bg (12)");
		bg13 = GameObject.Find("bg (13)");
		bg14 = GameObject.Find("bg (14)");
		bg15 = GameObject.Find("bg (15)");
		bg16 = GameObject.Find("bg (16)");
		bg17 = GameObject.Find("bg (17)");
		bg18 = GameObject.Find("bg (18)");
		bg19 = GameObject.Find("bg (19)");
		bg20 = GameObject.Find("bg (20)");
		// Hidden only after its lookup, since Find cannot locate it once it is inactive.
		clay.SetActive (false);
		LoadItems ();
	}
	void LoadItems(){
		claymoreQtn = PlayerPrefs.GetInt ("claymore");
	}
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Reactivating every bg slot brings back any slot that localdinamite hid beneath a placed
	/// bomb.
	/// </summary>
	void OnMouseDown(){
		bg0.SetActive (true);
		bg1.SetActive (true);
		bg2.SetActive (true);
		bg3.SetActive (true);
		bg4.SetActive (true);
		bg5.SetActive (true);
		bg6.SetActive (true);
		bg7.SetActive (true);
		bg8.SetActive (true);
		bg9.SetActive (true);
		bg10.SetActive (true);
		bg11.SetActive (true);
		bg12.SetActive (true);
		bg13.SetActive (true);
		bg14.SetActive (true);
		bg15.SetActive (true);
		bg16.SetActive (true);
		bg17.SetActive (true);
		bg18.SetActive (true);
		bg19.SetActive (true);
		bg20.SetActive (true);
		// Alternates on each click: the first shows ClaymoreExist, the second hides it, and so on.
		if (act == false) {
			clay.SetActive (true);
			act = true;
		} else if (act == true) {
			clay.SetActive (false);
			act = false;
		}
	}
}
