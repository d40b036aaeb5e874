/*
 * Spawns a one-time smoke burst: on the first Update it scatters 8 to 13 smoke balls across a band
 * 3.2 units either side and up to 1 unit above the object, adds two more at its position, then
 * stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class fumacape : MonoBehaviour
{
  public int minimoExpo = 0;
  public GameObject bolafumaca;
  public GameObject fumaca1;
  public GameObject fumaca1r;
  public bool explodir = false;
  void Start()
  {
    explodir = true;
    minimoExpo = Random.Range(8, 14);
  }
  void Update()
  {
    if (explodir == true)
    {
      for (int i = 0; i < minimoExpo; i++)
      {
        Instantiate(bolafumaca, new Vector2(Random.Range(transform.position.x - 3.2f, transform.position.x + 3.2f), Random.Range(transform.position.y, transform.position.y+1)), transform.rotation);
      }
      // Random.Range with equal bounds returns that bound, so both objects sit exactly on this
      // one.
      Instantiate(fumaca1, new Vector2(Random.Range(transform.position.x, transform.position.x), Random.Range(transform.position.y, transform.position.y)), transform.rotation);
      Instantiate(fumaca1r, new Vector2(Random.Range(transform.position.x, transform.position.x), Random.Range(transform.position.y, transform.position.y)), transform.rotation);
      explodir = false;
    }
  }
}
