/*
 * Once the Player enters this trigger, shows a 200 by 200 image button in the top-left corner.
 * Clicking it activates sp1, deactivates sp1f, sp1f2 and sp1f3, destroys obj2 and obj, and hides
 * the button.
 */
using UnityEngine;

public class konec : MonoBehaviour 
{
	public GameObject sp1;
	public GameObject sp1f;
	public GameObject sp1f2;
	public GameObject sp1f3;
	public GameObject obj;
	public GameObject obj2;
	public Texture2D icon2;
	public bool yes;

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
			if(GUI.Button(new Rect(0,0,200,200),icon2))
			{
				sp1.gameObject.active=true;
				sp1f.gameObject.active=false;
				sp1f2.gameObject.active=false;
				sp1f3.gameObject.active=false;
				Destroy(obj2.gameObject);
				Destroy(obj.gameObject);
				yes=false;
			}
		}
	} 
}
