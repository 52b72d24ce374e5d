using System.Collections;
using System.Collections.Generic;
using UnityEngine;


//main camera script..we have various views in our game..
public class newsmoothfollow : MonoBehaviour {

	public float angle;
	float distance = 21.0f;
	float height = 16.0f;
	public float heightDamping;
	public float rotationDamping;
	public float smooth1 = 6.0f;
	public static int totalLoadCount; // all loads loaded in cab truck
	
	public Transform Player1;
	public Vector3 relCameraPos ;
	
	float relCameraPosMag ;
	
	Vector3 newPos;
	public static string selectedtruck; // which truck is selected...
	float initTime = 1200.0f;
	bool gamestarted = true;
	//game timer variables..
	static public float startTime;		// to store Time.time
	static public float restSeconds;	// time left rounded to next second
	static public int roundedRestSeconds;
	int displaySeconds;
	int displayMinutes;
	int countDownSeconds;

	string text;
	Font myFont;
	GUIStyle myStyle = new GUIStyle();

	public static bool isnotReset = true;

	int camviewvalue=1;// set game start camera view..
	public Vector3 camview1 ;
	
	Vector3 driverposition;
	Quaternion driverot;
	GUITexture drivertex;
	//this is to setup call of player view..
	GameObject truck;
	GameObject playerpos;
	int totalTime;

	public static int kktotalTime;

	void  Start (){

		//runs all iitems in the buttons when game start..
		initTime = selectlevel.kkmaxtime;
		timepatch = GameObject.Find("timerpatch").guiTexture;
		guiControl.buttoncalculations(timepatch.gameObject.guiTexture.pixelInset.width,timepatch.gameObject.guiTexture.pixelInset.height,1280,480);
		timepatch.pixelInset = new Rect(Screen.width/2.11f,Screen.height/1.12f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval); //this is for rectSize;
		timepatch.gameObject.SetActive(false);
		//game vieww...
		camviewvalue =1;

		StartCoroutine(wait(2.0f));
		JControlledCar.started=false;

		//reset timeer ..
		ResetTimer();
		playerpos= GameObject.Find("Playerpos");

		//finding selected truck..
		selectedtruck = selectedBikeData.selectedbike;
		// Falls back to the "truck3" resource when no truck was chosen; the name must exist under
		// Resources or Instantiate fails.
		if(selectedtruck == null)
		{  selectedtruck="truck3";
			print ("kkkkkkkkkkk");}
		truck = Instantiate(Resources.Load(selectedtruck))as GameObject;
		truck.transform.position = playerpos.transform.position;
		truck.transform.rotation=playerpos.transform.rotation;
		// Player1 is found by the object name "truck", not taken from the instance created above.
		Player1 = GameObject.Find("truck").transform;

		myFont = Resources.Load("verdana")as Font;

	}

	
	IEnumerator wait(float sec){
				// smooth1 stays at 2 for the given seconds, then returns to 6.
				smooth1 = 2.0f;
		yield return new WaitForSeconds(sec);
		smooth1 = 6.0f;

		
	}

	IEnumerator waitToRemoveHelp()
	{
		yield return new WaitForSeconds(3.0f);

	}

	void  Update (){

		//this is for camera checking...
		if(JControlledCar.started)
		   {timepatch.gameObject.SetActive(true);
		}

		camviewvalue = JControlledCar.camview;
		driverposition=JControlledCar.drivepos;
		driverot=JControlledCar.driverrotation;
		//defaul camera view...
		if(camviewvalue==1)
		{
			// Moves 3 * deltaTime of the remaining gap each frame, about 5% at 60 fps, so the
			// camera eases toward the view point.
			transform.position =
				Vector3.Lerp(transform.position,JControlledCar.CubeCamara.transform.position,
				             3 * Time.deltaTime);
			transform.LookAt(Player1.transform);

			}
		else if(camviewvalue==2)
		{
			Cam();
			//this is player view..
			camview1=driverposition;
			// Cam() also sets a position, but it is replaced here by the driver position; only its
			// LookAt rotation remains.
			transform.position =driverposition;
			camera.fieldOfView=60.0f;
		}//birds eye view view cameras..
		else
		{
			transform.position =
				Vector3.Lerp(transform.position,JControlledCar.topviewcamera.transform.position,
				             3 * Time.deltaTime);
			transform.LookAt(Player1.transform);
		}
		
		
		Vector3 curpos = Player1.position + relCameraPos;
		Vector3 newpos = Player1.position + Vector3.up * (relCameraPosMag);
		
		Vector3[] checkpoints = new Vector3[5];
		checkpoints[0] = curpos;
		checkpoints[1] = Vector3.Lerp(curpos,newpos,0.25f);
		checkpoints[2] = Vector3.Lerp(curpos,newpos,0.5f);
		checkpoints[3] = Vector3.Lerp(curpos,newpos,0.75f);
		checkpoints[4] = newpos;
		
		for(int i = 0; i < checkpoints.Length; i++)
		{
			if(ViewingPosCheck(checkpoints[i]))
				break;
		}

		if(Drag2.truckblast)// check when crash happen..
		{
			script = GetComponent<newsmoothfollow>();
			script.enabled = false;
			StartCoroutine(waitforslow(2.0f));
			return;
		}

		if(JControlledCar.levelfail)	
		{
			script = GetComponent<newsmoothfollow>();
			// Once disabled, Update stops running, so the else branch below cannot re-enable the
			// script.
			script.enabled = false;
			timepatch.gameObject.SetActive(false);
		}

		else{
			script = GetComponent<newsmoothfollow>();
			script.enabled = true;
			timepatch.gameObject.SetActive(true);
		}

	}



	GUITexture timepatch;//timer patch..


	//this is to add some cooldown time when crash happen..
	IEnumerator waitforslow(float sec){
		// WaitForSeconds counts scaled time, so at half speed a 2 second wait lasts about 4 real
		// seconds.
		Time.timeScale=0.5f;
		yield return new WaitForSeconds(sec);
			Time.timeScale=1.0f;
	}
	
	newsmoothfollow script;

	bool ViewingPosCheck (Vector3 checkPos)
	{
		newPos = checkPos;
		return true;
	}
	
	void SmoothLookAt ()
	{	



		if(!Drag2.truckblast)//stop control when car crash..
		{
		Vector3 relPlayerPosition = new Vector3(Player1.position.x,Player1.position.y,Player1.position.z+10);
		Vector3 lookDir = relPlayerPosition - transform.position;
		Quaternion rotation = Quaternion.LookRotation(lookDir , Vector3.up);
		
		transform.rotation = Quaternion.Lerp(transform.rotation , rotation , smooth1 * Time.deltaTime);
		}
	}

	string timstring;
	int maxnumgoodss;
	int minnumgoodss;
	public string[] loads ;

	void  OnGUI (){

		//timer..which controls game...
		if(JControlledCar.started){
		if(gamestarted==true)
		{
			gamestarted=false;
			// Restarts the clock on the first OnGUI after JControlledCar.started, so the countdown
			// leaves out time before the level starts.
			ResetTimer();}
		myStyle.font = myFont;
		myStyle.normal.textColor = Color.white;
		myStyle.fontSize = Screen.height/28;
		myStyle.fontStyle = FontStyle.Bold;

		

		
		float timerTime = Time.time - startTime;
		// Rounded seconds left since the last ResetTimer: initTime 120 with 30.4 s elapsed gives
		// round(89.6) = 90, shown as "01:30".
		totalTime = (int)Mathf.Round(initTime - timerTime);
		kktotalTime =totalTime;

		if(totalTime <= 0)
		{
			totalTime = 0;
			kktotalTime=0;
			// OnGUI runs several times a frame, so once the count reaches zero LevelFail is called
			// on every pass while started stays true.
			JControlledCar.LevelFail();
			
		}
		

		restSeconds = countDownSeconds - timerTime;
		roundedRestSeconds = Mathf.CeilToInt(restSeconds);
		text =timeconverting(roundedRestSeconds);
		timstring =timeconverting(totalTime);



		// currentlevel is 1-based and must be within the selectlevel arrays or this throws.
		maxnumgoodss = selectlevel.maxgoods[(JControlledCar.currentlevel)-1];
		minnumgoodss = selectlevel.mingoods[(JControlledCar.currentlevel)-1];
		string maxnumgoods = maxnumgoodss.ToString();
		string minnumgoods = minnumgoodss.ToString();

		GUI.Label(new Rect(Screen.width/2.04f,Screen.height/22,Screen.width/3,Screen.height/2), timstring , myStyle);
		

		GUI.Label(new Rect(Screen.width/10.05f,Screen.height/25f,200,100), "Goods: "+minnumgoods+" / "+maxnumgoods , myStyle);




	}}

	string timeconverting(int tottim)
	{
		// Abs drops the sign and minutes are not capped: 125 gives "02:05", -65 gives "01:05",
		// 6000 gives "100:00".
		int seconds = System.Math.Abs(tottim % 60);
		int minutes = System.Math.Abs(tottim / 60);
		string timerString = string.Format("{0:00}:{1:00}",minutes,seconds);

		return timerString;
	}

	public static void ResetTimer ()
	{
		startTime = Time.time;
	}

	//new camera view called Player view..in this mode camera stands over player .
	void Cam (){
		if (!Player1)
						return;

		
		if(!Drag2.truckblast)
		{
		
		float wantedAngle = 0.0f;
		float wantedHeight= 0.0f;

			// Aims 173 degrees off the truck's heading, then places the camera distance (21) back
			// along that angle and about height (16) above the truck.
			wantedAngle = Player1.eulerAngles.y-173;
			wantedHeight = Player1.position.y + height;
			
			
			float currentAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;
			
			// Damp the rotation around the y-axis
			currentAngle = Mathf.LerpAngle (currentAngle, wantedAngle, rotationDamping * Time.deltaTime);
			
			// Damp the height
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			
			// Convert the angle into a rotation
			Quaternion currentRotation = Quaternion.Euler (0, currentAngle, 0);
			
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position = Player1.position;
			transform.position -= currentRotation * Vector3.forward * distance;
			
			// Set the height of the camera
			transform.position = new Vector3(transform.position.x,currentHeight - 0.4f,transform.position.z+1);
			
			// Always look at the target
			transform.LookAt (Player1);

		}
		
		
	}
}
