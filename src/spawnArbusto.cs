/*
 * Repeatedly spawns TotalSpawnPerTime copies of arbusto at random heights, waiting a new random
 * delay between batches.
 */
using UnityEngine;
using UnityEngine.UI;

public class spawnArbusto : MonoBehaviour
{
    public GameObject arbusto;
    public float tSpawn;
    public float tempoParaSpawn;
    public int TotalSpawnPerTime;
    void Start()
    {
        // Integer Random.Range excludes its maximum, so each delay is a whole number of seconds
        // from 5 to 29.
        tempoParaSpawn = Random.Range(5,30);
    }
    void Update()
    {
        tSpawn+=1*Time.deltaTime;
        if(tSpawn>=tempoParaSpawn)
        {
            for(int i = 0; i<TotalSpawnPerTime;i++)
            {
                // Each copy keeps this spawner's x, z and rotation, and only its height is random.
                Instantiate(arbusto,new Vector3(transform.position.x, Random.Range(0.3f,3.3f),transform.position.z),transform.rotation);
            }
            
            tSpawn=0;
            tempoParaSpawn = Random.Range(5,30);
        }
    }
}
