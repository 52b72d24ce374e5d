using UnityEngine;

/// <summary>
/// The truck's controller, on every truck prefab. Its statics tell the camera, the controls, the
/// gear and the level buttons about the level being played.
/// </summary>
public class JControlledCar : MonoBehaviour
{
	public static int currentlevel;
	public static bool levelfail;
	public static bool started;
	public static int camview=1;
	public static Vector3 drivepos;
	public static Quaternion driverrotation;
	public static GameObject CubeCamara;
	public static GameObject topviewcamera;
	public static GameObject reversecamera1;
	public static bool ispaused;
	public static bool gamepause;

	void Start ()
	{
		// The scene is "LEVEL" plus the level's number.
		currentlevel=int.Parse(Application.loadedLevelName.Substring("LEVEL".Length));
		levelfail=false;
		CubeCamara=GameObject.Find("CubeCamara");
		topviewcamera=GameObject.Find("topviewcamera");
		reversecamera1=GameObject.Find("reversecamera1");
		// Forward gear: changetexture shows the reverse camera when reverse is selected.
		reversecamera1.SetActive(false);

		// The level starts: multitouch hid the controls until now.
		multitouch.controls.SetActive(true);
		started=true;
	}

	void Update ()
	{
		drivepos=Ingameobjects.obj.drivercabin.transform.position;
		driverrotation=Ingameobjects.obj.drivercabin.transform.rotation;

		// Drive pushes along the truck's heading, backwards in reverse gear; brake slows it.
		if(multitouch.accelG)
			rigidbody.AddForce(transform.forward*(changetexture.swipegear ? -20.0f : 20.0f));
		if(multitouch.deAccelG)
			rigidbody.velocity=Vector3.Lerp(rigidbody.velocity,Vector3.zero,2*Time.deltaTime);
	}

	public static void LevelFail ()
	{
		levelfail=true;
	}
}
