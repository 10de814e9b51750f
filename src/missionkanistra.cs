/*
 * Activates sp1 as soon as the Player enters the trigger and shows a full-screen image button.
 * Clicking it hides the button and destroys obj.
 */
using UnityEngine;

public class missionkanistra : MonoBehaviour 
{
	public bool menon;
	public GameObject sp1;
	public GameObject obj;
	public Texture2D icon2;
	void OnTriggerEnter(Collider player) 
	{
		if (player.tag == "Player")
		{
			sp1.gameObject.active=true;
			menon=true;
		}
	} 
	void OnGUI()
	{
		GUI.backgroundColor =Color.blue/30;
		if(menon)
		{
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),icon2))
			{
				menon=false;
				Destroy(obj.gameObject);
			}
		}
	}
}
