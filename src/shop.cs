/*
 * Holds gold and the per-weapon counters, loaded from PlayerPrefs on Start. Each frame it
 * refreshes the gold label and the purchase panel for selectWeapon, which clickItem tiles set on
 * click. For the selected index it moves the selection marker onto that weapon's tile, then shows
 * either the buy button with its price or a "sold" label, depending on the weapon's counter.
 * clickItem reads and writes these counters directly and saves them to PlayerPrefs under the same
 * keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class shop : MonoBehaviour {
	public GameObject iespingarda;
	public GameObject ipistola;
	public GameObject ishotgun;
	public GameObject im16;
	public GameObject iak47;
	public GameObject ibazooka;
	public GameObject iclaymore;
	public GameObject selectItem;
	public int selectWeapon;
	public int haveWeapon;
	public Text havetxt;
	public Text price;
	public Text goldhave;
	public int gold;
	/// <summary>
	/// For the six single-purchase weapons, 1 means owned and 0 not owned; claymore instead holds a
	/// quantity.
	/// </summary>
	public int espingarda;
	public int pistola;
	public int shotgun;
	public int m16;
	public int ak47;
	public int bazooka;
	public int claymore;
	public Button btnBuy;
	
	void Start(){
		LoadItems();
	}

	
	private void SaveItems(){
		// Writes the keys that LoadItems here and in clickItem read back.
		PlayerPrefs.SetInt("gold", gold);
		PlayerPrefs.SetInt("espingarda", espingarda);
		PlayerPrefs.SetInt("pistola", pistola);
		PlayerPrefs.SetInt("shotgun", shotgun);
		PlayerPrefs.SetInt("m16", m16);
		PlayerPrefs.SetInt("ak47", ak47);
		PlayerPrefs.SetInt("bazooka", bazooka);
		PlayerPrefs.SetInt("claymore", claymore);
	}
	
	private void LoadItems(){
		// Keys that were never saved read as 0.
		gold = PlayerPrefs.GetInt("gold");
		espingarda = PlayerPrefs.GetInt("espingarda");
		pistola = PlayerPrefs.GetInt("pistola");
		shotgun = PlayerPrefs.GetInt("shotgun");
		m16 = PlayerPrefs.GetInt("m16");
		ak47 = PlayerPrefs.GetInt("ak47");
		bazooka = PlayerPrefs.GetInt("bazooka");
		claymore = PlayerPrefs.GetInt("claymore");
	}
	
	// Update is called once per frame
	void Update () {
		goldhave.text = gold.ToString();
		// Indexes of 1 or less map to espingarda and 7 or more to claymore, so any value selects
		// some tile; the default 0 selects espingarda.
		if(selectWeapon <= 1){
			this.selectItem.transform.position = this.iespingarda.transform.position;
			// Each branch first resets to buy mode, with the button and price at scale 1 and the
			// sold label at scale 0, then flips all three if the counter is 1. Hiding is done by
			// scaling to zero, not by deactivating.
			btnBuy.transform.localScale = new Vector3(1f,1f,1f);
			price.transform.localScale = new Vector3(1f,1f,1f);
			havetxt.transform.localScale = new Vector3(0f,0f,0f);
			if(espingarda == 1){
				btnBuy.transform.localScale = new Vector3(0f,0f,0f);
				price.transform.localScale = new Vector3(0f,0f,0f);
				havetxt.transform.localScale = new Vector3(1f,1f,1f);
				havetxt.text = "sold";
			}else{
				havetxt.text = string.Empty;
			}
		}else if(selectWeapon == 2){
			this.selectItem.transform.position = this.ipistola.transform.position;
			btnBuy.transform.localScale = new Vector3(1f,1f,1f);
			price.transform.localScale = new Vector3(1f,1f,1f);
			havetxt.transform.localScale = new Vector3(0f,0f,0f);
			if(pistola == 1){
				btnBuy.transform.localScale = new Vector3(0f,0f,0f);
				price.transform.localScale = new Vector3(0f,0f,0f);
				havetxt.transform.localScale = new Vector3(1f,1f,1f);
				havetxt.text = "sold";
			}else{
				havetxt.text = string.Empty;
			}
		}else if(selectWeapon == 3){
			this.selectItem.transform.position = this.ishotgun.transform.position;
			btnBuy.transform.localScale = new Vector3(1f,1f,1f);
			price.transform.localScale = new Vector3(1f,1f,1f);
			havetxt.transform.localScale = new Vector3(0f,0f,0f);
			if(shotgun == 1){
				btnBuy.transform.localScale = new Vector3(0f,0f,0f);
				price.transform.localScale = new Vector3(0f,0f,0f);
				havetxt.transform.localScale = new Vector3(1f,1f,1f);
				havetxt.text = "sold";
			}else{
				havetxt.text = string.Empty;
			}
		}else if(selectWeapon == 4){
			this.selectItem.transform.position = this.im16.transform.position;
			btnBuy.transform.localScale = new Vector3(1f,1f,1f);
			price.transform.localScale = new Vector3(1f,1f,1f);
			havetxt.transform.localScale = new Vector3(0f,0f,0f);
			if(m16 == 1){
				btnBuy.transform.localScale = new Vector3(0f,0f,0f);
				price.transform.localScale = new Vector3(0f,0f,0f);
				havetxt.transform.localScale = new Vector3(1f,1f,1f);
				havetxt.text = "sold";
			}else{
				havetxt.text = string.Empty;
			}
		}else if(selectWeapon == 5){
			this.selectItem.transform.position = this.iak47.transform.position;
			btnBuy.transform.localScale = new Vector3(1f,1f,1f);
			price.transform.localScale = new Vector3(1f,1f,1f);
			havetxt.transform.localScale = new Vector3(0f,0f,0f);
			if(ak47 == 1){
				btnBuy.transform.localScale = new Vector3(0f,0f,0f);
				price.transform.localScale = new Vector3(0f,0f,0f);
				havetxt.transform.localScale = new Vector3(1f,1f,1f);
				havetxt.text = "sold";
			}else{
				havetxt.text = string.Empty;
			}
		}else if(selectWeapon == 6){
			this.selectItem.transform.position = this.ibazooka.transform.position;
			btnBuy.transform.localScale = new Vector3(1f,1f,1f);
			price.transform.localScale = new Vector3(1f,1f,1f);
			havetxt.transform.localScale = new Vector3(0f,0f,0f);
			if(bazooka == 1){
				btnBuy.transform.localScale = new Vector3(0f,0f,0f);
				price.transform.localScale = new Vector3(0f,0f,0f);
				havetxt.transform.localScale = new Vector3(1f,1f,1f);
				havetxt.text = "sold";
			}else{
				havetxt.text = string.Empty;
			}
		}else if(selectWeapon >= 7){
			this.selectItem.transform.position = this.iclaymore.transform.position;
			btnBuy.transform.localScale = new Vector3(1f,1f,1f);
			price.transform.localScale = new Vector3(1f,1f,1f);
			havetxt.transform.localScale = new Vector3(0f,0f,0f);
		}
	}
}
