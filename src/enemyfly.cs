/*
 * Drives one ground enemy that walks left toward the player, keeps a health bar over its head and
 * drains the player's life while in range. Update reads the player's position from the "Player"
 * object, moves and layers the sprite, and on death pays out gold, saves it and tears down the
 * enemy and its bars. OnMouseOver turns a held left click on the enemy into a shot: it picks the
 * equipped weapon by which named object exists, aims the "head" and weapon at this enemy, spends
 * one ammo and spawns bullets or missiles. OnTriggerEnter2D subtracts damage when those
 * projectiles hit.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemyfly : MonoBehaviour {

	public float life;
	public float lifemax;
	public float speed;
	public Rigidbody2D rb;
	public Vector3 mypos;
	public Vector3 posplayer;
	public Image hp;
	public Image hpbar;

	public Animator anim;

	public GameObject player;
	public GameObject bala;
	public GameObject missel;

	public GameObject weapon;
	public GameObject shotg;
	public GameObject bazo;

	public GameObject audio;

	public GameObject pistol;
	public GameObject espingarda;
	public GameObject shotgun;
	public GameObject m16;
	public GameObject ak47;

	

	void Start () {

		rb = GetComponent<Rigidbody2D> ();
		anim = gameObject.GetComponent<Animator> ();

		life = 50;
		lifemax = 50;

		// The bars are shrunk to zero, moved under "Canvas" and then scaled to 1.44, so they
		// follow canvas space rather than the enemy's transform.
		hpbar.rectTransform.localScale = new Vector2 (0, 0);
		hp.rectTransform.localScale = new Vector2 (0, 0);

		hpbar.transform.parent = GameObject.Find ("Canvas").transform;
		hp.transform.parent = GameObject.Find ("Canvas").transform;

		hpbar.rectTransform.localScale = new Vector2 (1.44f, 1.44f);
		hp.rectTransform.localScale = new Vector2 (1.44f, 1.44f);

		// With the bounds given high to low, the speed still falls between -1 and -3, so the
		// horizontal Translate below always moves the enemy left.
		speed = Random.Range (-1f, -3f);
	}

	// Update is called once per frame
	void Update () {

		// The player and the two weapon objects are looked up again each frame, so a weapon swap
		// changes which fire branch OnMouseOver takes.
		player = GameObject.FindWithTag ("Player");

		shotg = GameObject.Find ("shotgun");
		bazo = GameObject.Find ("bazooka");

		mypos = transform.position;

		// The world position is converted to screen pixels so the canvas bars can sit 120 pixels
		// above the enemy.
		Vector3 screenPos = Camera.main.WorldToScreenPoint (transform.position);

		// fillAmount is 0 to 1, for example 30 of 50 life gives 0.6.
		hp.fillAmount = life / lifemax;

		hp.transform.position = new Vector2 (screenPos.x, screenPos.y+120);
		hpbar.transform.position = new Vector2 (screenPos.x, screenPos.y+120);


		posplayer = player.GetComponent<player> ().playerpos;


		// Horizontal chase only runs while the enemy is more than 2 units to the right of the
		// player. It stops once the player is closer or to the right.
		if(mypos.x>posplayer.x+2){
			transform.Translate (new Vector2 (speed * Time.deltaTime, 0));
			anim.SetBool ("run",true);
		}

		// The vertical steps stack: more than 2 units above the player, both this 0.1 and the 0.2
		// below apply, giving 0.3 units per second. Within 2 units only 0.1 applies.
		if(mypos.y>posplayer.y){
			transform.Translate (new Vector2 (0,-0.1f*Time.deltaTime));
			anim.SetBool ("run",true);
		}

		if(mypos.y>posplayer.y+2){
			transform.Translate (new Vector2 (0,-0.2f*Time.deltaTime));
			anim.SetBool ("run",true);
		}

		if(mypos.y<posplayer.y){
			transform.Translate (new Vector2 (0, 0.1f*Time.deltaTime));
			anim.SetBool ("run",true);
		}

		if(mypos.y<posplayer.y-2){
			transform.Translate (new Vector2 (0, 0.2f*Time.deltaTime));
			anim.SetBool ("run",true);
		}

		// In range means within 2.2 units on x or on exactly the same y. This clears "run" even if
		// a move above set it this frame and drains 0.8 life per second from the "posplayer"
		// object's pinfo.
		if(mypos.x<=posplayer.x+2.2f || mypos.y==posplayer.y){

			anim.SetBool ("run",false);

			GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().life -= (0.8f*Time.deltaTime);

		}


		// Sorting order rises with height in bands, so enemies higher on screen draw on top. Below
		// y 2 the order is 6, the same as the 3 to 3.5 band.
		if(transform.position.y<2){
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 6;
		}else if(transform.position.y>=2 && transform.position.y<2.25f){
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 3;
		}else if(transform.position.y>=2.25f && transform.position.y<2.5f){
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 4;
		}else if(transform.position.y>=2.5f && transform.position.y<3f){
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 5;
		}else if(transform.position.y>=3f && transform.position.y<3.5f){
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 6;
		}else if(transform.position.y>=3.5f && transform.position.y<4f){
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 7;
		}else if(transform.position.y>=4f){
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 8;
		}

		// The int overload excludes its max, so the reward is 5 to 19 gold. The new total is
		// written to the "gold" pref at once. The bars must be destroyed by hand because they were
		// moved under Canvas.
		if (life <= 0) {

			int reward = Random.Range (5,20);

			GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().gold += reward;

			PlayerPrefs.SetInt ("gold", GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().gold);

			Instantiate (audio, transform.position, transform.rotation);
			Destroy (this.gameObject);

			Destroy (hp.gameObject);
			Destroy (hpbar.gameObject);
		}

	}








	/// <summary>
	/// Called each frame the cursor is over the enemy's collider. GetKey makes a held button fire
	/// again whenever the player's firetime cooldown passes.
	/// </summary>
	void OnMouseOver () {

		if (Input.GetKey (KeyCode.Mouse0)) {



			// Weapons are checked in a fixed priority: pistola, espingarda, shotgun, AK47, M16,
			// bazooka. The first one found is the one that gets aimed.
			if (GameObject.Find ("pistola") != null) {

				weapon = GameObject.Find ("pistola");

			}else if(GameObject.Find ("espingarda") != null){

				weapon = GameObject.Find ("espingarda");


			}else if(GameObject.Find ("shotgun") != null){

				weapon = GameObject.Find ("shotgun");


			}else if(GameObject.Find ("AK47") != null){

				weapon = GameObject.Find ("AK47");


			}else if(GameObject.Find ("M16") != null){

				weapon = GameObject.Find ("M16");


			}else if(GameObject.Find ("bazooka") != null){

				weapon = GameObject.Find ("bazooka");


			}else {

				weapon = null;
			}

			// The branch depends on the shotgun and bazooka lookups made in Update. If both exist
			// at once, none of the branches fires.
			if (shotg == null && bazo == null) {

				if (GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo > 0) {

					// Normal weapons need firetime above 0.5. A shot costs one ammo.
					if (player.GetComponent<player> ().firetime > 0.5f) {

						GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo -= 1;

						// The head is aimed at this enemy, and its aim flag and target are copied
						// to the chosen weapon.
						GameObject.Find ("head").GetComponent<weapon> ().rotation = true;
						GameObject.Find ("head").GetComponent<weapon> ().inimigo = this.gameObject.transform;

						weapon.GetComponent<weapon> ().rotation = GameObject.Find ("head").GetComponent<weapon> ().rotation;
						weapon.GetComponent<weapon> ().inimigo = GameObject.Find ("head").GetComponent<weapon> ().inimigo;

						if (GameObject.Find ("fire") != null) {
							GameObject.Find ("fire").GetComponent<fire> ().fireTrue = true;
						}
						if (GameObject.Find ("fire1") != null) {
							GameObject.Find ("fire1").GetComponent<fire> ().fireTrue = true;
						}

						// Spawns at the enemy the prefab that matches whichever of these weapons
						// exists.
						if (GameObject.Find ("espingarda")) {
							Instantiate (espingarda, this.transform.position, this.transform.rotation);
						}

						if (GameObject.Find ("pistola")) {
							Instantiate (pistol, this.transform.position, this.transform.rotation);
						}

						if (GameObject.Find ("M16")) {
							Instantiate (m16, this.transform.position, this.transform.rotation);
						}

						if (GameObject.Find ("AK47")) {
							Instantiate (ak47, this.transform.position, this.transform.rotation);
						}


						// One bullet is spawned 1 unit right of and 0.35 above the object tagged
						// "weapon", with its z angle taken from the weapon's local z rotation.
						Instantiate (bala, new Vector3 ((GameObject.FindWithTag ("weapon").transform.position.x + 1), (GameObject.FindWithTag ("weapon").transform.position.y + 0.35f), GameObject.FindWithTag ("weapon").transform.position.z), Quaternion.Euler (GameObject.FindWithTag ("weapon").transform.rotation.x, (GameObject.FindWithTag ("weapon").transform.rotation.y + 0.3f), (GameObject.FindWithTag ("weapon").transform.localEulerAngles.z))); 

						// Resetting firetime restarts the cooldown that every branch checks.
						player.GetComponent<player>().firetime = 0;


					}
				}
			}else if(shotg != null && bazo == null){

				if (GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo > 0) {


					// The shotgun waits 0.7 and spends one ammo for three pellets. Each pellet's z
					// angle is picked within plus or minus 10 degrees of the weapon's angle.
					if (player.GetComponent<player> ().firetime > 0.7f) {


						GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo -= 1;

						GameObject.Find ("head").GetComponent<weapon> ().rotation = true;
						GameObject.Find ("head").GetComponent<weapon> ().inimigo = this.gameObject.transform;

						weapon.GetComponent<weapon> ().rotation = true;
						weapon.GetComponent<weapon> ().inimigo = this.gameObject.transform;


						if (GameObject.Find ("fire") != null) {
							GameObject.Find ("fire").GetComponent<fire> ().fireTrue = true;
						}
						if (GameObject.Find ("fire1") != null) {
							GameObject.Find ("fire1").GetComponent<fire> ().fireTrue = true;
						}

						for (int i = 0; i < 3; i++) {



							if (GameObject.Find ("shotgun")) {
								Instantiate (shotgun, this.transform.position, this.transform.rotation);
							}

							Instantiate (bala, new Vector3 ((GameObject.FindWithTag ("weapon").transform.position.x + 1), (GameObject.FindWithTag ("weapon").transform.position.y), GameObject.FindWithTag ("weapon").transform.position.z), Quaternion.Euler (GameObject.FindWithTag ("weapon").transform.rotation.x, (GameObject.FindWithTag ("weapon").transform.rotation.y + 0.3f), Random.Range ((GameObject.FindWithTag ("weapon").transform.localEulerAngles.z) - 10, (GameObject.FindWithTag ("weapon").transform.localEulerAngles.z) + 10)));
						}


						player.GetComponent<player>().firetime = 0;


					}
				}

			}else if(bazo != null && shotg == null){
					
					// The bazooka also waits 0.7 and spends one ammo, but spawns three missiles at
					// the same position and angle with no spread.
					if (GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo > 0) {

						if (player.GetComponent<player> ().firetime > 0.7f) {

							GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo -= 1;

							GameObject.Find ("head").GetComponent<weapon> ().rotation = true;
							GameObject.Find ("head").GetComponent<weapon> ().inimigo = this.gameObject.transform;

							weapon.GetComponent<weapon> ().rotation = true;
							weapon.GetComponent<weapon> ().inimigo = this.gameObject.transform;


							if (GameObject.Find ("fire") != null) {
								GameObject.Find ("fire").GetComponent<fire> ().fireTrue = true;
							}
							if (GameObject.Find ("fire1") != null) {
								GameObject.Find ("fire1").GetComponent<fire> ().fireTrue = true;
							}

							for (int i = 0; i < 3; i++) {

								Instantiate (missel, new Vector3 ((GameObject.FindWithTag ("weapon").transform.position.x + 1), (GameObject.FindWithTag ("weapon").transform.position.y), GameObject.FindWithTag ("weapon").transform.position.z), Quaternion.Euler (GameObject.FindWithTag ("weapon").transform.rotation.x, (GameObject.FindWithTag ("weapon").transform.rotation.y + 0.3f), (GameObject.FindWithTag ("weapon").transform.localEulerAngles.z))); 

							}


							player.GetComponent<player>().firetime = 0;
						}
					}
			}

		}

	}

	void OnTriggerEnter2D (Collider2D coll) {

		if (coll.gameObject.tag == "bala") {
			
				// The int roll leaves out maxAttack. A hit also resets the player's firetime and
				// nudges the enemy 0.08 to 0.17 units right.
				int attack = Random.Range (this.player.GetComponent<player> ().minAttack, this.player.GetComponent<player> ().maxAttack);


				life -= attack;

				player.GetComponent<player> ().firetime = 0;

				transform.position = new Vector2 (transform.position.x + Random.Range (0.08f, 0.17f), transform.position.y);


		}

		// A bazooka round adds 20 to both damage bounds. For example, min 5 and max 10 roll 25 to
		// 29.
		if (coll.gameObject.tag == "balabazooka") {


			this.player = GameObject.FindWithTag ("Player");

			int attack = Random.Range (this.player.GetComponent<player> ().minAttack+20, this.player.GetComponent<player> ().maxAttack+20);


			life -= attack;

			player.GetComponent<player> ().firetime = 0;

			transform.position = new Vector2 (transform.position.x + Random.Range (0.08f, 0.17f), transform.position.y);


		}

	}
}
