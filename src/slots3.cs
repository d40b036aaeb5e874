using UnityEngine;

/// <summary>
/// Third slot; it has no behaviour yet.
/// </summary>
public class slots3 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
