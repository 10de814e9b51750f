/*
 * Sets the quality level to index 6 once, when the component starts.
 */
using UnityEngine;

public class MaxQualityOnStart : MonoBehaviour 
{
	void Start () 
	{
		QualitySettings.SetQualityLevel(6);
	}
	void Update () 
	{
	}
}
