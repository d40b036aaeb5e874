/*
 * Cycles the weapon shown in the first slot forward to the next weapon the player owns when this
 * object is clicked. Every frame, Update copies the current weapon number from the slots1
 * component on the object named "slot1". It also copies the six ownership flags from the pinfo
 * component on "posplayer". OnMouseDown then picks the next owned weapon in the order 1, 2, 3, 4,
 * 5, 6 and back to 1, skipping weapons not owned. It passes the choice to slots1 by writing its
 * idItem and setting its trocar flag, and slots1.Update swaps the button on its next frame.
 */
using UnityEngine;

public class change : MonoBehaviour
{
    /// <summary>
    /// Ownership flags copied from pinfo. Only the value 1 counts as owned, so 0 or any other
    /// number makes that weapon be skipped.
    /// </summary>
    public int haveEspingarda;
    public int havePistola;
    public int haveShotgun;
    public int haveM16;
    public int haveAK47;
    public int haveBazooka;

    /// <summary>
    /// Weapon number currently in slot1, using the numbering listed in slots1. A value outside 1 to
    /// 6 makes a click do nothing.
    /// </summary>
    public int idItem;

    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame, so OnMouseDown works from the last frame's copy instead of
        // querying the scene on the click. Both "slot1" and "posplayer" must exist with these
        // components, because GameObject.Find returns null otherwise and the chained GetComponent
        // call throws.
        idItem = GameObject.Find("slot1").GetComponent<slots1>().idItem;
        haveEspingarda = GameObject.Find("posplayer").GetComponent<pinfo>().haveEspingarda;
        havePistola = GameObject.Find("posplayer").GetComponent<pinfo>().havePistola;
        haveShotgun = GameObject.Find("posplayer").GetComponent<pinfo>().haveShotgun;
        haveM16 = GameObject.Find("posplayer").GetComponent<pinfo>().haveM16;
        haveAK47 = GameObject.Find("posplayer").GetComponent<pinfo>().haveAK47;
        haveBazooka = GameObject.Find("posplayer").GetComponent<pinfo>().haveBazooka;
    }

    /// <summary>
    /// Acts only when the current weapon is itself owned. Each case then tests the other weapons in
    /// forward order with wrap-around and stops at the first owned one. If the current weapon is
    /// the only one owned, no inner branch matches, and slot1 is left unchanged with trocar not
    /// set.
    /// </summary>
    void OnMouseDown()
    {
        if (idItem == 1 && haveEspingarda == 1)
        {
            // Example: current weapon 1 with weapons 1 and 4 owned. Pistola and shotgun fail and
            // M16 passes, so idItem becomes 4.
            if (havePistola == 1)
            {
                // trocar is set together with idItem in every branch. slots1 rebuilds its button
                // only when the flag is raised, and it clears the flag itself afterwards.
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 2;
            }
            else if (haveShotgun == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 3;
            }
            else if (haveM16 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 4;
            }
            else if (haveAK47 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 5;
            }
            else if (haveBazooka == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 6;
            }
        }
        else if (idItem == 2 && havePistola == 1)
        {
            // From 2 the search runs 3, 4, 5, 6 and wraps to 1. For example, with only 2 and 1
            // owned, the last branch selects 1.
            if (haveShotgun == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 3;
            }
            else if (haveM16 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 4;
            }
            else if (haveAK47 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 5;
            }
            else if (haveBazooka == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 6;
            }
            else if (haveEspingarda == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 1;
            }
        }
        else if (idItem == 3 && haveShotgun == 1)
        {
            // From 3 the order is 4, 5, 6, 1, 2.
            if (haveM16 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 4;
            }
            else if (haveAK47 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 5;
            }
            else if (haveBazooka == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 6;
            }
            else if (haveEspingarda == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 1;
            }
            else if (havePistola == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 2;
            }
        }
        else if (idItem == 4 && haveM16 == 1)
        {
            // From 4 the order is 5, 6, 1, 2, 3. For example, with 4 and 3 owned, four tests fail
            // before shotgun gives 3.
            if (haveAK47 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 5;
            }
            else if (haveBazooka == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 6;
            }
            else if (haveEspingarda == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 1;
            }
            else if (havePistola == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 2;
            }
            else if (haveShotgun == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 3;
            }
        }
        else if (idItem == 5 && haveAK47 == 1)
        {
            // From 5 the order is 6, 1, 2, 3, 4.
            if (haveBazooka == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 6;
            }
            else if (haveEspingarda == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 1;
            }
            else if (havePistola == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 2;
            }
            else if (haveShotgun == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 3;
            }
            else if (haveM16 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 4;
            }
        }
        else if (idItem == 6 && haveBazooka == 1)
        {
            // From 6 the search wraps straight to 1 and continues 2, 3, 4, 5, so the highest
            // weapon leads back to the lowest owned one.
            if (haveEspingarda == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 1;
            }
            else if (havePistola == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 2;
            }
            else if (haveShotgun == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 3;
            }
            else if (haveM16 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 4;
            }
            else if (haveAK47 == 1)
            {
                GameObject.Find("slot1").GetComponent<slots1>().trocar = true;
                GameObject.Find("slot1").GetComponent<slots1>().idItem = 5;
            }
        }
    }
}
