using UnityEngine;

public class Ingameobjects : MonoBehaviour
{
public	GameObject HelpPop;
	public GameObject drivercabin;
	public static Ingameobjects obj;
	// Use this for initialization
	void Start ()
	{
		// Static handle so other scripts reach HelpPop and drivercabin; null until this Start
		// runs.
		obj = this;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
