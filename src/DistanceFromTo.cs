/*
 * Each frame measures how far the from object sits above the to object, shows it as an on-screen
 * meter count, and messages the object named hero once that gap grows too large; entering a
 * trigger named GameComplete sends hero a different message.
 */
using System;
using UnityEngine;

[Serializable]
public class DistanceFromTo : MonoBehaviour
{
	public GameObject from;

	public GameObject to;

	public int dist;

	public GUIStyle s;

	public bool gameComplete;

	public GUIStyle completeTexture;

	public GUIStyle click;

	public bool once;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!gameComplete)
		{
			dist = (int)(from.transform.position.y - to.transform.position.y);
			if (dist < 0)
			{
				dist = 0;
			}
			// The int cast truncates, so a gap of 184.9 gives 184 and does not fire; once keeps
			// the message from repeating on later frames.
			if (dist > 184 && !once)
			{
				once = true;
				GameObject.Find("hero").SendMessage("DieBitch");
			}
		}
	}

	public virtual void OnGUI()
	{
		GUI.Button(new Rect(50f, 0f, 100f, 100f), dist + " m", s);

		if (gameComplete)
		{
			GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, completeTexture);
			if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 100, 200f, 200f), string.Empty, click))
				Application.LoadLevel("menu");

		}
	}

	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.name == "GameComplete")
		{
			print("Kool");
			GameObject.Find("hero").SendMessage("Ov");
		}
	}

	public virtual void Main()
	{
	}
}
