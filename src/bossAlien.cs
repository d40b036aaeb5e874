/*
 * Runs a boss enemy that walks left toward the player, cycles stomp and projectile attacks, shows
 * a floating health bar and, after dying in a burst of explosions, pays out gold. Update reads the
 * player's playerpos and moves or holds. It then steps the attack cycle using the tempoatk timer
 * and the mode counter, sets sprite sorting by height, and runs the death sequence once life is
 * zero or below. Shots fired with the mouse held down and trigger hits share the player's firetime
 * cooldown and lower life. A reflected ball from ballattack, tagged playerball, removes 2000 to
 * 3999.
 */
using UnityEngine;
using UnityEngine.UI;
public class bossAlien : MonoBehaviour {
	public float life;
	public float lifemax;
	public float ftime;
	public float speed;
	public Rigidbody2D rb;
	public Vector3 mypos, posplayer;
	public Image hp, hpbar;
	public Animator anim;
	public GameObject player, ball, bala, missel, weapon, shotg, bazo, explosao, audio;
	public GameObject pistol,espingarda,shotgun,m16,ak47;
	public float tempoatk;
	public float timedeath;
	public Transform eye;
	public int mode;
	void Start () {
		rb = GetComponent<Rigidbody2D>();
		anim = gameObject.GetComponent<Animator>();
		hpbar.rectTransform.localScale = new Vector2(0,0);
		hp.rectTransform.localScale = new Vector2(0,0);
		// Reparenting puts the bars under Canvas, so they are no longer children of the boss and
		// must be destroyed by hand at death.
		hpbar.transform.parent = GameObject.Find ("Canvas").transform;
		hp.transform.parent = GameObject.Find ("Canvas").transform;
		hpbar.rectTransform.localScale = new Vector2(1.44f,1.44f);
		hp.rectTransform.localScale = new Vector2(1.44f,1.44f);
		// Speed is between -0.5 and -4.5, so Translate moves the boss toward negative x.
		speed = Random.Range (-0.5f, -4.5f);
		life = 10000;
		lifemax = 10000;
	}
	
	void Update () {
		player = GameObject.FindWithTag("Player");
		shotg = GameObject.Find ("shotgun");
		bazo = GameObject.Find ("bazooka");
		mypos = transform.position;
		Vector3 pos = Camera.main.WorldToScreenPoint(transform.position);
		// Fill is the life fraction, so 7500 of 10000 gives 0.75; Image clamps a negative life
		// fraction to 0.
		hp.fillAmount = (life/lifemax);
		// The bars follow the boss in screen space, 120 pixels above its projected position.
		hp.transform.position = new Vector2(pos.x, pos.y+120f);
		hpbar.transform.position = new Vector2(pos.x, pos.y+120f);
		posplayer = player.GetComponent<player>().playerpos;
		// The boss walks only while more than 10 units right of the player. The attack check below
		// uses 10.2, so a stopped boss at 10.1 with the player at 0 is already in attack range.
		if(mypos.x > posplayer.x + 10f){
			transform.Translate(new Vector2(speed * Time.deltaTime, 0));
			anim.SetBool("run", true);
			
		}else{
			transform.Translate(new Vector2(0 , 0 ));
		}
		// The exact y match also allows attacks at any distance. The life check keeps this cycle
		// off during death, which reuses tempoatk for its flashes.
		if((mypos.x <= posplayer.x + 10.2f || mypos.y == posplayer.y) && life > 0){
			tempoatk += 1 * Time.deltaTime;
			anim.SetBool("run", false);
			anim.SetBool("pisada", false);
			// These spawn counters are zeroed on every frame in range, so the 2 written on a stomp
			// frame lasts only until this Update runs again.
			GameObject.Find("spawn").GetComponent<spawn>().tempoAlienSpawn = 0f;
			GameObject.Find("spawn").GetComponent<spawn>().AlienPerTime = 0;
			// Modes 0 to 3 are stomps. The stomp animation starts at 4 s; at 5 s the spawn and
			// smoke are triggered, the timer resets and mode advances, so four stomps bring mode
			// to 4.
			if(mode <= 3){
					if(tempoatk > 4){
					
					anim.SetBool("attack", false);
					anim.SetBool("pisada", true);
					anim.SetBool("run", false);
					if(tempoatk > 5){
						GameObject.Find("spawn").GetComponent<spawn>().tempoAlienSpawn = 0f;
						GameObject.Find("spawn").GetComponent<spawn>().AlienPerTime = 2;
					GameObject.Find("fumacaspawn").GetComponent<fumacape>().explodir = true;
					tempoatk = 0;
					mode += 1;
					}
				}
			}else{
				// Mode 4 is the ball attack: the attack animation plays after 5 s, and just past
				// 5.2 s one ball spawns at the eye and the cycle returns to mode 0.
				if(mode == 4){
					if(tempoatk > 5){
						
						anim.SetBool("attack", true);
						anim.SetBool("pisada", false);
						anim.SetBool("run", false);
						if(tempoatk > 5.2){
						Instantiate(ball, eye.position, transform.rotation);
						tempoatk = 0;
						mode = 0;
						anim.SetBool("attack", false);
						}
					}
				}
			}

		}
		// Lower on screen draws in front: the order drops from 6 below y 4.6 down to 0 at 6.5 and
		// above.
		if(transform.position.y < 4.6f){
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
		}else{
			if(transform.position.y >= 4.6f){
				if(transform.position.y < 4.85f){
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
				}
			}
			if(transform.position.y >= 4.85f){
				if(transform.position.y < 5.25f){
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
				}
			}
			if(transform.position.y >= 5.25f){
				if(transform.position.y < 5.75f){
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
				}
			}
			if(transform.position.y >= 5.75f){
				if(transform.position.y < 6f){
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
				}
			}
			if(transform.position.y >= 6f){
				if(transform.position.y < 6.5f){
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;
				}
			}
			if(transform.position.y >= 6.5f){
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;
			}
		}
		// Death lasts about 4 s. The sprite is tinted red every frame, and every 0.2 s it shows
		// white for one frame while an explosion spawns within 1.7 units in x and y and an audio
		// object spawns.
		if(life <= 0){
			timedeath += 1 * Time.deltaTime;
			tempoatk += 1 * Time.deltaTime;
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1,0,0,1);
			if(tempoatk >= 0.2f){

				gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				Instantiate(explosao, new Vector2(transform.position.x + Random.Range(-1.7f, 1.7f),transform.position.y + Random.Range(-1.7f, 1.7f)),transform.rotation);
				Instantiate(audio, transform.position, transform.rotation);
				tempoatk = 0;
			}
			if(timedeath > 4){
				// The integer Random.Range gives 4500 to 7999 gold, which is added to the pinfo
				// total and saved under the gold key.
				int gold = Random.Range(4500, 8000);
				GameObject.FindWithTag("posplayer").GetComponent<pinfo>().gold += gold;
				PlayerPrefs.SetInt("gold", GameObject.FindWithTag("posplayer").GetComponent<pinfo>().gold);
				Destroy(gameObject);
				// The bars sit under Canvas, so destroying the boss does not remove them.
				Destroy(hp.gameObject);
				Destroy(hpbar.gameObject);
			}
		}
	}
	/// <summary>
	/// Same firing logic as ballattack, aimed at the boss. In addition, the single-shot branch
	/// spawns at the boss's position the prefab for each named weapon that exists.
	/// </summary>
	void OnMouseOver(){
		if(Input.GetKey(KeyCode.Mouse0)){
			// achar o type do weapon
			if (GameObject.Find("pistola") != null){ weapon = GameObject.Find("pistola");
			}else if (GameObject.Find("espingarda") != null){ weapon = GameObject.Find("espingarda");
			}else if (GameObject.Find("shotgun") != null){ weapon = GameObject.Find("shotgun");
			}else if (GameObject.Find("AK47") != null){ weapon = GameObject.Find("AK47");
			}else if (GameObject.Find("M16") != null){ weapon = GameObject.Find("M16");
			}else if (GameObject.Find("bazooka") != null){ weapon = GameObject.Find("bazooka");
			}else{ weapon = null; }
			//muda os tipos de arma do player
			if(shotg == null && bazo == null){
				if(GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0){
					if(player.GetComponent<player>().firetime > 0.5f){
						GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo -= 1;
						GameObject.Find("head").GetComponent<weapon>().rotation = true;
						GameObject.Find("head").GetComponent<weapon>().inimigo = this.gameObject.transform;
						weapon.GetComponent<weapon>().rotation = GameObject.Find("head").GetComponent<weapon>().rotation;
						weapon.GetComponent<weapon>().inimigo = GameObject.Find("head").GetComponent<weapon>().inimigo;
						if(GameObject.Find("fire")!=null){
							GameObject.Find("fire").GetComponent<fire>().fireTrue = true;
						}
						// These checks are independent, so if several named weapons exist, several
						// prefabs spawn.
						if (GameObject.Find("espingarda")){
							Instantiate(espingarda, transform.position, transform.rotation);
						}
						if (GameObject.Find("pistola")){
							Instantiate(pistol, transform.position, transform.rotation);
						}
						if (GameObject.Find("M16")){
							Instantiate(m16, transform.position, transform.rotation);
						}
						if (GameObject.Find("AK47")){
							Instantiate(ak47, transform.position, transform.rotation);
						}
						Instantiate(bala, new Vector3(GameObject.FindWithTag("weapon").transform.position.x + 1f, GameObject.FindWithTag("weapon").transform.position.y + 0.35f, GameObject.FindWithTag("weapon").transform.position.z),
						                  Quaternion.Euler( GameObject.FindWithTag("weapon").transform.rotation.x, GameObject.FindWithTag("weapon").transform.rotation.y + 0.3f, GameObject.FindWithTag("weapon").transform.localEulerAngles.z));
						player.GetComponent<player>().firetime = 0;
					}
				}
			}else if(shotg != null && bazo == null){
				if(GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0){
					if(player.GetComponent<player>().firetime > 0.7f){
						GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo -= 1;
						GameObject.Find("head").GetComponent<weapon>().rotation = true;
						GameObject.Find("head").GetComponent<weapon>().inimigo = this.gameObject.transform;
						weapon.GetComponent<weapon>().rotation = true;
						weapon.GetComponent<weapon>().inimigo = this.gameObject.transform;
						if(GameObject.Find("fire")!=null){
							GameObject.Find("fire").GetComponent<fire>().fireTrue = true;
						}
						if(GameObject.Find("fire1")!=null){
							GameObject.Find("fire1").GetComponent<fire>().fireTrue = true;
						}
						// The shotgun prefab spawns once per pellet, so three times per shot.
						for (int i = 0; i < 3; i++) {
							if (GameObject.Find("shotgun")){
								Instantiate(shotgun, transform.position, transform.rotation);
							}
							Instantiate(bala, new Vector3(GameObject.FindWithTag("weapon").transform.position.x + 1f, GameObject.FindWithTag("weapon").transform.position.y, GameObject.FindWithTag("weapon").transform.position.z),
							                  Quaternion.Euler( GameObject.FindWithTag("weapon").transform.rotation.x, GameObject.FindWithTag("weapon").transform.rotation.y + 0.1f, Random.Range( GameObject.FindWithTag("weapon").transform.localEulerAngles.z - 10 , GameObject.FindWithTag("weapon").transform.localEulerAngles.z + 10)));
						}
						player.GetComponent<player>().firetime = 0;
					}
				}
			}else if(bazo != null && shotg == null){
				if(GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0){
					if(player.GetComponent<player>().firetime > 0.7f){
						GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo -= 1;
						GameObject.Find("head").GetComponent<weapon>().rotation = true;
						GameObject.Find("head").GetComponent<weapon>().inimigo = this.gameObject.transform;
						weapon.GetComponent<weapon>().rotation = true;
						weapon.GetComponent<weapon>().inimigo = this.gameObject.transform;
						if(GameObject.Find("fire")!=null){
							GameObject.Find("fire").GetComponent<fire>().fireTrue = true;
						}
						if(GameObject.Find("fire1")!=null){
							GameObject.Find("fire1").GetComponent<fire>().fireTrue = true;
						}
						// Three missiles for one ammo, all at the same point and angle.
						for (int i = 0; i < 3; i++) {
							Instantiate(missel, new Vector3(GameObject.FindWithTag("weapon").transform.position.x + 1f, GameObject.FindWithTag("weapon").transform.position.y, GameObject.FindWithTag("weapon").transform.position.z),
							                    Quaternion.Euler( GameObject.FindWithTag("weapon").transform.rotation.x, GameObject.FindWithTag("weapon").transform.rotation.y + 0.3f,  GameObject.FindWithTag("weapon").transform.localEulerAngles.z));
						}
						player.GetComponent<player>().firetime = 0;
					}
				}
			}
		}
	}
	//-------------------------------------Inimigos------------------
	void OnTriggerEnter2D(Collider2D coll){
		// Each bullet or bazooka hit also shoves the boss 0.08 to 0.17 units toward positive x,
		// against its walk.
		if (coll.gameObject.tag == "bala"){
			player = GameObject.FindWithTag("Player");
			//pega o do player e passa em random para esse enemy
			int attack = Random.Range(player.GetComponent<player>().minAttack, player.GetComponent<player>().maxAttack);
			life -= attack;
			player.GetComponent<player>().firetime = 0;
			transform.position = new Vector2(transform.position.x + Random.Range(0.08f, 0.17f), transform.position.y );
		}
		if (coll.gameObject.tag == "balabazooka"){
			player = GameObject.FindWithTag("Player");
			//pega o do player e passa em random para esse enemy
			int attack = Random.Range(player.GetComponent<player>().minAttack + 20, player.GetComponent<player>().maxAttack + 20);
			life -= attack;
			player.GetComponent<player>().firetime = 0;
			transform.position = new Vector2(transform.position.x + Random.Range(0.08f, 0.17f), transform.position.y );
		}
		// A reflected ball deals 2000 to 3999 damage, so with no other hits it takes three to five
		// of them to empty 10000 life.
		if(coll.gameObject.tag == "playerball"){
			int attack = Random.Range(2000, 4000);
			life -= attack;	
		}
		}
}
