using System;
using UnityEngine;

public class touchMeMore : MonoBehaviour
{
public Rect leftbutton; // Main Control Buttons
public Rect rightbutton;
public Rect firebutton;
public Rect jumpbutton;
public GameObject gun;
public int buttonsize = 125;
public GameObject player;

private void  Start()
{
	// Setting the Buttons for the Controls; Uses Screen Width and Height to ALWAYS be bottom corners
	// Needs a Separate Input for Mobile Systems.
firebutton = new Rect (0,Screen.height - buttonsize,buttonsize,buttonsize);
// Jump sits one button above fire; with buttonsize 125 and a 1080-high screen it spans y 830 to
// 955.
jumpbutton = new Rect (0,Screen.height - buttonsize*2,buttonsize,buttonsize);
leftbutton = new Rect (Screen.width-buttonsize, Screen.height - buttonsize, buttonsize, buttonsize);
rightbutton = new Rect (Screen.width-buttonsize*2, Screen.height - buttonsize, buttonsize, buttonsize);
}

private void  Update()
{

	// Checks for Touches and Determines if they are in the button Area
	// Sends off a messege accordingly using Rect;
	foreach (Touch tap in Input.touches)
	{
		Vector2 touchHere = tap.position;
		// Touch y counts up from the bottom and Rect y counts down from the top, so it is flipped
		// before Contains.
		touchHere.y=Screen.height-touchHere.y;
			
		if (firebutton.Contains(touchHere))
			{
				gun.SendMessage("Shoot");
			}

		// A held touch sends its message on every frame, not once per press.
		if (jumpbutton.Contains(touchHere))
		{
			player.SendMessage("Jump");
		}
		
		if (leftbutton.Contains(touchHere))
		{
			player.SendMessage("MoveRight");
		}
		if (rightbutton.Contains(touchHere))
		{
			player.SendMessage("MoveLeft");
		}
	}
}
}
