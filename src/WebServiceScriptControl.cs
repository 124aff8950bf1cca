/*
 * Fetches setup options from a web service and hands them to PlayMaker: InitWebService starts a
 * coroutine that sends a GET request and waits for it to finish. On status 200 it parses the body
 * into four global FSM variables, then broadcasts WEBSERVICE_LOADED. The event is also sent after
 * a request error, another status or a parse failure.
 */
using UnityEngine;
using System.Collections;
using System.Globalization;

      
public class WebServiceScriptControl: MonoBehaviour {

	public	void	InitWebService()
	{
		// Runs as a coroutine on this MonoBehaviour, so it stops if this object is destroyed or
		// deactivated.
		StartCoroutine(GetSetupOptions());
	}



	// Retrieves setup options for app.
	IEnumerator GetSetupOptions()
	{
		string	url = "http://www.gamestudio.example/zigpuzzle/android/setup.php";

		HTTP.Request	theRequest = new HTTP.Request("GET", url);
		theRequest.Send();
		
		// Waits one frame at a time instead of blocking, since the request completes
		// asynchronously after Send.
		while (!theRequest.isDone)
		{
			yield return new WaitForEndOfFrame();
		}
		if (theRequest.exception != null)
		{
			Debug.LogError("HTTP ERROR: " + theRequest.exception);
			// This path needs its own broadcast because it skips the one at the end of the else
			// branch.
			PlayMakerFSM.BroadcastEvent("WEBSERVICE_LOADED");
		}
		else
		{
			HTTP.Response	theResponse = theRequest.response;
			if(Debug.isDebugBuild)
				Debug.Log("STATUS: " + theResponse.status);
			
			// Only 200 is handled; any other status goes straight to the broadcast with the global
			// variables unchanged.
			switch (theResponse.status)
			{
			// No Error
			case(200):
			try
			{
				// Expects at least four '*'-separated fields, three integers then a float, e.g.
				// "1*0*1*30.5" gives 1, 0, 1 and 30.5; a shorter or malformed body throws here and is logged.
				string[] fields		= theResponse.Text.Split('*');
				int splash_ad		= int.Parse(fields[0]);
				int game_over_ad	= int.Parse(fields[1]);
				int more_games		= int.Parse(fields[2]);
				// Invariant culture makes "30.5" parse the same on devices whose locale uses a
				// comma as decimal separator.
				float ad_timer		= float.Parse(fields[3], CultureInfo.InvariantCulture);
				HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmInt("SPLASH_AD").Value		= splash_ad;
				HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmInt("GAME_OVER_AD").Value	= game_over_ad;
				HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmInt("MORE_GAMES").Value	= more_games;
				HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmFloat("AD_TIMER").Value	= ad_timer;
				
				if(Debug.isDebugBuild)
					Debug.Log("@@@ ENABLE_SPLASH_AD: " + HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmInt("SPLASH_AD").Value);
				if(Debug.isDebugBuild)
					Debug.Log("@@@ GAME_OVER_AD: " + HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmInt("GAME_OVER_AD").Value);
				if(Debug.isDebugBuild)
					Debug.Log("@@@ MORE_GAMES: " + HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmInt("MORE_GAMES").Value);
				if(Debug.isDebugBuild)
					Debug.Log("@@@ AD_TIMER: " + HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmFloat("AD_TIMER").Value);
			}
			catch (System.Exception e)
			{
				// All four parses run before any assignment, so a malformed body leaves every
				// global variable unchanged.
				Debug.LogError("PARSE ERROR: " + e);
			}
			break;
			}
			// Every status ends here, so the event is broadcast once.
			PlayMakerFSM.BroadcastEvent("WEBSERVICE_LOADED");
		}
	}
	
}
