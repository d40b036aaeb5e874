using UnityEngine;

public class weapon : MonoBehaviour {
public bool rotation;
public Transform inimigo;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		if (rotation == true) {
			if (inimigo != null) {
				// Aims along the z axis toward the target; Atan2 gives the angle from +x, for
				// example (1,1) gives 45 degrees.
				Vector3 dir = inimigo.position - transform.position;
				float angle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;
				transform.rotation = Quaternion.AngleAxis (angle, Vector3.forward);
			} else {
				// When the target is gone, the weapon resets to level and stops tracking until
				// rotation is set again.
				transform.eulerAngles = new Vector3(0,0,0);
				rotation = false;
			}
		}
	}
}
