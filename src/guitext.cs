using UnityEngine;

public class guitext : MonoBehaviour 
{
	public Texture2D icon2;

	void Start ()
	{

	}

	void OnGUI()
	{
				// Full-screen image drawn as a button. Its click result is ignored.
				GUI.Button (new Rect(0,0,Screen.width,Screen.height),icon2);
					if(GUI.Button (new Rect(Screen.width-200,Screen.height-200,200,200),"VK"))
					{
						Application.OpenURL ("http://community.example/group");
					}
	}
}
