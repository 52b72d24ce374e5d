/*
 * Runs a truck-selection screen. On start it turns the saved count of unlocked levels into
 * per-truck unlock flags in PlayerPrefs, then hides the lock icon and label of each truck whose
 * flag reads "true". Each left click casts a ray from the main camera. A hit on an object named
 * truck1 to truck7 whose flag is set stores that name in the static selectedbike and moves on to
 * the loading scene; truck1 needs no flag. The flags are plain strings compared to "true", so any
 * code that writes the same keys, such as unlockShareBike, changes both the lock display and which
 * clicks are accepted.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using System.Security.Cryptography;
using System.Text;

public class selectedBikeData:MonoBehaviour
{
	
	/// <summary>
	/// Holds the name of the last truck picked, such as "truck3". It is static, so the value
	/// outlives the scene change made in goToOtherLevel.
	/// </summary>
	public static string selectedbike;
	GUITexture flightdetails;
	/// <summary>
	/// Set in Start to the instance that started most recently.
	/// </summary>
	public static selectedBikeData mee;
	RaycastHit hit=new RaycastHit();
	Ray ray=new Ray();
	GameObject fiveUnlock;
	GameObject sevenUnlock;
	GameObject eightUnlock;
	GameObject nineUnlock;
	int bikesUnlocked;
	/// <summary>
	/// While true, a valid truck click only clears this flag and stays on this screen.
	/// </summary>
	public static bool cameFromLevelCompeter=false;

	void Start ()
	{
		SelectCar.clickCount=0;
		mee=this;
		print (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)+"kkkkkkkkkkkkk");
		fiveUnlock=GameObject.Find("5Unlock");
		sevenUnlock=GameObject.Find("7Unlock");
		eightUnlock=GameObject.Find("8Unlock");
		nineUnlock=GameObject.Find("9Unlock");

		// The thresholds are 2, 4, 6, 8, 10 and 11 levels for trucks 2 to 7. Flags are only ever
		// set to "true" here, never cleared. For example, a count of 7 sets trucks 2 to 4 and
		// leaves the flags for trucks 5 to 7 as they were.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2)
		{
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
		}

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4)
		{
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked,"true");
		}

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=6)
		{
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked,"true");
			print("in fourh0");
		}
		

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=8)
		{
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked,"true");
		}

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10)
		{
			PlayerPrefs.SetString(gameEnum.Truck6UnLocked,"true");
			print("unlocking 6 truck hererere");


		}

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=11)
		{
			PlayerPrefs.SetString(gameEnum.Truck7UnLocked,"true");
		}

		// Runs after the flags above are written, so the lock display reflects the progress saved
		// up to this visit.
		checkBikesLockStatus();
	
	}
		
	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{
			movementcontrol(Input.mousePosition);
			// The raycast below reaches only 20 units, so truck objects farther from the camera
			// cannot be picked.
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			 if (Physics.Raycast(ray, out hit, 20))
			{
				// Names are tested in order and only the first match acts. A click on a truck
				// whose flag is not "true" falls through every branch and does nothing.
				if(hit.transform.name=="truck1")
				{
					selectedbike="truck1";
					goToOtherLevel();
				}

				else if( hit.transform.name=="truck2" && PlayerPrefs.GetString(gameEnum.Truck2UnLocked)=="true")
				{
					selectedbike="truck2";
					goToOtherLevel();
				}

				else if( hit.transform.name=="truck3" && PlayerPrefs.GetString(gameEnum.Truck3UnLocked)=="true")
				{
					selectedbike="truck3";
					goToOtherLevel();
				}

				else if( hit.transform.name=="truck4" && PlayerPrefs.GetString(gameEnum.Truck4UnLocked)=="true")
				{
					selectedbike="truck4";
					goToOtherLevel();
				}

				else if( hit.transform.name=="truck5" && PlayerPrefs.GetString(gameEnum.Truck5UnLocked)=="true")
				{
					selectedbike="truck5";
					goToOtherLevel();
				}

				else if( hit.transform.name=="truck6" && PlayerPrefs.GetString(gameEnum.Truck6UnLocked)=="true")
				{
					selectedbike="truck6";
					goToOtherLevel();
				}

				else if( hit.transform.name=="truck7" && PlayerPrefs.GetString(gameEnum.Truck7UnLocked)=="true")
				{
					selectedbike="truck7";
					goToOtherLevel();
				}
			
				
			}
		}
	
	}

	void goToOtherLevel()
	{
		// When the flag is set, the click is used up resetting it, and a later valid click loads
		// the level.
		if(cameFromLevelCompeter==true)
		{
			cameFromLevelCompeter=false;
		}else
		{
			print(selectlevel.kklevelname+"kk :::::");
			// The level to open is passed through Loading.levelName to the "Loading" scene, which
			// is loaded by name.
			Loading.levelName=selectlevel.kklevelname;
			Application.LoadLevel("Loading");
		}
	}

	public void checkBikesLockStatus()
	{
		GameObject truck2lock=GameObject.Find("truck2lock");
		GameObject truck3lock=GameObject.Find("truck3lock");
		GameObject truck4lock=GameObject.Find("truck4lock");
		GameObject truck5lock=GameObject.Find("truck5lock");
		GameObject truck6lock=GameObject.Find("truck6lock");
		GameObject truck7lock=GameObject.Find("truck7lock");

		GameObject L2=GameObject.Find("L2");
		GameObject L3=GameObject.Find("L3");
		GameObject L4=GameObject.Find("L4");
		GameObject L5=GameObject.Find("L5");
		GameObject L6=GameObject.Find("L6");
		GameObject L7=GameObject.Find("L7");

		// For each lock, buttoncalculations gets the current inset size and a 1280 by 480
		// reference. The inset is then rebuilt at the origin from guiControl.ydashval and
		// guiControl.zval as read after that call. Both sides divide Screen.width, so width and
		// height scale with screen width only.
		guiControl.buttoncalculations( truck3lock.gameObject.guiTexture.pixelInset.width ,truck3lock.gameObject.guiTexture.pixelInset.height, 1280, 480);
		truck3lock.guiTexture.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		guiControl.buttoncalculations( truck4lock.gameObject.guiTexture.pixelInset.width ,truck4lock.gameObject.guiTexture.pixelInset.height, 1280, 480);
		truck4lock.guiTexture.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		guiControl.buttoncalculations( truck5lock.gameObject.guiTexture.pixelInset.width ,truck5lock.gameObject.guiTexture.pixelInset.height, 1280, 480);
		truck5lock.guiTexture.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		guiControl.buttoncalculations( truck6lock.gameObject.guiTexture.pixelInset.width ,truck6lock.gameObject.guiTexture.pixelInset.height, 1280, 480);
		truck6lock.guiTexture.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		guiControl.buttoncalculations( truck7lock.gameObject.guiTexture.pixelInset.width ,truck7lock.gameObject.guiTexture.pixelInset.height, 1280, 480);
		truck7lock.guiTexture.pixelInset=new Rect(0,0,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);


		// A lock icon and its matching L label are hidden together, and only while the icon is
		// still active.
		if(PlayerPrefs.GetString(gameEnum.Truck2UnLocked)=="true" && truck2lock.gameObject.activeInHierarchy)
		{
			truck2lock.SetActive(false);
			L2.SetActive(false);

		}


		if(PlayerPrefs.GetString(gameEnum.Truck3UnLocked)=="true"&& truck3lock.gameObject.activeInHierarchy)
		{
			truck3lock.SetActive(false);
			L3.SetActive(false);
		}

		if(PlayerPrefs.GetString(gameEnum.Truck4UnLocked)=="true"&& truck4lock.gameObject.activeInHierarchy)
		{
			truck4lock.SetActive(false);
			L4.SetActive(false);
		}

		if(PlayerPrefs.GetString(gameEnum.Truck5UnLocked)=="true"&& truck5lock.gameObject.activeInHierarchy)
		{
			truck5lock.SetActive(false);
			L5.SetActive(false);
		}
		print("sixth unlock"+PlayerPrefs.GetString(gameEnum.Truck6UnLocked));

		
		print(PlayerPrefs.GetString(gameEnum.Truck6UnLocked)+"::::");

		if(PlayerPrefs.GetString(gameEnum.Truck6UnLocked)=="true"&& truck6lock.gameObject.activeInHierarchy)
		{
			truck6lock.SetActive(false);
			L6.SetActive(false);


		}

		if(PlayerPrefs.GetString(gameEnum.Truck7UnLocked)=="true"&& truck7lock.gameObject.activeInHierarchy)
		{
			truck7lock.SetActive(false);
			L7.SetActive(false);
		}
		print("Status"+gameEnum.Truck2UnLocked+gameEnum.Truck3UnLocked+gameEnum.Truck4UnLocked+gameEnum.Truck5UnLocked);
		
	}


	void movementcontrol(Vector2 position)
	{

	}

	IEnumerator waitforgplusclicked()
	{
		yield return new WaitForSeconds(3);
		PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");

	}

	/// <summary>
	/// Writes the truck2 flag directly. The lock icons change only when checkBikesLockStatus runs
	/// again.
	/// </summary>
	public static void unlockShareBike()
	{
		PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
	}
	
	
}
