/*
 * Shows the weapon button for the first slot. When trocar is set, Update instantiates the prefab
 * for the current idItem at this slot's position and rotation and destroys clones of the other
 * five button prefabs. change and changeM write idItem and trocar together in one click. The swap
 * therefore runs once on the next frame, and trocar is then cleared.
 */
using UnityEngine;

public class slots1 : MonoBehaviour
{
    /// <summary>
    /// Written by the click handlers in change and changeM and read back by them every frame, so it
    /// is the shared record of the selected weapon.
    /// </summary>
    public int idItem;
    //1=espingarda 2=pistola 3=shotgun 4=m16 5=ak47 6=bazooka
    public GameObject espingardabtn;
    public GameObject pistolabtn;
    public GameObject shotgunbtn;
    public GameObject m16btn;
    public GameObject ak47btn;
    public GameObject bazookabtn;

    /// <summary>
    /// Request flag for a button swap. It stays true until a branch below handles it, so with an
    /// idItem outside 1 to 6 the request waits until idItem becomes valid.
    /// </summary>
    public bool trocar;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Every branch requires trocar, so a changed idItem alone never spawns anything. The flag
        // limits the swap to a single instantiation per request.
        if (idItem == 1 && trocar == true)
        {
            // The new copy is created before the old ones are removed. Unity names instantiated
            // copies with a "(Clone)" suffix, and the lookups below rely on that name to find
            // earlier buttons.
            Instantiate(espingardabtn, transform.position, transform.rotation);
            // GameObject.Find returns just one matching object, so each check removes at most one
            // clone per button type. The clone of the type being shown is not searched for, since
            // the click handlers always request a weapon different from the current one.
            if (GameObject.Find("pistolabtn(Clone)") != null)
                Destroy(GameObject.Find("pistolabtn(Clone)"));
            if (GameObject.Find("shotgunbtn(Clone)") != null)
                Destroy(GameObject.Find("shotgunbtn(Clone)"));
            if (GameObject.Find("m16btn(Clone)") != null)
                Destroy(GameObject.Find("m16btn(Clone)"));
            if (GameObject.Find("ak47btn(Clone)") != null)
                Destroy(GameObject.Find("ak47btn(Clone)"));
            if (GameObject.Find("bazookabtn(Clone)") != null)
                Destroy(GameObject.Find("bazookabtn(Clone)"));
            // Cleared here so the next frame does not spawn a second button. The same reset ends
            // every branch.
            trocar = false;
        }
        else if (idItem == 2 && trocar == true)
        {
            Instantiate(pistolabtn, transform.position, transform.rotation);
            if (GameObject.Find("espingardabtn(Clone)") != null)
                Destroy(GameObject.Find("espingardabtn(Clone)"));
            if (GameObject.Find("shotgunbtn(Clone)") != null)
                Destroy(GameObject.Find("shotgunbtn(Clone)"));
            if (GameObject.Find("m16btn(Clone)") != null)
                Destroy(GameObject.Find("m16btn(Clone)"));
            if (GameObject.Find("ak47btn(Clone)") != null)
                Destroy(GameObject.Find("ak47btn(Clone)"));
            if (GameObject.Find("bazookabtn(Clone)") != null)
                Destroy(GameObject.Find("bazookabtn(Clone)"));
            trocar = false;
        }
        else if (idItem == 3 && trocar == true)
        {
            Instantiate(shotgunbtn, transform.position, transform.rotation);
            if (GameObject.Find("espingardabtn(Clone)") != null)
                Destroy(GameObject.Find("espingardabtn(Clone)"));
            if (GameObject.Find("pistolabtn(Clone)") != null)
                Destroy(GameObject.Find("pistolabtn(Clone)"));
            if (GameObject.Find("m16btn(Clone)") != null)
                Destroy(GameObject.Find("m16btn(Clone)"));
            if (GameObject.Find("ak47btn(Clone)") != null)
                Destroy(GameObject.Find("ak47btn(Clone)"));
            if (GameObject.Find("bazookabtn(Clone)") != null)
                Destroy(GameObject.Find("bazookabtn(Clone)"));
            trocar = false;
        }
        else if (idItem == 4 && trocar == true)
        {
            Instantiate(m16btn, transform.position, transform.rotation);
            if (GameObject.Find("espingardabtn(Clone)") != null)
                Destroy(GameObject.Find("espingardabtn(Clone)"));
            if (GameObject.Find("pistolabtn(Clone)") != null)
                Destroy(GameObject.Find("pistolabtn(Clone)"));
            if (GameObject.Find("shotgunbtn(Clone)") != null)
                Destroy(GameObject.Find("shotgunbtn(Clone)"));
            if (GameObject.Find("ak47btn(Clone)") != null)
                Destroy(GameObject.Find("ak47btn(Clone)"));
            if (GameObject.Find("bazookabtn(Clone)") != null)
                Destroy(GameObject.Find("bazookabtn(Clone)"));
            trocar = false;
        }
        else if (idItem == 5 && trocar == true)
        {
            Instantiate(ak47btn, transform.position, transform.rotation);
            if (GameObject.Find("espingardabtn(Clone)") != null)
                Destroy(GameObject.Find("espingardabtn(Clone)"));
            if (GameObject.Find("pistolabtn(Clone)") != null)
                Destroy(GameObject.Find("pistolabtn(Clone)"));
            if (GameObject.Find("shotgunbtn(Clone)") != null)
                Destroy(GameObject.Find("shotgunbtn(Clone)"));
            if (GameObject.Find("m16btn(Clone)") != null)
                Destroy(GameObject.Find("m16btn(Clone)"));
            if (GameObject.Find("bazookabtn(Clone)") != null)
                Destroy(GameObject.Find("bazookabtn(Clone)"));
            trocar = false;
        }
        else if (idItem == 6 && trocar == true)
        {
            // Weapon 6 follows the same pattern, and its own clone name is the one left out of the
            // removal checks.
            Instantiate(bazookabtn, transform.position, transform.rotation);
            if (GameObject.Find("espingardabtn(Clone)") != null)
                Destroy(GameObject.Find("espingardabtn(Clone)"));
            if (GameObject.Find("pistolabtn(Clone)") != null)
                Destroy(GameObject.Find("pistolabtn(Clone)"));
            if (GameObject.Find("shotgunbtn(Clone)") != null)
                Destroy(GameObject.Find("shotgunbtn(Clone)"));
            if (GameObject.Find("m16btn(Clone)") != null)
                Destroy(GameObject.Find("m16btn(Clone)"));
            if (GameObject.Find("ak47btn(Clone)") != null)
                Destroy(GameObject.Find("ak47btn(Clone)"));
            trocar = false;
        }
    }
}
