/*
 * Drives a boss projectile that homes on the player and can be shot back. Each Update re-finds the
 * player and the shotgun and bazooka objects. It then either steers the ball toward the player
 * under tag bossball or, once life is zero or below, retags it playerball and moves it straight
 * away from the player. Holding the left mouse button over it fires the current weapon at it,
 * spending ammo and resetting the player's firetime cooldown, and bullet and bazooka hits lower
 * its life. bossAlien loses 2000 to 3999 life when a playerball touches it.
 */
using UnityEngine;

public class ballattack : MonoBehaviour {
	public float ballatk;
	Vector3 dir;
	float angle;
	/// <summary>
	/// Starts at 50 in Start; hits subtract from it, and at zero or below Update reverses the ball.
	/// </summary>
	public float life;
	public float lifemax;
	public float ftime;
	public float speed;
	public Vector3 mypos, posplayer;
	public GameObject player, bala, missel, weapon, shotg, bazo;
	void Start () {
		speed = Random.Range (-0.5f, -1.5f);
		life = 50;
		lifemax = 50;
	}

	void Update () {
		player = GameObject.FindWithTag("Player");
		shotg = GameObject.Find ("shotgun");
		bazo = GameObject.Find ("bazooka");
		// Rotating about z by the atan2 angle points local +x at the player, so a Translate along
		// +x at 4 units per second homes in; for example, a player straight above gives 90
		// degrees.
		if(life > 0){
			gameObject.tag = "bossball";
			dir = player.transform.position - transform.position;
			angle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;
			transform.rotation = Quaternion.AngleAxis (angle, Vector3.forward);
			transform.Translate(4 * Time.deltaTime, 0,0);
		}
		mypos = transform.position;
		Vector3 pos = Camera.main.WorldToScreenPoint(transform.position);
		// Same aim with a negative step, so the ball backs away from the player at 4 units per
		// second; the playerball tag is what bossAlien's trigger and this class's boss check look
		// for.
		if(life <= 0){
			gameObject.tag = "playerball";
			dir = player.transform.position - transform.position;
			angle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;
			transform.rotation = Quaternion.AngleAxis (angle, Vector3.forward);
			transform.Translate(-4 * Time.deltaTime, 0,0);
		}
	}
	/// <summary>
	/// Runs every frame the cursor is over this collider. The branch is chosen from shotg and bazo
	/// as found in the last Update, and if both exist no branch fires.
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
				// One ammo is spent per trigger pull, not per projectile, and only once firetime
				// exceeds 0.5; for example, firetime 0.6 with ammo 3 fires one bullet and leaves
				// ammo 2.
				if(GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0){
					if(player.GetComponent<player>().firetime > 0.5f){
					GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo -= 1;
					GameObject.Find("head").GetComponent<weapon>().rotation = true;
					GameObject.Find("head").GetComponent<weapon>().inimigo = this.gameObject.transform;
					// The head's values are copied to the found weapon object, so one of the named
					// weapons must exist here, since its component is read directly.
					weapon.GetComponent<weapon>().rotation = GameObject.Find("head").GetComponent<weapon>().rotation;
					weapon.GetComponent<weapon>().inimigo = GameObject.Find("head").GetComponent<weapon>().inimigo;
					if(GameObject.Find("fire")!=null){
						GameObject.Find("fire").GetComponent<fire>().fireTrue = true;
					}
					// The bullet spawns 1 unit right and 0.35 units up from the weapon-tagged
					// object and takes that object's local z angle as its heading.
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
					// Three pellets per shot, each with a z angle drawn between weapon z minus 10
					// and plus 10; a weapon at 30 degrees gives pellets between 20 and 40.
					for (int i = 0; i < 3; i++) {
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
					// Three missiles spawn at one point with the same angle, all for one ammo.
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
		if (coll.gameObject.tag == "bala"){
			player = GameObject.FindWithTag("Player");
			//pega o do player e passa em random para esse enemy
		int attack = Random.Range(player.GetComponent<player>().minAttack, player.GetComponent<player>().maxAttack);
		life -= attack;
			player.GetComponent<player>().firetime = 0;
		}
		if (coll.gameObject.tag == "balabazooka"){
		player = GameObject.FindWithTag("Player");
		//pega o do player e passa em random para esse enemy
		int attack = Random.Range(player.GetComponent<player>().minAttack + 20, player.GetComponent<player>().maxAttack + 20);
		life -= attack;
		player.GetComponent<player>().firetime = 0;
		}
		// Touching the player removes the ball whatever its tag.
		if(coll.gameObject.tag == "Player" ){
			Destroy(gameObject);
		}
		// A reflected ball is removed when it reaches a boss-tagged object; a bossball is not
		// removed by this check.
		if(coll.gameObject.tag == "boss" && gameObject.tag == "playerball"){
			Destroy(gameObject);
		}

	}
}
