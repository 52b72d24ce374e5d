using UnityEngine;

/// <summary>
/// Only holds three stone references; Start and Update do nothing.
/// </summary>
public class FallingStones : MonoBehaviour {
	
	public GameObject stone1;
	public GameObject stone2;
	public GameObject stone3;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
