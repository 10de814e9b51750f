/*
 * Runs a two-click confirmation after the Player enters the trigger. The first full-screen button,
 * icon2, leads to a second showing confirmIcon, whose click activates sp1 and destroys obj.
 */
using UnityEngine;

public class mission1true : MonoBehaviour 
{
	public Texture2D icon2;
	public bool yes;
	public bool nil;
	public Texture2D confirmIcon;
	public GameObject obj;
	public GameObject sp1;

	void OnTriggerEnter(Collider player) 
	{
		if (player.tag == "Player")
		{
			yes=true;
		}
	}

	void OnGUI()
	{
		GUI.backgroundColor=Color.blue/30;
		if(yes)
		{
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),icon2))
			{
				yes=false;
				nil=true;
			}
		}
		if(nil)
		{
			if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),confirmIcon))
			{
				nil=false;
				sp1.gameObject.active=true;
				Destroy(obj.gameObject);
			}
		}
	}
}
