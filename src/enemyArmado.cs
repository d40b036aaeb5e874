/*
 * Runs one ranged enemy. Each frame Update advances it toward the player until it is within a
 * random stopping distance, fires a projectile prefab on a timer, keeps its screen-space health
 * bar above it and sets its draw order from its height. The player's clicks on it are handled in
 * OnMouseOver, which spends ammo and spawns bullets or missiles toward it, and OnTriggerEnter2D
 * takes damage from those projectiles. Update and OnMouseOver share the player, shotgun and
 * bazooka references that Update looks up again every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemyArmado : MonoBehaviour
{
    /// <summary>
    /// Health starts at 50. The bar fill is life divided by lifemax, so 25 shows half full.
    /// </summary>
    public float life, lifemax;
    public float ftime;
    public float speed;
    public float stopdis;
    public float tfire;
    public Rigidbody2D rb;
    public Vector3 mypos;
    public Vector3 posplayer;
    public Image hp, hpbar;
    public Animator anim;
    public GameObject player;
    public GameObject bala, missel;
    public GameObject weapon, shotg, bazo;
    public GameObject fire, firepos;
    public GameObject audio, pistol, espingarda, shotgun, m16, ak47;

    /// <summary>
    /// The health images are shrunk to zero, moved under the scene's Canvas and scaled to 1.44, so
    /// they draw in screen space and outlive the enemy unless destroyed with it.
    /// </summary>
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = this.gameObject.GetComponent<Animator>();
        life = 50;
        lifemax = 50;
        hpbar.rectTransform.localScale = new Vector2(0, 0);
        hp.rectTransform.localScale = new Vector2(0, 0);
        hpbar.transform.parent = GameObject.Find("Canvas").transform;
        hp.transform.parent = GameObject.Find("Canvas").transform;
        hpbar.rectTransform.localScale = new Vector2(1.44f, 1.44f);
        hp.rectTransform.localScale = new Vector2(1.44f, 1.44f);
        // The float Range gives a speed between -1 and -0.3, so the Translate in Update moves the
        // enemy toward smaller local x.
        speed = UnityEngine.Random.Range(-0.3f, -1);
        // Each enemy picks its own stopping gap of 9 to 13 units to the right of the player, so a
        // group spreads out instead of stopping on one line.
        stopdis = UnityEngine.Random.Range(9f, 13f);
    }

    // Update is called once per frame
    void Update()
    {
        // These lookups repeat every frame. OnMouseOver uses the shotg and bazo values from the
        // latest Update to choose its firing mode.
        player = GameObject.FindWithTag("Player");
        shotg = GameObject.Find("shotgun");
        bazo = GameObject.Find("bazooka");
        mypos = this.transform.position;
        Vector3 posScreen = Camera.main.WorldToScreenPoint(this.transform.position);
        hp.fillAmount = life / lifemax;
        // The bar sits 120 pixels above the enemy's projected screen point.
        hp.transform.position = new Vector2(posScreen.x, posScreen.y + 120);
        hpbar.transform.position = new Vector2(posScreen.x, posScreen.y + 120);
        posplayer = player.GetComponent<player>().playerpos;



            // Horizontal approach stops once the enemy is within stopdis of the player's x.
            if (mypos.x > posplayer.x + stopdis)
            {
                transform.Translate(new Vector2(speed * Time.deltaTime, 0));
            }



            // The vertical checks stack. An enemy 3 units above the player passes both the 0 and 2
            // thresholds, so it drops at 0.05 + 0.1 = 0.15 units per second. Vertical drift only
            // runs while the enemy is still approaching.
            if (mypos.y > posplayer.y && mypos.x > posplayer.x + stopdis)
            {
                transform.Translate(new Vector2(0, -0.05f * Time.deltaTime));
                anim.SetBool("attack", false);
            }
            if (mypos.y > posplayer.y + 2 && mypos.x > posplayer.x + stopdis)
            {
                transform.Translate(new Vector2(0, -0.1f * Time.deltaTime));
                anim.SetBool("attack", false);
            }

            if (mypos.y < posplayer.y && mypos.x > posplayer.x + stopdis)
            {
                transform.Translate(new Vector2(0, 0.05f * Time.deltaTime));
                anim.SetBool("attack", false);
            }
            if (mypos.y < posplayer.y - 2 && mypos.x > posplayer.x + stopdis)
            {
                transform.Translate(new Vector2(0, 0.1f * Time.deltaTime));
                anim.SetBool("attack", false);
            }
            // Attack mode starts when the enemy is within range, or when its y exactly equals the
            // player's y at any distance.
            if (mypos.x <= posplayer.x + stopdis || mypos.y == posplayer.y)
            {
                anim.SetBool("attack", true);
                // tfire counts seconds in attack mode. A shot spawns at firepos once the count
                // passes 1.5, and the count then restarts at 0.
                tfire += 1 * Time.deltaTime;
                if (tfire > 1.5f)
                {
                    Instantiate(fire, firepos.transform.position, this.transform.rotation);
                    tfire = 0;
                }
            }



        // Lower positions get a higher sortingOrder, so enemies nearer the bottom draw over those
        // behind them. For example, y 2.3 gives order 4 and y 1.8 gives 6.
        if (transform.position.y < 2)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
        }
        if (transform.position.y >= 2 && transform.position.y < 2.25f)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
        }
        if (transform.position.y >= 2.25f && transform.position.y < 2.5f)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
        }
        if (transform.position.y >= 2.5f && transform.position.y < 3f)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
        }
        if (transform.position.y >= 3f && transform.position.y < 3.5f)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
        }
        if (transform.position.y >= 3.5f && transform.position.y < 4f)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;
        }
        if (transform.position.y >= 4f)
        {
            this.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;
        }










        // The integer Range excludes its upper bound, so the reward is 10 to 19 gold. The new
        // total is also written to PlayerPrefs under "gold".
        if (life <= 0)
        {
            int reward = UnityEngine.Random.Range(10, 20);
            GameObject.FindWithTag("posplayer").GetComponent<pinfo>().gold += reward;
            PlayerPrefs.SetInt("gold", GameObject.FindWithTag("posplayer").GetComponent<pinfo>().gold);
            Instantiate(audio, this.transform.position, this.transform.rotation);
            // The health images were moved under the Canvas in Start, so they are destroyed
            // separately here.
            Destroy(this.gameObject);
            Destroy(hp.gameObject);
            Destroy(hpbar.gameObject);
        }



    }

    /// <summary>
    /// Unity calls this every frame while the pointer is over the collider, so holding the button
    /// keeps firing at a rate limited by the player's firetime.
    /// </summary>
    private void OnMouseOver()
    {


        


        if (Input.GetKey(KeyCode.Mouse0))
        {

            // Only the first weapon object found in this order is chosen, so pistola wins if
            // several exist.
            if (GameObject.Find("pistola") != null)
            {
                weapon = GameObject.Find("pistola");
            }
            else if (GameObject.Find("espingarda"))
            {
                weapon = GameObject.Find("espingarda");
            }
            else if (GameObject.Find("shotgun"))
            {
                weapon = GameObject.Find("shotgun");

            }
            else if (GameObject.Find("AK47"))
            {
                weapon = GameObject.Find("AK47");

            }
            else if (GameObject.Find("M16"))
            {
                weapon = GameObject.Find("M16");

            }
            else if (GameObject.Find("bazooka"))
            {
                weapon = GameObject.Find("bazooka");
            }
            else 
            {
                weapon = null;
            }

















            // There are three firing modes. With neither shotgun nor bazooka, the gate is 0.5
            // seconds. With shotgun only, or bazooka only, it is 0.7 seconds. If both exist, no
            // branch runs and nothing fires. Each shot costs one ammo in every mode.
            if (shotg == null && bazo == null)
            {
                if (GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0 && player.GetComponent<player>().firetime > 0.5f)
                {


                    GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo -= 1;
                    // The head and the active weapon both get this enemy as their target and have
                    // rotation switched on, so they aim at the clicked enemy.
                    GameObject.Find("head").GetComponent<weapon>().rotation = true;
                    GameObject.Find("head").GetComponent<weapon>().inimigo = this.gameObject.transform;
                    weapon.GetComponent<weapon>().rotation = GameObject.Find("head").GetComponent<weapon>().rotation;
                    weapon.GetComponent<weapon>().inimigo = GameObject.Find("head").GetComponent<weapon>().inimigo;
                    // The fire and fire1 objects are optional, and each found one gets its
                    // fireTrue flag set.
                    if (GameObject.Find("fire") != null)
                    {
                        GameObject.Find("fire").GetComponent<fire>().fireTrue = true;
                    }
                    if (GameObject.Find("fire1") != null)
                    {
                        GameObject.Find("fire1").GetComponent<fire>().fireTrue = true;
                    }

                    // Each check spawns the matching weapon's prefab at the enemy's position.
                    if (GameObject.Find("espingarda"))
                    {
                        Instantiate(espingarda, this.transform.position, this.transform.rotation);
                    }

                    if (GameObject.Find("pistola"))
                    {
                        Instantiate(pistol, this.transform.position, this.transform.rotation);
                    }

                    if (GameObject.Find("M16"))
                    {
                        Instantiate(m16, this.transform.position, this.transform.rotation);
                    }

                    if (GameObject.Find("AK47"))
                    {
                        Instantiate(ak47, this.transform.position, this.transform.rotation);
                    }

                    // The bullet spawns one unit to the right of the object tagged weapon, with
                    // its z angle taken from that object's local z rotation.
                    Instantiate(bala, new Vector3(GameObject.FindWithTag("weapon").transform.position.x + 1f, GameObject.FindWithTag("weapon").transform.position.y, GameObject.FindWithTag("weapon").transform.position.z),
            Quaternion.Euler(GameObject.FindWithTag("weapon").transform.rotation.x, GameObject.FindWithTag("weapon").transform.rotation.y + 0.3f, GameObject.FindWithTag("weapon").transform.localEulerAngles.z));

                    // Resetting firetime starts the cooldown that the threshold checks above test.
                    player.GetComponent<player>().firetime = 0;
                }
            }
            else if (shotg != null && bazo == null)
            {
                if (GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0 && player.GetComponent<player>().firetime > 0.7f)
                {


                    GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo -= 1;
                    GameObject.Find("head").GetComponent<weapon>().rotation = true;
                    GameObject.Find("head").GetComponent<weapon>().inimigo = this.gameObject.transform;
                    weapon.GetComponent<weapon>().rotation = true;
                    weapon.GetComponent<weapon>().inimigo = this.gameObject.transform;
                    if (GameObject.Find("fire") != null)
                    {
                        GameObject.Find("fire").GetComponent<fire>().fireTrue = true;
                    }
                    if (GameObject.Find("fire1") != null)
                    {
                        GameObject.Find("fire1").GetComponent<fire>().fireTrue = true;
                    }


                    // A shotgun shot spawns three pellets, each with a z angle drawn within ten
                    // degrees of the weapon's angle. The shotgun prefab is spawned once per
                    // pellet.
                    for (int i = 0; i < 3; i++)
                    {
                        if (GameObject.Find("shotgun"))
                        {
                            Instantiate(shotgun, this.transform.position, this.transform.rotation);
                        }

                        Instantiate(bala, new Vector3(GameObject.FindWithTag("weapon").transform.position.x + 1f, GameObject.FindWithTag("weapon").transform.position.y, GameObject.FindWithTag("weapon").transform.position.z),
                    Quaternion.Euler(GameObject.FindWithTag("weapon").transform.rotation.x, GameObject.FindWithTag("weapon").transform.rotation.y + 0.3f, UnityEngine.Random.Range(GameObject.FindWithTag("weapon").transform.localEulerAngles.z -10,
                    GameObject.FindWithTag("weapon").transform.localEulerAngles.z+10)));
                    }



                    player.GetComponent<player>().firetime = 0;
                }
            }
            else if (bazo != null && shotg == null) if (GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0 && player.GetComponent<player>().firetime > 0.7f)
                {
                    GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo -= 1;
                    GameObject.Find("head").GetComponent<weapon>().rotation = true;
                    GameObject.Find("head").GetComponent<weapon>().inimigo = this.gameObject.transform;
                    weapon.GetComponent<weapon>().rotation = true;
                    weapon.GetComponent<weapon>().inimigo = this.gameObject.transform;
                    if (GameObject.Find("fire") != null)
                    {
                        GameObject.Find("fire").GetComponent<fire>().fireTrue = true;
                    }
                    if (GameObject.Find("fire1") != null)
                    {
                        GameObject.Find("fire1").GetComponent<fire>().fireTrue = true;
                    }

                    // A bazooka shot spawns three missiles at the same position and angle.
                    for (int i = 0; i < 3; i++)
                    {
                        Instantiate(missel, new Vector3(GameObject.FindWithTag("weapon").transform.position.x + 1f, GameObject.FindWithTag("weapon").transform.position.y, GameObject.FindWithTag("weapon").transform.position.z),
                    Quaternion.Euler(GameObject.FindWithTag("weapon").transform.rotation.x, GameObject.FindWithTag("weapon").transform.rotation.y + 0.3f, GameObject.FindWithTag("weapon").transform.localEulerAngles.z));

                    }
                    player.GetComponent<player>().firetime = 0;
                }
        }
    }
    /// <summary>
    /// Damage arrives only through trigger contact with objects tagged bala or balabazooka.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll)
    {


        if (coll.gameObject.tag == "bala")
        {
            // The int Range excludes maxAttack, so damage runs from minAttack to maxAttack minus
            // one.
            int attack = UnityEngine.Random.Range(player.GetComponent<player>().minAttack, player.GetComponent<player>().maxAttack);
            life -= attack;

            // A hit also restarts the player's firetime, so the next shot waits the full cooldown
            // counted from this hit.
            player.GetComponent<player>().firetime = 0;

            // Each hit pushes the enemy 0.08 to 0.17 units to the right, away from the player, as
            // knockback.
            transform.position = new Vector2(transform.position.x + UnityEngine.Random.Range(0.08f, 0.17f), transform.position.y);


        }
        if (coll.gameObject.tag == "balabazooka")
        {
            player = GameObject.FindWithTag("Player");
            // Bazooka hits add 20 to both bounds. With bounds of 5 and 10, a hit deals 25 to 29.
            int attack = UnityEngine.Random.Range(player.GetComponent<player>().minAttack + 20, player.GetComponent<player>().maxAttack + 20);
            life -= attack;
            player.GetComponent<player>().firetime = 0;

            transform.position = new Vector2(transform.position.x + UnityEngine.Random.Range(0.08f, 0.17f), transform.position.y);


        }











    }




}
