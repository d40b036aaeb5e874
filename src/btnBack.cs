/*
 * Hooks a click listener onto the assigned button in Start, so that pressing it loads the "menu"
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class btnBack : MonoBehaviour {

	public Button yourButton;

	// Use this for initialization
	void Start () {

		Button btn = yourButton.GetComponent<Button>();
		btn.onClick.AddListener(TaskOnClick);
	}

	void TaskOnClick (){

		Application.LoadLevel ("menu");

	}
}
