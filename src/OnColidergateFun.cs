/*
 * Swings gaterod open when an object named sidecoliders enters this trigger, tweening it to -30
 * degrees on z over 2.5 seconds.
 */
using UnityEngine;

public class OnColidergateFun : MonoBehaviour
{
	public GameObject gaterod;
	// Use this for initialization
	void Start ()
	{
		
	}

void OnTriggerEnter (Collider col)
{
    if(col.gameObject.name=="sidecoliders")
    {
        print("truck is triggered with gate colider");
        iTween.RotateTo (gaterod.gameObject, iTween.Hash ("z",-30, "time", 2.5));
    }
}

}
