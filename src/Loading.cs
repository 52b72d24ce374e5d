using UnityEngine;

/// <summary>
/// The Loading scene: opens the level named in levelName, which is set before this scene loads.
/// </summary>
public class Loading : MonoBehaviour
{
	public static string levelName;

	void Start ()
	{
		Application.LoadLevel(levelName);
	}
}
