using UnityEngine;

/// <summary>
/// Mine slot; id 1 means claymore.
/// </summary>
public class slots2 : MonoBehaviour
{
    public int idItem;
    //1=claymore
    public GameObject claymorebtn;

    // Use this for initialization
    void Start()
    {
        // The claymore button is created once at startup. click finds it through its clone name,
        // so this instance has to exist before click runs.
        if (idItem == 1)
        {
            Instantiate(claymorebtn, transform.position, transform.rotation);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
