/*
 * Each frame this copies the player's stats from the pinfo component on the object tagged
 * posplayer, refills ammo over time, advances a fire timer and updates the health bar. It also
 * draws an ammo row with immediate-mode GUI, sized by screen width. Hits from enemy bullets and
 * boss balls subtract random damage from pinfo's life; life at or below zero loads the menu scene
 * and destroys this object. pinfo holds the values that change, and most fields here are per-frame
 * copies. The exception is firetime, which accumulates.
 */
using UnityEngine;
using UnityEngine.UI;

public class player : MonoBehaviour {
	public Vector3 playerpos;
	public float playerLife;
	public float maxlife;
	public Image hp;
	public int ammo;
	public int maxAmmo;
	public int gold;
	/// <summary>
	/// Seconds elapsed since the last ammo refill.
	/// </summary>
	public float tempo;
	/// <summary>
	/// Grows every frame by pinfo.pfiretime, plus a per-second rate while below 1.5. This class
	/// never lowers it.
	/// </summary>
	public float firetime;
	public float mtr;
	public Texture bullet;
	public Texture bulletbg;
	public Texture goldCoin;
	public Texture bgCoin;
	public int minAttack;
	public int maxAttack;
	private GameObject pinfoplayer;
	
	void Start(){
		// Overrides whatever the inspector set: max life 100 and an attack range of 8 to 20.
		maxlife = 100;
		minAttack = 8;
		maxAttack = 20;
		hp = GameObject.Find("hp").GetComponent<Image>();
	}
	
	void Update () {
		// Looked up again every frame, so the posplayer object can be replaced between frames.
		pinfoplayer = GameObject.FindWithTag("posplayer");
		maxAmmo = pinfoplayer.GetComponent<pinfo>().maxAmmo;
		ammo = pinfoplayer.GetComponent<pinfo>().ammo;
		mtr = pinfoplayer.GetComponent<pinfo>().mtr;
		playerLife = pinfoplayer.GetComponent<pinfo>().life;
		gold = pinfoplayer.GetComponent<pinfo>().gold;
		// Adds pinfo's value rather than copying it, unlike the fields above.
		firetime += pinfoplayer.GetComponent<pinfo>().pfiretime;
		playerpos = transform.position;
		// Divides by a literal 100, not maxlife; life 75 gives a fill of 0.75.
		hp.fillAmount = playerLife/100;	
		// While below max, one round is added every 1.5 + mtr seconds; with mtr 0.5 that is every
		// 2 s. The increment goes to pinfo, and the local copy catches up on the next frame.
		if(ammo < maxAmmo){
			tempo += 1 * Time.deltaTime;
			if(tempo >=  1.5f + mtr){
				GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo++;
			tempo = 0;
			}
		}
		
		// Below 1.5, firetime grows at 2 per second if an object named pistola exists and at 1 per
		// second otherwise. The pistola check runs first, so it wins if several weapons are
		// present.
		if(ammo >= 0 && firetime < 1.5f){
			if(GameObject.Find("pistola")){
				firetime += 2 * Time.deltaTime;
			}else if(GameObject.Find("shotgun")){
				firetime += 1 * Time.deltaTime;
			}else if(GameObject.Find("espingarda")){
				firetime += 1 * Time.deltaTime;
			}else{
				firetime += 1 * Time.deltaTime;
			}
		}
		
		// Reads life directly from pinfo, so a hit earlier in this frame is seen here.
		if(pinfoplayer.GetComponent<pinfo>().life <= 0)
		{
			Application.LoadLevel("menu");
			Destroy(this.gameObject);
		}
	}
		
	void OnGUI()
    {
        DrawTextures();
    }
	
	private void DrawTextures()
    {
        GUI.depth = 5;
        GUIStyle myLabelStyle = new GUIStyle();
        myLabelStyle.normal.textColor = Color.white;
		
		// Four width bands set slot spacing, size and offset from screen centre, with narrower
		// slots when maxAmmo is 30 or more. maxAmmo background slots are drawn first, then ammo
		// bullets over the first of them. For example, at width 1280 with maxAmmo 10, slots sit 40
		// px apart starting at x = 390. Widths below 280 draw nothing.
		if(Screen.width >= 1100)
		{
			if(maxAmmo >= 30){
				for(int i = 0; i < maxAmmo; i++){
					GUI.DrawTexture(new Rect( (i * 15) + Screen.width / 2 - 250, 190, 15,45), bulletbg);
				}
				for(int i = 0; i < ammo; i++){
					GUI.DrawTexture(new Rect( (i * 15) + Screen.width / 2 - 250, 190, 15,45), bullet);
				}
			}else{
				for(int i = 0; i < maxAmmo; i++){
					GUI.DrawTexture(new Rect( (i * 40) + Screen.width / 2 - 250, 170, 35,75), bulletbg);
				}
				for(int i = 0; i < ammo; i++){
					GUI.DrawTexture(new Rect( (i * 40) + Screen.width / 2 - 250, 170, 35,75), bullet);
				}
			}
		}
		else if(Screen.width >= 900 && Screen.width < 1100)
		{
			if(maxAmmo >= 30){
				for(int i = 0; i < maxAmmo; i++){
					GUI.DrawTexture(new Rect( (i * 15) + Screen.width / 2 - 210, 160, 13,40), bulletbg);
				}
				for(int i = 0; i < ammo; i++){
					GUI.DrawTexture(new Rect( (i * 15) + Screen.width / 2 - 210, 160, 13,40), bullet);
				}
			}else{
				for(int i = 0; i < maxAmmo; i++){
					GUI.DrawTexture(new Rect( (i * 40) + Screen.width / 2 - 210, 140, 33,70), bulletbg);
				}
				for(int i = 0; i < ammo; i++){
					GUI.DrawTexture(new Rect( (i * 40) + Screen.width / 2 - 210, 140, 33,70), bullet);
				}
			}
		}
		else if(Screen.width < 900 && Screen.width >= 700)
		{
			if(maxAmmo >= 30){
				for(int i = 0; i < maxAmmo; i++){
					GUI.DrawTexture(new Rect( (i * 10) + Screen.width / 2 - 160, 140, 10,33), bulletbg);
				}
				for(int i = 0; i < ammo; i++){
					GUI.DrawTexture(new Rect( (i * 10) + Screen.width / 2 - 160, 140, 10,33), bullet);
				}
			}else{
				for(int i = 0; i < maxAmmo; i++){
					GUI.DrawTexture(new Rect( (i * 30)+  Screen.width / 2 - 160, 120, 30,63), bulletbg);
				}
				for(int i = 0; i < ammo; i++){
					GUI.DrawTexture(new Rect( (i * 30)+  Screen.width / 2 - 160, 120, 30,63), bullet);
				}
			}
		}
		else if(Screen.width < 700 && Screen.width >= 280)
		{
			if(maxAmmo >= 30){
				for(int i = 0; i < maxAmmo; i++){
					GUI.DrawTexture(new Rect( (i * 7) + Screen.width / 2 - 100, 100, 5,15), bulletbg);
				}
				for(int i = 0; i < ammo; i++){
					GUI.DrawTexture(new Rect( (i * 7) + Screen.width / 2 - 100, 100, 5,15), bullet);
				}
			}else{
				for(int i = 0; i < maxAmmo; i++){
					GUI.DrawTexture(new Rect( (i * 10) + Screen.width / 2 - 100, 80, 10,25), bulletbg);
				}
				for(int i = 0; i < ammo; i++){
					GUI.DrawTexture(new Rect( (i * 10) + Screen.width / 2 - 100, 80, 10,25), bullet);
				}
			}
		}
	}
		

	/// <summary>
	/// int Random.Range excludes its maximum, so balaEnemy deals 1 or 2 damage and bossball deals
	/// 20 to 39.
	/// </summary>
	void OnTriggerEnter2D (Collider2D coll)
	{
		if(coll.gameObject.tag == "balaEnemy")
		{
			var dmg = Random.Range(1,3);
			GameObject.FindWithTag("posplayer").GetComponent<pinfo>().life -= dmg;
		}
		if(coll.gameObject.tag == "bossball")
		{
			var dmg = Random.Range(20,40);
			GameObject.FindWithTag("posplayer").GetComponent<pinfo>().life -= dmg;
		}
	}
}
