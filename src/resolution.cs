/*
 * Sets the font sizes of the shop's text fields each frame from the screen width, using the same
 * four width bands as the player's ammo display; below 280 pixels nothing is changed.
 */
using UnityEngine.UI;
using UnityEngine;

public class resolution : MonoBehaviour {
	public Text totalgoldtxt;
	public Text buytxt;
	public Text desctxt;
	public Text nometxt;
	public Text precotxt;
	public Text menutxt;
	public RectTransform slcit;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Bands are checked from widest down. Only the narrowest band also resizes slcit to 50 by
		// 66.4 and sets menutxt's font, so the wider bands leave those two at whatever they
		// already hold.
		if(Screen.width >= 1100)
		{
			totalgoldtxt.GetComponent<Text>().fontSize = 50;
			buytxt.GetComponent<Text>().fontSize = 35;
			desctxt.GetComponent<Text>().fontSize = 44;
			nometxt.GetComponent<Text>().fontSize = 50;
			precotxt.GetComponent<Text>().fontSize = 44;
		}
		else if(Screen.width >= 900 && Screen.width < 1100)
		{
			totalgoldtxt.GetComponent<Text>().fontSize = 40;
			buytxt.GetComponent<Text>().fontSize = 34;
			desctxt.GetComponent<Text>().fontSize = 36;
			nometxt.GetComponent<Text>().fontSize = 38;
			precotxt.GetComponent<Text>().fontSize = 34;
		}
		else if(Screen.width < 900 && Screen.width >= 700)
		{
			totalgoldtxt.GetComponent<Text>().fontSize = 30;
			buytxt.GetComponent<Text>().fontSize = 28;
			desctxt.GetComponent<Text>().fontSize = 31;
			nometxt.GetComponent<Text>().fontSize = 30;
			precotxt.GetComponent<Text>().fontSize = 28;
		}
		else if(Screen.width < 700 && Screen.width >= 280)
		{
			totalgoldtxt.GetComponent<Text>().fontSize = 20;
			buytxt.GetComponent<Text>().fontSize = 18;
			desctxt.GetComponent<Text>().fontSize = 18;
			nometxt.GetComponent<Text>().fontSize = 20;
			precotxt.GetComponent<Text>().fontSize = 18;
			slcit.sizeDelta = new Vector2(50, 66.4f);
			menutxt.GetComponent<Text>().fontSize = 22;
		}
	}
}
