/*
 * Runs one enemy that walks toward the player, keeps a health bar floating over it on the UI
 * canvas, drains the player's life while close, and pays gold when it dies. Holding the left mouse
 * button over it fires the player's current weapon at it, and bullets that touch its trigger
 * collider lower its life. Update refreshes the shotg and bazo lookups each frame, and OnMouseOver
 * reads them to choose a firing mode. It shares state with the pinfo component on the object
 * tagged "posplayer" (life, ammo, gold) and the player component (playerpos, firetime, attack
 * range).
 */
using UnityEngine;
using UnityEngine.UI;
public class enemy : MonoBehaviour {
    public float life,lifemax,ftime;
    public float speed;
    public Rigidbody2D rb;
    public Vector3 mypos;
    public Vector3 posplayer;
    public Image hp,hpbar;
    public Animator anim;
    public GameObject player;
    public GameObject bala,missel,weapon,shotg,bazo,audio,pistol,espingarda,shotgun,m16,ak47;
	void Start () {
        rb = GetComponent<Rigidbody2D>();
        anim = gameObject.GetComponent<Animator>();       
        // The bars are scaled to zero, moved under the scene's Canvas, then set to 1.44, so the
        // new parent can't leave them at an unintended size.
        hpbar.rectTransform.localScale = new Vector2(0, 0);
        hp.rectTransform.localScale = new Vector2(0, 0);
        hpbar.transform.parent = GameObject.Find("Canvas").transform;
        hp.transform.parent = GameObject.Find("Canvas").transform;
        hpbar.rectTransform.localScale = new Vector2(1.44f, 1.44f );
        hp.rectTransform.localScale = new Vector2(1.44f, 1.44f );
        // Gives a negative speed between -0.5 and -1.5, so the horizontal translate in Update
        // moves the enemy toward smaller x, at a pace that varies per enemy.
        speed = Random.Range(-0.5f, -1.5f);
        life = 50;lifemax=50;
        // An object named exactly "alienBoss" gets 10000 life instead of the default 50.
        if (gameObject.name == "alienBoss"){
            life = 10000;
            lifemax = 10000;
        }
 }
	void Update () {
        // The player and the shotgun and bazooka objects are looked up again every frame, so
        // OnMouseOver always sees whether those weapons currently exist.
        player = GameObject.FindWithTag("Player");
        shotg = GameObject.Find("shotgun");
        bazo = GameObject.Find("bazooka");
        mypos = transform.position;        
        // Converts the enemy's world position to screen pixels so the canvas bars can be placed
        // 120 pixels above it.
        Vector3 pos = Camera.main.WorldToScreenPoint(transform.position);        
        // The fill is the fraction of life left; for example, 25 of 50 shows a half bar.
        hp.fillAmount = life / lifemax;
        hp.transform.position = new Vector2(pos.x, pos.y+120);
        hpbar.transform.position = new Vector2(pos.x, pos.y+120);
        posplayer = player.GetComponent<player>().playerpos;        
        // The enemy only moves horizontally while more than 2 units to the right of the player,
        // and only leftward.
        if (mypos.x > posplayer.x+2){          
            transform.Translate (new Vector2(speed * Time.deltaTime, 0));            
            anim.SetBool ("run", true);
        }
        // The vertical steps stack. An enemy 3 units above the player runs both this step and the
        // next, moving down 0.15 units per second, but only 0.05 when within 2 units.
        if (mypos.y > posplayer.y){
            transform.Translate (new Vector2(0, -0.05f * Time.deltaTime));
            anim.SetBool ("run", true);
        }
        if (mypos.y > posplayer.y+2){
            transform.Translate (new Vector2(0, -0.1f * Time.deltaTime));
            anim.SetBool ("run", true);
        }
        if (mypos.y < posplayer.y){
            transform.Translate (new Vector2(0, 0.05f * Time.deltaTime));
            anim.SetBool ("run", true);
        }
        if(mypos.y < posplayer.y - 2){
            transform.Translate(new Vector2(0, 0.1f * Time.deltaTime));
            anim.SetBool("run", true);
        }
            // Between 2 and 2.2 units to the right, the enemy both moves and attacks, and this
            // block sets run back to false last. The attack drains 0.8 player life per second.
            if ((mypos.x <= posplayer.x + 2.2f)|| mypos.y == posplayer.y)
            {                
                anim.SetBool("attack", true);
                anim.SetBool("run", false);                
                GameObject.FindWithTag("posplayer").GetComponent<pinfo>().life -=  0.8f * Time.deltaTime;
            }

            // Lower y gives a higher sortingOrder, so enemies nearer the bottom of the screen draw
            // in front. For example, y = 2.3 gives 4, and y = 4 or above gives 0.
            if (transform.position.y < 2)
            {
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
            }
            else if (transform.position.y >= 2 && transform.position.y < 2.25f)
            {
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
            }
            else if (transform.position.y >= 2.25f && transform.position.y < 2.5f)
            {
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
            }
            else if (transform.position.y >= 2.5f && transform.position.y < 3)
            {
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            }
            else if (transform.position.y >= 3 && transform.position.y < 3.5f)
            {
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
            }
            else if (transform.position.y >= 3.5f && transform.position.y < 4)
            {
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;
            }
            else if (transform.position.y >= 4)
            {
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;
            }
        
        if (life <= 0){            
            // The integer Random.Range excludes its maximum, so the reward is 1 to 5 gold. The new
            // total is saved to PlayerPrefs.
            int reward = Random.Range (1, 6);
            GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().gold += reward;           
            PlayerPrefs.SetInt ("gold", GameObject.FindWithTag ("posplayer").GetComponent<pinfo> ().gold);            
            Instantiate (audio, transform.position, transform.rotation);
            Destroy(gameObject);
            // The bars were reparented to the Canvas in Start, so they must be destroyed
            // separately from the enemy.
            Destroy(hp.gameObject);
            Destroy(hpbar.gameObject);
        }
    }
    /// <summary>
    /// Runs each frame while the cursor is over the collider, and GetKey holds the trigger down.
    /// The firetime checks below set the fire rate.
    /// </summary>
    void OnMouseOver(){
        if (Input.GetKey(KeyCode.Mouse0))
        {                                                          
            // Picks the first weapon found, in this priority order, and leaves null when none
            // exists.
            if (GameObject.Find("pistola") != null)
            {
                weapon = GameObject.Find("pistola");
            }
            else if (GameObject.Find("espingarda") != null)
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

            // Chooses a firing mode: single bullet when neither shotgun nor bazooka exists, spread
            // shot with the shotgun, missiles with the bazooka. If both exist, no branch runs and
            // nothing fires.
            if ((shotg == null) && (bazo == null))
            {                
                // Single shots need ammo and more than 0.5 firetime. The other modes need more
                // than 0.7.
                if (GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0 && player.GetComponent<player>().firetime > 0.5f)
                {
                    GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo -= 1;
                    // The "head" weapon component is pointed at this enemy, and those values are
                    // copied to the selected weapon so both aim at the same target.
                    GameObject.Find("head").GetComponent<weapon>().rotation = true;
                    GameObject.Find("head").GetComponent<weapon>().inimigo = gameObject.transform;
                    
                    weapon.GetComponent<weapon>().rotation = GameObject.Find("head").GetComponent<weapon>().rotation;
                    weapon.GetComponent<weapon>().inimigo = GameObject.Find("head").GetComponent<weapon>().inimigo;
                    if (GameObject.Find("fire") != null)
                    {                       
                            GameObject.Find("fire").GetComponent<fire>().fireTrue = true;
                    }
                    // Spawns, at the enemy's position, the prefab assigned to whichever of these
                    // weapons is present.
                    if (GameObject.Find("espingarda")){
                        Instantiate(espingarda, transform.position, transform.rotation);                        
                    }
                    if (GameObject.Find("pistola"))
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
                    // The bullet appears 1 unit to the right of the object tagged "weapon", and
                    // its z angle matches that object's local z rotation.
                    Instantiate(bala,new Vector3(
                    GameObject.FindWithTag ("weapon").transform.position.x+1,
                    GameObject.FindWithTag ("weapon").transform.position.y,
                    GameObject.FindWithTag ("weapon").transform.position.z),
                    Quaternion.Euler(
                   GameObject.FindWithTag("weapon").transform.rotation.x,
                   GameObject.FindWithTag("weapon").transform.rotation.y + 0.3f,
                  GameObject.FindWithTag ("weapon").transform.localEulerAngles.z));
                    // Resetting firetime makes the next shot wait until it passes the threshold
                    // again.
                    player.GetComponent<player>().firetime = 0;
                }
            }
            else if ((shotg != null) && (bazo == null))
            {
                           
                if (GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0 && player.GetComponent<player>().firetime > 0.7f)
                {
                    // A shotgun blast costs one ammo even though it spawns three pellets.
                    GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo -= 1;
                    GameObject.Find("head").GetComponent<weapon>().rotation = true;
                    GameObject.Find("head").GetComponent<weapon>().inimigo = gameObject.transform;
                   
                    weapon.GetComponent<weapon>().rotation =true;
                    weapon.GetComponent<weapon>().inimigo = gameObject.transform;
                    if (GameObject.Find("fire") != null)
                    {
                        GameObject.Find("fire").GetComponent<fire>().fireTrue = true;
                    }
                    if (GameObject.Find("fire1") != null)
                    {
                        GameObject.Find("fire1").GetComponent<fire>().fireTrue = true;
                    }
                    // Each of the three pellets gets a random z angle within 10 degrees of the
                    // weapon's. For example, a weapon at 30 gives 20 to 40.
                    for (int i = 0; i < 3; i++)
                    {                           
                        if (GameObject.Find("shotgun"))
                        {
                            Instantiate(shotgun, transform.position, transform.rotation);
                        }
                        Instantiate(bala, new Vector3(
                           GameObject.FindWithTag("weapon").transform.position.x + 1,
                           GameObject.FindWithTag("weapon").transform.position.y,
                           GameObject.FindWithTag("weapon").transform.position.z),
                           Quaternion.Euler(
                          GameObject.FindWithTag("weapon").transform.rotation.x,
                          GameObject.FindWithTag("weapon").transform.rotation.y + 0.1f, Random.Range(
                         GameObject.FindWithTag("weapon").transform.localEulerAngles.z-10, 
                         GameObject.FindWithTag("weapon").transform.localEulerAngles.z+10)));
                    }
                    player.GetComponent<player>().firetime = 0;
                    
                }
            } else if ((bazo != null)&& (shotg == null))
            {
                            
                if (GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo > 0 && player.GetComponent<player>().firetime > 0.7f)
                {
                    GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo -= 1;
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
                    // The three missiles share one position and one rotation, and together cost
                    // one ammo.
                    for (int i = 0; i < 3; i++)
                    {                       
                        Instantiate(missel, new Vector3(
                           GameObject.FindWithTag("weapon").transform.position.x + 1,
                           GameObject.FindWithTag("weapon").transform.position.y,
                           GameObject.FindWithTag("weapon").transform.position.z),
                           Quaternion.Euler(
                          GameObject.FindWithTag("weapon").transform.rotation.x,
                          GameObject.FindWithTag("weapon").transform.rotation.y + 0.3f,
                         GameObject.FindWithTag("weapon").transform.localEulerAngles.z));
                    }                                   
                    player.GetComponent<player>().firetime = 0;

                }
            }
        }
    }
    /// <summary>
    /// Only objects tagged "bala" or "balabazooka" do damage. Each hit also resets the player's
    /// firetime.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll){
        if (coll.gameObject.tag == "bala"){
            player = GameObject.FindWithTag("Player");
            // The integer range excludes maxAttack. For example, min 5 and max 10 deal 5 to 9.
            int attack = Random.Range(player.GetComponent<player>().minAttack, player.GetComponent<player>().maxAttack);
            life -= attack;
            player.GetComponent<player>().firetime = 0;            
            // Knocks the enemy 0.08 to 0.17 units toward larger x, against its walking direction.
            transform.position = new Vector2(transform.position.x+Random.Range(0.08f,0.17f), transform.position.y);
        }
        if (coll.gameObject.tag == "balabazooka")
        {
            player = GameObject.FindWithTag("Player");
            // Bazooka hits add 20 to both bounds. For example, 5 and 10 become 25 to 29 damage.
            int attack = Random.Range(player.GetComponent<player>().minAttack+20, player.GetComponent<player>().maxAttack+20);
            life -= attack;
            player.GetComponent<player>().firetime = 0;
            transform.position = new Vector2(transform.position.x + Random.Range(0.08f, 0.17f), transform.position.y);
        }
    }    
}
