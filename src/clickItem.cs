/*
 * Drives one weapon tile in the shop. Clicking the tile shows its name, description, sprite and
 * prices in shared UI fields and records its index on the shop component of the object named
 * Canvas. The buy button then charges gold and marks the weapon as owned. Gold and ownership
 * counters live on that shop component and are mirrored to PlayerPrefs under the keys shop also
 * uses: they are read in Start and written after a buy passes its checks. Each frame the selection
 * marker is moved to follow the item's position.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickItem : MonoBehaviour {
	public Image weapon;
	public Text weaponName;
	/// <summary>
	/// Copied into weaponName on click. TaskOnClickBuy compares the displayed name with item.name,
	/// so this must equal the item object's name for a buy to go through.
	/// </summary>
	public string weaponNamest;
	public Text weaponDiscription;
	public string weaponDiscriptionst;
	public GameObject item;
	public GameObject selectItem;
	/// <summary>
	/// Written to shop.selectWeapon on click. shop maps 1 or less to espingarda, 2 to 6 to the next
	/// weapons in order, and 7 or more to claymore.
	/// </summary>
	public int selectWeapon;
	/// <summary>
	/// Gold deducted per purchase and shown in the price field.
	/// </summary>
	public int pricest;
	public int upgradePricest;
	public Text price;
	public Text upgradePrice;
	public Text havetxt;
	private bool hbl;
	private float timep;
	public Button buyBtn;
	public Button upgradeBtn;
	Camera cam;
	// Use this for initialization
	void Start () {
		// Fills the shop component's counters from PlayerPrefs. shop.Start reads the same keys, so
		// the order in which the two Start methods run does not change the result.
		LoadItems();
		cam = GameObject.Find("Main Camera").GetComponent<Camera>();
		Button btn = buyBtn.GetComponent<Button>();
		// Every tile referencing the same button adds its own listener. The name check in
		// TaskOnClickBuy is what stops the other tiles from buying at the same time.
		btn.onClick.AddListener(TaskOnClickBuy);
		Button btn1 = upgradeBtn.GetComponent<Button>();
		btn1.onClick.AddListener(TaskOnClickUpgrade);
	}
	
	/// <summary>
	/// Copies gold and every weapon counter from the Canvas shop component into PlayerPrefs, under
	/// the keys that shop.LoadItems and LoadItems here read back.
	/// </summary>
	private void SaveItems(){
		PlayerPrefs.SetInt("gold", GameObject.Find("Canvas").GetComponent<shop>().gold);
		PlayerPrefs.SetInt("espingarda", GameObject.Find("Canvas").GetComponent<shop>().espingarda);
		PlayerPrefs.SetInt("pistola", GameObject.Find("Canvas").GetComponent<shop>().pistola);
		PlayerPrefs.SetInt("shotgun", GameObject.Find("Canvas").GetComponent<shop>().shotgun);
		PlayerPrefs.SetInt("m16", GameObject.Find("Canvas").GetComponent<shop>().m16);
		PlayerPrefs.SetInt("ak47", GameObject.Find("Canvas").GetComponent<shop>().ak47);
		PlayerPrefs.SetInt("bazooka", GameObject.Find("Canvas").GetComponent<shop>().bazooka);
		PlayerPrefs.SetInt("claymore", GameObject.Find("Canvas").GetComponent<shop>().claymore);
	}
	
	/// <summary>
	/// Keys that were never saved read as 0, so a first run starts with no gold and nothing owned.
	/// </summary>
	private void LoadItems(){
		GameObject.Find("Canvas").GetComponent<shop>().gold = PlayerPrefs.GetInt("gold");
		GameObject.Find("Canvas").GetComponent<shop>().espingarda = PlayerPrefs.GetInt("espingarda");
		GameObject.Find("Canvas").GetComponent<shop>().pistola = PlayerPrefs.GetInt("pistola");
		GameObject.Find("Canvas").GetComponent<shop>().shotgun = PlayerPrefs.GetInt("shotgun");
		GameObject.Find("Canvas").GetComponent<shop>().m16 = PlayerPrefs.GetInt("m16");
		GameObject.Find("Canvas").GetComponent<shop>().ak47 = PlayerPrefs.GetInt("ak47");
		GameObject.Find("Canvas").GetComponent<shop>().bazooka = PlayerPrefs.GetInt("bazooka");
		GameObject.Find("Canvas").GetComponent<shop>().claymore = PlayerPrefs.GetInt("claymore");
	}
	
	// Update is called once per frame
	void Update () {
		// The item's transform position is treated as screen coordinates and converted to world
		// space. Assigning a Vector2 to the marker's position sets its z to 0.
		Vector2 obj = this.cam.ScreenToWorldPoint(this.item.transform.position);
		this.selectItem.transform.position = new Vector2(obj.x,obj.y);
	}
	
	/// <summary>
	/// Needs a collider on this object to receive clicks. Besides filling the shared detail panel,
	/// it is called again after a claymore purchase so the amount line refreshes.
	/// </summary>
	void OnMouseDown(){
		GameObject.Find("Canvas").GetComponent<shop>().selectWeapon = this.selectWeapon;
		weaponName.text = weaponNamest;
		this.weapon.GetComponent<Image>().overrideSprite = item.GetComponent<Image>().sprite;
		weaponDiscription.text = weaponDiscriptionst;
		// Claymore is a stacked count rather than a one-time purchase, so its current amount is
		// appended to the description.
		if(this.item.name == "claymore")
		{
			weaponDiscription.text += "\nAmount: "+GameObject.Find("Canvas").GetComponent<shop>().claymore;
		}
		price.text = pricest.ToString();
		upgradePrice.text = upgradePricest.ToString();
		if(this.item.name == "claymore"){
			// Claymore's sprite is drawn at half width; every other weapon resets to full scale.
			this.weapon.transform.localScale = new Vector3(0.5f,1f,1f);
		}else{
			this.weapon.transform.localScale = new Vector3(1f,1f,1f);	
		}
	}
	
	void TaskOnClickBuy(){
		// Two conditions must both hold: gold must cover pricest, and the displayed name must
		// match this item. For example, with gold 150 and pricest 100 the check passes and gold
		// drops to 50; with gold 90 nothing happens.
		if(GameObject.Find("Canvas").GetComponent<shop>().gold >= pricest && this.item.name == weaponName.text)
		{
			// A single-purchase weapon flips from 0 to 1 only if it is not yet owned. An owned one
			// matches no branch, so no gold is taken.
			if(this.item.name == "espingarda" && GameObject.Find("Canvas").GetComponent<shop>().espingarda == 0){
				GameObject.Find("Canvas").GetComponent<shop>().espingarda = 1;
				GameObject.Find("Canvas").GetComponent<shop>().gold -= pricest;
			}else if(this.item.name == "pistola" && GameObject.Find("Canvas").GetComponent<shop>().pistola == 0){
				GameObject.Find("Canvas").GetComponent<shop>().pistola = 1;
				GameObject.Find("Canvas").GetComponent<shop>().gold -= pricest;
			}else if(this.item.name == "shotgun" && GameObject.Find("Canvas").GetComponent<shop>().shotgun == 0){
				GameObject.Find("Canvas").GetComponent<shop>().shotgun = 1;
				GameObject.Find("Canvas").GetComponent<shop>().gold -= pricest;
			}else if(this.item.name == "m16" && GameObject.Find("Canvas").GetComponent<shop>().m16 == 0){
				GameObject.Find("Canvas").GetComponent<shop>().m16 = 1;
				GameObject.Find("Canvas").GetComponent<shop>().gold -= pricest;
			}else if(this.item.name == "ak47" && GameObject.Find("Canvas").GetComponent<shop>().ak47 == 0){
				GameObject.Find("Canvas").GetComponent<shop>().ak47 = 1;
				GameObject.Find("Canvas").GetComponent<shop>().gold -= pricest;
			}else if(this.item.name == "bazooka" && GameObject.Find("Canvas").GetComponent<shop>().bazooka == 0){
				GameObject.Find("Canvas").GetComponent<shop>().bazooka = 1;
				GameObject.Find("Canvas").GetComponent<shop>().gold -= pricest;
			}else if(this.item.name == "claymore"){
				GameObject.Find("Canvas").GetComponent<shop>().claymore += 1;
				GameObject.Find("Canvas").GetComponent<shop>().gold -= pricest;
				OnMouseDown();
			}
			// Runs whenever the outer check passed, even when no branch changed anything.
			SaveItems();
		}
	}
	
	void TaskOnClickUpgrade(){
		
	}
}
