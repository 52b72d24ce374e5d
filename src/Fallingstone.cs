/*
 * Each frame, reads six static flags on StoneTrigger and, when the flag paired with this object's
 * exact name is set, clears it and hands the rigidbody to the physics engine so the stone falls.
 */
using UnityEngine;

public class Fallingstone : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only an object named exactly "fallingstone1" reacts to flag 1; the same pattern repeats
		// for stones 2 to 6.
		if(StoneTrigger.stonefalling1 && transform.name == "fallingstone1")
		{
			// Clearing the flag first consumes it, so the stone is released once each time the
			// flag is set.
			StoneTrigger.stonefalling1 = false;
			// Turning off isKinematic lets gravity and collisions move the body, and WakeUp makes
			// a sleeping body start simulating at once.
			this.gameObject.rigidbody.isKinematic = false;
			this.gameObject.rigidbody.WakeUp();
		}
		
		if(StoneTrigger.stonefalling2 && transform.name == "fallingstone2")
		{
			StoneTrigger.stonefalling2 = false;
			this.gameObject.rigidbody.isKinematic = false;
			this.gameObject.rigidbody.WakeUp();
		}
		
		if(StoneTrigger.stonefalling3 && transform.name == "fallingstone3")
		{
			StoneTrigger.stonefalling3 = false;
			this.gameObject.rigidbody.isKinematic = false;
			this.gameObject.rigidbody.WakeUp();
		}
		
		if(StoneTrigger.stonefalling4 && transform.name == "fallingstone4")
		{
			StoneTrigger.stonefalling4 = false;
			this.gameObject.rigidbody.isKinematic = false;
			this.gameObject.rigidbody.WakeUp();
		}
		
		if(StoneTrigger.stonefalling5 && transform.name == "fallingstone5")
		{
			StoneTrigger.stonefalling5 = false;
			this.gameObject.rigidbody.isKinematic = false;
			this.gameObject.rigidbody.WakeUp();
		}
		
		if(StoneTrigger.stonefalling6 && transform.name == "fallingstone6")
		{
			StoneTrigger.stonefalling6 = false;
			this.gameObject.rigidbody.isKinematic = false;
			this.gameObject.rigidbody.WakeUp();
		}
	}
}
