/*
 * Draws and drives a menu with Unity's immediate-mode GUI, where a set of boolean flags picks
 * which screen OnGUI draws on each pass. Start sets the first screen from the loaded scene index,
 * loads the textures from Resources and computes all layout rectangles from the screen size.
 * Update turns the Escape key into flag changes. OnGUI draws each texture and then lays an
 * invisible button over it as its hit area. The mission screen pages an index through preview
 * images and loads a scene when a mission is started. Music and sound settings are kept as
 * "True"/"False" strings in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MainMenuUI : MonoBehaviour
{
	//===Private Vars===//
	string deviceName;
	/// <summary>
	/// Screen flags read by OnGUI; each handler clears the old flag and sets the new one, so
	/// normally only one screen is drawn at a time.
	/// </summary>
	bool isMainMenu = false;
	bool isGamePlay = false;
	bool isPause = false;
	bool isMainMenuHelp = false;
	bool isMissionSelection = false;
	/// <summary>
	/// Toggled by Escape and read on its own in OnGUI, so the quit dialog can appear over any
	/// screen.
	/// </summary>
	bool quitStatus = false;
	
	//===Public Vars===//
	[System.NonSerialized]
	public static bool isSoundOff;
	
	//===Textures===//
	Texture2D mainMenuBG;
	Texture2D mainMenuBtnBG;
	Texture missionBtn;
	Texture helpBtn;
	Texture helpText;
	Texture okBtn;
	
	Texture mission1BG;	
	Texture startBtn;
	Texture instructionBG;
	Texture nextDisBtn;
	Texture backBtn;
	Texture lockText;
	Texture backText;
	Texture startDisBtn;
	Texture musicOnText;
	Texture musicOffText;
	Texture soundFxOnText;
	Texture soundFxOffText;
	Texture texTryme;	
	public Texture quitTexture;
	
	/// <summary>
	/// Replaced with a fresh GUIStyle in Start, which drops any style set in the Inspector, so the
	/// quit dialog's Yes/No buttons are bare hit areas over quitTexture.
	/// </summary>
	public GUIStyle yesNo;
	public GUISkin mySkin;
	
	//===Textures Of Mission Briefing===//
	Texture[] MissionsThumbs = new Texture[5];
	
	int scrollVal=0;
	/// <summary>
	/// Layout values in pixels, computed once in Start from Screen.width and Screen.height, so they
	/// are not updated if the resolution changes later.
	/// </summary>
	int mainDialogX, mainDialogY, mainDialogWidth, mainDialogheight,
		mainButtonX, mainButtonY, mainButtonWidth, mainButtonHeight, 
		helpImageX, helpImageY, helpImageWidth, helpImageHeight, 
		startButtonX, startButtonY, startButtonWidth, startButtonHeight, 
		arrowButtonX, arrowButtonY, arrowButtonWidth, arrowButtonHeight;
		
		public BaiduAdsScript obj1;
	/// <summary>
	/// Index of the mission shown on the selection screen; the arrow buttons keep it between 0 and
	/// 4.
	/// </summary>
	public int i;
	
	/// <summary>
	/// Indexed by i on the mission screen, so it needs at least five entries.
	/// </summary>
	public Texture[] leve1s;
	
	/// <summary>
	/// Filled once in Awake with the AudioSources that exist at that moment.
	/// </summary>
	AudioSource[] allAudioSources;  
	
	public GameObject musicOff;


    /// <summary>
    /// Runs before Start, so the array holds only the sources present when this object is created.
    /// </summary>
    public virtual void Awake() => allAudioSources = (AudioSource[])FindObjectsOfType(typeof(AudioSource));


    public virtual void abc()
	{
	}

	

	
	//----Start Is---//
	public virtual void Start()
	{
		
		
		//---GamePlay, MainMenu Setting---//
		if(Application.loadedLevel == 0)
		{
			isMainMenu = true;
			isGamePlay = false;
			isMissionSelection = false;
			isMainMenuHelp=false;
		}
		if(Application.loadedLevel == 1)
		{
			isGamePlay = true;
			isMainMenu = false;
			isMissionSelection = false;
			isMainMenuHelp=false;
		}
	
		//---Dialog&Rect&Resizing---//
		LoadMyResources();
		// Example on a 1920x1080 screen: the dialog is 960x540 at (480, 540), which is centred
		// horizontally and touches the bottom edge.
		mainDialogWidth = Screen.width/2;
		mainDialogheight = Screen.height/2;
		mainDialogX = (Screen.width/2 - mainDialogWidth/2);
		mainDialogY = (Screen.height  - mainDialogheight);
		
		// With the 960-wide dialog the button is 384x192, at X = (int)(480 + 480 - 384/1.7f) = 734
		// and Y = 540 + 96 = 636.
		mainButtonWidth = (int)(mainDialogWidth / 2.5f);
		mainButtonHeight = mainButtonWidth / 2;
		mainButtonX = (int)(mainDialogX + mainDialogWidth/2 - mainButtonWidth/1.7f);
		mainButtonY = mainDialogY + mainButtonHeight/2;
		
		//----Help Image---//
		helpImageWidth = (int)(Screen.width/1.3f);
		// At 1920x1080 the help image is 1476x830, at X = (int)(960 - 1476/1.7f) = 91 and Y =
		// (int)(540 - 830/1.8f) = 78; it sits slightly left of centre and above centre.
		helpImageHeight = (int)(Screen.height/1.3f);
		helpImageX = (int)(Screen.width/2-helpImageWidth/1.7f);
		helpImageY = (int)(Screen.height/2-helpImageHeight/1.8f);
		
	
		
		//---Start Button Width Height & X Y---//
		startButtonWidth = helpImageWidth/4;
		// Derived from the help image: 369x118 at X = 91 + 738 - 184 = 645 and Y = (int)(908 -
		// 141.6f) = 766, which is near the image's bottom edge.
		startButtonHeight = helpImageHeight/7;
		startButtonX = helpImageX+helpImageWidth/2-startButtonWidth/2;
		startButtonY =(int)( (helpImageY+helpImageHeight) - startButtonHeight*1.2f);
		
			//---arrow Button Width Height & X Y---//
		arrowButtonWidth = (int)(startButtonWidth/1.6f);
		// With the values above this gives 230x553 with Y = 78 + 415 - 276 = 217, so the arrows
		// are centred vertically on the image.
		arrowButtonHeight = (int)(helpImageHeight/1.5f);
		arrowButtonX = 0;
		arrowButtonY = helpImageY+helpImageHeight/2-arrowButtonHeight/2;
		

		
		yesNo = new GUIStyle();
		quitStatus = false;
	}
	
	
	public virtual void Update()
	{
		// Escape steps back from the help or mission screen to the main menu; on any other screen
		// it opens or closes the quit dialog.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(isMainMenuHelp || isMissionSelection)
			{
				isMainMenuHelp = false;
				isMissionSelection=false;
				isMainMenu = true;
			}
			else
			{
				quitStatus = !quitStatus;
			}
		}
	}
	
	public virtual void OnGUI () 
	{
		
		// OnGUI can run several times per frame, so every branch redraws from scratch, and
		// anything drawn later appears on top.
		GUI.skin = mySkin;
		
		if(isMainMenu)
		{
			//---MainDailog---//		
			Rect mainDialog = new Rect(mainDialogX,mainDialogY,mainDialogWidth,mainDialogheight);
			
			GUI.DrawTexture( new Rect(0,0,Screen.width,Screen.height), mainMenuBG);
			
			// A missing key does not equal "True", so the setting then takes the else branches.
			string temp = PlayerPrefs.GetString("Music On");
			
			if(temp=="True")
				GUI.DrawTexture( new Rect(Screen.width - (Screen.width * 0.1f),Screen.height * 0.03f,Screen.height*0.12f,Screen.height*0.12f), musicOffText);
			else
				GUI.DrawTexture( new Rect(Screen.width - (Screen.width * 0.1f),Screen.height * 0.03f,Screen.height*0.12f,Screen.height*0.12f), musicOnText);
				
			//---Music Button Clicked
			if(GUI.Button( new Rect(Screen.width - (Screen.width * 0.1f),Screen.height * 0.03f,Screen.height*0.12f,Screen.height*0.12f), string.Empty, mySkin.customStyles[0] ))
			{
				print ("musicStatus"+ temp);
				// The branch uses the value read before the click, so one click flips the stored
				// string and turns musicOff on or off to match.
				if(temp=="True")
				{
					PlayerPrefs.SetString("Music On","False");
					musicOff.SetActive(true);
				}
				else
				{
					PlayerPrefs.SetString("Music On","True");
					musicOff.SetActive(false);
				}
			}
					
			// temp is reused for the sound setting; the later check of temp below still compares
			// this value as it was before any click in this pass.
			temp = PlayerPrefs.GetString("Sound Status");
			
			
			if(temp=="True")
				GUI.DrawTexture( new Rect(Screen.width - (Screen.width * 0.1f),Screen.height * 0.21f,Screen.height*0.12f,Screen.height*0.12f), soundFxOffText);
			else
				GUI.DrawTexture( new Rect(Screen.width - (Screen.width * 0.1f),Screen.height * 0.21f,Screen.height*0.12f,Screen.height*0.12f), soundFxOnText);
			
			if(GUI.Button( new Rect(Screen.width - (Screen.width * 0.1f),Screen.height * 0.21f,Screen.height*0.12f,Screen.height*0.12f), string.Empty, mySkin.customStyles[0] ))
			{	
				if(temp=="True")
					PlayerPrefs.SetString("Sound Status","False");
				else
				PlayerPrefs.SetString("Sound Status","True");
				
				// Set to true on every click, whichever way the setting changed.
				isSoundOff = true;
			}
		
			
			//---Mission Button Clicked
			GUI.DrawTexture( new Rect(mainButtonX,mainButtonY - (mainButtonHeight*0.7f),mainButtonWidth,mainButtonHeight), missionBtn);
			// The hit area is drawn lower than the texture (0.3 instead of 0.7 of a button height
			// above mainButtonY), so the clickable region and the image do not line up exactly.
			if(GUI.Button( new Rect(mainButtonX,mainButtonY - (mainButtonHeight*0.3f),mainButtonWidth,mainButtonHeight), string.Empty, mySkin.customStyles[0] ))
			{
				
				isMissionSelection = true;
				isMainMenu = false;
			}
			
			//---Sound On Icon, while the sound is on
			if(temp!="True")
				GUI.DrawTexture( new Rect(Screen.width - (Screen.width * 0.1f),Screen.height * 0.21f,Screen.height*0.12f,Screen.height*0.12f), soundFxOnText);
			
						//---Help Button Clicked
			GUI.DrawTexture( new Rect(mainButtonX,mainButtonY + (mainButtonHeight*0.13f),mainButtonWidth,mainButtonHeight), helpBtn);
			// Opening help clears the mission flag as well, so only the help branch is drawn on
			// the next pass.
			if(GUI.Button( new Rect(mainButtonX,mainButtonY + (mainButtonHeight*0.15f),mainButtonWidth,mainButtonHeight), string.Empty, mySkin.customStyles[0] ))
			{

				isMainMenuHelp = true;
				isMissionSelection=false;
				isMainMenu = false;
			}
			
		}
		
		if(isMainMenuHelp)
		{
			print ("Help ---");
			
			GUI.DrawTexture( new Rect(0,0,Screen.width,Screen.height), mainMenuBG);
			
			//---Help Image---//
			GUI.DrawTexture( new Rect(helpImageX+(Screen.width/15),helpImageY,helpImageWidth,helpImageHeight), helpText);
			
			//---OK Button Clicked---//
			GUI.DrawTexture( new Rect(mainButtonX,mainButtonY + (mainButtonHeight * 0.8f) + (1* 0),mainButtonWidth,mainButtonHeight), okBtn);
			if(GUI.Button( new Rect(mainButtonX,mainButtonY + (mainButtonHeight * 0.8f) + (1* 0),mainButtonWidth,mainButtonHeight), string.Empty, mySkin.customStyles[0] ))
			{
				
				isMainMenuHelp = false;
				isMainMenu = true;
			}
		}
		
		// Drawn after the main and help screens but before mission selection, so the mission
		// screen can draw over it.
		if(quitStatus)
		{			
			
			GUI.DrawTexture( new Rect(Screen.width*0.25f,Screen.height*0.3f,Screen.width*0.5f,Screen.height*0.421f), quitTexture);
			
			// The Yes area on the left ends the application.
			if(GUI.Button( new Rect(Screen.width*0.26f,(Screen.height*0.3f)+(Screen.height*0.28f),Screen.height*0.25f,Screen.height*0.13f), string.Empty,yesNo))
			{
				Application.Quit();
			}
			
			// The No area starts at 0.595 of the screen width and only closes the dialog.
			if(GUI.Button( new Rect((Screen.width*0.26f)+(Screen.width*0.335f),(Screen.height*0.3f)+(Screen.height*0.28f),Screen.height*0.25f,Screen.height*0.13f), string.Empty,yesNo))
			{
				quitStatus = false;
			}
		}
		
		//---Mission Selection---//
		if(isMissionSelection)
		{						
			GUI.DrawTexture( new Rect(0,0,Screen.width,Screen.height), mainMenuBG);
			
			
			//---Mission Back Button---//
			GUI.DrawTexture( new Rect(0,0,startButtonWidth/1.4f,startButtonHeight/1.3f), backText);
			if(GUI.Button( new Rect(0,0,startButtonWidth,startButtonHeight), string.Empty, mySkin.customStyles[0] ))
			{
				
				
				isMainMenuHelp = false;
				isMissionSelection=false;
				isMainMenu = true;
			}
			
			// Positions inside the group are relative to it, so the image and start button shift
			// right by Screen.width/15; the help screen adds the same offset by hand.
			GUI.BeginGroup(new Rect(Screen.width/15,0,Screen.width,Screen.height));
			
			GUI.DrawTexture( new Rect(helpImageX,helpImageY,helpImageWidth,helpImageHeight),leve1s[i] );
			
			// Mission index 1 is treated as unlocked only when this stored value is 2.
			int levelSel=PlayerPrefs.GetInt("LevelSel");
			//---Check For Live Rescue & Emergency Lock---// 
			if(i==1 && levelSel!=2)
			{
				GUI.DrawTexture(new Rect(startButtonX+(startButtonHeight/2),arrowButtonY + (startButtonHeight/0.7f),startButtonWidth/2,startButtonHeight*1.4f), lockText);
			}
			
			
			//---Start Button Clicked---//
			if(i==0 || i==1)
			{
				GUI.DrawTexture( new Rect(startButtonX,startButtonY,startButtonWidth,startButtonHeight), startBtn);
				if(GUI.Button( new Rect(startButtonX,startButtonY,startButtonWidth,startButtonHeight), string.Empty, mySkin.customStyles[0] ))
				{
					
					// Only indexes 0 and 1 can start, and they load scenes 1 and 2; indexes 2 to 4
					// show the disabled start texture.
					if(i==0)
					{
						StartCoroutine(Load());
						 // The scene load is requested right after the coroutine starts, so the
						 // indicator is visible only while the load takes place.
						 Application.LoadLevel(i+1);
					}
					else if(i==1 && levelSel==2)
					{
						StartCoroutine(Load());
						 Application.LoadLevel(i+1);
					}
				}
			}
			else
				GUI.DrawTexture( new Rect(startButtonX,startButtonY,startButtonWidth,startButtonHeight), startDisBtn);
			
			GUI.EndGroup();
			
			//---Back Previous Button Clicked---//
			GUI.DrawTexture(new Rect(0,arrowButtonY,arrowButtonWidth,arrowButtonHeight), backBtn);
			if(GUI.Button( new Rect(0,arrowButtonY,arrowButtonWidth,arrowButtonHeight), string.Empty,mySkin.customStyles[0] ))
			{
				
				
				
				// The index stops at 0, so pressing back on the first mission keeps it there.
				i--;
				if(i<=0)
				{
					i=0;
				}

			}
			
			//---Next Button Clicked---//
			GUI.DrawTexture(new Rect(Screen.width/1-arrowButtonWidth,arrowButtonY,arrowButtonWidth,arrowButtonHeight), nextDisBtn);
			if(GUI.Button( new Rect(Screen.width/1-arrowButtonWidth,arrowButtonY,arrowButtonWidth,arrowButtonHeight), string.Empty,mySkin.customStyles[0] ))
			{
				
				
				
				// The index stops at 4, which matches the five entries that leve1s must have.
				i++;
				if(i>=4)
				{
					i=4;
				}
			}
			
		}
	}
	
	//---LoadMyResources---//
	public virtual void LoadMyResources()
	{
		// Each Resources.Load takes a path relative to a Resources folder; a missing asset leaves
		// its field null.
		mainMenuBG = (Texture2D)Resources.Load("splash",typeof(Texture2D));
		mainMenuBtnBG = (Texture2D)Resources.Load("buttonsBg",typeof(Texture2D));
		missionBtn = (Texture)Resources.Load("missionBtn",typeof(Texture));
		helpBtn = (Texture)Resources.Load("helpBtn",typeof(Texture));
		helpText = (Texture)Resources.Load("HelpScreen",typeof(Texture));
		okBtn = (Texture)Resources.Load("okBtn",typeof(Texture));
		
		mission1BG = (Texture)Resources.Load("mission1",typeof(Texture));
		startBtn = (Texture)Resources.Load("startBtn",typeof(Texture));
		instructionBG = (Texture)Resources.Load("instructionBG",typeof(Texture));
		startDisBtn = (Texture)Resources.Load("startDisable",typeof(Texture));
		nextDisBtn = (Texture)Resources.Load("arrow",typeof(Texture));
		backBtn = (Texture)Resources.Load("arrowBack",typeof(Texture));
		lockText = (Texture)Resources.Load("lock",typeof(Texture));
		
		backText = (Texture)Resources.Load("backBtn",typeof(Texture));
		musicOnText = (Texture)Resources.Load("musicOn",typeof(Texture));
		musicOffText = (Texture)Resources.Load("musicOff",typeof(Texture));
		soundFxOnText = (Texture)Resources.Load("soundOn",typeof(Texture));
		soundFxOffText = (Texture)Resources.Load("soundOff",typeof(Texture));
		
		texTryme = (Texture)Resources.Load("texTryme",typeof(Texture));
		
		
		
		// Fills thumbnails from the assets "mission1" to "mission5" in order.
		for(int i=0;i<5;i++)
			MissionsThumbs[i] = (Texture)Resources.Load("mission"+(i+1),typeof(Texture));
	}
	
	public virtual IEnumerator Load()
	{
		// Shows the large Android activity indicator while the next scene loads.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
    		Handheld.StartActivityIndicator();
		
		// A zero-second wait lets the coroutine end on the next frame and leaves the indicator
		// running.
		yield return new WaitForSeconds(0);
	}
	
	public virtual void Main()
	{
		
	}
}
