using UnityEngine;
//this script setup controls of game.we have only tilt andt touch controls..
//the script include all setup of both controllers..
public class multitouch : MonoBehaviour
{
	public static bool accelG;
	public static bool deAccelG;
	public static bool gearG;

	//all aaccelarte ,brake,gear buttons for drive cars are assigned here from inspector..
	public GUITexture Gbrake;
	public GUITexture GDrivee;
	public Texture2D GDrivee1,Gbrake1;    
	private GameObject gearsetup;
    public bool DriveBackwards,Drive;
	int BTouchCount = 0;
	bool Released = false;

	public static GameObject controls; // all setup of buttons and controls are done in this gameobject..

	//this function setup acceleration button..
	void MovementControl (Vector2 position)
	{
		//when controls are active..all controls are aaccessed...
		if(controls.activeInHierarchy){
			//if click on accelarte button called, it will continuslly calling this function
			if (GDrivee.GetScreenRect ().Contains (position)) 
			{
				accelG = true;
				// On a GUITexture, scale adds a fraction of the screen to the pixel inset, so
				// -0.04 on y shrinks the drive button by 4% of screen height as a pressed look.
				GDrivee.transform.localScale = new Vector3(0.0f,-0.04f,0.0f);
				
				
				
			}
			//when user click brake..this will call..
			if (Gbrake.GetScreenRect ().Contains (position)) {
				deAccelG = true;
				Gbrake.transform.localScale = new Vector3(0.0f,-0.03f,0f);
				
				
				
			}
		}
	}

	// Use this for initialization
	void Start () {

		//the buttons are setup from here. 
		gearG = false; 
		Gbrake.guiTexture.texture = Gbrake1;
			GDrivee.guiTexture.texture = GDrivee1;
		// Width uses integer division before the float cast: at 1280x720 the drive button is 91 by
		// 160 pixels and the brake 128 by 90.
		GDrivee.pixelInset = new Rect (0f,0f,Screen.width/14,Screen.height/4.5f);
		Gbrake.pixelInset = new Rect (0f,0f,Screen.width/10,Screen.height/8);

	
		//setup positions of buttons by their size and posistion.
		if (PlayerPrefs.GetString(Steersetting.SteerSelection) == "Right") 
		{
			Gbrake.transform.localPosition = new Vector3(0.72f,Gbrake.transform.localPosition.y,Gbrake.transform.localPosition.z);
			// Drive takes the brake's y and z, so both buttons sit on one row; x is a screen
			// fraction.
			GDrivee.transform.localPosition = new Vector3(0.85f,Gbrake.transform.localPosition.y,Gbrake.transform.localPosition.z);

		}
		else
		{
			Gbrake.transform.localPosition = new Vector3(0.05f,Gbrake.transform.localPosition.y,Gbrake.transform.localPosition.z);
			GDrivee.transform.localPosition = new Vector3(0.18f,Gbrake.transform.localPosition.y,Gbrake.transform.localPosition.z);


		}
		controls = GameObject.Find("NewPlayareabtns");

		// MovementControl ignores every touch until this object is active again.
		controls.SetActive(false);// we again activate controls when game started..
	}
	
	// Update is called once per frame
	void Update () {
		//set default mode of buttons..
		accelG = false;
		// Both flags and both button scales are cleared every frame and set again only while a
		// touch, the mouse or an arrow key is on them, so they mean "held this frame".
		GDrivee.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		deAccelG = false;
		Gbrake.transform.localScale = new Vector3(0.0f,0.0f,0f);




		//this will check for maximum touch on screen in our game.
		Input.multiTouchEnabled = true;

		//then we will total of our touch, call this function for drag control. drag control will set appropriate
		//values when user when user use our game. this is basic of touch controls required to move vehicle..
		for (int i = 0; i < Input.touchCount; i++) {
			MovementControl (Input.touches [i].position);

		}

		//this is to setup mouse control by mouse attributes..this call drag function..
		if (Input.GetMouseButton (0)) {
			MovementControl (Input.mousePosition);
		}

		//keyboard controls..

		if (Input.GetKey (KeyCode.UpArrow)) {
						accelG = true;
						
				}
		
		// Arrow keys set the flags even while the controls object is hidden, unlike touches.
		if (Input.GetKey (KeyCode.DownArrow)) {
						deAccelG = true;
		
		}
	}

	void OnMouseDrag(){
	}
		
}
