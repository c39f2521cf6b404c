/*
 * Runs the main menu entirely in OnGUI as a set of screens picked by flags: a quit dialog (the
 * static isQuit, toggled by Escape), a settings dialog (settingNew), the title menu (menu) and the
 * level select (level1). Music and sound choices are stored in PlayerPrefs as the strings True and
 * False. Awake applies them, and the settings buttons flip and save them. Update copies the level
 * unlock values from PlayerPrefs every frame. The level select uses them either to load scenes 2
 * to 5 or to draw lock textures over the slots.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menu_all : MonoBehaviour {

	public bool background=true;
	public Texture levelmenu;
	public Texture playleveltwo;
	
	public bool boolMouseOver = false;
	public bool boolMouseOverMore = false;
	public bool boolMouseOverShare = false;
	public bool boolMouseOverSetting = false;
	public bool level1=false;
	public bool level2=false;
	
	public bool level3=false;
	public bool level4=false;
	public bool level5=false;

	public Texture next;
	public Texture levelbg;
	public Texture levelbg1;
	public Texture leveltex;
	public Texture leveltex2;
	public Texture leveltex3;
	public Texture leveltex4;
	public Texture leveltex5;
	public Texture previous;
	public int levels=1;
	
	public AudioSource music;
	public Texture  GameTitle;
	public Texture  musicOnText;
	public Texture  musicOffText;
	public Texture  texSoundOn;
	public Texture  texSoundOff;
	public Texture  texQuit;
	public Texture  play;
	public Texture  play_hover;
	public Texture  share;
	public Texture  share_hover;
	public Texture  more;
	public Texture  more_hover;
	public Texture  setting;
	public Texture  setting_hover;
	public Texture  help;

	/// <summary>
	/// Static, so it is shared by every instance and survives the Application.LoadLevel(1) reload,
	/// unlike the other fields.
	/// </summary>
	public static bool isQuit;	// Check Application Quit

	public Texture  BG;
	public Texture  BG1;
	public Texture  Name;
	public Texture  soundPop;
	public Texture  closebuttondialog;
	public GUISkin mySkin;
	public GameObject texture;
	public Texture nextLevelf;
	public Texture backLevel;
	/// <summary>
	/// Set only in the constructor, so rectangles built from SW and SH use the screen size at that
	/// moment. Rectangles built from Screen.width and Screen.height read the current size.
	/// </summary>
	private float SW;
	private float SH;
	private bool soundSetting;

	public Texture texNo;
	public Texture texYes;

	private Rect rectTryMe;
	private bool istexTryMe = true;

	public Texture helpImg;
	public bool helpButton;
	public AudioClip buttonClick;
	public bool closeDialog = true;
	public bool settingNew = false;

	public bool help1 = false;
	public Texture soundDialogue;
	public Texture closeBtn;
	public Texture Setting_Btn;

	public Texture LockTex;
	public AudioClip FireSound;
	public AudioClip BGSound;
	public bool menu =true;
	public int leveltwo;
	public int Level2Chk;
	public int Level3Chk;
	public int Level4Chk;
	public int Level5Chk;

	/// <summary>
	/// While the title menu is drawn, OnGUI overwrites boolMouseOver from GUI.tooltip, so the value
	/// set here lasts only until the next menu pass.
	/// </summary>
	public virtual void OnMouseOver() 
	{
        this.boolMouseOver = true;
    }

	public virtual void OnMouseExit() 
	{
        this.boolMouseOver = false;
    }
	
	/// <summary>
	/// rectTryMe is a square with sides of 25.6% of the screen height, placed in the bottom-left
	/// corner. With a height of 1000 it is 256 by 256 at (0, 744).
	/// </summary>
	public menu_all()
	{
		SW=Screen.width;SH=Screen.height;
		rectTryMe = new Rect(0,Screen.height-Screen.height*0.256f,Screen.height*0.256f,Screen.height*0.256f);
	}
	

	
	/// <summary>
	/// Any stored value other than the exact string False counts as on and is rewritten as True, so
	/// music defaults to on. The music field must be assigned before this runs.
	/// </summary>
	public virtual void Awake (){
		if(PlayerPrefs.GetString("MusicOn")=="False")
	{
		PlayerPrefs.SetString("MusicOn","False");
		music.enabled = false;
		PlayerPrefs.Save();
	}
	else
	{
		PlayerPrefs.SetString("MusicOn","True");
		music.enabled = true; 
		PlayerPrefs.Save();
	}
	
	
	// Muting sets AudioListener.volume, which silences all audio in the scene, including music.
	if(PlayerPrefs.GetString("SoundOn")=="False")
	{	
			PlayerPrefs.SetString("SoundOn","False");
			AudioListener.volume = 0;
			PlayerPrefs.Save();
		
	}
	else
	{
		PlayerPrefs.SetString("SoundOn","True");
		AudioListener.volume=1;
		PlayerPrefs.Save();
	}
	}

	public virtual void Start ()
	{
		

	}
	
	/// <summary>
	/// Each key gates the next slot: the Level1 key fills Level2Chk, so a value of 1 there unlocks
	/// the Level 2 button. Escape toggles isQuit, so a second press closes the quit dialog.
	/// </summary>
	public virtual void Update ()
	{
		leveltwo=PlayerPrefs.GetInt("leveltwo");
		Level2Chk = PlayerPrefs.GetInt("Level1");
		Level3Chk = PlayerPrefs.GetInt("Level2");
	 	Level4Chk = PlayerPrefs.GetInt("Level3");

		if (Input.GetKeyDown (KeyCode.Escape)) {
			isQuit = !isQuit;
		
		}

	}
	
public virtual void OnGUI ()
	{

		// A lower GUI.depth draws over OnGUI output from scripts with a higher depth.
		GUI.depth = -10;
	if(background == true)
	{
		GUI.skin=mySkin;
			
			// Priority is quit dialog first, then the settings dialog, then the title menu. Only
			// one of them is drawn in a pass.
			if(isQuit == false)
			{
				if (settingNew == true)
				{
					GUI.DrawTexture(new Rect(Screen.width/7f,Screen.height/8.33f,Screen.width/1.5f,Screen.height/1.762f),soundDialogue);
					// Each toggle draws the texture for the current state. A click stores the
					// opposite string, applies it and saves, so the other branch draws on the next
					// pass.
					if(PlayerPrefs.GetString("MusicOn")=="True")
					{
						if(GUI.Button(new Rect(Screen.width/1.9f,Screen.height/2.215f,Screen.width/6,Screen.height/3),musicOnText,mySkin.customStyles[0]))
						{
							PlayerPrefs.SetString("MusicOn","False");
							music.enabled = false;
							PlayerPrefs.Save();
						}		
					}
					else
					{
						if(GUI.Button(new Rect(Screen.width/1.9f,Screen.height/2.215f,Screen.width/6,Screen.height/3),musicOffText,mySkin.customStyles[0]))
						{
							PlayerPrefs.SetString("MusicOn","True");
							music.enabled = true; 
							PlayerPrefs.Save();
						}
					}
					if(PlayerPrefs.GetString("SoundOn")=="True")
					{
						if(GUI.Button(new Rect(Screen.width/1.9f,Screen.height/3.15f,Screen.width/6,Screen.height/3),texSoundOn,mySkin.customStyles[0]))
						{
							PlayerPrefs.SetString("SoundOn","False");
							AudioListener.volume = 0;
							PlayerPrefs.Save();
						}
						
					}
					else
					{
						if(GUI.Button(new Rect(Screen.width/1.9f,Screen.height/3.15f,Screen.width/6,Screen.height/3),texSoundOff,mySkin.customStyles[0]))
						{
							PlayerPrefs.SetString("SoundOn","True");
							AudioListener.volume=1;
							PlayerPrefs.Save();
						}
					}

					// Clearing settingNew falls back to the title menu, because menu is still
					// true.
					if(GUI.Button(new Rect(SW*0.7f,SH*0.414f,(SW*0.5f),(SH*0.75f)),closeBtn,mySkin.customStyles[2]))
					{
						settingNew = false;
					}
				}
				else if (menu == true)
				{
					GUI.DrawTexture(new Rect(0,0,SW,SH),BG);

				
				
				// Hover works through the tooltip text: GUI.tooltip holds the tooltip of the
				// control under the pointer. A match sets the flag, and a second button with the
				// hover texture is then drawn slightly to the left.
				if(GUI.Button(new Rect(SW*0.085f,SH*0.65f,SW*0.13f,SH*0.057f),new GUIContent(setting,"Mouse Over Setting Button")))
				{
					settingNew=true;

				}
				
				if (GUI.tooltip == "Mouse Over Setting Button") boolMouseOverSetting = true;
						else boolMouseOverSetting = false;

						if (boolMouseOverSetting == true)
				{
							GUI.Button(new Rect(SW*0.078f,SH*0.65f,SW*1,SH*1),new GUIContent(setting_hover, "Mouse Over Setting Button"));
						}

				// Clearing menu hides the title screen. The level select block below checks level1
				// in the same pass, so it appears at once.
				if(GUI.Button(new Rect(SW*0.085f,SH*0.22f,SW*0.13f,SH*0.057f),new GUIContent(play,"Mouse Over Button")))
				{
					level1=true;
					menu = false;
					GUI.DrawTexture(new Rect(SW*0,SH*0,SW,SH),BG1);
						
				}
					
				if (GUI.tooltip == "Mouse Over Button") boolMouseOver = true;
						else boolMouseOver = false;

						if (boolMouseOver == true)
				{
							GUI.Button(new Rect(SW*0.078f,SH*0.22f,SW*1,SH*1),new GUIContent(play_hover, "Mouse Over Button"));
						}

				if(GUI.Button(new Rect(SW*0.085f,SH*0.5f,SW*0.13f,SH*0.057f),new GUIContent(more,"Mouse Over More Button")))
					{

					Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");	
						
					}

				if (GUI.tooltip == "Mouse Over More Button") boolMouseOverMore = true;
						else boolMouseOverMore = false;

						if (boolMouseOverMore == true)
				{
							GUI.Button(new Rect(SW*0.076f,SH*0.5f,SW*1,SH*1),new GUIContent(more_hover, "Mouse Over More Button"));
						}
					

				if(GUI.Button(new Rect(SW*0.085f,SH*0.35f,SW*0.13f,SH*0.057f),new GUIContent(share,"Mouse Over Share Button")))
					{
						
					Application.OpenURL("http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.example.undercover.sniper.hero");	
						
					}

				if (GUI.tooltip == "Mouse Over Share Button") boolMouseOverShare = true;
						else boolMouseOverShare = false;

						if (boolMouseOverShare == true)
				{
							GUI.Button(new Rect(SW*0.077f,SH*0.35f,SW*1,SH*0.1f),new GUIContent(share_hover, "Mouse Over Share Button"));
						}

						// help1 keeps a full-screen help overlay drawn on each pass until
						// Input.anyKey reports a press.
						if(GUI.Button(new Rect(SW*0.81f,SH*0.8f,SW*0.13f,SH*0.07f),"",mySkin.customStyles[15]))
				   {
					   print("Help kr do");
					   help1=true;
					 isQuit =false;
				   }
				   if(help1 == true)
				   {
					     print("inside help bool");
					   GUI.Button(new Rect(0,0,Screen.width,Screen.height),"",mySkin.customStyles[16]);
					    if(Input.anyKey)
						help1=false;
				   }
					
			// end of menu 
				}
				
			}
			else
			{
				// The button drawn with texYes quits the application, and the one drawn with texNo
				// returns to the menu.
				GUI.DrawTexture(new Rect(Screen.width*0.17f,Screen.height*0.12f,Screen.width*0.64f,Screen.height*0.64f),texQuit);
					if(GUI.Button(new Rect(SW*0.394f,SH*0.35f,SW*0.18f,SH*0.08f),texNo,mySkin.customStyles[5]))
					{
						
						isQuit = false;
				
					}
					
					if(GUI.Button(new Rect(SW*0.394f,SH*0.58f,SW*0.18f,SH*0.08f),texYes,mySkin.customStyles[7]))
					{
						Application.Quit();

					}
					print("Yes button clicked");
			}
	}
///////////////////// Level 1
	
	if(level1==true)
	{
		// The level select is drawn whenever level1 is set, regardless of the background and
		// isQuit branches above. It is painted over whatever they drew in this pass.
		GUI.DrawTexture(new Rect(0,0,SW,SH),levelbg);
		
		
		// Level 1 game start
		if(GUI.Button(new Rect(SW*0.14f,SH*0.34f,SW*0.22f,SH*0.19f),"",mySkin.customStyles[10]))
			{
			 	Application.LoadLevel(2);
				StartCoroutine(Load());

			}	//Level 2 open/close

		

		// Reloading scene index 1 rebuilds this component with its default field values, which
		// returns to the title menu. isQuit keeps its value.
		if(GUI.Button(new Rect(SW*0.78f,SH*0.07f,SW*0.9f,SH*0.2f),levelmenu,mySkin.customStyles[6]))
				{
					Application.LoadLevel(1);
				}

		// The leveltwo key chooses the layout. With 0, the Level 2 slot is drawn as a button, with
		// a lock texture over it while Level2Chk is 0. With any other value, only the leveltex2
		// banner is drawn.
		if(leveltwo==0)
		{
			if(GUI.Button(new Rect(SW*0.39f,SH*0.34f,SW*0.22f,SH*0.19f),"",mySkin.customStyles[11]))
			{
				
				// Scene 3 and the activity indicator start only when Level2Chk is 1.
				if(Level2Chk==1)
					{
				
				Application.LoadLevel(3);
				StartCoroutine(Load());
				}//and Level 2 game level open/close

			}
			if(Level2Chk==0)
			{
					GUI.DrawTexture(new Rect(SW*0.39f,SH*0.34f,SW*0.22f,SH*0.19f),LockTex);
			}
			
			
			// Level 3 open 
			if(GUI.Button(new Rect(SW*0.85f,SH*0.428f,SW*0.13f,SH*0.11f),"",mySkin.customStyles[2]))
				{
					level2=false;
					level3=true;
					print("levelthree load");
				}
				
			if(GUI.Button(new Rect(SW*0.07f,SH*0.428f,SW*0.13f,SH*0.11f),"",mySkin.customStyles[12]))
				{
						level1=true;
						
						Debug.Log("This is level 1: ");
				}
			
			
		}
		else
		{
			GUI.DrawTexture(new Rect(SW*0.385f,SH*0.079f,SW*0.28f,SH*0.17f),leveltex2);
		}
		
		// This PlayerPrefs key is read on every OnGUI pass rather than in Update. Slot 3 loads
		// scene index 4, and only when the Level2 key (Level3Chk) is 1.
		int levelthree =PlayerPrefs.GetInt("levelthree");
		if(levelthree==0)
		{
			if(GUI.Button(new Rect(SW*0.65f,SH*0.34f,SW*0.22f,SH*0.19f),"",mySkin.customStyles[13]))
			{
				
				if(Level3Chk==1)
					{
				Application.LoadLevel(4);
				StartCoroutine(Load());}//Levelthree

			}
			if(Level3Chk==0)
			{
				GUI.DrawTexture(new Rect(SW*0.65f,SH*0.34f,SW*0.22f,SH*0.19f),LockTex);
			}
		}
		else{
		GUI.DrawTexture(new Rect(SW*0.45f,SH*0.71f,SW*0.1f,SH*0.17f),LockTex);
		GUI.DrawTexture(new Rect(SW*0.385f,SH*0.079f,SW*0.28f,SH*0.17f),leveltex3);
			
		}

		//Level4 open
		int levelfour =PlayerPrefs.GetInt("levelfour");
		// Slot 4 loads scene index 5, gated by the Level3 key through Level4Chk. With levelfour
		// nonzero, the lock and the leveltex4 banner are drawn instead of the slot.
		if(levelfour==0)
		{
			if(GUI.Button(new Rect(SW*0.14f,SH*0.65f,SW*0.22f,SH*0.19f),"",mySkin.customStyles[17]))
			{
				if(Level4Chk==1)
				{
					Application.LoadLevel(5);
				StartCoroutine(Load());}//level four

			}
			if(Level4Chk==0)
			{
				GUI.DrawTexture(new Rect(SW*0.14f,SH*0.65f,SW*0.22f,SH*0.19f),LockTex);
			}

			if(GUI.Button(new Rect(SW*0.85f,SH*0.428f,SW*0.13f,SH*0.11f),"",mySkin.customStyles[2]))
				{
					level4=false;
					level5=true;
				}
		}
		else
		{
			GUI.DrawTexture(new Rect(SW*0.45f,SH*0.71f,SW*0.1f,SH*0.17f),LockTex);
			GUI.DrawTexture(new Rect(SW*0.385f,SH*0.079f,SW*0.28f,SH*0.17f),leveltex4);
			
			// These arrow buttons in the levelfour branch only switch the level3, level4 and
			// level5 flags. They load no scene.
			if(GUI.Button(new Rect(SW*0.07f,SH*0.428f,SW*0.13f,SH*0.11f),"",mySkin.customStyles[0]))
				{
					level4=false;
						level3=true;
						
				}
				
				if(GUI.Button(new Rect(SW*0.85f,SH*0.428f,SW*0.13f,SH*0.11f),"",mySkin.customStyles[2]))
				{
					level4=false;
					level5=true;
				}
		}
		
		}

	}

public virtual void LoadMyResources ()
	{
	
	}
	
	/// <summary>
	/// Shows the small-style handheld activity indicator, then yields once for zero seconds. No
	/// call in this class stops the indicator.
	/// </summary>
	public virtual IEnumerator Load ()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	
	public virtual void Main ()
	{}
}
