/*
 * Draws a full-screen background with one play button, which loads the scene named 5.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
	public Texture bg;

	public GUIStyle playb;


	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), bg);
		if (GUI.Button(new Rect(Screen.width / 2 - 150, 50f, 200f, 200f), string.Empty, playb))
			Application.LoadLevel("5");
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
