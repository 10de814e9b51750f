/*
 * Draws one full-screen image with a labelled button in the lower-right corner that opens an
 * external web page.
 */
using UnityEngine;

public class guitext : MonoBehaviour 
{
	public Texture2D icon2;

	void Start ()
	{

	}

	void OnGUI()
	{
				// Full-screen image under the VK button.
				GUI.Label (new Rect(0,0,Screen.width,Screen.height),icon2);
					if(GUI.Button (new Rect(Screen.width-200,Screen.height-200,200,200),"VK"))
					{
						Application.OpenURL ("http://community.example/group");
					}
	}
}
