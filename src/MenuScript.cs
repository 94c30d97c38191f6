/*
 * Handles the buttons on the in-level pause and end screens. Going to the main menu flags an
 * interstitial ad, logs the quit, restores normal time and saves the open-level count before the
 * scene loads. Share sends a text that names the level just cleared.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuScript : MonoBehaviour
{
	public GameObject On_Level_End_Canvas;

	public GameObject On_Pause_Canvas;

	public GameObject Less_Cows_Panel;

	public GameObject Less_Reputation_Panel;

	public GameObject Level_Failed_Canvas;

	private Script_Variables globalvariables;

	private Script_Constants globalconstants;

	public GoogleAnalyticsV3 abc;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void GotoMainMenu()
	{
		InterstitialAdDemo.showAdd = true;
		abc.LogScreen("Quit");
		// Time.timeScale is global and survives scene loads, so it is set back to 1 before
		// leaving.
		Time.timeScale = 1f;
		// Saved here so that Levels_Menu.Start reads the current count on the next visit.
		saveGameState();
		Application.LoadLevel("Main_Menu");
	}

	public virtual void Share()
	{
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent");
		intent.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intent.Call<AndroidJavaObject>("setType", "text/plain");
		intent.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Santa Rider");
		intent.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "HO HO HO!! Just cleared Level " + Script_Variables.Temp_Level_Change_Counter.ToString() + ". Download Santa Rider on your mobile. https://game.example/download");
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intent);
	}

	public virtual void saveGameState()
	{
		// Uses the same key that Levels_Menu.loadGameState reads.
		PlayerPrefs.SetInt("Levels_Played", Script_Variables.Levels_Played);
	}

	public virtual void Main()
	{
		globalvariables = new Script_Variables();
		globalconstants = new Script_Constants();
	}
}
