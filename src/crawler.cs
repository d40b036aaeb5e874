/*
 * Drives one enemy that closes in on the player, drains the player's life when near, and can be
 * shot by clicking on it. Each frame Update reads the player's position, moves this object left
 * and vertically toward it, keeps two Canvas health-bar images above its screen position, and sets
 * its draw order from its height. OnMouseOver reads the equipped weapon from named scene objects,
 * spends ammo and spawns projectiles. Projectiles that touch its trigger lower life in
 * OnTriggerEnter2D. Once life reaches zero, Update pays out gold and destroys the enemy and its
 * bars.
 */
using UnityEngine;
using UnityEngine.UI;


public class crawler : MonoBehaviour {

	/// <summary>
	/// Start overwrites both life and lifemax with 50, so inspector values are ignored; their ratio
	/// drives the bar fill.
	/// </summary>
	public float life;
	public float lifemax;
	/// <summary>
	/// Set in Start to a negative value between -5 and -3, so the horizontal Translate moves the
	/// enemy toward lower x.
	/// </summary>
	public float speed;

	public Rigidbody2D rb;
	public Vector3 mypos;
	public Vector3 posplayer;

	/// <summary>
	/// hp is the image whose fillAmount shows life; hpbar is only moved along with it.
	/// </summary>
	public Image hp;
	public Image hpbar;

	public Animator anim;

	public GameObject player;
	/// <summary>
	/// bala is spawned once per single shot or three times per shotgun shot, and missel three times
	/// per bazooka shot.
	/// </summary>
	public GameObject bala;
	public GameObject missel;
	public GameObject weapon;
	public GameObject shotg;
	public GameObject bazo;
	public GameObject audio;

	/// <summary>
	/// Spawned at this enemy's position on a shot, picked by which weapon object currently exists
	/// in the scene.
	/// </summary>
	public GameObject pistol;
	public GameObject espingarda;
	public GameObject shotgun;
	public GameObject m16;
	public GameObject ak47;



	void Start () {
		rb = GetComponent <Rigidbody2D> ();

		anim = gameObject.GetComponent <Animator> ();

		life = 50;
		lifemax = 50;

		hpbar.rectTransform.localScale = new Vector2 (0, 0);
		hp.rectTransform.localScale = new Vector2 (0, 0);

		// Both bars need a GameObject named "Canvas" so Update can place them in screen pixels.
		hpbar.transform.parent = GameObject.Find ("Canvas").transform;
		hp.transform.parent = GameObject.Find ("Canvas").transform;

		// Setting the parent keeps world scale by adjusting local scale, so the final 1.44 local
		// scale is applied after reparenting.
		hpbar.rectTransform.localScale = new Vector2 (1.44f, 1.44f);
		hp.rectTransform.localScale = new Vector2 (1.44f, 1.44f);

	  speed = Random.Range (-3f, -5f);

	}


	void Update () {


		player = GameObject.FindWithTag ("Player");

		// Whether these two objects exist decides which fire mode OnMouseOver uses.
		shotg = GameObject.Find ("shotgun");
		bazo = GameObject.Find ("bazooka");


		mypos = transform.position;

		Vector3 pos = Camera.main.WorldToScreenPoint (transform.position);

		hp.fillAmount = life / lifemax;

		// Bars sit 90 pixels above the enemy's screen point; an enemy at screen (400, 300) puts
		// them at (400, 390).
		hp.transform.position = new Vector2 (pos.x,pos.y + 90);
		hpbar.transform.position = new Vector2 (pos.x,pos.y + 90);



		// Needs an object tagged "Player" with a player component, looked up fresh each frame.
		posplayer = player.GetComponent<player> ().playerpos;
	
		// Horizontal movement only ever goes one way and stops once within 2 units to the right of
		// the player; with speed -4 and a 0.02 s frame it moves 0.08 units.
		if (mypos.x > posplayer.x + 2) {
			transform.Translate (new Vector2 (speed * Time.deltaTime, 0));
			anim.SetBool ("run", true);
		}


		// The two vertical checks stack: beyond 2 units both are true, so the enemy drifts 0.15
		// units per second, and 0.05 when closer.
		if (mypos.y > posplayer.y) {
			transform.Translate (new Vector2 (0, -0.05f * Time.deltaTime));
			anim.SetBool ("run", true);
		}
		if (mypos.y > posplayer.y + 2) {
			transform.Translate (new Vector2 (0, -0.1f * Time.deltaTime));
			anim.SetBool ("run", true);
		}
		if (mypos.y < posplayer.y) {
			transform.Translate (new Vector2 (0, 0.05f * Time.deltaTime));
			anim.SetBool ("run", true);
		}
		if (mypos.y < posplayer.y - 2) {
			transform.Translate (new Vector2 (0, 0.1f * Time.deltaTime));
			anim.SetBool ("run", true);
		}
		// Between 2 and 2.2 units the enemy both moves and attacks; "run" ends false because this
		// runs last. The player loses 0.8 life per second here.
		if (mypos.x <= posplayer.x + 2.2f || mypos.y == posplayer.y) {
			anim.SetBool ("run", false);
			
			GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().life -= 0.8f * Time.deltaTime;
		}


	
	 
		// Lower enemies get a higher sorting order and draw in front; y = 2.3 gives order 4.
		if (transform.position.y < 2) {
			gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 6;
		} else if (transform.position.y >= 2 && transform.position.y < 2.25) {
			gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 5;
		} else if (transform.position.y >= 2.25 && transform.position.y < 2.5) {
			gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 4;
		} else if (transform.position.y >= 2.5 && transform.position.y < 3) {
			gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 3;
		} else if (transform.position.y >= 3 && transform.position.y < 3.5) {
			gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 2;
		} else if (transform.position.y >= 3.5 && transform.position.y < 4) {
			gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 1;
		} else if (transform.position.y >= 4) {
			gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 0;
		}

		if (life <= 0) {
			
			// The integer Range excludes the maximum, so the reward is 15 to 39 gold.
			int reward = Random.Range (15, 40);
				
			GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().gold += reward;
			// The new gold total is saved under the "gold" key.
			PlayerPrefs.SetInt ("gold", GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().gold);

			Instantiate (audio, transform.position, transform.rotation);	

			// The bars are children of the Canvas, not of this object, so they must be destroyed
			// separately.
			Destroy (gameObject);
			Destroy (hp.gameObject);
			Destroy (hpbar.gameObject);
		}


	}

	/// <summary>
	/// Called every frame the pointer is over this collider, so holding the button keeps firing,
	/// limited by the player's firetime.
	/// </summary>
	void OnMouseOver () {

		if (Input.GetKey (KeyCode.Mouse0)) {


			// The first weapon name found wins, in this fixed order.
			if (GameObject.Find ("pistola") != null) {
				weapon = GameObject.Find ("pistola");
			} else if (GameObject.Find ("espingarda") != null) {
				weapon = GameObject.Find ("espingarda");
			} else if (GameObject.Find ("shotgun") != null) {
				weapon = GameObject.Find ("shotgun");
			} else if (GameObject.Find ("AK47") != null) {
				weapon = GameObject.Find ("AK47");
			} else if (GameObject.Find ("M16") != null) {
				weapon = GameObject.Find ("M16");
			} else if (GameObject.Find ("bazooka") != null) {
				weapon = GameObject.Find ("bazooka");
			} else {
				weapon = null;
			}


			// A single shot needs firetime above 0.5. Shotgun and bazooka shots need 0.7, and if
			// both objects exist no branch fires.
			if (shotg == null && bazo == null) {
				if (GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo > 0 && player.GetComponent<player> ().firetime > 0.5) {
					GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo -= 1;
					// Points the "head" and the weapon at this enemy through their weapon
					// components.
					GameObject.Find ("head").GetComponent<weapon> ().rotation = true;
					GameObject.Find ("head").GetComponent<weapon> ().inimigo = gameObject.transform;
					weapon.GetComponent<weapon> ().rotation = GameObject.Find ("head").GetComponent<weapon> ().rotation;
					weapon.GetComponent<weapon> ().inimigo = GameObject.Find ("head").GetComponent<weapon> ().inimigo;

					if (GameObject.Find ("fire") != null) {
						GameObject.Find ("fire").GetComponent<fire> ().fireTrue = true;
					}
					if (GameObject.Find ("fire1") != null) {
						GameObject.Find ("fire1").GetComponent<fire> ().fireTrue = true;
					}



					if (GameObject.Find ("espingarda")) {
						Instantiate (espingarda, transform.position, transform.rotation);
					}
					if (GameObject.Find ("pistola")) {
						Instantiate (pistol, transform.position, transform.rotation);
					}
					if (GameObject.Find ("M16")) {
						Instantiate (m16, transform.position, transform.rotation);
					}
					if (GameObject.Find ("AK47")) {
						Instantiate (ak47, transform.position, transform.rotation);
					}



					// The bullet starts 1 unit right of the "weapon"-tagged object, with that
					// object's local z angle.
					Instantiate (bala, new Vector3 (GameObject.FindWithTag ("weapon").transform.position.x + 1, GameObject.FindWithTag ("weapon").transform.position.y, GameObject.FindWithTag ("weapon").transform.position.z), Quaternion.Euler (GameObject.FindWithTag ("weapon").transform.rotation.x , GameObject.FindWithTag ("weapon").transform.rotation.y + 0.3f, GameObject.FindWithTag ("weapon").transform.localEulerAngles.z));
					// Resetting firetime starts the cooldown for the next shot.
					player.GetComponent<player> ().firetime = 0;
				}
			} else if (shotg != null && bazo == null) {
				if (GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo > 0 && player.GetComponent<player> ().firetime > 0.7) {
					// One ammo is spent even though three pellets follow.
					GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo -= 1;
					GameObject.Find ("head").GetComponent<weapon> ().rotation = true;
					GameObject.Find ("head").GetComponent<weapon> ().inimigo = gameObject.transform;
					weapon.GetComponent<weapon> ().rotation = true;
					weapon.GetComponent<weapon> ().inimigo = gameObject.transform;
					if (GameObject.Find ("fire") != null) {
						GameObject.Find ("fire").GetComponent<fire> ().fireTrue = true;
					}
					if (GameObject.Find ("fire1") != null) {
						GameObject.Find ("fire1").GetComponent<fire> ().fireTrue = true;
					}
					for (int i = 0; i < 3; i++) {
						if (GameObject.Find ("shotgun")) {
							Instantiate (shotgun, transform.position, transform.rotation);
						}
						// Each pellet gets its own random angle within 10 degrees of the weapon's;
						// at z = 30 that is 20 to 40.
						Instantiate (bala, new Vector3 (GameObject.FindWithTag ("weapon").transform.position.x + 1, GameObject.FindWithTag ("weapon").transform.position.y, GameObject.FindWithTag ("weapon").transform.position.z), Quaternion.Euler (GameObject.FindWithTag ("weapon").transform.rotation.x, GameObject.FindWithTag ("weapon").transform.rotation.y + 0.3f, Random.Range (GameObject.FindWithTag ("weapon").transform.localEulerAngles.z - 10, GameObject.FindWithTag ("weapon").transform.localEulerAngles.z + 10)));
					}

					player.GetComponent<player> ().firetime = 0;
				}

			} else if (bazo != null && shotg == null) {
				if (GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo > 0 && player.GetComponent<player> ().firetime > 0.7) {
					GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().ammo -= 1;
					GameObject.Find ("head").GetComponent<weapon> ().rotation = true;
					GameObject.Find ("head").GetComponent<weapon> ().inimigo = gameObject.transform;
					weapon.GetComponent<weapon> ().rotation = true;
					weapon.GetComponent<weapon> ().inimigo = gameObject.transform;

					if (GameObject.Find ("fire") != null) {
						GameObject.Find ("fire").GetComponent<fire> ().fireTrue = true;
					}
					if (GameObject.Find ("fire1") != null) {
						GameObject.Find ("fire1").GetComponent<fire> ().fireTrue = true;
					}


					for (int i = 0; i < 3; i++) {
						// All three missiles share one position and angle.
						Instantiate (missel, new Vector3 (GameObject.FindWithTag ("weapon").transform.position.x + 1, GameObject.FindWithTag ("weapon").transform.position.y, GameObject.FindWithTag ("weapon").transform.position.z), Quaternion.Euler (GameObject.FindWithTag ("weapon").transform.rotation.x, GameObject.FindWithTag ("weapon").transform.rotation.y + 0.3f, GameObject.FindWithTag ("weapon").transform.localEulerAngles.z));
					}

					player.GetComponent<player> ().firetime = 0;
				}
			}
		}


	}

	void OnTriggerEnter2D(Collider2D coll) {

		if (coll.gameObject.tag == "bala") {

			// The integer Range excludes maxAttack, so damage runs from minAttack to maxAttack -
			// 1.
			int attack = Random.Range (player.GetComponent<player>().minAttack,player.GetComponent<player>().maxAttack);

			life -= attack;

			player.GetComponent<player> ().firetime = 0;


			// Each hit pushes the enemy 0.08 to 0.17 units toward higher x.
			transform.position = new Vector2 (transform.position.x + Random.Range (0.08f, 0.17f), transform.position.y);

		}
		if (coll.gameObject.tag == "balabazooka") {

			player = GameObject.FindWithTag ("Player");

			// Both bounds rise by 20; with min 5 and max 10, damage is 25 to 29.
			int attack = Random.Range(player.GetComponent<player>().minAttack+20,player.GetComponent<player>().maxAttack+20);

			life -= attack;
			player.GetComponent<player> ().firetime = 0;

			transform.position = new Vector2 (transform.position.x + Random.Range (0.08f, 0.17f), transform.position.y);

		}
	}



}
