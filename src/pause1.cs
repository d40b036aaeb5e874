using UnityEngine;

/// <summary>
/// Holds no behaviour; only Unity's default empty hooks.
/// </summary>
public class pause1 : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
