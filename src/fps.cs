/*
 * Starts at quality level 1 and offers four buttons near mid-screen that switch between levels 1,
 * 3, 5 and 6.
 */
using UnityEngine;

public class fps : MonoBehaviour 
{

	void Start () 
	{
		QualitySettings.SetQualityLevel(1);
	}
	void Update () 
	{
	}
	void OnGUI()
	{
		// This is a single-frame estimate, so a deltaTime of 0.02 s reads as 50.
		GUILayout.Label("FPS = "+1.0f/Time.deltaTime);
		if(GUI.Button(new Rect(0,Screen.height/2-60,320,120), "minimal" ))
		{
			QualitySettings.SetQualityLevel(1);
		}
		if(GUI.Button(new Rect(Screen.width-320,Screen.height/2-60,320,120), "normal" ))
		{
			QualitySettings.SetQualityLevel(3);
		}
		if(GUI.Button(new Rect(0,Screen.height/2+60,320,120), "max" ))
		{
			QualitySettings.SetQualityLevel(5);
		}
		if(GUI.Button(new Rect(Screen.width-320,Screen.height/2+60,320,120), "ultro" ))
		{
			QualitySettings.SetQualityLevel(6);
		}
	}
}
