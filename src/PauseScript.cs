/*
 * Pauses the game on Escape or Tab by setting the time scale to zero and freeing the cursor, then
 * offers Return to resume or Main Menu to load level0.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {
	public bool pause;

	public GUIStyle newFontStyle;
	// Use this for initialization
	void Start () {
		
	}
    
	// Update is called once per frame
	void Update () {
		if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Escape)){
			pause = true;
            Time.timeScale = 0;
            ControlFreak2.CFScreen.lockCursor = false;
        }
		if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Tab)){
			pause = true;
            Time.timeScale = 0;
            ControlFreak2.CFScreen.lockCursor = false;
        }
	}

	void OnGUI () {
		if(pause == true){
			if(GUI.Button(new Rect(Screen.width/20,Screen.height/4,Screen.width/3,Screen.height/4), "Return", newFontStyle)){
				Time.timeScale = 1;
				pause = false;
			}
            // The left edge is at Screen.width / 1.75, about 1097 on a 1920-wide screen.
            if (GUI.Button(new Rect(Screen.width / 1.75f, Screen.height / 4, Screen.width / 3, Screen.height / 4), "Main Menu", newFontStyle))
            {
                // Time.timeScale is global and survives scene loads, so it is reset before
                // loading.
                Time.timeScale = 1;
                Application.LoadLevel("level0");
            }
        }
	}

}
