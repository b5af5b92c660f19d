/*
 * Drives a menu from meState: the main screen, then the level list, then the slideshow for the
 * chosen level, then a scene load. The unlocked count comes from the PlayerPrefs key "level",
 * raised to at least 2 in Awake. lastLevel skips the menu, shows the slideshow and then loads
 * "level0".
 */
using System;
using UnityEngine.UI;
using UnityEngine;


public class MenuManagerDay : MonoBehaviour {
	
	[HideInInspector]
	public enum menuState
	{
		main,
		play,
		slide,
		option,
		controls,
		
	}
	
	public bool levelSelect;
	public bool lastLevel;
	float datTime;
	public bool load;
	public Texture2D loadTexture;
	public GUIStyle controlsBackground;
	
	[System.Serializable]
	public class slideShowClass
	{
		public Texture2D[] imageSlides;
	}
	public slideShowClass[] imageClass;
	
	int currentSlide;
	int selectedLevel;
	public int currentLevelUnlocked = 2;
	[HideInInspector]
	public menuState meState;
	string levelName;
	public string[] levelStrings;
	
	void Awake()
	{
		// Makes the ControlFreak2 cursor visible and free so the menu is usable.
		ControlFreak2.CFCursor.visible = true;
		ControlFreak2.CFScreen.lockCursor = false;
		meState = menuState.main;
		// With levelSelect set, the main screen is skipped.
		if(levelSelect)
		{
			meState = menuState.play;
		}
		currentLevelUnlocked = PlayerPrefs.GetInt("level");
		// Any stored value of 2 or less, including a missing key read as 0, is rewritten as 2. So
		// two level buttons always show at first, and a stored 1 becomes 2.
		if(currentLevelUnlocked<=2)
		{
			currentLevelUnlocked = 2;
			PlayerPrefs.SetInt("level", currentLevelUnlocked);
		}
	}
	void Update()
	{
		// Read each frame, so an unlock saved during play changes the list at once.
		currentLevelUnlocked = PlayerPrefs.GetInt("level");
	}
	void OnGUI()
	{
		if(!lastLevel)
		{
			switch(meState)
			{
			case menuState.main:
				mainState();
				break;
			case menuState.play:
				playState();
				break;
			case menuState.slide:
				slideShowState();	
				break;
			case menuState.controls:
				controlState();
				break;
			}
		}
		else
		{
			// Uses the slide set at selectedLevel, index 0 by default, before loading this scene.
			levelName = "level0";
			slideShowState();
		}
	}
	
	void playState()
	{
		// Buttons run down from height/6, each height/9 lower. The second button sits at
		// 180+120=300 on a 1080-pixel screen.
		for(int i=0;i<currentLevelUnlocked;i++)
		{
			if(GUI.Button(new Rect((Screen.width/1.9f)-Screen.width/12, Screen.height/6+(Screen.height/9)*i, Screen.width/6, Screen.height/9), levelStrings[i]))
			{
				// One index selects both the scene and the slides, so levelStrings and imageClass
				// must line up.
				selectedLevel = i;
				levelName = levelStrings[i];
				meState = menuState.slide;
			}
			if(!levelSelect)
			{
				if(GUI.Button(new Rect((Screen.width/2.07f)-(Screen.width/24), Screen.height/20, Screen.width/6, Screen.height / 9), "Return"))
				{
					meState = menuState.main;
				}
			}
		}
	}
	
	void controlState()
	{
		if(GUI.Button(new Rect((Screen.width/2.07f)-(Screen.width/24), Screen.height/20, Screen.width/6, Screen.height / 9), "Return"))
		{
			meState = menuState.main;
		}
		// The box is drawn with an empty label, leaving only the controlsBackground style visible.
		GUI.Box(new Rect(10,Screen.height/6,Screen.width-20,Screen.height-130),"",controlsBackground);
	}
	
	void slideShowState()
	{
		// Once set, load stays true, so each GUI pass draws loadTexture and calls LoadLevel again.
		if(load)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadTexture);
			Application.LoadLevel(levelName);
			return;
		}
		
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), imageClass[selectedLevel].imageSlides[currentSlide]);
		if(GUI.Button(new Rect(Screen.width/1.3f, Screen.height/1.2f, Screen.width/6, Screen.height / 9),"Next"))
		{
			currentSlide++;
			// The slide count ends the show. With 4 slides, the fourth Next makes currentSlide 4,
			// which sets load.
			if(currentSlide>=imageClass[selectedLevel].imageSlides.Length)
			{
				load = true;
			}
		}
	}
	
	void mainState()
	{
		if(GUI.Button(new Rect(Screen.width / 1.7f - Screen.width / 7, Screen.height / 3, Screen.width / 6, Screen.height / 8), "Play"))
		{
			meState = menuState.play;
		}
		if(GUI.Button(new Rect(Screen.width / 1.7f - Screen.width / 7, Screen.height / 2, Screen.width / 6, Screen.height / 8), "Controls"))
		{
			meState = menuState.controls;
		}
		if(GUI.Button(new Rect(Screen.width / 1.7f - Screen.width / 7, Screen.height / 1.5f, Screen.width / 6, Screen.height / 8), "Exit"))
		{
			Application.Quit();
		}
	}
}
