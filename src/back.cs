using UnityEngine;

public class back : MonoBehaviour {

	public Texture button;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Fixed 180×160 pixel button at (100, 40). It darkens while hovered, and a mouse-up inside it
	/// loads "menu".
	/// </summary>
	void OnGUI () {
		
		GUI.color = new Color (1, 1, 1, 1f);
		Rect r1 = new Rect(100, 40, 180, 160);



		if (r1.Contains (Event.current.mousePosition)) {
			GUI.color = new Color (0.5f,0.5f,0.5f,1f);
			if (Event.current.type == EventType.MouseUp)
			{
				Application.LoadLevel ("menu"); 
			}
		}

		GUI.DrawTexture (r1, button);

	}
}
