/*
 * On-screen touch controls that forward each press by SendMessage to the gun or player object,
 * with fire and jump stacked bottom-left and the move buttons bottom-right. Once Ov is received,
 * an overlay with a centre button back to the menu scene replaces them.
 */
using System;
using UnityEngine;

[Serializable]
public class walkShootBoom : MonoBehaviour
{
	public GUIStyle leftbutton;

	public GUIStyle rightbutton;

	public GUIStyle firebutton;

	public GUIStyle jumpbutton;

	public GameObject gun;

	public GameObject player;

	public int buttonsize;

	public GUIStyle completeTexture;

	public GUIStyle click;

	public bool over;

	public walkShootBoom()
	{
		buttonsize = 200;
	}

	public virtual void Start()
	{
	}

	public virtual void Ov()
	{
		over = true;
	}

	public virtual void OnGUI()
	{
		if (over)
		{
			GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, completeTexture);
			if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 100, 200f, 200f), string.Empty, click))
				Application.LoadLevel("menu");

		}
		else
		{
			if (GUI.Button(new Rect(0f, Screen.height - buttonsize, buttonsize, buttonsize), string.Empty, firebutton))
			{
				gun.SendMessage("Shoot");
			}

			// Sits one buttonsize above the fire button, so with the default 200 it spans from
			// Screen.height-400 to Screen.height-200.
			if (GUI.Button(new Rect(0f, Screen.height - buttonsize * 2, buttonsize, buttonsize), string.Empty, jumpbutton))
			{
				player.SendMessage("Jump");
			}

			// RepeatButton reports true for as long as it is held, so movement messages keep
			// coming during a hold, unlike the single-press fire and jump.
			if (GUI.RepeatButton(new Rect(Screen.width - buttonsize, Screen.height - buttonsize, buttonsize, buttonsize), string.Empty, rightbutton))
			{
				player.SendMessage("MoveRight");
			}

			if (GUI.RepeatButton(new Rect(Screen.width - buttonsize * 2, Screen.height - buttonsize, buttonsize, buttonsize), string.Empty, leftbutton))
			{
				player.SendMessage("MoveLeft");
			}

			if (Input.GetKey(KeyCode.L))
			{
				player.SendMessage("LayB");
			}
		}
	}

	public virtual void Main()
	{
	}
}
