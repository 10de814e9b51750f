/*
 * Drives a menu whose look follows the device's local clock. Update reads the hour and minute and
 * advances a four-image slideshow. OnGUI draws that slideshow in the top-right corner, then either
 * the options panel or the start, options and exit buttons. It uses night textures for hours 22 to
 * 23 and 0 to 7, and day textures for hours 8 to 21, while the opt flag switches between the two
 * views.
 */
using UnityEngine;

public class timedead : MonoBehaviour 
{
	public int currentHour;
	public int currentMinute;
	public Texture2D menuph0;
	public Texture2D menuph1;
	public Texture2D menuph2;
	public Texture2D menuph3;
	public Texture2D icon;
	public Texture2D icon2;
	public Texture2D icond;
	public Texture2D icon2d;
	public Texture2D monitor;
	public Texture2D minimal;
	public Texture2D back;
	public Texture2D sr;
	public Texture2D max;
	public Texture2D ultro;
	public Texture2D test1;
	public Texture2D tem;
	public Texture2D exit;
	public Font font;
	public GameObject dayObjects;
	public GameObject nightObjects;
	public bool opt;
	bool toggleBool;
	public bool night;
	public int kartiu;
	public float timerov = 3;
	void Start ()
	{
	}

	void Update ()
	{
		System.DateTime now = System.DateTime.Now;
		currentHour = now.Hour;
		currentMinute = now.Minute;
		timerov-=Time.deltaTime;

		// timerov starts at 3 and is reset to 3, so the image changes once it drops below 1, about
		// every 2 seconds.
		if(timerov<1)
		{
			kartiu++;
			timerov=3;
		}
		// Wraps the index so it cycles 0, 1, 2, 3, 0.
		if(kartiu>3)
		{
			kartiu=0;
		}

	}
	void OnGUI()
	{
		GUI.skin.font=font;
		GUI.backgroundColor = Color.blue/30;

		if(!opt)
		{
		
			if(kartiu==0)
			{
				GUI.Label(new Rect(Screen.width-300,0,300,300),menuph0);
			}
			if(kartiu==1)
			{
				GUI.Label(new Rect(Screen.width-300,0,300,300),menuph1);
			}
			if(kartiu==2)
			{
				GUI.Label(new Rect(Screen.width-300,0,300,300),menuph2);
			}
			if(kartiu==3)
			{
				GUI.Label(new Rect(Screen.width-300,0,300,300),menuph3);
			}
		}


		// The options view fills the screen with quality buttons for levels 1, 3, 5 and 6. Its
		// back button in the top-left corner clears opt.
		if(opt)
		{
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty);
			GUI.Box(new Rect(20,20,Screen.width-40,Screen.height/3),monitor);
			if(GUI.Button(new Rect(0,Screen.height/2-60,320,120),minimal))
			{
				QualitySettings.SetQualityLevel(1);
			}
			if(GUI.Button(new Rect(Screen.width-320,Screen.height/2-60,320,120),sr))
			{
				QualitySettings.SetQualityLevel(3);
			}
			if(GUI.Button(new Rect(0,Screen.height/2+60,320,120),max))
			{
				QualitySettings.SetQualityLevel(5);
			}
			if(GUI.Button(new Rect(Screen.width-320,Screen.height/2+60,320,120),ultro))
			{
				QualitySettings.SetQualityLevel(6);
			}


			if(GUI.Button(new Rect(0,0,150,100),back))
			{
				opt=false;
			}
		}


		GUI.skin.font=font;
		// Hours run from 0 to 23, so this test matches only 22 and 23. Each !opt term keeps the
		// menu buttons hidden while options are open.
		if(currentHour>21&currentHour<25&!opt) 
		{
			if(GUI.Button(new Rect(0,120,320,120),icon2))
			{
				opt=true;
			}	
			if(GUI.Button(new Rect(0,0,320,120),icon))
			{
				Application.LoadLevel(1);
			}
			
			if(GUI.Button(new Rect(Screen.width-200,Screen.height-200,200,100),exit))
			{
				Application.Quit();
			}
			nightObjects.active=true;
		}

		if(currentHour>-1&currentHour<8&!opt) 
		{

			if(GUI.Button(new Rect(0,120,320,120),icon2))
			{
				opt=true;
			}	
			if(GUI.Button(new Rect(0,0,320,120),icon))
			{
				Application.LoadLevel(1);
			}
			
			if(GUI.Button(new Rect(Screen.width-200,Screen.height-200,200,100),exit))
			{
				Application.Quit();
			}
			nightObjects.active=true;
		}

		if(currentHour>7&currentHour<22&!opt) 
		{

			if(GUI.Button(new Rect(0,120,320,120),icon2d))
			{
				opt=true;
			}	
			if(GUI.Button(new Rect(0,0,320,120),icond))
			{
				Application.LoadLevel(1);
			}
			if(GUI.Button(new Rect(Screen.width-200,Screen.height-200,200,100),exit))
			{
				Application.Quit();
			}
			dayObjects.active=true;
		}
	}
}
