/*
 * Shows the soul tally that spher raises. When the tally equals exactly 7, it also shows a
 * full-screen button that activates unlockObject and destroys obj.
 */
using UnityEngine;

public class chissph : MonoBehaviour 
{
	public int soulCount;
	public Font font;
	public GameObject unlockObject;
	public GameObject obj;
	public Texture2D icon2;

	void Update ()
	{
	
	}

	void OnGUI()
	{

		GUI.skin.font=font;
		GUI.Label(new Rect(0,0,200,100),"Soul "+soulCount+" /7");
		if(soulCount == 7)
		{
			if(GUI.Button (new Rect(0,0,Screen.width,Screen.height),icon2))
			{
				unlockObject.gameObject.active=true;
					Destroy(obj.gameObject);
			}
		}
	}
}
