/*
 * Draws the main menu with Unity's immediate-mode GUI on every OnGUI call, choosing one of four
 * hard-coded layouts by screen width. Each layout paints the bg panel first, then stacks buttons
 * around the screen centre: play, an extra "new game" button shown only when a saved level exists,
 * shop and close. Each button is a Rect tested against the mouse position. Hovering tints it grey
 * through GUI.color, and a MouseUp inside it loads a scene or quits. Saved progress comes from the
 * PlayerPrefs key "level", which reads as 0 when absent and then shows "start" instead of
 * "continue".
 */
using UnityEngine;

public class menu : MonoBehaviour 
{
	/// <summary>
	/// Font for every label; it is assigned to a fresh style in each layout.
	/// </summary>
	public Font font;
	/// <summary>
	/// Texture drawn under each button's label.
	/// </summary>
	public Texture button;
	/// <summary>
	/// Panel behind the buttons; it is drawn first in each layout so the buttons paint over it.
	/// </summary>
	public Texture bg;

	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	/// <summary>
	/// Runs several times per frame, once per GUI event, so each click handler checks for
	/// EventType.MouseUp to act once, on release. Widths are split into 1100 and up, 900 to 1099,
	/// 700 to 899 and 280 to 699; below 280 nothing is drawn and no button responds.
	/// </summary>
	void OnGUI()
	{
		if(UnityEngine.Screen.width >= 1100)
		{
			// Built anew on each call, so font size changes made further down never carry into the
			// next call.
			GUIStyle styleM = new GUIStyle();
			styleM.fontSize = 100;
			styleM.normal.textColor = Color.white;
			styleM.font = font;

			GUI.color = new Color(1f,1f,1f,1f);
			GUI.DrawTexture(new Rect(Screen.width/2 - 220, Screen.height/2 - 210, 460, 570), bg );
			
			GUI.color = new Color(1f,1f,1f,1f);
			// Main button, centred on screen; at 1920x1080 it covers x 820 to 1120 and y 500 to
			// 600.
			Rect boxbg = new Rect(Screen.width/2 - 140,Screen.height/2-40, 300, 100);
			
			if (boxbg.Contains(Event.current.mousePosition)) 
			{
				// The grey tint applies to the texture and label drawn next, and stays until the
				// next button resets GUI.color to white.
				GUI.color = new Color(0.5f,0.5f,0.5f,1f);
				if (Event.current.type == EventType.MouseUp)
				{	
					// Level 0, also read when the key is missing, starts at the first level; a
					// positive value n loads the scene named "level" followed by n, so 3 gives
					// "level3".
					if(PlayerPrefs.GetInt("level") == 0)
					{
						Application.LoadLevel("level0");
					}
					else if(PlayerPrefs.GetInt("level") > 0)
					{
						Application.LoadLevel("level" + PlayerPrefs.GetInt("level"));
					}
				}
			}
			GUI.DrawTexture(boxbg, button);
			
			if(PlayerPrefs.GetInt("level") == 0)
			{
				GUI.Label(new Rect(Screen.width/2 - 80,Screen.height/2 - 50,100,100),"start",styleM);
			}
			
			else if (PlayerPrefs.GetInt("level") > 0)
			{
				// The smaller size stays in effect for the "new game" label below as well.
				styleM.fontSize = 80;
				GUI.Label(new Rect(Screen.width/2 - 110,Screen.height/2 - 45,100,100),"continue",styleM);
				GUI.color = new Color(1f,1f,1f,1f);
				
				// Sits 130 px above the main button, covering y 370 to 470 at 1920x1080, and
				// appears only when progress exists.
				Rect boxw = new Rect(Screen.width/2 - 140,Screen.height/2-170, 300, 100);
				
				if (boxw.Contains(Event.current.mousePosition)) 
				{
					GUI.color = new Color(0.5f,0.5f,0.5f,1f);
					if (Event.current.type == EventType.MouseUp)
					{	
						// Restarts from the first level scene regardless of saved progress.
						Application.LoadLevel("level0");
					}
				}
				GUI.DrawTexture(boxw, button);
				GUI.Label(new Rect(Screen.width/2 - 130,Screen.height/2 - 175,100,100),"new game",styleM);
			}
			
			// Restores the size that the "continue" label may have shrunk, so the "shop" and
			// "close" labels keep the full font.
			styleM.fontSize = 100;
			GUI.color = new Color(1f,1f,1f,1f);
			// Shop button, 20 px below the main one: y 620 to 720 at 1080 height.
			Rect boxs = new Rect(Screen.width/2 - 140,Screen.height/2 + 80, 300, 100);
			
			if (boxs.Contains(Event.current.mousePosition)) 
			{
				GUI.color = new Color(0.5f,0.5f,0.5f,1f);
				if (Event.current.type == EventType.MouseUp)
				{	
					Application.LoadLevel("shopTest");
				}
			}
			GUI.DrawTexture(boxs, button);
			GUI.Label(new Rect(Screen.width/2 - 60,Screen.height/2 + 70,100,100),"shop",styleM);	
			
			GUI.color = new Color(1f,1f,1f,1f);
			// Close button, another 20 px lower: y 740 to 840 at 1080 height.
			Rect boxq = new Rect(Screen.width/2 - 140,Screen.height/2 + 200, 300, 100);
			
			if (boxq.Contains(Event.current.mousePosition)) 
			{
				GUI.color = new Color(0.5f,0.5f,0.5f,1f);
				if (Event.current.type == EventType.MouseUp)
				{	
					// Quit has no effect when running inside the Unity editor.
					Application.Quit();
				}
			}
			GUI.DrawTexture(boxq, button);
			GUI.Label(new Rect(Screen.width/2 - 75,Screen.height/2 + 190,100,100),"close",styleM);
		}
		
		
		
		else if(UnityEngine.Screen.width >= 900 && UnityEngine.Screen.width < 1100)
		{
			// Medium layout with smaller buttons (270x70).
			GUIStyle styleM = new GUIStyle();
			styleM.fontSize = 80;
			styleM.normal.textColor = Color.white;
			styleM.font = font;

			GUI.color = new Color(1f,1f,1f,1f);
			GUI.DrawTexture(new Rect(Screen.width/2 - 190, Screen.height/2 - 170, 370, 440), bg );
			
			GUI.color = new Color(1f,1f,1f,1f);
			Rect boxbg = new Rect(Screen.width/2 - 140,Screen.height/2-40, 270, 70);
			
			if (boxbg.Contains(Event.current.mousePosition)) 
			{
				GUI.color = new Color(0.5f,0.5f,0.5f,1f);
				if (Event.current.type == EventType.MouseUp)
				{	
					// Unlike the widest layout, level 0 needs no separate branch here, because
					// concatenation already yields "level0".
					Application.LoadLevel("level" + PlayerPrefs.GetInt("level"));
				}
			}
			GUI.DrawTexture(boxbg, button);

			if(PlayerPrefs.GetInt("level") == 0)
			{
				GUI.Label(new Rect(Screen.width/2 - 80,Screen.height/2 - 50,100,100),"start",styleM);
			}
			
			else if (PlayerPrefs.GetInt("level") > 0)
			{
				styleM.fontSize = 80;
				GUI.Label(new Rect(Screen.width/2 - 110,Screen.height/2 - 45,100,100),"continue",styleM);
				GUI.color = new Color(1f,1f,1f,1f);
				
				// This box keeps the widest layout's 300x100 size rather than the 270x70 used by
				// the other buttons in this layout.
				Rect boxw = new Rect(Screen.width/2 - 140,Screen.height/2-170, 300, 100);
				
				if (boxw.Contains(Event.current.mousePosition)) 
				{
					GUI.color = new Color(0.5f,0.5f,0.5f,1f);
					if (Event.current.type == EventType.MouseUp)
					{	
						Application.LoadLevel("level0");
					}
				}
				GUI.DrawTexture(boxw, button);
				GUI.Label(new Rect(Screen.width/2 - 130,Screen.height/2 - 175,100,100),"new game",styleM);
			}

			
			GUI.color = new Color(1f,1f,1f,1f);
			// At 1000x800 the main button spans y 360 to 430, this shop button 450 to 520, and the
			// close button below 535 to 605.
			Rect boxs = new Rect(Screen.width/2 - 140,Screen.height/2 + 50, 270, 70);
			
			if (boxs.Contains(Event.current.mousePosition)) 
			{
				GUI.color = new Color(0.5f,0.5f,0.5f,1f);
				if (Event.current.type == EventType.MouseUp)
				{	
					Application.LoadLevel("shopTest");
				}
			}
			GUI.DrawTexture(boxs, button);
			GUI.Label(new Rect(Screen.width/2 - 60,Screen.height/2 + 35,90,70),"shop",styleM);	
			
			GUI.color = new Color(1f,1f,1f,1f);
			Rect boxq = new Rect(Screen.width/2 - 140,Screen.height/2 + 135, 270, 70);
			
			if (boxq.Contains(Event.current.mousePosition)) 
			{
				GUI.color = new Color(0.5f,0.5f,0.5f,1f);
				if (Event.current.type == EventType.MouseUp)
				{	
					Application.Quit();
				}
			}
			GUI.DrawTexture(boxq, button);
			GUI.Label(new Rect(Screen.width/2 - 75,Screen.height/2 + 120,90,70),"close",styleM);
		}
		
		
		
		else if(UnityEngine.Screen.width < 900 && UnityEngine.Screen.width >= 700)
		{
			GUIStyle styleM = new GUIStyle();
			// Narrower layout: 60-point labels on 200x60 buttons spanning x from centre minus 100
			// to centre plus 100.
			styleM.fontSize = 60;
			styleM.normal.textColor = Color.white;
			styleM.font = font;

			GUI.color = new Color(1f,1f,1f,1f);
			GUI.DrawTexture(new Rect(Screen.width/2 - 160, Screen.height/2 - 170, 320, 390), bg );

			GUI.color = new Color(1f,1f,1f,1f);
			Rect boxbg = new Rect(Screen.width/2 - 100,Screen.height/2-40, 200, 60);
			
			if (boxbg.Contains(Event.current.mousePosition)) 
			{
				GUI.color = new Color(0.5f,0.5f,0.5f,1f);
				if (Event.current.type == EventType.MouseUp)
				{	
					Application.LoadLevel("level" + PlayerPrefs.GetInt("level"));
				}
			}
			GUI.DrawTexture(boxbg, button);
			
			if(PlayerPrefs.GetInt("level") == 0)
			{
				GUI.Label(new Rect(Screen.width/2 - 80,Screen.height/2 - 50,100,100),"start",styleM);
			}
			
			else if (PlayerPrefs.GetInt("level") > 0)
			{
				// This size is not reset afterwards, so with saved progress the shop and close
				// labels below also draw at 50.
				styleM.fontSize = 50;
				GUI.Label(new Rect(Screen.width/2 - 110,Screen.height/2 - 45,100,100),"continue",styleM);
				GUI.color = new Color(1f,1f,1f,1f);
				
				Rect boxw = new Rect(Screen.width/2 - 140,Screen.height/2-170, 200, 160);
				
				if (boxw.Contains(Event.current.mousePosition)) 
				{
					GUI.color = new Color(0.5f,0.5f,0.5f,1f);
					if (Event.current.type == EventType.MouseUp)
					{	
						Application.LoadLevel("level0");
					}
				}
				GUI.DrawTexture(boxw, button);
				GUI.Label(new Rect(Screen.width/2 - 130,Screen.height/2 - 175,100,100),"new game",styleM);
			}
			
			
			GUI.color = new Color(1f,1f,1f,1f);
			Rect boxs = new Rect(Screen.width/2 - 100,Screen.height/2 + 30, 200, 60);
			
			if (boxs.Contains(Event.current.mousePosition)) 
			{
				GUI.color = new Color(0.5f,0.5f,0.5f,1f);
				if (Event.current.type == EventType.MouseUp)
				{	
					Application.LoadLevel("shopTest");
				}
			}
			GUI.DrawTexture(boxs, button);
			GUI.Label(new Rect(Screen.width/2 - 40,Screen.height/2 + 20,100,60),"shop",styleM);	
			
			GUI.color = new Color(1f,1f,1f,1f);
			Rect boxq = new Rect(Screen.width/2 - 100,Screen.height/2 + 100, 200, 60);
			
			if (boxq.Contains(Event.current.mousePosition)) 
			{
				GUI.color = new Color(0.5f,0.5f,0.5f,1f);
				if (Event.current.type == EventType.MouseUp)
				{	
					Application.Quit();
				}
			}
			GUI.DrawTexture(boxq, button);
			GUI.Label(new Rect(Screen.width/2 - 50,Screen.height/2 + 90,100,60),"close",styleM);
		}
		
		
		
		
		else if(Screen.width < 700 && Screen.width >= 280)
		{
			GUIStyle styleM = new GUIStyle();
			// Smallest layout, down to 280 px wide: 20-point labels on 100x30 buttons.
			styleM.fontSize = 20;
			styleM.normal.textColor = Color.white;
			styleM.font = font;

			GUI.color = new Color(1f,1f,1f,1f);
			GUI.DrawTexture(new Rect(Screen.width/2 - 80, Screen.height/2 - 120, 160, 250), bg );
			
			GUI.color = new Color(1f,1f,1f,1f);
			Rect boxbg = new Rect(Screen.width/2 - 50,Screen.height/2-40, 100, 30);
			
			if (boxbg.Contains(Event.current.mousePosition)) 
			{
				GUI.color = new Color(0.5f,0.5f,0.5f,1f);
				if (Event.current.type == EventType.MouseUp)
				{	
					Application.LoadLevel("level" + PlayerPrefs.GetInt("level"));
				}
			}
			GUI.DrawTexture(boxbg, button);
			
			if(PlayerPrefs.GetInt("level") == 0)
			{
				GUI.Label(new Rect(Screen.width/2 - 20 ,Screen.height/2 - 40,100,100),"start",styleM);
			}
			
			else if (PlayerPrefs.GetInt("level") > 0)
			{
				// Likewise left at 15 for the remaining labels when progress exists.
				styleM.fontSize = 15;
				GUI.Label(new Rect(Screen.width/2 - 16,Screen.height/2 - 45,100,100),"continue",styleM);
				GUI.color = new Color(1f,1f,1f,1f);
				
				Rect boxw = new Rect(Screen.width/2 - 140,Screen.height/2-170, 100, 100);
				
				if (boxw.Contains(Event.current.mousePosition)) 
				{
					GUI.color = new Color(0.5f,0.5f,0.5f,1f);
					if (Event.current.type == EventType.MouseUp)
					{	
						Application.LoadLevel("level0");
					}
				}
				GUI.DrawTexture(boxw, button);
				GUI.Label(new Rect(Screen.width/2 - 130,Screen.height/2 - 175,100,100),"new game",styleM);
			}
			
			
			GUI.color = new Color(1f,1f,1f,1f);
			// Buttons sit 10 px apart here: main at centre minus 40, shop at centre, close at
			// centre plus 40, each 30 tall.
			Rect boxs = new Rect(Screen.width/2 - 50,Screen.height/2 + 0, 100, 30);			
			if (boxs.Contains(Event.current.mousePosition)) 
			{
				GUI.color = new Color(0.5f,0.5f,0.5f,1f);
				if (Event.current.type == EventType.MouseUp)
				{	
					Application.LoadLevel("shopTest");
				}
			}
			GUI.DrawTexture(boxs, button);
			GUI.Label(new Rect(Screen.width/2 - 15,Screen.height/2 + 3,50,30),"shop",styleM);	
			
			GUI.color = new Color(1f,1f,1f,1f);
			Rect boxq = new Rect(Screen.width/2 - 50,Screen.height/2 + 40, 100, 30);		
			if (boxq.Contains(Event.current.mousePosition)) 
			{
				GUI.color = new Color(0.5f,0.5f,0.5f,1f);
				if (Event.current.type == EventType.MouseUp)
				{	
					Application.Quit();
				}
			}
			GUI.DrawTexture(boxq, button);
			GUI.Label(new Rect(Screen.width/2 - 17,Screen.height/2 + 43,50,30),"close",styleM);
		}
	}
}
