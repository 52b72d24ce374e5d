/*
 * Drives a two-position gear lever drawn with GUITextures. Dragging down over the gearset area
 * selects reverse: it shows the "Down" texture, sets the static swipegear and enables
 * JControlledCar.reversecamera1. Dragging up undoes all three. Mouse drags are measured from
 * OnMouseDown to OnMouseUp and applied in Update, while touches are handled in Update directly.
 */
using UnityEngine;

public class changetexture : MonoBehaviour
{
	private Vector2 pos1 = new Vector2 (0.0f, 0.0f);
	private Vector2 pos2 = new Vector2 (0.0f, 0.0f);
	private bool isclicked;
	public GameObject gear;
	public GUITexture gearset;
	private bool isup;
	private bool isright;
	private bool isdown;

	public static bool swipegear=false;

	public static bool park;
	private GameObject breaklight;
	private GameObject reversecamera1;
	private static bool yesornot;

	// Use this for initialization
	void Start ()
	{
		Input.multiTouchEnabled = true;
		gear.AddComponent<GUITexture> ();
		gear.GetComponent<GUITexture> ().texture=Resources.Load ("Up") as Texture2D;

		// Sizes come from screen width only. At 1280 wide, integer division makes the lever box
		// 160 by 213 and the knob 53 by 53.
		gearset.pixelInset = new Rect (4.51f, 0.0f, Screen.width / 8, Screen.width / 6);
		// The knob starts in the up position. With a 160 by 213 box it sits at 100, 142.
		gear.guiTexture.pixelInset = 
			new Rect (gearset.pixelInset.width / 1.6f, 
			          gearset.pixelInset.height / 1.5f, Screen.width / 24, Screen.width / 24);
		swipegear =false;
		park=false;
		

	}
	
	// Update is called once per frame

	void Update ()
	{
		// pos1 is the press point and pos2 the release point, and screen y grows upward, so a
		// positive difference over 75 means a downward drag. The swipegear test stops an old drag
		// from being reapplied every frame.
		if (pos1.y - pos2.y > 75 && isright == false )
		{
			if(swipegear==false)
			{
				print("down swipe");
				gear.guiTexture.texture=Resources.Load ("Down") as Texture2D;
				
				gear.guiTexture.pixelInset =
					new Rect (gear.guiTexture.pixelInset.x, 
					          -gearset.guiTexture.pixelInset.height/88.85f, Screen.width / 24, Screen.width / 24);
				         
				isdown = true;
				isup = false;
				swipegear=true;
				JControlledCar.reversecamera1.gameObject.SetActive(true);
			}
		}
		else if (pos1.y - pos2.y < -80 && isright == false )
		{
			if(swipegear==true)
			{
				print("up");
				gear.GetComponent<GUITexture>().texture=Resources.Load ("Up") as Texture2D;
				
				gear.guiTexture.pixelInset = new Rect (gear.guiTexture.pixelInset.x,
				                                             gearset.guiTexture.pixelInset.height / 1.5f,
				                                             Screen.width / 24, Screen.width / 24);
				isup = true;
				isdown = false;
				swipegear=false;
				JControlledCar.reversecamera1.gameObject.SetActive(false);
			}
		}

		if (Input.touches.Length>0)
		{
			for (int i=0; i<Input.touchCount;i++)
			{
				// Only touches landing on gearset count, so other fingers are ignored.
				if(gearset.guiTexture.HitTest(Input.GetTouch(i).position))
				{
					print("change gear....");
					if(Input.GetTouch(i).phase==TouchPhase.Began)
					{
						pos1 = Input.GetTouch (i).position;
						
						print("change gear....");
						
					}
					
					
					if(Input.GetTouch(i).phase==TouchPhase.Moved)
					{
						// A 2 pixel move from the touch start is enough. Unlike the mouse path,
						// this ignores swipegear and applies on every moved frame.
						if (pos1.y - Input.GetTouch (i).position.y >= 2)
						{
							gear.GetComponent<GUITexture>().texture=Resources.Load ("Down") as Texture2D;
							guiControl.buttoncalculations (gear.gameObject.guiTexture.pixelInset.width,gear.gameObject.guiTexture.pixelInset.height,1280,480);
							gear.guiTexture.pixelInset =
								new Rect (gear.guiTexture.pixelInset.x, 
								          -gearset.guiTexture.pixelInset.height/28, Screen.width / 24, Screen.width / 24);
	                         
							isdown = true;
							isup = false;
							swipegear=true;
							JControlledCar.reversecamera1.gameObject.SetActive(true);
						}
						if (pos1.y - Input.GetTouch (i).position.y <= -2)
						{
							gear.GetComponent<GUITexture>().texture=Resources.Load ("Up") as Texture2D;
							
							gear.guiTexture.pixelInset = new Rect (gear.guiTexture.pixelInset.x,
							                                       gearset.guiTexture.pixelInset.height / 1.5f,
							                                       Screen.width / 24, Screen.width / 24);
							isup = true;
							isdown = false;
							swipegear=false;
							JControlledCar.reversecamera1.gameObject.SetActive(false);
						}
					}
				}
			}
		}
		
		
	}

	void OnMouseDown ()
	{
		
		isclicked = true;
		// Both points are set to the press position, so Update sees no difference until OnMouseUp
		// moves pos2.
		pos1 = Input.mousePosition;
		pos2 = Input.mousePosition;


	}

	void OnMouseUp ()
	{
		isclicked = false;
		pos2 = Input.mousePosition;
	}
}
