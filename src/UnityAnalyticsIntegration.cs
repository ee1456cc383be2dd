/*
 * When the start flag is set, starts Unity Analytics and sends one "StartGame" event with the play
 * count, high score and last score that Score stores in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.Cloud.Analytics;

public class UnityAnalyticsIntegration : MonoBehaviour

{
	
	public bool start;

void Start(){
	if (start) {
		UnityAnalytics.StartSDK ("YOUR_UNITY_ANALYTICS_PROJECT_ID");
		Analytics ();
	}
		}
	void Analytics()
	{
		// GetInt returns 0 for a key never saved, so a first run reports zeros.
		int times = PlayerPrefs.GetInt ("Ad");
		int hs = PlayerPrefs.GetInt ("High");
		int ms = PlayerPrefs.GetInt ("MyScore");
		string analyticsCustomEventName = "StartGame";
		
		
		var analyticsEventData = new System.Collections.Generic.Dictionary<string, object>()  {
			{ "timesPlayed", times },
			{ "highScore", hs},
			{ "currentScore" , ms},
			
		}; 
		
		UnityAnalytics.CustomEvent(analyticsCustomEventName,analyticsEventData);     

		print ("Unity Analytics recorded: " + times);
	}

	void Update(){

	}

}
