using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds player stats, weapon settings and saved inventory, and shows gold and mine counts on the
/// HUD.
/// </summary>
public class pinfo : MonoBehaviour 
{
		/*config variables*/
	public int gold, ammo, maxAmmo, claybomb, level;
	/// <summary>
	/// mtr and pfiretime are set per weapon below. Start and Update give some weapons different mtr
	/// values.
	/// </summary>
	public float life, mtr, pfiretime;
	
	public bool rotation;
	public GameObject positionRot;
	
		/*save status of items*/
	public int haveEspingarda;	
	
	public int havePistola;
	
	public int haveShotgun;
	
	public int haveM16;
	
	public int haveAK47;
	
	public int haveBazooka;
	
	

		/*texts*/
	public Text goldtxt, claytxt, wave;
	
	// Use this for initialization
	void Start () 
	{
		// These are the defaults used when no known weapon object is found in the scene.
		pfiretime = 0f;
		life = 100f;
		
		
			/*para pistola*/
		if(GameObject.Find("pistola") != null) 
		{
			maxAmmo = 10;
			ammo = 10;
			mtr = -0.1f;
			pfiretime = 0;			
		}
		
			/*para espingarda*/
		if(GameObject.Find("espingarda") != null)
		{
			maxAmmo = 5;
			ammo = 5;
			mtr = 0.1f;
			pfiretime = 0;
		}
		
			/*para shotgun*/
		if(GameObject.Find("shotgun") != null) 
		{
			maxAmmo = 8;
			ammo = 8;
			mtr = 0.5f;
			pfiretime = 0;
		}
		
			/*para AK47*/
		if(GameObject.Find("AK47") != null) 
		{
			maxAmmo = 30;
			ammo = 30;
			mtr = 0.01f;
			// This depends on the first frame's deltaTime. For example, at 60 fps it is 4 × 0.0167
			// ≈ 0.067.
			pfiretime = 4 * Time.deltaTime;
		}
		
			/*para M16*/
		if(GameObject.Find("M16") != null) 
		{
			maxAmmo = 30;
			ammo = 30;
			mtr = 0.01f;
			pfiretime = 4 * Time.deltaTime;
		}
		
			/*para bazooka*/
		if(GameObject.Find("bazooka") != null) 
		{
			maxAmmo = 3;
			ammo = 3;
			mtr = 0.01f;
			pfiretime = -0.4f * Time.deltaTime;
		}
		
		// Runs after the weapon setup. Any key not saved yet reads as 0.
		LoadItems();
	}

	private void LoadItems()
	{		
			/*load player save ammount of itens*/
		claybomb = PlayerPrefs.GetInt("claymore");
		// Keys are case-sensitive. "m16" and "ak47" here are different keys from the scene object
		// names "M16" and "AK47".
		level = PlayerPrefs.GetInt("level");
		gold = PlayerPrefs.GetInt("gold"); //carrega o dinheiro

			/*load itens status*/
		haveEspingarda = PlayerPrefs.GetInt("espingarda");
		havePistola = PlayerPrefs.GetInt("pistola");		
		haveShotgun = PlayerPrefs.GetInt("shotgun");		
		haveM16 = PlayerPrefs.GetInt("m16");		
		haveAK47 = PlayerPrefs.GetInt("ak47");	
		haveBazooka = PlayerPrefs.GetInt("bazooka");	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		/*para pistola*/
		if(GameObject.Find("pistola") != null) //se existir a pistola
		{
			// Each frame re-applies maxAmmo, mtr and pfiretime for the active weapon, but not
			// ammo, so the current ammo count carries over between frames.
			maxAmmo = 10;
			mtr = -0.1f;
			pfiretime = 0;
		}
		
		/*para espingarda*/
		if(GameObject.Find("espingarda") != null) //se existir a espingarda
		{
			maxAmmo = 5;
			mtr = 0;
			pfiretime = 0;
		}
		
		/*para shotgun*/
		if(GameObject.Find("shotgun") != null) //se existir a shotgun
		{
			maxAmmo = 8;
			mtr = 0.3f;
			pfiretime = 0;
		}
		
		/*para AK47*/
		if(GameObject.Find("AK47") != null) //se existir a AK47
		{
			maxAmmo = 30;
			mtr = -0.3f;
			// This follows the current frame time, so the value changes with frame rate.
			pfiretime = 4 * Time.deltaTime;
		}
		
		/*para M16*/
		if(GameObject.Find("M16") != null) //se existir a M16
		{
			maxAmmo = 30;
			mtr = -0.3f;
			pfiretime = 4 * Time.deltaTime;
		}
		
		/*para bazooka*/
		if(GameObject.Find("bazooka") != null) //se existir a bazooka
		{
			maxAmmo = 3;
			mtr = 4;
			pfiretime = -0.4f * Time.deltaTime;
		}
		
		// The HUD shows values loaded at Start; the text updates only if these fields are changed
		// elsewhere.
		claytxt.text = claybomb.ToString();
		goldtxt.text = gold.ToString();
		
		
		
		// Uses the same width bands as the menu, so HUD text scales the same way.
		if(UnityEngine.Screen.width >= 1100)
		{
			claytxt.GetComponent<Text> ().fontSize = 44;
			goldtxt.GetComponent<Text> ().fontSize = 44;
			wave.GetComponent<Text> ().fontSize = 40;
		}
		else if(UnityEngine.Screen.width >= 900 && UnityEngine.Screen.width < 1100)
		{
			claytxt.GetComponent<Text> ().fontSize = 32;
			goldtxt.GetComponent<Text> ().fontSize = 32;
			wave.GetComponent<Text> ().fontSize = 30;
		}
		else if(Screen.width < 900 && Screen.width >= 700)
		{
			claytxt.GetComponent<Text> ().fontSize = 24;
			goldtxt.GetComponent<Text> ().fontSize = 24;
			wave.GetComponent<Text> ().fontSize = 20;
		}
		else if(Screen.width < 700 && Screen.width >= 280)
		{
			claytxt.GetComponent<Text> ().fontSize = 15;
			goldtxt.GetComponent<Text> ().fontSize = 15;
			wave.GetComponent<Text> ().fontSize = 15;
		}
			

	}
}
