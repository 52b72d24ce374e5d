using UnityEngine;

/// <summary>
/// The settings screen's mute button. mute1 is static, so the pause screen reads it in every level.
/// </summary>
public class mute : MonoBehaviour
{
	public static bool mute1;

	void OnMouseDown ()
	{
		mute1=!mute1;
		if(mute1)
			AudioListener.volume=0.0f;
		else
			AudioListener.volume=1.0f;
	}
}
