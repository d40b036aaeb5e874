/*
 * Runs a 25-wave alien spawner plus a boss stage, all from Update. Each frame it advances the wave
 * clock tempo and lets the branch for the current nivel set spawn intervals and per-tick counts
 * for each enemy kind. Four independent timers then instantiate that many copies of each prefab at
 * this object's x and z, with a random height. A wave ends once tempo passes its limit and
 * GameObject.Find sees none of that wave's clones left. The next wave number is then saved under
 * the PlayerPrefs key "waves", which Start reads back, and nextlevel is raised.
 */
using UnityEngine;
using UnityEngine.UI;

public class spawn : MonoBehaviour {

	//alien
	public GameObject aliens; // estou chamando o objet pra usar no script
	public GameObject aliensVoadores;
	public GameObject crawlers;
	public GameObject alienPistol;

	/// <summary>
	/// Only the wave 25 branch spawns this one, at most one at a time, instead of through a timer.
	/// </summary>
	public GameObject boss;

	/// <summary>
	/// Seconds since the last tick of each spawn timer. They are never reset between waves, so the
	/// phase of each timer carries over into the next wave.
	/// </summary>
	private float AlienSpawn; // esse criar um contador esse aqui é do aliens
	private float AVSpawn;
	private float crawlerSpawn;
	private float alienPistolSpawn;

	//esse aqui eu crio o tempo entao x segundos ele vai spawnar
	public float tempoAlienSpawn;
	/// <summary>
	/// Seconds between ticks for each enemy kind. The wave branches overwrite the alien, flying and
	/// pistol intervals, but tempoCrawlerSpawn is never assigned here, so it keeps its Inspector
	/// value.
	/// </summary>
	public float tempoAVSpawn;
	public float tempoCrawlerSpawn;
	public float tempoAlienPistol;

	//essa aqui é quntos aliens aparece por tempo declarado

	public int AlienPerTime;
	/// <summary>
	/// How many copies spawn at each tick. A value of 0 keeps the timer cycling without creating
	/// anything; crawlerPerTime is forced to 0 in waves 0 to 24.
	/// </summary>
	public int AVPerTime;
	public int crawlerPerTime;
	public int alienPistolPerTime;

	/// <summary>
	/// UI label rewritten every frame with the current wave.
	/// </summary>
	public Text nv;
	/// <summary>
	/// Current wave: 0 to 24 are timed waves, 25 is the boss stage and 26 is the closing check that
	/// returns to the menu.
	/// </summary>
	public int nivel;
	/// <summary>
	/// Raised when a wave is cleared. Nothing in this script lowers it again, and every wave branch
	/// requires it to be false.
	/// </summary>
	public bool nextlevel;
	/// <summary>
	/// Seconds elapsed in the current wave; the windows in each branch compare against it.
	/// </summary>
	public float tempo;

	/// <summary>
	/// Restores the saved wave before the first Update, so a reload resumes where the player
	/// stopped.
	/// </summary>
	void Start () {
		loadwave();
	}
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 when "waves" was never saved, so a fresh game starts at wave 0.
	/// </summary>
	void loadwave(){
		nivel = PlayerPrefs.GetInt("waves");
	}
	// Update is called once per frame
	void Update () {
		// The total shown is fixed at 25, even though nivel can reach 26.
		nv.text = "wave "+nivel.ToString()+"/25";

		// The clock only runs while a wave is active.
		if (nextlevel == false) {
			tempo += 1f * Time.deltaTime;
		}
		// While a wave is finished, this runs every frame: tempo is pinned at 0, and the tagged
		// player and the object named spawn are looked up again each time.
		if (nextlevel) {
			tempo = 0;
			// Refills the pinfo ammo field from its maxAmmo field on the object tagged posplayer.
			GameObject.FindWithTag("posplayer").GetComponent<pinfo>().ammo = GameObject.FindWithTag("posplayer").GetComponent<pinfo>().maxAmmo;
			// Sets the final flag on finalStage; what that triggers lies outside this script.
			GameObject.Find("spawn").GetComponent<finalStage>().final = true;
		}
		// Every timed branch follows one shape: set the intervals, choose counts from tempo
		// windows ending at 60 s, zero the counts after 65 s, then advance once no clones remain.
		// Between 60 and 65 s no window matches, so the last counts keep spawning.
		if(nivel == 0 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			AVPerTime = 0;
			crawlerPerTime = 0;
			alienPistolPerTime = 0;

			// Wave 0 uses aliens only: one every 6 s for the first minute.
			if(tempo > 0 && tempo < 60){
				AlienPerTime = 1;
			}
			// The wave cannot finish before 65 s. After that it waits as long as any alien clone
			// is still alive.
			if (tempo > 65) {
				AlienPerTime = 0;
				// Unity names instantiated copies with the prefab name followed by "(Clone)", and
				// GameObject.Find only returns active objects, so this check depends on the prefab
				// keeping that name.
				if (GameObject.Find("alien(Clone)") == null) {
					nivel = 1;
					// Saving before raising nextlevel means a reload lands on the next wave.
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 1 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			AVPerTime = 0;
			crawlerPerTime = 0;
			alienPistolPerTime = 0;
			// Both windows give the same count. At exactly tempo 20 neither window matches, and
			// the previous count stays.
			if(tempo > 0 && tempo < 20){
				AlienPerTime = 1;
			}
			if(tempo > 20 && tempo < 60){
				AlienPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null) {
					nivel = 2;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 2 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			AVPerTime = 0;
			crawlerPerTime = 0;
			alienPistolPerTime = 0;
			// Example, if the alien timer is in step with tempo: ticks at 6 to 36 s give one alien
			// each (6 aliens), and ticks at 42, 48 and 54 give two each. The tick at 60 still uses
			// 2, because no window resets it.
			if(tempo > 0 && tempo < 40){
				AlienPerTime = 1;
			}
			if(tempo > 40 && tempo < 60){
				AlienPerTime = 2;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null) {
					nivel = 3;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 3 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			// First wave to set the flying interval. Flying aliens only spawn from 40 s on.
			tempoAVSpawn = 10;
			crawlerPerTime = 0;
			alienPistolPerTime = 0;
			if(tempo > 0 && tempo < 40){
				AlienPerTime = 1;
			}
			if(tempo > 40 && tempo < 60){
				AlienPerTime = 1;
				AVPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				// From here on, the flying clones also have to be gone before the wave advances.
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null) {
					nivel = 4;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 4 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			crawlerPerTime = 0;
			alienPistolPerTime = 0;
			if(tempo > 0 && tempo < 20){
				AlienPerTime = 1;
			}
			if(tempo > 20 && tempo < 60){
				AlienPerTime = 1;
				AVPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null) {
					nivel = 5;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 5 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			crawlerPerTime = 0;
			alienPistolPerTime = 0;
			if(tempo > 0 && tempo < 40){
				AlienPerTime = 1;
			}
			if(tempo > 40 && tempo < 60){
				AlienPerTime = 1;
				AVPerTime = 2;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null) {
					nivel = 6;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 6 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			crawlerPerTime = 0;
			alienPistolPerTime = 0;
			if(tempo > 0 && tempo < 20){
				AlienPerTime = 1;
			}
			if(tempo > 20 && tempo < 60){
				AlienPerTime = 1;
				AVPerTime = 2;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null) {
					nivel = 7;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 7 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			crawlerPerTime = 0;
			alienPistolPerTime = 0;
			if(tempo > 0 && tempo < 40){
				AlienPerTime = 1;
				AVPerTime = 1;
			}
			if(tempo > 40 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null) {
					nivel = 8;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 8 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			crawlerPerTime = 0;
			alienPistolPerTime = 0;
			if(tempo > 0 && tempo < 20){
				AlienPerTime = 1;
				AVPerTime = 1;
			}
			if(tempo > 20 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null) {
					nivel = 9;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 9 && nextlevel == false) {
			
			// First wave with pistol aliens. From this wave on, the second window starts at >= 40
			// or >= 20, so the boundary second is covered.
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			tempoAlienPistol = 14;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 40){
				AlienPerTime = 1;
				AVPerTime = 1;
			}
			if(tempo >= 40 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				// The clear check now also waits for "ap(Clone)" copies.
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 10;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 10 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			tempoAlienPistol = 14;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 40){
				AlienPerTime = 1;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if(tempo >= 40 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 11;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 11 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			tempoAlienPistol = 14;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 20){
				AlienPerTime = 1;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if(tempo >= 20 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 12;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 12 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			tempoAlienPistol = 14;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 40){
				AlienPerTime = 1;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if(tempo >= 40 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 13;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 13 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			// Shorter intervals than the previous wave: flying every 8 s and pistol every 12 s.
			tempoAVSpawn = 8;
			tempoAlienPistol = 12;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 20){
				AlienPerTime = 1;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if(tempo >= 20 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 14;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 14 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			tempoAlienPistol = 12;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 20){
				AlienPerTime = 1;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if(tempo >= 20 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 15;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 15 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 8;
			tempoAlienPistol = 12;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 40){
				AlienPerTime = 1;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if(tempo >= 40 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 16;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 16 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 8;
			tempoAlienPistol = 12;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 20){
				AlienPerTime = 1;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if(tempo >= 20 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 17;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 17 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 8;
			// Pistol interval drops to 10 s, the shortest in the timed waves.
			tempoAlienPistol = 10;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 40){
				AlienPerTime = 1;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if(tempo >= 40 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 18;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 18 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			tempoAlienPistol = 14;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 20){
				AlienPerTime = 1;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if(tempo >= 20 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 19;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 19 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			tempoAlienPistol = 14;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 40){
				AlienPerTime = 2;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if(tempo >= 40 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 20;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 20 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			tempoAlienPistol = 14;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 20){
				AlienPerTime = 2;
				AVPerTime = 1;
				alienPistolPerTime = 1;
			}
			if(tempo >= 20 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 1;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 21;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 21 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 10;
			tempoAlienPistol = 14;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 20){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 1;
			}
			if(tempo >= 20 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 2;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 22;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 22 && nextlevel == false) {
			
			tempoAlienSpawn = 6;
			tempoAVSpawn = 8;
			tempoAlienPistol = 12;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 40){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 1;
			}
			if(tempo >= 40 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 2;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 23;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 23 && nextlevel == false) {
			
			// The alien interval grows to 8 s here while the counts stay at 2, so waves 23 and 24
			// trade frequency for group size.
			tempoAlienSpawn = 8;
			tempoAVSpawn = 8;
			tempoAlienPistol = 12;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 20){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 2;
			}
			if(tempo >= 20 && tempo < 60){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 2;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 24;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 24 && nextlevel == false) {
			
			tempoAlienSpawn = 8;
			tempoAVSpawn = 10;
			tempoAlienPistol = 12;
			crawlerPerTime = 0;
			if(tempo > 0 && tempo < 40){
				AlienPerTime = 2;
				AVPerTime = 2;
				alienPistolPerTime = 2;
			}
			if(tempo >= 40 && tempo < 60){
				// The only window that spawns three aliens per tick.
				AlienPerTime = 3;
				AVPerTime = 2;
				alienPistolPerTime = 2;
			}
			if (tempo > 65) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 25;
					PlayerPrefs.SetInt ("waves", nivel);
					nextlevel = true;
				}
			}
		} else if(nivel == 25 && nextlevel == false) {
			// Spawns the boss while none is found and tempo is at most 6. Resetting tempo to 0
			// restarts the 120 s wait from the moment of spawning.
			if(GameObject.Find("alienBoss(Clone)") == null && tempo <= 6){
				// The boss height is random between 4.7 and 5.
				Instantiate(boss, new Vector3(transform.position.x, Random.Range(4.7f, 5f), transform.position.z), transform.rotation);
				tempo = 0;
			}
			// The counts are only zeroed after 120 s; before that they keep whatever values they
			// already held.
			if (tempo > 120) {
				AlienPerTime = 0;
				AVPerTime = 0;
				alienPistolPerTime = 0;
				if (GameObject.Find("alienBoss(Clone)") == null && GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					// Unlike the other waves, this does not save to PlayerPrefs, so a reload
					// resumes at wave 25.
					nivel = 26;
					nextlevel = true;
				}
			}
		} else if(nivel == 26 && nextlevel == false) {
			// Gives 10 s for leftovers to be cleared before ending the run.
			if (tempo > 10) {
				if (GameObject.Find("alienBoss(Clone)") == null && GameObject.Find("alien(Clone)") == null && GameObject.Find("alienFly(Clone)") == null && GameObject.Find("ap(Clone)") == null) {
					nivel = 0;
					// Resets the saved wave and sets "level" to 1 before loading the scene named
					// menu, so the next run starts again at wave 0.
					PlayerPrefs.SetInt ("waves", 0);
					PlayerPrefs.SetInt ("level", 1);
					nextlevel = true;
					Application.LoadLevel("menu");
				}
			}
		}

		//aqui eu to ativando o spawn dos aliens colocando seus respectivos tempo pra spawnar

		AlienSpawn += 1 * Time.deltaTime; // aqui eu to aumentando o tempo para ele pode spawnar
		// Each timer adds frame time and fires once it reaches its interval. For example, with
		// interval 6 and AlienPerTime 2, about two aliens appear every 6 s.
		if(AlienSpawn >= tempoAlienSpawn) // aqui eu to verificando se o tempo de spawn chegou
		{
			// se for true entao ele vai fazer o codigo abaixo
			if(aliens != null){ // se o objeto aliens for diferente de null
				// All copies of one tick spawn in the same frame, differing only in height.
				for(int i=0; i < AlienPerTime; i++){
					// Ground aliens spawn between heights 1.8 and 5.
					Instantiate(aliens, new Vector3(transform.position.x, Random.Range(1.8f, 5f), transform.position.z), transform.rotation);
				}
			}
			// Resetting to 0 drops any overshoot past the interval, so ticks drift slightly later
			// than exact multiples.
			AlienSpawn = 0; // faz spawnar nova mente depois do tempo
		}
		AVSpawn += 1 * Time.deltaTime; // aqui eu to aumentando o tempo para ele pode spawnar
		// When tempoAVSpawn is left at 0, this fires every frame; that spawns nothing as long as
		// AVPerTime is 0.
		if(AVSpawn >= tempoAVSpawn) // aqui eu to verificando se o tempo de spawn chegou
		{
			// se for true entao ele vai fazer o codigo abaixo
			if(aliensVoadores != null){ // se o objeto aliensVoadores for diferente de null
				for(int j=0; j < AVPerTime; j++){
					// Flying aliens use the highest band, between 4.8 and 8.1.
					Instantiate(aliensVoadores, new Vector3(transform.position.x, Random.Range(4.8f, 8.1f), transform.position.z), transform.rotation);
				}
			}
			AVSpawn = 0; // faz spawnar nova mente depois do tempo
		}
		crawlerSpawn += 1 * Time.deltaTime; // aqui eu to aumentando o tempo para ele pode spawnar
		// Runs on the Inspector interval, but with crawlerPerTime zeroed in every timed wave,
		// crawlers only spawn if a count was set from outside those waves.
		if(crawlerSpawn >= tempoCrawlerSpawn) // aqui eu to verificando se o tempo de spawn chegou
		{
			// se for true entao ele vai fazer o codigo abaixo
			if(crawlers != null){ // se o objeto crawlers for diferente de null
				for(int i=0; i < crawlerPerTime; i++){
					// Crawlers spawn between heights 1.8 and 3.8.
					Instantiate(crawlers, new Vector3(transform.position.x, Random.Range(1.8f, 3.8f), transform.position.z), transform.rotation);
				}
			}
			crawlerSpawn = 0; // faz spawnar nova mente depois do tempo
		}
		alienPistolSpawn += 1 * Time.deltaTime; // aqui eu to aumentando o tempo para ele pode spawnar
		// Waves 0 to 8 never set tempoAlienPistol, but they keep alienPistolPerTime at 0, so
		// nothing spawns there.
		if(alienPistolSpawn >= tempoAlienPistol) // aqui eu to verificando se o tempo de spawn chegou
		{
			// se for true entao ele vai fazer o codigo abaixo
			if(alienPistol != null){ // se o objeto alienPistol for diferente de null
				for(int i=0; i < alienPistolPerTime; i++){
					// Pistol aliens spawn between heights 1.8 and 3.5.
					Instantiate(alienPistol, new Vector3(transform.position.x, Random.Range(1.8f, 3.5f), transform.position.z), transform.rotation);
				}
			}
			// Like the other timers, this keeps cycling after a wave ends; the counts were already
			// zeroed before nextlevel was raised.
			alienPistolSpawn = 0; // faz spawnar nova mente depois do tempo
		}
	}
}
