/*
 * Runs the in-level HUD for scenes 1 and 2. Start lays out every rectangle from the screen size
 * and decides whether to show the help overlay. Update handles Escape pausing, dismisses help on
 * any key and rebuilds the popup text. OnGUI draws the pause button, the pause dialog with mission
 * progress, and the win or defeat panels. The panels are chosen by comparing static counters that
 * other scripts increment against fixed targets. Those statics outlive scene loads, so
 * RefershAllGame is called before each LoadLevel here, and isGameOver makes the XP commit in
 * GetPreferencesData happen once per scene instance.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameControllerScript : MonoBehaviour {
	/// <summary>
	/// Static counters are shared with other scripts and keep their values across
	/// Application.LoadLevel. OnGUI checks them by exact equality, for example
	/// tankDestroyedCount==7 in scene 1, so a count that passes its target never matches the win
	/// check.
	/// </summary>
	static public int maxHealth=100;
	static public int tankDestroyedCount;
	static public int machineGunDestroyedCount;
	static public int oilTankerDestroyedCount;
	static public int cannonGunDestroyedCount;
	
	
	/// <summary>
	/// xpPoint is what this run adds; xpEarn is set to the stored running total once
	/// GetPreferencesData commits it.
	/// </summary>
	static public int xpPoint;
	static public int xpEarn;
	static public int cannonRocket=25;

	/// <summary>
	/// While true, OnGUI skips the pause button and does not push messageString into the popup.
	/// </summary>
	static public bool isHelpScreenEnabled=true;
	 
	static public bool isTankActivate;
	static public bool isHealthFall;
	static public bool isRocketLanucherDestroyed;
	static public bool isgameLevelTwo;

	/// <summary>
	/// Escape toggles this and the pause button sets it; the result panels are drawn only while it
	/// is false.
	/// </summary>
	static public bool isPause;
	static public bool isTunnelCollider;

	/// <summary>
	/// True until GetPreferencesData runs. Because it is an instance field, it comes back as true
	/// with each new scene instance rather than through RefershAllGame. Once false, Escape no
	/// longer pauses.
	/// </summary>
	bool isGameOver=true;

	static public bool isRepeatMusic;

	public GUISkin guiSkin;
	public GUIStyle objectiveFont;

	public GUIStyle scoreStyle;
	public GUIStyle scoreFont;
	public GUIStyle statusFont;
	public GUIStyle missionStatusFont;
	public GUIStyle enemyDescriptionFont;
	public GUIStyle xpEarnFont;

	public GUIStyle resumeFont;
	
	
	Texture pauseBtn;
	Texture pauseBG;
	Texture blackFillTexture;
	Texture pauseInfBG;

	
	/// <summary>
	/// Every layout value is computed once in Start, so a later change of resolution is not picked
	/// up.
	/// </summary>
	int btnpauseX;
	int btnpauseY;
	int btnpauseWidth;
	int btnpauseHeight;
	
	int pauseDialogX;
	int pauseDialogY;
	int pauseDialogWidth;
	int pauseDialogeHeight;
	
	int restartX;
	int restartY;
	int restartWidth;
	int restartHeight;
	
	int MMX;
	int MMY;
	int MMWidth;
	int MMHeight;
	
	int resumeX;
	int resumeY;
	int resumeWidth;
	int resumeHeight;
	
	int labelX;
	int labelY;
	int labelWidth;
	int labelHeight;
	
	int wonX;
	int wonY;
	int wonWidth;
	int wonHeight;
	
	int titleX;
	int titleY;
	int titleWidth;
	int titleHeight;
	
	
	int detailX;
	int detailY;
	int detailWidth;
	int detailHeight;
	
	int earnedX;
	int earnedY;
	int earnedWidth;
	int earnedHeight;
	
	int buttonX;
	int buttonY;
	int buttonWidth;
	int buttonHeight;
	
	/// <summary>
	/// AlertMessage rewrites this every frame, and OnGUI copies it into the PopupMessage guiText.
	/// </summary>
	private string messageString;
	
	
	private bool isAdsFire;
	private bool isAdsFirePause=true;
	
	public GameObject adsgm;
	/// <summary>
	/// BroadcastMessage reaches adsgm and its children, so adsgm must be assigned in the inspector.
	/// </summary>
	public void HideAdsBanner(){
		adsgm.BroadcastMessage("HideBanner",0.1f);
	}
	
	// Use this for initialization
	public void  Start () {
		Invoke("HideAdsBanner",0.1f);
		LoadMyResources();
		// The pause button is a square 1/12 of the screen width, inset half its size from the
		// top-right corner. At 1200x720 it is 100 wide, at x=1200-100-50=1050 and y=50.
		btnpauseWidth=Screen.width/12;
		btnpauseHeight=btnpauseWidth;
		btnpauseX=Screen.width-btnpauseWidth-btnpauseWidth/2;
		btnpauseY=btnpauseWidth/2;
		
		// At 1200x720 the dialog is 444x327 after truncating 444.4 and 327.27, with x=600-222=378
		// and y=327/4=81.
		pauseDialogWidth=(int)(Screen.width/2.7f);
		pauseDialogeHeight=(int)(Screen.height/2.2f);
		pauseDialogX=Screen.width/2 -pauseDialogWidth/2;
		pauseDialogY=pauseDialogeHeight/4;
		
		// The three dialog buttons share one size (half the dialog width, a quarter of its height)
		// and stack downward. At 1200x720 restartY=81+81=162, MMY=243 and resumeY=324.
		restartWidth=pauseDialogWidth/2;
		restartHeight=pauseDialogeHeight/4;
		restartX=Screen.width/2 -restartWidth/2;
		restartY=pauseDialogY+pauseDialogeHeight/4;
		
		
		MMWidth=restartWidth;
		MMHeight=restartHeight;
		MMX=restartX;
		MMY=restartY+MMHeight;
		
		
		resumeWidth=restartWidth;
		resumeHeight=restartHeight;
		resumeX=restartX;
		resumeY=MMY+restartHeight;
		
		
		// The progress panel sits just below the dialog: labelY=81+327+81/3=435 at 1200x720.
		labelWidth=Screen.width/2;
		labelHeight=(int)(Screen.height/3.2f);
		
		labelX=Screen.width/2-labelWidth/2;
		labelY=pauseDialogY+pauseDialogeHeight+restartHeight/3;
		
		
		//***************Mission Win..
		wonWidth=(int)(Screen.width/1.7f);
		wonHeight=Screen.height/2;
		// The result panel is centred. At 1200x720 it is 705x360 at (247,180).
		wonX=Screen.width/2-wonWidth/2;
		wonY=Screen.height/2-wonHeight/2;
		
		titleWidth=wonWidth;
		titleHeight=wonHeight/6;
		titleX=wonX;
		titleY=wonY;
		
		detailWidth=(int)(wonWidth/2.5f);
		detailHeight=wonHeight/10;
		detailX=wonX+detailWidth/10;
		// Detail rows begin two title heights below the panel top; each later row adds one
		// detailHeight.
		detailY=titleY+titleHeight+titleHeight;
		
		
		earnedWidth=wonWidth/2;
		earnedHeight=wonHeight/2;
		earnedX=wonX+titleWidth/2;
		earnedY=wonY+wonHeight/2;
		
		buttonWidth=(int)(wonWidth/3.5f);
		buttonHeight=wonHeight/8;
		buttonX=wonX+buttonWidth/2;
		// The buttons sit below the panel box: 180+360+45/2=202+360=562 at 1200x720.
		buttonY=wonY+wonHeight+buttonHeight/2;	
		
		
		
		// GetInt returns 0 when the key is missing. On value 0 the help is shown and 1 is stored;
		// on 1 it is shown and 2 is stored; on 2 help is disabled. The overlay therefore appears
		// on the first two entries into scene 1.
		int isShow=PlayerPrefs.GetInt("Help Show");
		if(Application.loadedLevel==1){
		if(isShow!=2){
		if(isShow==0){
				// Rect is a struct, so each inset is read into a copy, changed and assigned back.
				// Width and height each take their own round.
				Rect old=GameObject.Find("HelpScreenText").guiTexture.pixelInset;
				old.width=Screen.width;
				GameObject.Find("HelpScreenText").guiTexture.pixelInset=old;
				Rect oldone=GameObject.Find("HelpScreenText").guiTexture.pixelInset;
				oldone.height=Screen.height;
				GameObject.Find("HelpScreenText").guiTexture.pixelInset=oldone;
				
				PlayerPrefs.SetInt("Help Show",1);
			}
			else if(isShow==1){
				
				Rect old=GameObject.Find("HelpScreenText").guiTexture.pixelInset;
				old.width=Screen.width;
				GameObject.Find("HelpScreenText").guiTexture.pixelInset=old;
				Rect oldone=GameObject.Find("HelpScreenText").guiTexture.pixelInset;
				oldone.height=Screen.height;
				GameObject.Find("HelpScreenText").guiTexture.pixelInset=oldone;

				
				PlayerPrefs.SetInt("Help Show",2);
				}
			}	
			else{
				
				isHelpScreenEnabled=false;
				}
		}
		
		
		
	}
	public void ShowAdsPlaque(){
		adsgm.BroadcastMessage("ShowPlaque",0.1f);
	}
	// Update is called once per frame
	public void  Update () {
	// Pausing is allowed only before a result is committed. The plaque is scheduled only when
	// moving from unpaused to paused.
	if(Input.GetKeyDown(KeyCode.Escape) && isGameOver){
	print("Game Pause ");
	 if(!isPause){
		    
		    Invoke ("ShowAdsPlaque", 0.5f);
	 }
		isPause=!isPause;
	}	
		
	if(Application.loadedLevel==1){
	
		var isShow=PlayerPrefs.GetInt("Help Show");
		// GameObject.Find returns only active objects. After the overlay is deactivated, the null
		// check skips it on later key presses.
		if(isShow!=2 || isHelpScreenEnabled){
			
			if(Input.anyKeyDown){
			
				isHelpScreenEnabled=false;
			if(GameObject.Find("HelpScreenText")){
				
				GameObject.Find("HelpScreenText").gameObject.SetActive(false);
				}
			}
		}
	}
		// Called every frame, so messageString always reflects the current counters.
		AlertMessage();
	
	
	}

	public void OnGUI(){
	GUISkin skin= guiSkin;
	// Font sizes follow the screen height and are written into the shared GUISkin asset; at 720
	// high they are 24, 31, 28, 18, 24, 26 and 20. The skin needs at least nine custom styles.
	skin.customStyles[2].fontSize=Screen.height/30;
	skin.customStyles[3].fontSize=Screen.height/23;
	skin.customStyles[4].fontSize=Screen.height/25;
	skin.customStyles[5].fontSize=Screen.height/40;	
	skin.customStyles[6].fontSize=Screen.height/30;	
	skin.customStyles[7].fontSize=Screen.height/27;	
	skin.customStyles[8].fontSize=Screen.height/35;	
		
		
		if(Application.loadedLevel==2){
		// Scene 2 has no help overlay, so the HUD is forced on there.
		isHelpScreenEnabled=false;
		}
		
		
		
		if(!isHelpScreenEnabled){
			GameObject.Find("PopupMessage").guiText.fontSize=Screen.height/30;
			GameObject.Find("PopupMessage").guiText.text=messageString;
			

			// The texture supplies the look, and a same-sized button with empty text over it
			// catches the click.
			GUI.DrawTexture(new Rect(btnpauseX,btnpauseY,btnpauseWidth,btnpauseHeight),pauseBtn);
		if(GUI.Button(new Rect(btnpauseX,btnpauseY,btnpauseWidth,btnpauseHeight),"",skin.customStyles[0])){
			print("Game Payuse ");
				  adsgm.BroadcastMessage("ShowPlaque",0.1f);
		isPause=true;
			print("pausAdd");
			}
		}
		
		if(isPause){
		if(isAdsFirePause){
		isAdsFirePause=false;
		}
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),blackFillTexture);
		GUI.DrawTexture(new Rect(pauseDialogX,pauseDialogY,pauseDialogWidth,pauseDialogeHeight),pauseBG);
		
		
		
		GUI.DrawTexture(new Rect(labelX,labelY,labelWidth,labelHeight),pauseInfBG);
		
		// The drone flag is cleared and statics are reset before the reload so the new scene
		// starts with zero counters. Load runs up to its first yield synchronously, so the
		// indicator starts before LoadLevel.
		if(GUI.Button(new Rect(restartX,restartY,restartWidth,restartHeight),"",skin.customStyles[0])){
			isPause=false;
			GunScript.isDroneActive=false;
			StartCoroutine(Load());
			RefershAllGame();
			Application.LoadLevel(Application.loadedLevel);
		}
		// Same reset as restart, but it sets isRepeatMusic and loads scene 0.
		if(GUI.Button(new Rect(MMX,MMY,MMWidth,MMHeight),"",skin.customStyles[0])){
			isPause=false;
			
			StartCoroutine(Load());
			RefershAllGame();
			
			isRepeatMusic=true;
		  Application.LoadLevel(0);

		}
		if(GUI.Button(new Rect(resumeX,resumeY,resumeWidth,resumeHeight),"",skin.customStyles[0])){
			// Closing the dialog only clears isPause; counters are untouched.
			isPause=false;
		}
		
		
		
		// Turns the rocket-launcher flag into 0 or 1 for the progress text.
		var isKillRocket=0;
		
		if(isRocketLanucherDestroyed){
		isKillRocket=1;
		}
		else{
		isKillRocket=0;
		
		}
		// The targets shown here (7/2/2/4/1 in scene 1, 12/8/10 in scene 2) must match the win
		// checks below and noTanks in AlertMessage.
		if(Application.loadedLevel==1){
		
		GUI.Label(new Rect(labelX+labelWidth/18,labelY+labelHeight/16,labelWidth,labelHeight), " 任务状态: \n  摧毁敌人的坦克  ("+tankDestroyedCount+" / 7)\n" +
													   "  摧毁机枪  ("+machineGunDestroyedCount+" / 2)\n" +
													   "  从地方逃脱  ("+oilTankerDestroyedCount+" / 2)\n" +
													   "  破坏炮枪  ("+cannonGunDestroyedCount+" / 4)\n" +
													   "  摧毁火箭发射  ("+isKillRocket+" / 1)\n" +
													   "  从地方逃脱",skin.customStyles[2]);
													   
		
		
	}
	else if(Application.loadedLevel==2){
		
		GUI.Label(new Rect(labelX+labelWidth/18,labelY+labelHeight/16,labelWidth,labelHeight), " 任务状态: \n\n  摧毁敌人的坦克  ("+tankDestroyedCount+" / 12)\n" +
													   "  摧毁机枪  ("+machineGunDestroyedCount+" / 8)\n" +
													   "  从地方逃脱  ("+oilTankerDestroyedCount+" /10)\n" +
													   "  从地方逃脱",skin.customStyles[2]);
		
		
	}			   
		
		}
		
		// This branch is chosen by counters, not by scene number. It needs the scene 1 targets,
		// the rocket launcher, the tunnel collider and no pause. On its first frame isGameOver is
		// true, so the plaque and the XP commit run once; GetPreferencesData then clears the flag.
		if(oilTankerDestroyedCount==2 && cannonGunDestroyedCount==4 && machineGunDestroyedCount==2 && isRocketLanucherDestroyed && tankDestroyedCount==7 && isTunnelCollider && !isPause){
			
			if(isGameOver){
			
		
		
		adsgm.BroadcastMessage("ShowPlaque",0.1f);
		GetPreferencesData();	
				
			}
			ClearString();
			
			GUI.Box(new Rect(wonX,wonY,wonWidth,wonHeight),"",scoreStyle);
			
			GUI.Label(new Rect(titleX,titleY,titleWidth,titleHeight),"游戏状态",skin.customStyles[3]);
			GUI.Label(new Rect(titleX,titleY+titleHeight/1.2f,titleWidth,titleHeight),"任务完成 ",skin.customStyles[4]);
			GUI.Label(new Rect(detailX,detailY,detailWidth,detailHeight),"敌人的坦克",skin.customStyles[5]);
			GUI.Label(new Rect(detailX+detailWidth,detailY,detailWidth,detailHeight),""+tankDestroyedCount,skin.customStyles[6]);
			
			
			GUI.Label(new Rect(detailX,detailY+detailHeight,detailWidth,detailHeight),"机枪",skin.customStyles[5]);
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight,detailWidth,detailHeight),""+machineGunDestroyedCount,skin.customStyles[6]);
			
			GUI.Label(new Rect(detailX,detailY+detailHeight*2,detailWidth,detailHeight),"火箭发射",skin.customStyles[5]);
			if(isRocketLanucherDestroyed){
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*2,detailWidth,detailHeight),"1",skin.customStyles[6]);
			
			}
			else{
				GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*2,detailWidth,detailHeight),"0",skin.customStyles[6]);
				
			}
			GUI.Label(new Rect(detailX,detailY+detailHeight*3,detailWidth,detailHeight),"炮枪",skin.customStyles[5]);
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*3,detailWidth,detailHeight),""+cannonGunDestroyedCount,skin.customStyles[6]);
			
			GUI.Label(new Rect(detailX,detailY+detailHeight*4,detailWidth,detailHeight),"油容器",skin.customStyles[5]);
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*4,detailWidth,detailHeight),""+oilTankerDestroyedCount,skin.customStyles[6]);
		
			
			
			GUI.Label(new Rect(earnedX-earnedWidth/8,earnedY-earnedHeight/2.5f,earnedWidth,earnedHeight),"XP 挣:",skin.customStyles[3]);
			
			// xpEarn is the stored total after the commit, not only this run's points.
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*2.6f,detailWidth/1.2f,detailHeight),""+xpEarn,skin.customStyles[7]);
			
			
			if(GUI.Button(new Rect(buttonX,buttonY,buttonWidth,buttonHeight),"")){
			    RefershAllGame();
				Application.LoadLevel(0);
			}
			GUI.Label(new Rect(buttonX,buttonY,buttonWidth,buttonHeight),"主菜单",skin.customStyles[8]);
			// Stores LevelSel=2, resets statics and moves on to scene 2.
			if(GUI.Button(new Rect(wonX+wonWidth-buttonWidth*1.5f,buttonY,buttonWidth,buttonHeight),"")){
				PlayerPrefs.SetInt("LevelSel",2);
				
			    RefershAllGame();
				Application.LoadLevel(2);
			}
			GUI.Label(new Rect(wonX+wonWidth-buttonWidth*1.5f,buttonY,buttonWidth,buttonHeight),"下一级",skin.customStyles[8]);
	}
	else if(oilTankerDestroyedCount==10 && machineGunDestroyedCount==8 && tankDestroyedCount==12 && isTunnelCollider && !isPause){
			print("Level Complete");
			
			
			if(isGameOver){
			
		
		adsgm.BroadcastMessage("ShowPlaque",0.1f);
		GetPreferencesData();
		
				
		}
			
			GUI.Box(new Rect(wonX,wonY,wonWidth,wonHeight),"",scoreStyle);
			
			GUI.Label(new Rect(titleX,titleY,titleWidth,titleHeight),"游戏状态",skin.customStyles[3]);
			GUI.Label(new Rect(titleX,titleY+titleHeight/1.2f,titleWidth,titleHeight),"任务完成 ",skin.customStyles[4]);
			GUI.Label(new Rect(detailX,detailY,detailWidth,detailHeight),"敌人的坦克",skin.customStyles[5]);
			GUI.Label(new Rect(detailX+detailWidth,detailY,detailWidth,detailHeight),""+tankDestroyedCount,skin.customStyles[6]);
			
			
			GUI.Label(new Rect(detailX,detailY+detailHeight,detailWidth,detailHeight),"机枪",skin.customStyles[5]);
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight,detailWidth,detailHeight),""+machineGunDestroyedCount,skin.customStyles[6]);
			
			GUI.Label(new Rect(detailX,detailY+detailHeight*2,detailWidth,detailHeight),"火箭发射",skin.customStyles[5]);
			if(isRocketLanucherDestroyed){
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*2,detailWidth,detailHeight),"1",skin.customStyles[6]);
			
			}
			else{
				GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*2,detailWidth,detailHeight),"0",skin.customStyles[6]);
				
			}
			GUI.Label(new Rect(detailX,detailY+detailHeight*3,detailWidth,detailHeight),"炮枪",skin.customStyles[5]);
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*3,detailWidth,detailHeight),""+cannonGunDestroyedCount,skin.customStyles[6]);
			
			GUI.Label(new Rect(detailX,detailY+detailHeight*4,detailWidth,detailHeight),"油容器",skin.customStyles[5]);
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*4,detailWidth,detailHeight),""+oilTankerDestroyedCount,skin.customStyles[6]);
		
			
			
			GUI.Label(new Rect(earnedX-earnedWidth/8,earnedY-earnedHeight/2.5f,earnedWidth,earnedHeight),"XP 挣:",skin.customStyles[3]);
			
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*2.6f,detailWidth/1.2f,detailHeight),""+xpEarn,skin.customStyles[7]);
			
			
			if(GUI.Button(new Rect(buttonX,buttonY,buttonWidth,buttonHeight),"")){
			    RefershAllGame();
				Application.LoadLevel(0);
			}
			GUI.Label(new Rect(buttonX,buttonY,buttonWidth,buttonHeight),"主菜单",skin.customStyles[8]);
	}
		
		
		
		else if(EnemyBulletCollision.isPlayerDestroyed && !isPause){
			
			
			// Defeat is reached only when neither win check matched and the game is not paused. It
			// commits XP once in the same way.
			if(isGameOver){
			
		
		
		adsgm.BroadcastMessage("ShowPlaque",0.1f);
		GetPreferencesData();
				
		}
			if(!isAdsFire){
			
		isAdsFire=true;
		}
			
			GUI.Box(new Rect(wonX,wonY,wonWidth,wonHeight),"",scoreStyle);
			
			GUI.Label(new Rect(titleX,titleY,titleWidth,titleHeight),"游戏状态",skin.customStyles[3]);
			GUI.Label(new Rect(titleX,titleY+titleHeight/1.2f,titleWidth,titleHeight),"任务失败 ",skin.customStyles[4]);
			GUI.Label(new Rect(detailX,detailY,detailWidth,detailHeight),"敌人的坦克",skin.customStyles[5]);
			GUI.Label(new Rect(detailX+detailWidth,detailY,detailWidth,detailHeight),""+tankDestroyedCount,skin.customStyles[6]);
			
			
			GUI.Label(new Rect(detailX,detailY+detailHeight,detailWidth,detailHeight),"机枪",skin.customStyles[5]);
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight,detailWidth,detailHeight),""+machineGunDestroyedCount,skin.customStyles[6]);
			
			GUI.Label(new Rect(detailX,detailY+detailHeight*2,detailWidth,detailHeight),"火箭发射",skin.customStyles[5]);
			if(isRocketLanucherDestroyed){
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*2,detailWidth,detailHeight),"1",skin.customStyles[6]);
			
			}
			else{
				GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*2,detailWidth,detailHeight),"0",skin.customStyles[6]);
				
			}
			GUI.Label(new Rect(detailX,detailY+detailHeight*3,detailWidth,detailHeight),"炮枪",skin.customStyles[5]);
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*3,detailWidth,detailHeight),""+cannonGunDestroyedCount,skin.customStyles[6]);
			
			GUI.Label(new Rect(detailX,detailY+detailHeight*4,detailWidth,detailHeight),"油容器",skin.customStyles[5]);
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*4,detailWidth,detailHeight),""+oilTankerDestroyedCount,skin.customStyles[6]);
		
			
			
			GUI.Label(new Rect(earnedX-earnedWidth/8,earnedY-earnedHeight/2.5f,earnedWidth,earnedHeight),"XP 挣:",skin.customStyles[3]);
			
			GUI.Label(new Rect(detailX+detailWidth,detailY+detailHeight*2.6f,detailWidth/1.2f,detailHeight),""+xpEarn,skin.customStyles[7]);
			
			
			if(GUI.Button(new Rect(buttonX,buttonY,buttonWidth,buttonHeight),"")){
			  
			  RefershAllGame();
				Application.LoadLevel(0);
			}
			GUI.Label(new Rect(buttonX,buttonY,buttonWidth,buttonHeight),"主菜单",skin.customStyles[8]);
			
			
			
			
			
			// Reloads the current scene after the reset.
			if(GUI.Button(new Rect(wonX+wonWidth-buttonWidth*1.5f,buttonY,buttonWidth,buttonHeight),"")){
			  
			  RefershAllGame();
				Application.LoadLevel(Application.loadedLevel);
			}
			GUI.Label(new Rect(wonX+wonWidth-buttonWidth*1.5f,buttonY,buttonWidth,buttonHeight),"重启",skin.customStyles[8]);
		
	}
		
	}//*************OnGUI Ends
	
	
	public void LoadMyResources(){
		
		// Resources.Load finds these only under a Resources folder; the "as Texture" cast gives
		// null for a missing or non-texture asset.
		pauseBtn=Resources.Load("pauseBtn 1", typeof(Texture)) as Texture;
		pauseBG=Resources.Load("pauseMenu", typeof(Texture)) as Texture;
		pauseInfBG=Resources.Load("pauseInfoBG 1", typeof(Texture)) as Texture;
		blackFillTexture=Resources.Load("blackFillout", typeof(Texture)) as Texture;
		
		
	}
	
	/// <summary>
	/// Resets the cross-scene statics, including those held by FirstPersonControl,
	/// EnemyBulletCollision and GunScript. Anything not listed here keeps its value into the next level.
	/// </summary>
	public void RefershAllGame(){
		
		isAdsFire=false;
		isHelpScreenEnabled=true;
		maxHealth=100;
		FirstPersonControl.maxFuel=100;
		cannonRocket=25;
		// Without this reset the defeat panel would match again right after the next scene loads.
		EnemyBulletCollision.isPlayerDestroyed=false;
		GunScript.isDroneView=false;
		xpPoint=0;
		oilTankerDestroyedCount=0;
		cannonGunDestroyedCount=0;
		machineGunDestroyedCount=0;
		isRocketLanucherDestroyed=false;
		tankDestroyedCount=0;
		xpPoint=0;
		// isPause is not touched here; the pause-menu callers clear it themselves before calling.
		isTunnelCollider=false;
		
		
		
	}
	
	public void GetPreferencesData(){
	
	// GetInt gives 0 when the key is missing. With 300 stored and xpPoint 150, 450 is written
	// back, read again and shown as xpEarn.
	var xpFromPrefences=PlayerPrefs.GetInt("XPPoint");
			int xpPoint1=xpFromPrefences+xpPoint;
		
		PlayerPrefs.SetInt("XPPoint",xpPoint1);
		
		
		xpPoint1=PlayerPrefs.GetInt("XPPoint");
		 
		 // Clearing this stops OnGUI from committing XP again on later frames.
		 isGameOver=false;
		 
		 xpEarn=xpPoint1;
		
	}
	
	
	
	public void AlertMessage(){
		// In any scene other than 1 or 2 noTanks stays 0.
		int noTanks=0;		
		if(Application.loadedLevel==1){
			
				noTanks=7;
		}
		else if(Application.loadedLevel==2){
			
				noTanks=12;
		}
		 
		
		// Later assignments overwrite earlier ones. With zero tanks destroyed and isTankActivate
		// set, the activation text wins. isTankActivate is consumed after one use.
		if(tankDestroyedCount==0){
			messageString="破坏 "+noTanks+" 你周围的敌人的坦克.";
				}
			if(isTankActivate){
				
				ClearString();
				messageString="1 更多的敌人坦克在行动。";
				isTankActivate=false;
				
			}
			// Example in scene 1: 4 destroyed leaves 3, which is odd and gives the first text; 5
			// leaves 2, which is even and gives the second; 6 leaves 1, which sets the odd text
			// and is then replaced by the last-tank text. Once the count reaches noTanks no block
			// runs, so the previous text stays.
			if(tankDestroyedCount!=0 && tankDestroyedCount<noTanks){
				
				int tankleft=noTanks-tankDestroyedCount;
				if(tankleft%2==1){
					ClearString();
					messageString="做得好。现在 "+tankleft+" 坦克离开了。带他们出去。 " ;
				}
				else if(tankleft%2==0){
					
					ClearString();
					messageString="好球。 1比较下来, "+tankleft+" 坦克去.";
				}
				if(tankleft==1){
					ClearString();
					messageString="大。现在只需1个坦克离开。查找并炸毁.";
				}
			}
	
	}
	public void ClearString(){
		
		messageString=string.Empty;
	}
	
	public IEnumerator Load() {
		
	// Starts the large handheld activity indicator; the coroutine then waits zero seconds and
	// ends.
	Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			yield return new WaitForSeconds(0);			
	}
}
