/*
 * Cycles the first slot's weapon backward, to the previous weapon the player owns, when this
 * object is clicked. It mirrors the forward stepping in change. Every frame, Update copies the
 * current weapon number from slots1 on "slot1" and the six ownership flags from pinfo on
 * "posplayer". OnMouseDown searches in the order 6, 5, 4, 3, 2, 1 and back to 6, skipping weapons
 * not owned. The result is written into slots1.idItem with trocar set, leaving slots1.Update to
 * replace the displayed button.
 */
using UnityEngine;

public class changeM : MonoBehaviour
{
    /// <summary>
    /// Ownership flags copied from pinfo. A weapon counts as owned only when its flag equals
    /// exactly 1.
    /// </summary>
    public int haveEspingarda;
    public int havePistola;
    public int haveShotgun;
    public int haveM16;
    public int haveAK47;
    public int haveBazooka;

    /// <summary>
    /// Current slot1 weapon number. The click handler ignores any value outside 1 to 6.
    /// </summary>
    public int idItem;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame, so the click handler uses cached values. GameObject.Find returns null
        // when "slot1" or "posplayer" is missing, and the chained GetComponent call then throws.
        idItem = GameObject.Find("slot1").GetComponent<slots1>().idItem;
        haveEspingarda = GameObject.Find("posplayer").GetComponent<pinfo>().haveEspingarda;
        havePistola = GameObject.Find("posplayer").GetComponent<pinfo>().havePistola;
        haveShotgun = GameObject.Find("posplayer").GetComponent<pinfo>().haveShotgun;
        haveM16 = GameObject.Find("posplayer").GetComponent<pinfo>().haveM16;
        haveAK47 = GameObject.Find("posplayer").GetComponent<pinfo>().haveAK47;
        haveBazooka = GameObject.Find("posplayer").GetComponent<pinfo>().haveBazooka;
    }

    /// <summary>
    /// Only the case matching the current weapon can run, and only if that weapon is owned. Each
    /// case tries the lower weapons first and then wraps to the top. When no other weapon is owned,
    /// nothing is written and trocar stays as it was.
    /// </summary>
    void OnMouseDown()
    {
        // From 6 the order is 5, 4, 3, 2, 1. Example: owning 6, 2 and 1 fails AK47, M16 and
        // shotgun, then picks pistola, giving 2.
        if (idItem == 6 && haveBazooka == 1)
        {
            if (haveAK47 == 1)
            {
                // idItem and trocar are written together. slots1 needs the flag to spawn the new
                // button and then resets trocar itself.
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 5;
            }
            else if (haveM16 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 4;
            }
            else if (haveShotgun == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 3;
            }
            else if (havePistola == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 2;
            }
            else if (haveEspingarda == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 1;
            }
        }
        else if (idItem == 5 && haveAK47 == 1)
        {
            // From 5 the order is 4, 3, 2, 1, then wraps to 6.
            if (haveM16 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 4;
            }
            else if (haveShotgun == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 3;
            }
            else if (havePistola == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 2;
            }
            else if (haveEspingarda == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 1;
            }
            else if (haveBazooka == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 6;
            }
        }
        else if (idItem == 4 && haveM16 == 1)
        {
            // From 4 the order is 3, 2, 1, 6, 5. Example: owning only 4 and 5 makes every test
            // fail until the last one, giving 5.
            if (haveShotgun == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 3;
            }
            else if (havePistola == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 2;
            }
            else if (haveEspingarda == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 1;
            }
            else if (haveBazooka == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 6;
            }
            else if (haveAK47 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 5;
            }
        }
        else if (idItem == 3 && haveShotgun == 1)
        {
            // From 3 the order is 2, 1, 6, 5, 4.
            if (havePistola == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 2;
            }
            else if (haveEspingarda == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 1;
            }
            else if (haveBazooka == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 6;
            }
            else if (haveAK47 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 5;
            }
            else if (haveM16 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 4;
            }
        }
        else if (idItem == 2 && havePistola == 1)
        {
            // From 2 the order is 1, 6, 5, 4, 3.
            if (haveEspingarda == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 1;
            }
            else if (haveBazooka == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 6;
            }
            else if (haveAK47 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 5;
            }
            else if (haveM16 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 4;
            }
            else if (haveShotgun == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 3;
            }
        }
        else if (idItem == 1 && haveEspingarda == 1)
        {
            // From 1 the search wraps to the top first, so the lowest weapon steps back to the
            // highest owned one, trying 6, 5, 4, 3, then 2.
            if (haveBazooka == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 6;
            }
            else if (haveAK47 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 5;
            }
            else if (haveM16 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 4;
            }
            else if (haveShotgun == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 3;
            }
            else if (havePistola == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 2;
            }
        }
    }
}
