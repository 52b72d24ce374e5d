/*
 * Raises one of six static flags when an object named sidecoliders enters a trigger named
 * stonetrigger1 to stonetrigger6. It then deactivates that trigger so it fires only once. The
 * flags are public statics, readable without a reference to any instance.
 */
using UnityEngine;

public class StoneTrigger : MonoBehaviour
{
	public static bool stonefalling1;
	public static bool stonefalling2;
	public static bool stonefalling3;
	public static bool stonefalling4;
	public static bool stonefalling5;
	public static bool stonefalling6;
	
	// Use this for initialization
	void Start ()
	{
		
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "sidecoliders" && gameObject.name == "stonetrigger1") 
		{
			stonefalling1=true;
			gameObject.SetActive(false);
		}
		if (col.gameObject.name == "sidecoliders" && gameObject.name == "stonetrigger2") 
		{
			stonefalling2=true;
			gameObject.SetActive(false);
		}
		if (col.gameObject.name == "sidecoliders" && gameObject.name == "stonetrigger3") 
		{
			stonefalling3=true;
			gameObject.SetActive(false);
		}
		if (col.gameObject.name == "sidecoliders" && gameObject.name == "stonetrigger4") 
		{
			stonefalling4=true;
			gameObject.SetActive(false);
		}
		if (col.gameObject.name == "sidecoliders" && gameObject.name == "stonetrigger5") 
		{
			stonefalling5=true;
			gameObject.SetActive(false);
		}
		if (col.gameObject.name == "sidecoliders" && gameObject.name == "stonetrigger6") 
		{
			stonefalling6=true;
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Static flags outlive scene loads, so every instance clears all six in Awake, before a
	/// trigger in the new scene can fire.
	/// </summary>
	void Awake()
	{
		stonefalling1=false;
		stonefalling2=false;
		stonefalling3=false;
		stonefalling4=false;
		stonefalling5=false;
		stonefalling6=false;
	}
}
