/*
 * Shows one full-screen image with a next button at the lower right that loads scene index 6.
 */
using UnityEngine;

public class text2 : MonoBehaviour 
{
	public Texture2D icon1;
	public Texture2D next;
	public bool isActive;
	void Start()
	{
		isActive=true;
	}
	void OnGUI()
	{
		GUI.backgroundColor =Color.blue/30;
		if(isActive)
		{
			GUI.Label(new Rect(0,0,Screen.width,Screen.height),icon1);
			if(GUI.Button(new Rect(Screen.width-200,Screen.height-200,200,100),next))
			{
				Application.LoadLevel(6);
			}
		}
	}
}
