/*
 * On Player contact, shows sp1 and sp2, adds one to the chissph tally, adjusts the Slender script
 * and destroys obj.
 */
using UnityEngine;

public class spher : MonoBehaviour
{
	public chissph counter;
	public GameObject sp1;
	public GameObject sp2;
	public GameObject obj;
	public GameObject cyvak;
	public AudioClip pickupSound;
	public Slender slenderController;

	public float minus;
	public float timer;

	public bool isCollected;
	void Start () {

	}

	void OnTriggerEnter(Collider player) 
	{
		if (player.tag == "Player")
		{
			sp1.gameObject.active=true;
			sp2.gameObject.active = true;
			counter.soulCount++;
			// Example: a range of 2..6 with minus -1 becomes 1..5. The shorter TeleportTimer
			// applies from its next refill.
			slenderController.approximationSlenderMax+=minus;
			slenderController.approximationSlenderMin+=minus;
			slenderController.TeleportTimer-=timer;
			Destroy(obj.gameObject);
		}
	}
}
