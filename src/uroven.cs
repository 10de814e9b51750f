/*
 * When the Player enters the trigger, starts a five-second countdown that loads scene index 4.
 * Until then, it activates revealObject1 and sp2 through sp10 every frame.
 */
using UnityEngine;

public class uroven : MonoBehaviour
{
	public bool yes;
	public bool isTransitionStarted;
	public GameObject revealObject1;
	public GameObject sp2;
	public GameObject sp3;
	public GameObject sp4;
	public GameObject sp5;
	public GameObject sp6;
	public GameObject sp7;
	public GameObject sp8;
	public GameObject sp9;
	public GameObject sp10;
	public float timer = 5;
	void OnTriggerEnter(Collider player) 
	{
		if (player.tag == "Player")
		{
			yes=true;
		}
	}

	void Update()
	{
		// This check runs before isTransitionStarted is set below, so the objects appear from the
		// frame after the trigger.
		if(isTransitionStarted)
		{
			revealObject1.gameObject.active=true;
			sp2.gameObject.active=true;
			sp3.gameObject.active=true;
			sp4.gameObject.active=true;
			sp5.gameObject.active=true;
			sp6.gameObject.active=true;
			sp7.gameObject.active=true;
			sp8.gameObject.active=true;
			sp9.gameObject.active=true;
			sp10.gameObject.active=true;
		}
		if(yes)
		{
			isTransitionStarted=true;
		timer-=Time.deltaTime;
		if(timer<0)
			{
				Application.LoadLevel(4);
			}
		}
	}
}
