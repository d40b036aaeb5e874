/*
 * Runs a timed sequence of enemy waves from one spawner object. Each frame, Update picks the
 * settings for the current wave index, then four independent timers clone enemy prefabs at the
 * spawner's x and z with a random height. The wave index is read from the PlayerPrefs key "waves"
 * at start and written back whenever a regular wave is cleared, so a reloaded scene resumes at the
 * saved wave. A regular wave spawns for about 60 seconds of its clock, stops spawning after 65,
 * and ends only when no clones of its enemy types remain. The nextlevel flag freezes that clock at
 * zero and blocks every wave branch; index 25 adds a boss and index 26 resets progress and loads
 * the menu scene.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Attach this to the spawner object. Its position supplies the x and z of every spawned enemy and
/// the base height of the boss, and its rotation is given to every instance.
/// </summary>
public class spawn2 : MonoBehaviour {

    /// <summary>
    /// Prefabs cloned by the timers at the end of Update. Unity names each instance after its
    /// prefab plus "(Clone)", and the end-of-wave checks search for "alien(Clone)",
    /// "alienFly(Clone)" and "ap(Clone)". These prefabs therefore need those names for a wave to
    /// wait on their clones.
    /// </summary>
    public GameObject aliens;
    public GameObject aliensVoadores;
    public GameObject crawlers;
    public GameObject alienPistol;
    /// <summary>
    /// Boss prefab for index 25. The boss branches look for "nave(Clone)", so its name decides
    /// whether a living boss is detected.
    /// </summary>
    public GameObject boss;
    /// <summary>
    /// Seconds gathered since each timer last fired. Each one is reset to zero when it reaches its
    /// interval, not reduced by the interval, so that frame's overshoot is lost.
    /// </summary>
    float AlienSpawn;
    float AVSpawn;
    float crawlerSpawn;
    float alienPistolSpawn;
    /// <summary>
    /// Seconds between batches. Wave branches overwrite the alien, flying and pistol intervals on
    /// every frame they run. tempoCrawlerSpawn is never assigned in this class and keeps its
    /// serialized value.
    /// </summary>
    public float tempoAlienSpawn;
    public float tempoAVSpawn;
    public float tempoCrawlerSpawn;
    public float tempoAlienPistol;
    /// <summary>
    /// Instances created per batch when a timer fires. Zero makes a firing timer create nothing.
    /// Wave branches rewrite these every frame from the wave clock.
    /// </summary>
    public int AlienPerTime;
    public int AVPerTime;
    public int crawlerPerTime;
    public int alienPistolPerTime;
    /// <summary>
    /// Label showing the raw index against 25, so the first wave reads "wave 0/25" and the boss
    /// wave "wave 25/25".
    /// </summary>
    public Text nv;
    /// <summary>
    /// Wave index: 0 to 24 are regular waves, 25 is the boss and 26 the ending. Any other value
    /// matches no branch, and only the spawn timers keep running with the counts they already hold.
    /// </summary>
    public int nivel;
    /// <summary>
    /// Set when a wave is cleared. While it is true the clock stays at zero, ammo is refilled every
    /// frame and no wave branch runs. Nothing in this class sets it back to false.
    /// </summary>
    public bool nextlevel;
    /// <summary>
    /// Wave clock in seconds, counted from the last frame nextlevel was true or, in the boss wave,
    /// from the last boss spawn.
    /// </summary>
    public float tempo;
    void Start () {
        // Restores the saved wave before the first Update reads nivel.
        loadwave();
    }

    private void loadwave()
    {
        // GetInt returns 0 for a key that was never saved, so a first run starts at the first
        // wave. The ending branch writes 0 back to restart the sequence.
        nivel = PlayerPrefs.GetInt("waves");
    } 

	// Update is called once per frame
	void Update () {
        // Built before this frame's branch can change nivel, so an advance shows on the label one
        // frame later.
        nv.text = "wave " + nivel.ToString() + "/25";
        if (!nextlevel)
        {
            // Grows only while a wave is in progress. At 60 frames per second each frame adds
            // about 0.0167, so the 65-second mark comes after roughly 3900 frames.
            tempo += 1f * Time.deltaTime;

        }
        if (nextlevel)
        {
            // Runs on every frame the flag is set, so the next wave's time windows start from zero
            // once the flag is cleared.
            tempo = 0;
            // Sets the pinfo ammo of the object tagged posplayer to its maxAmmo. The FindWithTag
            // result is used without a null check, so that object and component must exist
            // whenever the flag is set.
            GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo = GameObject.FindWithTag("posplayer").GetComponent<pinfo>().maxAmmo;
            // Also needs an active object named finalstage that carries finalStage. Its final
            // field is set true on every frame the flag stays set.
            GameObject.Find("finalstage").GetComponent<finalStage>().final = true;
        }
        // level 1
        if (nivel == 0 && !nextlevel)                                      
        {
            // Every regular wave sets its intervals on every frame, then chooses counts from
            // windows on the clock. Here one alien is queued per 6-second batch between 0 and 60
            // seconds, about ten batches in all.
            tempoAlienSpawn = 6f;
            // Counts for the other types are forced to zero each frame, so serialized values for
            // them never spawn during this wave.
            AVPerTime = 0;crawlerPerTime = 0;                       alienPistolPerTime = 0;
            // primeiro bloco de aliens
            if (tempo>0 && tempo <60)
            {
                AlienPerTime = 1;
            }
            // verifica se o jogador matou todos os aliens do bloco 1  se sim entra no segundo bloco
            if (tempo >65)
            {
                // Between 60 and 65 seconds no window matches, so the count of 1 keeps spawning
                // until this line zeroes it.
                AlienPerTime = 0; 
                // GameObject.Find matches by exact name and only sees active objects, so an
                // inactive or renamed clone does not hold the wave open.
                if (GameObject.Find("alien(Clone)") == null)
                {
                    nivel = 1;
                    // Saved at once, so a scene reload resumes at the next wave instead of
                    // replaying this one.
                    PlayerPrefs.SetInt("waves",nivel);
                    // The flag stops this branch from running again and starts the between-wave
                    // handling at the top of Update.
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 1 && !nextlevel)         // level 2
        {
            // Both windows give a count of 1, so this wave spawns like the first. At the exact
            // instant tempo equals 20 neither window matches, and the previous count stays.
            tempoAlienSpawn = 6f;
            AVPerTime = 0;crawlerPerTime = 0;                        alienPistolPerTime = 0;
            if (tempo>0 && tempo <20)
            {
                AlienPerTime = 1;
            }
            if (tempo > 20 && tempo < 60)
            {
                AlienPerTime = 1;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null)
                {
                    nivel = 2;
                    PlayerPrefs.SetInt("waves",nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 2 && !nextlevel)     // level 3
        {
            // Example: at tempo 30 the first window gives one alien per 6-second batch, and at
            // tempo 50 the second gives two. A batch firing at 48 seconds therefore places two
            // aliens, each at its own random height between 1.8 and 5.
            tempoAlienSpawn = 6f;
            AVPerTime = 0;crawlerPerTime = 0;                      alienPistolPerTime = 0;
            if (tempo>0 && tempo <40)
            {
                AlienPerTime = 1;
            }
            if (tempo > 40  && tempo < 60)
            {
                AlienPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null)
                {
                    nivel = 3;
                    PlayerPrefs.SetInt("waves",nivel);
                    nextlevel = true;
                }
            }

        }
        else if (nivel == 3 && !nextlevel)   // level 4
        {
            // Flying aliens join here with a 10-second interval. AVPerTime is not assigned before
            // 40 seconds, so it keeps the value it arrived with: zero after an earlier wave, or
            // the serialized value if the scene loads straight into this wave.
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            crawlerPerTime = 0;                       alienPistolPerTime = 0;
            if (tempo>0 && tempo <40)
            {
                AlienPerTime = 1;
            }
            if(tempo >40 && tempo < 60)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;
                // The end check now also waits for flying alien clones, so one left alive keeps
                // the wave open.
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null)
                {
                    nivel = 4;
                    PlayerPrefs.SetInt("waves",nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 4 && !nextlevel)   // level 5
        {
            // Same shape with a shorter first window. After 20 seconds, two aliens per 6-second
            // batch and one flying alien per 10-second batch.
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            crawlerPerTime = 0;                       alienPistolPerTime = 0;
            if (tempo>0 && tempo <20)
            {
                AlienPerTime = 1;
            }
            if (tempo > 20 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 1;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null)
                {
                    nivel = 5;
                    PlayerPrefs.SetInt("waves",nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 5 && !nextlevel)   // level 6
        {
            // Two flying aliens per 10-second batch in the 40 to 60 window. Before 40 the flying
            // count keeps the zero left by the previous wave's end block.
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            crawlerPerTime = 0;                       alienPistolPerTime = 0;
            if (tempo>0 && tempo <40)
            {
                AlienPerTime = 1;
            }
            if (tempo > 40 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null)
                {
                    nivel = 6;
                    PlayerPrefs.SetInt("waves",nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 6 && !nextlevel)     // level 7
        {
            // Same counts as the previous wave, but the doubled counts begin at 20 seconds instead
            // of 40.
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            crawlerPerTime = 0;                       alienPistolPerTime = 0;
            if (tempo>0 && tempo <20)
            {
                AlienPerTime = 1;
            }
            if (tempo > 20 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null)
                {
                    nivel = 7;
                    PlayerPrefs.SetInt("waves",nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 7 && !nextlevel)    // level 8
        {
            // Flying aliens now spawn from the first window as well, one per batch, then two after
            // 40 seconds.
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            crawlerPerTime = 0;                      alienPistolPerTime = 0;
            if (tempo>0 && tempo <40)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
            }
            if (tempo > 40 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null)
                {
                    nivel = 8;
                    PlayerPrefs.SetInt("waves",nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 8 && !nextlevel)        // level 9
        {
            // Same counts as the previous wave, with the doubled window starting at 20 seconds.
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            crawlerPerTime = 0;                      alienPistolPerTime = 0;
            if (tempo>0 && tempo <20)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
            }
            if (tempo > 20 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null)
                {
                    nivel = 9;
                    PlayerPrefs.SetInt("waves",nivel);
                    nextlevel = true;
                }
            }

        }
        else if (nivel == 9 && !nextlevel)            // level 10
        {
            // The pistol alien joins with a 14-second interval. Before 40 seconds its count keeps
            // the zero left by earlier waves. This second window uses >= 40, so the exact instant
            // 40 is covered too.
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            tempoAlienPistol = 14f;
            crawlerPerTime = 0;
            if (tempo>0 && tempo <40)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
            }
            if (tempo >= 40 && tempo <60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 1;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                            alienPistolPerTime = 0;
                // Clones named ap(Clone) are now part of the end check, so pistol aliens must be
                // cleared as well.
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 10;
                    PlayerPrefs.SetInt("waves",nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 10 && !nextlevel)       // level 11  
        {
            // The pistol alien spawns from the start of the wave; only the alien count rises after
            // 40 seconds.
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            tempoAlienPistol = 14f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 40)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo >= 40 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                            alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 11;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 11 && !nextlevel)               // level 12
        {
            // Same counts as the previous wave, with the two-alien window starting at 20 seconds.
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            tempoAlienPistol = 14f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 20)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo >= 20 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                            alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 12;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 12 && !nextlevel)        // level 13
        {
            // Flying aliens rise to two per batch after 40 seconds, on top of two aliens and one
            // pistol alien.
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            tempoAlienPistol = 14f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 40)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo >= 40 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 1;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                           alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 13;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 13 && !nextlevel)         // level 14
        {
            // Shorter flying and pistol intervals. Over a 60-second spawning span, an 8-second
            // interval fires about 7 times against 6 at 10 seconds, and a 12-second interval about
            // 5 times against 4 at 14.
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 8f;
            tempoAlienPistol = 12f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 20)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo >= 20 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 1;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                           alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 14;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 14 && !nextlevel)         // level 15
        {
            tempoAlienSpawn = 6f;
            // The flying interval goes back to 10 seconds while the pistol interval stays at 12.
            tempoAVSpawn = 10f;
            tempoAlienPistol = 12f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 20)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo >= 20 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 1;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                           alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 15;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 15 && !nextlevel)        // level 16
        {
            // Intervals of 8 and 12 again, with the doubled flying count only after 40 seconds.
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 8f;
            tempoAlienPistol = 12f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 40)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo >= 40 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 1;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                           alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 16;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 16 && !nextlevel)       // level 17
        {
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 8f;
            tempoAlienPistol = 12f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 20)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo >= 20 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 1;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                           alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 17;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 17 && !nextlevel)     // level 18
        {
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 8f;
            // The pistol interval drops to 10 seconds, and after 40 seconds two pistol aliens come
            // per batch.
            tempoAlienPistol = 10f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 40)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo >= 40 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                           alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 18;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 18 && !nextlevel)     // level 19
        {
            tempoAlienSpawn = 6f;
            // Intervals return to 10 and 14 seconds, but pistol aliens come two per batch from 20
            // seconds on.
            tempoAVSpawn = 10f;
            tempoAlienPistol = 14f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 20)
            {
                AlienPerTime = 1;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo >= 20 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                           alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 19;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 19 && !nextlevel)      // level 20
        {
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            tempoAlienPistol = 14f; 
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 40)
            {
                // Two aliens per batch from the very start of the wave.
                AlienPerTime = 2;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo >= 40 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                           alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 20;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 20 && !nextlevel)     // level 21
        {
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            tempoAlienPistol = 14f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 20)
            {
                // Same counts as the previous wave, with the fully doubled window starting at 20
                // seconds.
                AlienPerTime = 2;
                AVPerTime = 1;
                alienPistolPerTime = 1;
            }
            if (tempo >= 20 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                           alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 21;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 21 && !nextlevel)    // level 22
        {
            tempoAlienSpawn = 6f;
            tempoAVSpawn = 10f;
            tempoAlienPistol = 14f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 20)
            {
                // Flying aliens are also doubled from the start; only the pistol count rises after
                // 20 seconds.
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 1;
            }
            if (tempo >= 20 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                           alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 22;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 22 && !nextlevel)      // level 23
        {
            tempoAlienSpawn = 6f;
            // Shorter flying and pistol intervals, with two aliens and two flying aliens per batch
            // throughout.
            tempoAVSpawn = 8f;
            tempoAlienPistol = 12f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 40)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 1;
            }
            if (tempo >= 40 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                           alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 23;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 23 && !nextlevel)           // level 24
        {
            // The alien interval lengthens to 8 seconds. Both windows set the same counts, so the
            // wave spawns two of each type per batch for its whole 60 seconds.
            tempoAlienSpawn = 8f;
            tempoAVSpawn = 8f;
            tempoAlienPistol = 12f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 20)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 2;
            }
            if (tempo >= 20 && tempo < 60)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                              alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 24;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        else if (nivel == 24 && !nextlevel)        // level 25
        {
            tempoAlienSpawn = 8f;
            tempoAVSpawn = 10f;
            tempoAlienPistol = 12f;
            crawlerPerTime = 0;
            if (tempo > 0 && tempo < 40)
            {
                AlienPerTime = 2;
                AVPerTime = 2;
                alienPistolPerTime = 2;
            }
            if (tempo >= 40 && tempo <60)
            {
                // The only window in any wave with three aliens per batch.
                AlienPerTime = 3;
                AVPerTime = 2;
                alienPistolPerTime = 2;
            }
            if (tempo > 65)
            {
                AlienPerTime = 0;
                AVPerTime = 0;                              alienPistolPerTime = 0;
                AlienPerTime = 0;
                AVPerTime = 0;                              alienPistolPerTime = 0;
                if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    // Saved as 25, so a reload after clearing this wave goes straight to the boss.
                    nivel = 25;
                    PlayerPrefs.SetInt("waves", nivel);
                    nextlevel = true;
                }
            }
        }
        // boss
        else if (nivel == 25 && !nextlevel)
        {
            // The boss is created only while the clock is at or below 6 seconds. Because creating
            // it resets the clock, a boss destroyed within 6 seconds of appearing is replaced:
            // killed at tempo 4, a new one appears next frame. Killed at tempo 30, it is not
            // replaced.
            if (GameObject.Find("nave(Clone)") == null && tempo <=6)
            {
                // Placed 4.5 units above the spawner, at its x and z, with its rotation.
                Instantiate(boss, new Vector3(transform.position.x, transform.position.y + 4.5f, transform.position.z), transform.rotation);
                // Restarts the clock so the replacement window and the 120-second minimum count
                // from this spawn.
                tempo = 0;

            }
            // This branch sets no counts before 120 seconds, so the timers keep the counts they
            // arrived with. Those are zeros after the previous wave's end block, or serialized
            // values if the scene loads straight into this index.
            if (tempo >120 )
            {
                AlienPerTime = 0;
                AVPerTime = 0;
                alienPistolPerTime = 0;
                // All four names must be absent, the boss included.
                if (GameObject.Find("nave(Clone)") == null &&  GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
                {
                    nivel = 26;
                    // Index 26 is not written to PlayerPrefs, so a reload at this point resumes at
                    // the saved boss wave.
                    nextlevel = true;
                }
            }

        }
        else if (nivel == 26 && !nextlevel)
        {
            // Needs more than 10 seconds of clock and an empty scene. Entering this index also set
            // nextlevel, which keeps the clock at zero and blocks this branch, so it runs only
            // after the flag is cleared.
            if (tempo > 10 && GameObject.Find("nave(Clone)") == null && GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null)
            {
                // Progress goes back to the first wave and the "level" key is set to 2 before the
                // menu scene loads. Setting the flag stops this branch from running again.
                PlayerPrefs.SetInt("waves",0);
                PlayerPrefs.SetInt("level",2);
                nextlevel = true;
                Application.LoadLevel("menu");
            }
        }
        // spawn dos aliens
        AlienSpawn += 1f * Time.deltaTime;
        // Timers run every frame whatever the wave state, including while nextlevel is set. A
        // firing with a zero count still resets the timer. Example: at interval 6 and 60 fps, the
        // frame that lifts AlienSpawn from 5.99 to about 6.006 fires, and the extra 0.006 is
        // dropped.
        if (AlienSpawn >= tempoAlienSpawn)
        {
            // A missing prefab skips spawning, but the reset below still runs, so the timer keeps
            // cycling.
            if (aliens  != null)
            {
                for (int i = 0; i < AlienPerTime; i++)
                {
                    // Each instance gets its own height; float Random.Range may return either end,
                    // so heights lie from 1.8 to 5 inclusive.
                    Instantiate(aliens, new Vector3(transform.position.x,Random.Range(1.8f,5f), transform.position.z), transform.rotation);
                }

            }
            AlienSpawn = 0f;
         }
       
        // spawn dos aliens voadores
        AVSpawn += 1f * Time.deltaTime;
        if (AVSpawn >= tempoAVSpawn)
        {
            if (aliensVoadores != null)
            {
                for (int i = 0; i < AVPerTime; i++)
                {
                    // Flying aliens use a higher band, 4.8 to 8.1, which overlaps the ground
                    // aliens' band only between 4.8 and 5.
                    Instantiate(aliensVoadores, new Vector3(transform.position.x, Random.Range(4.8f, 8.1f), transform.position.z), transform.rotation);
                }
            }
            AVSpawn = 0f;
        }
        // spawn dos crawlers
        crawlerSpawn += 1f * Time.deltaTime;
        // If tempoCrawlerSpawn is left at 0, this test passes every frame. Every regular wave
        // forces crawlerPerTime to 0, so during those waves this timer creates nothing.
        if (crawlerSpawn >= tempoCrawlerSpawn)
        {
            if (crawlers != null)
            {
                for (int i = 0; i < crawlerPerTime; i++)
                {
                    Instantiate(crawlers, new Vector3(transform.position.x, Random.Range(1.8f, 3.8f), transform.position.z), transform.rotation);
                }
            }
            crawlerSpawn = 0f;
        }
        // spawn dos aliens pistol
        alienPistolSpawn += 1f * Time.deltaTime;
        if (alienPistolSpawn >= tempoAlienPistol)
        {
            if (alienPistol != null)
            {
                for (int i = 0; i < alienPistolPerTime; i++)
                {
                    // Pistol aliens use the lowest band, 1.8 to 3.5.
                    Instantiate(alienPistol, new Vector3(transform.position.x, Random.Range(1.8f, 3.5f), transform.position.z), transform.rotation);
                }
            }
            // Reset even when nothing was spawned, so the next batch comes one full interval
            // later.
            alienPistolSpawn = 0f;
        }

    }
}
