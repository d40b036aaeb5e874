/*
 * Drives a boss enemy that walks left toward the player, halts about 10 units short of them, and
 * then runs a repeating 12-second attack cycle that pulses a light object and spawns three kinds
 * of alien. Each frame, Update also pins a screen-space health bar above the boss and picks a
 * sprite sorting order from its height. Once health runs out, it plays five seconds of explosions
 * and then pays out gold. OnMouseOver fires the currently held weapon at the boss while the left
 * button is held. OnTriggerEnter2D subtracts damage from incoming projectiles, with larger rolls
 * while the attack timer sits between 6 and 7 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class bossNave : MonoBehaviour
{
    /// <summary>
    /// Current health, set to 10000 in Start and lowered only by OnTriggerEnter2D; at zero or below
    /// the attack cycle stops and the death sequence runs.
    /// </summary>
    public float life = 0;
    public float lifemax = 0;
    public float ftime = 0;
    /// <summary>
    /// Horizontal step per second for Translate; Start makes it negative, so the boss moves toward
    /// lower x.
    /// </summary>
    public float speed = 0f;
    public Rigidbody2D rb;
    public Vector3 mypos;
    /// <summary>
    /// Refreshed every Update from the player component's playerpos field, not from the player's
    /// transform.
    /// </summary>
    public Vector3 posplayer;
    /// <summary>
    /// Fill image whose fillAmount shows life / lifemax; hpbar is the frame behind it, and Start
    /// moves both onto the scene Canvas.
    /// </summary>
    public Image hp;
    public Image hpbar;
    public Animator anim;
    public GameObject player;
    /// <summary>
    /// Its x scale grows and shrinks during the mode 1 attack cycle.
    /// </summary>
    public GameObject luz;
    public GameObject bala;
    public GameObject missel;
    public GameObject weapon;
    public GameObject shotg;
    public GameObject bazo;
    public GameObject explosao;
    public GameObject alien;
    public GameObject alienAP;
    public GameObject alienfly;
    public GameObject crawler;
    public GameObject audio;
    public GameObject pistol;
    public GameObject espingarda;
    public GameObject shotgun;
    public GameObject m16;
    public GameObject ak47;

    /// <summary>
    /// Seconds into the current attack cycle; it also picks the damage bonus in OnTriggerEnter2D,
    /// and after death it times the explosion bursts.
    /// </summary>
    public float tempoatk = 0f;
    /// <summary>
    /// Seconds since life reached zero; once past 5, the boss pays out and is destroyed.
    /// </summary>
    public float timedeath = 0;
    public Transform spawner;

    /// <summary>
    /// Attack pattern selector; Update handles modes 1 and 2, and mode 2 moves on to 3 once
    /// tempoatk exceeds 5.
    /// </summary>
    public int mode = 1;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = gameObject.GetComponent<Animator>();
        // The bars are zeroed, moved under the Canvas, then given an explicit 1.44 scale, so the
        // size they end with does not depend on the boss's own scale.
        hpbar.rectTransform.localScale = new Vector2(0, 0);
        hp.rectTransform.localScale = new Vector2(0, 0);

        // Needs an active object named exactly Canvas; Find returns null otherwise, and reading
        // its transform throws.
        hpbar.transform.parent = GameObject.Find("Canvas").transform;
        hp.transform.parent = GameObject.Find("Canvas").transform;
        
        hpbar.rectTransform.localScale = new Vector2(1.44f, 1.44f);
        hp.rectTransform.localScale = new Vector2(1.44f, 1.44f);
        
        // Each boss gets its own speed; for example, -2 moves it 2 units left per second.
        speed = Random.Range(-0.5f, -4.5f);
        life = 10000;
        lifemax = 10000;
    }
    /// <summary>
    /// Makes the aliens spawn once per cycle inside the 6 to 7 second window instead of every
    /// frame; it is cleared when the cycle resets at 12.
    /// </summary>
    private bool spawned = false;
    void Update()
    {
        // These lookups run every frame; shotg and bazo stay null unless an active object with
        // exactly that name exists, and OnMouseOver uses them to choose how to fire.
        player = GameObject.FindWithTag("Player");
        shotg = GameObject.Find("shotgun");
        bazo = GameObject.Find("bazooka");

        mypos = transform.position;

        // Screen position of the boss, used to place both UI bars 120 pixels above it.
        Vector3 pos = Camera.main.WorldToScreenPoint(transform.position);

        // Example: life 7500 of lifemax 10000 gives a fill of 0.75.
        hp.fillAmount = life / lifemax;
        
        hp.transform.position = new Vector2(pos.x, pos.y + 120);
        hpbar.transform.position = new Vector2(pos.x, pos.y + 120);

        posplayer = player.GetComponent<player>().playerpos;

        // The boss walks only while more than 10 units right of the player; with speed -2 and a
        // 0.02 second frame, it steps 0.04 units left.
        if(mypos.x > posplayer.x + 10)
        {
            transform.Translate(new Vector2(speed * Time.deltaTime, 0f));
        }
        else
        {
            transform.Translate(new Vector2(0, 0));
        }

        // The cycle runs once the boss is within 10.2 units, slightly past the stop distance so a
        // boss that has just halted qualifies, or when its y exactly equals the player's. While it
        // runs, spawn2's timer and rate are zeroed every frame, holding back ordinary alien
        // spawning.
        if ((mypos.x <= posplayer.x+10.2f || mypos.y == posplayer.y) && life > 0)
        {
            tempoatk +=1f * Time.deltaTime;
            // Needs an object named spawn2 that carries a spawn2 component.
            GameObject.Find("spawn2").GetComponent<spawn2>().tempoAlienSpawn = 0;
            GameObject.Find("spawn2").GetComponent<spawn2>().AlienPerTime = 0;
            if (mode == 1)
            {
                // Mode 1 timeline in tempoatk seconds: from 4 to 5 the light grows by 1 per second
                // in x, from 5 to 6 it sits at scale 1, from 6 to 7 aliens spawn and it shrinks,
                // from 7 it is hidden at zero scale, and at 12 everything restarts.
                if (tempoatk >= 4 && tempoatk < 5)
                {
                    luz.transform.localScale = new Vector2(luz.transform.localScale.x + 1f * Time.deltaTime, 1);
                }
                if(tempoatk >= 5 && tempoatk < 6)
                {
                    luz.transform.localScale = new Vector2(1, 1);
                }
                if (tempoatk >= 6 && tempoatk < 7)
                {
                    if (spawned == false)
                    {
                        // Each alien gets a random x within 2 units either side of the spawner, at
                        // the spawner's y and z, with the boss's rotation.
                        Instantiate(alien, new Vector3(Random.Range(spawner.position.x-2f, spawner.position.x+2), spawner.position.y, spawner.position.z), transform.rotation);
                        Instantiate(alienAP, new Vector3(Random.Range(spawner.position.x - 2f, spawner.position.x + 2), spawner.position.y, spawner.position.z), transform.rotation);
                        Instantiate(alienfly, new Vector3(Random.Range(spawner.position.x - 2f, spawner.position.x + 2), spawner.position.y, spawner.position.z), transform.rotation);

                        spawned = true;
                    }
                    luz.transform.localScale = new Vector2(luz.transform.localScale.x - 1f * Time.deltaTime, 1);
                }
                if (tempoatk >= 7)
                {
                    luz.transform.localScale = new Vector2(0, 0);
                }
                // Resetting both values lets the next cycle spawn aliens again.
                if (tempoatk >= 12)
                {
                    tempoatk = 0;
                    spawned = false;
                }

            }else if(mode == 2)
            {
                if(tempoatk > 4 && tempoatk > 5)
                {
                    mode += 1;
                }
            }
        }

        // Higher positions draw behind lower ones: below y 4.6 the order is 6, and each band up to
        // 6.5 lowers it by one, down to 0. For example, y 5.5 falls in 5.25 to 5.75 and gets order
        // 3.
        if (transform.position.y < 4.6f)
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
        }
        else
        {
            if (transform.position.y >= 4.6f && transform.position.y < 4.85f)
            {
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
            }
            else
            {
                if (transform.position.y >= 4.85f && transform.position.y < 5.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
                }
                else
                {
                    if (transform.position.y >= 5.25f && transform.position.y < 5.75f)
                    {
                        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
                    }
                    else
                    {
                        if (transform.position.y >= 5.75f && transform.position.y < 6f)
                        {
                            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
                        }
                        else
                        {
                            if (transform.position.y >= 6f && transform.position.y < 6.5f)
                            {
                                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;
                            }
                            else
                            {
                                if (transform.position.y >= 6.5f)
                                {
                                    gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Once dead, tempoatk becomes a burst timer, so the value left over from the cycle can
        // fire the first burst on the first dead frame. The sprite is tinted red each frame, and
        // every 0.2 seconds it shows white while an explosion lands within 1.7 units and a sound
        // object spawns.
        if (life <= 0)
        {
            timedeath += 1f * Time.deltaTime;
            tempoatk += 1f * Time.deltaTime;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
            if (tempoatk >= 0.2f)
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Instantiate(explosao, new Vector2(transform.position.x + Random.Range(-1.7f, 1.7f), transform.position.y + Random.Range(-1.7f, 1.7f)), transform.rotation);
                Instantiate(audio, transform.position, transform.rotation);
                tempoatk = 0;
            }
            if (timedeath > 5f)
            {
                // Integer Random.Range excludes its maximum, so the reward is 5500 to 9999 gold.
                int reward = Random.Range(5500, 10000);
                GameObject.FindWithTag("posplayer").GetComponent<pinfo>().gold += reward;
                // The new total is saved under the gold key so it persists.
                PlayerPrefs.SetInt("gold", GameObject.FindWithTag("posplayer").GetComponent<pinfo>().gold);
                Destroy(gameObject);

                // The bars must be destroyed separately because Start moved them under the Canvas,
                // so they are no longer children of the boss.
                Destroy(hp.gameObject);
                Destroy(hpbar.gameObject);
            }
        }
    }

    /// <summary>
    /// Runs each frame the cursor is over the boss's collider, and fires only while the left button
    /// is held and the player has ammo and a met cooldown.
    /// </summary>
    void OnMouseOver()
    {
        if (Input.GetKey(KeyCode.Mouse0))
        {
            // weapon becomes the first active object found in the order pistola, espingarda,
            // shotgun, AK47, M16, bazooka, or null if none of them exists.
            if(GameObject.Find("pistola") != null)
            {
                weapon = GameObject.Find("pistola");
            }
            else if(GameObject.Find("espingarda") != null)
            {
                weapon = GameObject.Find("espingarda");
            }
            else if (GameObject.Find("shotgun") != null)
            {
                weapon = GameObject.Find("shotgun");
            }
            else if (GameObject.Find("AK47") != null)
            {
                weapon = GameObject.Find("AK47");
            }
            else if (GameObject.Find("M16") != null)
            {
                weapon = GameObject.Find("M16");
            }
            else if (GameObject.Find("bazooka") != null)
            {
                weapon = GameObject.Find("bazooka");
            }
            else
            {
                weapon = null;
            }

            // The branch comes from the objects cached in Update: with neither, a single shot on a
            // 0.5 second cooldown; with shotgun alone, three pellets; with bazooka alone, three
            // missiles; the last two use 0.7 seconds.
            if (shotg == null && bazo == null)
            {
                if (GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0 && player.GetComponent<player>().firetime > 0.5f)
                {
                    // A shot spends one ammo, points the head and the held weapon at the boss,
                    // sets the fire flag, and spawns the prefab for each weapon object found at
                    // the boss.
                    GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo--;

                    GameObject.Find("head").GetComponent<weapon>().rotation = true;
                    GameObject.Find("head").GetComponent<weapon>().inimigo = gameObject.transform;

                    // The held weapon copies the head values set just above, so these lines must
                    // come after them.
                    weapon.GetComponent<weapon>().rotation = GameObject.Find("head").GetComponent<weapon>().rotation;
                    weapon.GetComponent<weapon>().inimigo = GameObject.Find("head").GetComponent<weapon>().inimigo;
                    if (GameObject.Find("fire") != null)
                    {
                        GameObject.Find("fire").GetComponent<fire>().fireTrue = true;
                    }
                    if (GameObject.Find("espingarda"))
                    {
                        Instantiate(espingarda, transform.position, transform.rotation);
                    }
                    if(GameObject.Find("pistola"))
                    {
                        Instantiate(pistol, transform.position, transform.rotation);
                    }
                    if (GameObject.Find("M16"))
                    {
                        Instantiate(m16, transform.position, transform.rotation);
                    }
                    if (GameObject.Find("AK47"))
                    {
                        Instantiate(ak47, transform.position, transform.rotation);
                    }

                    // The bullet spawns 1 unit right of and 0.35 units above the weapon-tagged
                    // object, using that object's local z angle as its direction.
                    Instantiate(bala, new Vector3(GameObject.FindWithTag("weapon").transform.position.x + 1f, GameObject.FindWithTag("weapon").transform.position.y+0.35f, GameObject.FindWithTag("weapon").transform.position.z), Quaternion.Euler(GameObject.FindWithTag("weapon").transform.rotation.x, GameObject.FindWithTag("weapon").transform.rotation.y + 0.3f, GameObject.FindWithTag("weapon").transform.localEulerAngles.z));
                    // Resetting firetime restarts the cooldown that the 0.5 check reads.
                    player.GetComponent<player>().firetime = 0;
                }
            }
            else if (shotg != null && bazo == null)
            {
                if (GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0 && player.GetComponent<player>().firetime > 0.7f)
                {
                    GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo--;

                    GameObject.Find("head").GetComponent<weapon>().rotation = true;
                    GameObject.Find("head").GetComponent<weapon>().inimigo = gameObject.transform;

                    weapon.GetComponent<weapon>().rotation = true;
                    weapon.GetComponent<weapon>().inimigo = gameObject.transform;

                    if (GameObject.Find("fire") != null)
                    {
                        GameObject.Find("fire").GetComponent<fire>().fireTrue = true;
                    }
                    if (GameObject.Find("fire1") != null)
                    {
                        GameObject.Find("fire1").GetComponent<fire>().fireTrue = true;
                    }
                    // Three pellets, each given a random z angle up to 10 degrees either side of
                    // the weapon's; a weapon at 30 degrees yields pellets between 20 and 40.
                    for (int i = 0; i < 3; i++)
                    {
                        if (GameObject.Find("shotgun"))
                        {
                            Instantiate(shotgun, transform.position, transform.rotation);
                        }
                        Instantiate(bala, new Vector3(GameObject.FindWithTag("weapon").transform.position.x + 1f, GameObject.FindWithTag("weapon").transform.position.y, GameObject.FindWithTag("weapon").transform.position.z), Quaternion.Euler(GameObject.FindWithTag("weapon").transform.rotation.x, GameObject.FindWithTag("weapon").transform.rotation.y + 0.1f, Random.Range(GameObject.FindWithTag("weapon").transform.localEulerAngles.z - 10f, GameObject.FindWithTag("weapon").transform.localEulerAngles.z + 10f)));
                    }
                    player.GetComponent<player>().firetime = 0;
                }
            }
            else
            {
                // If both shotgun and bazooka objects exist, this test fails and nothing fires.
                if (bazo != null && shotg == null && GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0 && player.GetComponent<player>().firetime > 0.7f)
                {
                    GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo--;

                    GameObject.Find("head").GetComponent<weapon>().rotation = true;
                    GameObject.Find("head").GetComponent<weapon>().inimigo = gameObject.transform;

                    weapon.GetComponent<weapon>().rotation = true;
                    weapon.GetComponent<weapon>().inimigo = gameObject.transform;

                    if (GameObject.Find("fire") != null)
                    {
                        GameObject.Find("fire").GetComponent<fire>().fireTrue = true;
                    }
                    if (GameObject.Find("fire1") != null)
                    {
                        GameObject.Find("fire1").GetComponent<fire>().fireTrue = true;
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        // All three missiles spawn at the same offset and angle.
                        Instantiate(missel, new Vector3(GameObject.FindWithTag("weapon").transform.position.x + 1f, GameObject.FindWithTag("weapon").transform.position.y, GameObject.FindWithTag("weapon").transform.position.z), Quaternion.Euler(GameObject.FindWithTag("weapon").transform.rotation.x, GameObject.FindWithTag("weapon").transform.rotation.y + 0.3f, GameObject.FindWithTag("weapon").transform.localEulerAngles.z));
                    }
                    player.GetComponent<player>().firetime = 0;
                }
            }
        }
    }
    /// <summary>
    /// Holds the latest roll; it is read only inside OnTriggerEnter2D.
    /// </summary>
    private int damage = 0;
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "bala")
        {
            player = GameObject.FindWithTag("Player");

            // Normal bullets roll plain player damage outside the 6 to 7 second window. Inside it
            // they roll a range raised by 20 at the minimum and 90 at the maximum.
            if (tempoatk < 6 || tempoatk > 7)
            {
                // Integer Range excludes its upper bound, so minAttack 10 and maxAttack 20 roll 10
                // to 19.
                damage = Random.Range(player.GetComponent<player>().minAttack, player.GetComponent<player>().maxAttack);
            }else if(tempoatk >= 6 && tempoatk <= 7)
            {
                damage = Random.Range(player.GetComponent<player>().minAttack+20, player.GetComponent<player>().maxAttack+90);
            }
            life -= damage;
            // Each hit also resets the player's firetime, restarting the weapon cooldown.
            player.GetComponent<player>().firetime = 0;
        }

        // Bazooka rounds add 20 to both bounds normally, and 100 to the minimum and 200 to the
        // maximum inside the window; with attack 10 to 20, that rolls 110 to 219.
        if (coll.gameObject.tag == "balabazooka")
        {
            player = GameObject.FindWithTag("Player");

            if (tempoatk < 6 || tempoatk > 7)
            {
                damage = Random.Range(player.GetComponent<player>().minAttack+20, player.GetComponent<player>().maxAttack+20);
            }
            else if (tempoatk >= 6 && tempoatk <= 7)
            {
                damage = Random.Range(player.GetComponent<player>().minAttack+100, player.GetComponent<player>().maxAttack+200);
            }
            life -= damage;
            player.GetComponent<player>().firetime = 0;
        }
    }
}
