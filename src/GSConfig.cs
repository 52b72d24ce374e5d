/*
 * Holds string identifiers for a leaderboard and ten achievements, a static sign-in flag, and a
 * static check over saved progress in PlayerPrefs. Only authenticationSucceededEvent sets the
 * flag, and nothing here clears it.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour
{
	public static string LB_1 ="LEADERBOARD_ID_1";
	public static string ACH_1 ="ACHIEVEMENT_ID_1";
	public static string ACH_2 ="ACHIEVEMENT_ID_2";
	public static string ACH_3 ="ACHIEVEMENT_ID_3";
	public static string ACH_4 ="ACHIEVEMENT_ID_4";
	public static string ACH_5 ="ACHIEVEMENT_ID_5";
	public static string ACH_6 ="ACHIEVEMENT_ID_6";
	public static string ACH_7 ="ACHIEVEMENT_ID_7";
	public static string ACH_8 ="ACHIEVEMENT_ID_8";
	public static string ACH_9 ="ACHIEVEMENT_ID_9"; 
	public static string ACH_10 ="ACHIEVEMENT_ID_10";
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

	}


	void OnDisable ()
	{

	}

	void authenticationSucceededEvent (string param)
	{
		isSignG = true;
	}
	public static bool isSignG;
	
	
	public static void checkAchievments ()
	{
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 1) {
			
			
		}
		// Only these exact level counts match, not the values between them.
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 5 || PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 8 || PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) == 10) {
			
			
		}
		
		// Truck unlocks are saved as the string "true", so each of the four keys must hold exactly
		// that text.
		if (PlayerPrefs.GetString (gameEnum.Truck2UnLocked) == "true" && PlayerPrefs.GetString (gameEnum.Truck3UnLocked) == "true" && PlayerPrefs.GetString (gameEnum.Truck4UnLocked) == "true" && PlayerPrefs.GetString (gameEnum.Truck5UnLocked) == "true") {
			
			
		}
		
		
		
		
		
	}
	
	
}
