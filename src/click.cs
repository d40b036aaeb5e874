/*
 * Places a claymore at this object's position when clicked, if slot2 holds item 1 and the claymore
 * button's counter is positive, then saves the reduced count to PlayerPrefs.
 */
using UnityEngine;

public class click : MonoBehaviour {
    public GameObject claymore;
    public GameObject spaces;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
    void Update() {
        print(GameObject.Find("claymoreBombbtn(Clone)").GetComponent<claymore>().claymoreQtn);
	}

    void OnMouseDown(){
        if (GameObject.Find("slot2").GetComponent<slots2>().idItem == 1)
        {
            if (GameObject.Find("claymoreBombbtn(Clone)").GetComponent<claymore>().claymoreQtn > 0)
            {
                Instantiate(claymore, transform.position, transform.rotation);
                GameObject.Find("claymoreBombbtn(Clone)").GetComponent<claymore>().act = false;
                GameObject.Find("claymoreBombbtn(Clone)").GetComponent<claymore>().claymoreQtn--;
                PlayerPrefs.SetInt("claymore", GameObject.Find("claymoreBombbtn(Clone)").GetComponent<claymore>().claymoreQtn);
            }
            // Runs whenever slot2 holds item 1, so spaces is hidden even when the count is zero.
            spaces.SetActive(false);
        }
    }
}
