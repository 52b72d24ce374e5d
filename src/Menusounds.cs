/*
 * Plays menu and gameplay sounds through the one AudioSource on this object, so starting any clip
 * replaces whatever was playing. Other scripts reach it through the static mee, which is set only
 * once Start has run.
 */
using UnityEngine;

public class Menusounds : MonoBehaviour {
	public AudioClip titlesound;
	public AudioClip btnsnds;
	public AudioClip playbg;
	public AudioClip goodsfallingsnd;
	public AudioClip crashsnd;
	public AudioClip levelfailsnd;
	public static  Menusounds mee;
	// Use this for initialization
	void Start () {
		mee=this;
	}
	
	public void titlesndplay()
	{
		if (titlesound) {
			audio.clip=titlesound;
			audio.Play();
			audio.loop =false;
		}
	}
	
	public void btnsndplay()
	{
		if (btnsnds) {
			audio.clip=btnsnds;
			audio.Play();
			audio.loop =false;
		}
	}
	public void playbgPlay()
	{
		if (playbg) {
			audio.clip=playbg;
			audio.Play();
			audio.loop =true;
		}
	}
	
	public void lvlfailsndPlay()
	{
		if (levelfailsnd) {
			audio.clip=levelfailsnd;
			// Unlike the other play methods, this one passes a delay value to Play.
			audio.Play(10000);
			audio.loop =false;
		}
	}
	
	/// <summary>
	/// The source is shared, so this stops whatever it is playing and leaves playbg as its clip.
	/// </summary>
	public void playbgStop()
	{
		if (playbg) {
			audio.clip=playbg;
			audio.Stop();
		}
	}
	
	public void lvlfailsndStop()
	{
		if (levelfailsnd) {
			audio.clip=levelfailsnd;
			audio.Stop();
		}
	}
	
	public void goodsfallsndPlay()
	{
		if (goodsfallingsnd) {
			audio.clip=goodsfallingsnd;
			audio.Play();
			audio.loop =false;
		}
	}
	
	public void crashsndPlay()
	{
		if (crashsnd) {
			audio.clip=crashsnd;
			audio.Play();
			audio.loop =false;
		}
	}
}
