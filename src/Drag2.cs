using UnityEngine;

/// <summary>
/// On the truck: truckblast tells the camera that the truck crashed into road_DeadPoint.
/// </summary>
public class Drag2 : MonoBehaviour
{
	public static bool truckblast;

	void Awake ()
	{
		// Statics outlive scenes, so each new truck starts uncrashed.
		truckblast=false;
	}

	void OnCollisionEnter (Collision col)
	{
		if(col.gameObject.name=="road_DeadPoint")
			truckblast=true;
	}
}
