using UnityEngine;

public class Score:MonoBehaviour
{
	
public int score = 0; // Heck! Just use the score!

public Texture bg;
public GUIStyle home; // An Item from the Inspector; Points at HomeIcon
public GUIStyle retry;
public GUIStyle textkeliye;

private PlayerControl playerControl; // For the taunts
private int previousScore=0; // Store last value for score, for taunt play on change
private bool gameOver = false; // If you are still playing or not

private void  Awake ()
	{
		playerControl = GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerControl> ();
	}
	
/// <summary>
/// After this, Update stops refreshing the live score and taunts, and OnGUI draws the game-over
/// screen instead.
/// </summary>
private void  MarGaya ()
{
print ("Theek");
	gameOver = true;
	PlayerPrefs.SetInt ("MyScore", score);
	if (score > PlayerPrefs.GetInt ("High"))
		PlayerPrefs.SetInt ("High", score);
	PlayerPrefs.SetInt ("Ad", PlayerPrefs.GetInt ("Ad") + 1);
}	
	
private void  OnGUI ()
{
if(gameOver)
{
	// Stuff for when the game is Over; Score, Buttons,etc.
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),bg);
		
		// Home and retry are 200-pixel squares placed left and right of the screen centre, 50
		// pixels below the middle.
		if(GUI.Button(new Rect(Screen.width / 2 - 200, Screen.height/2 + 50, 200,200),string.Empty,home))
		{
			Application.LoadLevel("menu");	//Clears Everything! Loads new Level All Over Again		
		}
		
		if (GUI.Button(new Rect(Screen.width / 2, Screen.height/2 + 50, 200,200),string.Empty,retry))
		{
			// Reloading rebuilds every object, so score and gameOver start again from their
			// defaults.
			Application.LoadLevel(Application.loadedLevelName);	//Clears Everything! Loads new Level All Over Again
		}
		
		// This button only shows the final score in the textkeliye style; a click on it does
		// nothing.
		GUI.Button (new Rect (Screen.width - 250,0,200,200),"Score:\n " + score,textkeliye);
}
}
	
private void  Update ()
{
	// Handles the in-game score display
	if (gameOver == false)
	{
		guiText.text = "Score: " + score; // Converting integer score to text
		
		if (previousScore != score) // If there is a new sore; it wasn't equal to the previous.
		{
			playerControl.StartCoroutine (playerControl.Taunt ()); // Taunt happens
		}
		// Runs every frame, so a taunt starts only once for each change.
		previousScore = score; // If score Wasn't Equal, It's been changed, so set the previous = Score.
	}
}
	
}
