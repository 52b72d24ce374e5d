using UnityEngine;
//this script setup buttons of pause screen....

public class pausescreen : MonoBehaviour {
	GUITexture menuBg;
	public GUITexture blackimagep;// checking textures for all buttons in game......
	public GUITexture resetBtn;
	public GUITexture homeBtn;
	public GUITexture mGamesBtn;
	public GUITexture closeBtn;
	public GUITexture pausetitle;
	public GUITexture pause;	
	public static GameObject newplayerbtns; // control buttons gameobject..

	//position of all buttons and textures in our game..
	float buttonwidth,buttonheight;
	float pageres;
	float minscreen;
	public string levelName; // checking level name...
	GameObject NewPlayareabtnsobj; //control buttons..

	bool mgamesclicked;
	
	public Color selectedOverColor;
	
	
	void  Start (){

		//posistioning of pause title..
		levelName = Application.loadedLevelName;
		guiControl.buttoncalculations(pausetitle.gameObject.guiTexture.pixelInset.width,pausetitle.gameObject.guiTexture.pixelInset.height,1280,480);
		pausetitle.pixelInset = new Rect(Screen.width/2.3f,Screen.width/2.4f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval); //this is for rectSize;
		//posistioning of reset button..
		guiControl.buttoncalculations(resetBtn.gameObject.guiTexture.pixelInset.width,resetBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		// y is scaled by Screen.width, not height: at 1280 wide the reset, home and more games row
		// sits about 337 pixels up.
		resetBtn.pixelInset = new Rect(Screen.width/2.1f,Screen.width/3.8f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval); //this is for rectSize;
		//posistioning of background..
		guiControl.buttoncalculations(blackimagep.gameObject.guiTexture.pixelInset.width,blackimagep.gameObject.guiTexture.pixelInset.height,1280,480);
		blackimagep.pixelInset = new Rect(0,0,Screen.width*1,Screen.height*1); //this is for rectSize;
		//posistioning of more games button..
		guiControl.buttoncalculations(mGamesBtn.gameObject.guiTexture.pixelInset.width,mGamesBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		mGamesBtn.pixelInset = new Rect(Screen.width/1.6f,Screen.width/3.8f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval); //this is for rectSize;
		//posistioning of home button..
		guiControl.buttoncalculations(homeBtn.gameObject.guiTexture.pixelInset.width,homeBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		homeBtn.pixelInset = new Rect(Screen.width/3.1f,Screen.width/3.8f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval); //this is for rectSize;
		//posistioning of close button..
		guiControl.buttoncalculations(closeBtn.gameObject.guiTexture.pixelInset.width,closeBtn.gameObject.guiTexture.pixelInset.height,1280,480);
		closeBtn.pixelInset = new Rect(Screen.width/1.36f,Screen.width/2.4f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval); //this is for rectSize;
		newplayerbtns = GameObject.Find("NewPlayareabtns");
	
	
	
	}


	void  Update (){
		if(Input.GetMouseButtonDown(0))
		{MovementControl (Input.mousePosition);}
		

	}


	private void  MovementControl ( Vector2 position  ){

		//reset game action when reset button clicked..
		if (resetBtn.GetScreenRect().Contains(position))  
		{	selectlevel.goodscount= selectlevel.maxgoods[JControlledCar.currentlevel-1];
			print(selectlevel.goodscount+"==again goods loaded in truck=level is="+selectlevel.kkcurrentlevel);
			selectlevel.kkmaxtime=selectlevel.kkmaxtimearr[JControlledCar.currentlevel-1];
			selectlevel.kkcurrentlevel = JControlledCar.currentlevel;
			// LoadLevel does not load at once, so the lines below still run; timeScale and
			// AudioListener.volume are global and carry into the reloaded scene.
			Application.LoadLevel(levelName);
			
			Time.timeScale=1.0f;
			
			if(mute.mute1==false)
			{
				AudioListener.volume=1.0f;
			}
			else{
				AudioListener.volume=0.0f;
			}
			JControlledCar.ispaused =false;
		}
		//when user click close button in pause screen resume action called..
		if (closeBtn.GetScreenRect().Contains(position))  
		{	
		newplayerbtns.gameObject.SetActive(true);
			
			JControlledCar.gamepause=false;
			Time.timeScale=1.0f;								
			// Hiding this pause screen stops its Update, so no more clicks are handled until it is
			// shown again.
			gameObject.SetActive(false);

			if(mute.mute1==false)
			{
				AudioListener.volume=1.0f;
			}
			else{
				AudioListener.volume=0.0f;
			}
			JControlledCar.ispaused =false;
		}
		//display when more games button clicked...

		if (mGamesBtn.GetScreenRect().Contains(position))  
		{	JControlledCar.gamepause=false;
		
			Time.timeScale=1.0f;


			newplayerbtns.gameObject.SetActive(true);
			gameObject.SetActive(false);
			JControlledCar.ispaused =false;
			mgamesclicked = true;
			PromiseAdsManager.Instance.ShowMoreGamesNew();
		}
		//home page action...
		if (homeBtn.GetScreenRect().Contains(position))  
		{	
			Time.timeScale=1.0f;
			
			Application.LoadLevel("Menu");
			
			if(mute.mute1==false)
			{
				AudioListener.volume=1.0f;
			}
			else{
				AudioListener.volume=0.0f;
			}
			JControlledCar.ispaused =false;
		}

		
	}		
}
