/*
 * Stores the steering side in PlayerPrefs as "Right" or "Left", with "Right" as the default on
 * first run. It shows the object for the other side: when "Right" is saved, leftsteer is active.
 */
using UnityEngine;

public class Steersetting : MonoBehaviour {

	public GameObject rightsteer;
	public GameObject leftsteer;
	public static string SteerSelection="SteerSelection";
	public static  Steersetting mee;
	// Use this for initialization
	void Start () {
		mee=this;
		if(!PlayerPrefs.HasKey(SteerSelection))
			PlayerPrefs.SetString(SteerSelection,"Right");

		if(PlayerPrefs.GetString(SteerSelection)=="Right")
		{
			rightsteer.SetActive(false);
			leftsteer.SetActive(true);
		}
		else
		{
			rightsteer.SetActive(true);
			leftsteer.SetActive(false);
		}
	}
	
	/// <summary>
	/// Flips the saved side and swaps which object is shown to match.
	/// </summary>
	public void ChangeTheDamnSprite () {
		if(PlayerPrefs.GetString(SteerSelection)=="Right")
		{
			PlayerPrefs.SetString(SteerSelection,"Left");
			rightsteer.SetActive(true);
			leftsteer.SetActive(false);
		}
		else
		{
			PlayerPrefs.SetString(SteerSelection,"Right");
			rightsteer.SetActive(false);
			leftsteer.SetActive(true);
		}

	}
}
