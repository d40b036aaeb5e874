using UnityEngine;

public class back2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown () {

		// Needs a "finalstage" object in the scene; the banner is hidden before leaving.
		GameObject.Find("finalstage").GetComponent<finalStage> ().HideBanner ();

		Application.LoadLevel ("menu");

	}

	void Voltar () {
	}
}
