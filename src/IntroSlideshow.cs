/*
 * Shows three full-screen images in turn through immediate-mode GUI, with one flag for each page.
 * Start raises the first flag, and each click on next passes it to the following page. On the last
 * page, next loads scene index 2.
 */
using UnityEngine;

public class IntroSlideshow : MonoBehaviour 
{
	public Texture2D icon1;
	public Texture2D icon2;
	public Texture2D icon3;
	public Texture2D next;
	public bool isFirstStep;
	public bool isSecondStep;
	public bool isThirdStep;
	void Start()
	{
		isFirstStep=true;
	}
	void OnGUI()
	{
		GUI.backgroundColor =Color.blue/30;
		if(isFirstStep)
		{
			GUI.Label(new Rect(0,0,Screen.width,Screen.height),icon1);
			if(GUI.Button(new Rect(Screen.width-200,Screen.height-200,200,100),next))
			{
				// The next flag is set before the later block in this same pass checks it, so the
				// next image is drawn at once.
				isSecondStep=true;
				isFirstStep=false;
			}
		}
		if(isSecondStep)
		{
			GUI.Label(new Rect(0,0,Screen.width,Screen.height),icon2);
			if(GUI.Button(new Rect(Screen.width-200,Screen.height-200,200,100),next))
			{
				isThirdStep=true;
				isSecondStep=false;
			}
		}
		if(isThirdStep)
		{
			GUI.Label(new Rect(0,0,Screen.width,Screen.height),icon3);
			if(GUI.Button(new Rect(Screen.width-200,Screen.height-200,200,100),next))
			{
				Application.LoadLevel(2);
			}
		}
	}
}
