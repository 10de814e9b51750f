/*
 * Covers the screen with one image button until it is clicked. The click activates revealObject,
 * and the overlay then stops drawing.
 */
using UnityEngine;

public class StartButtonOverlay : MonoBehaviour 
{
	public int soulCount;
	public Font font;
	public bool startuem;
	public Texture2D icon1;
	public GameObject revealObject;

	void Start ()
	{
		startuem=true;
	}

	void Update ()
	{
	
	}

	void OnGUI ()
	{
		GUI.backgroundColor = Color.blue/30;
		GUI.skin.font=font;
		if(startuem)
		{
		if(GUI.Button(new Rect(0,0,Screen.width,Screen.height),icon1))
			{
				revealObject.gameObject.active=true;
				startuem=false;
			}
		}
	}

}
