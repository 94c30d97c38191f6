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

	/// <summary>
	/// Restores time scale and saves progress before leaving, so the menu is not left paused and
	/// the unlock count is kept.
	/// </summary>
	public virtual void GotoMainMenu()
	{
		// Queues an interstitial ad for the main menu to show.
		InterstitialAdDemo.showAdd = true;
		abc.LogScreen("Quit");
		// Pause sets timeScale to 0, and it persists across scene loads, so reset it to 1 before
		// leaving.
		Time.timeScale = 1f;
		// Must come before LoadLevel so the level select reads the updated count on its next load.
		saveGameState();
		Application.LoadLevel("Main_Menu");
	}

	public virtual void Share()
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject androidJavaObject = new AndroidJavaObject("android.content.Intent");
		androidJavaObject.Call<AndroidJavaObject>("setAction", new object[1] { androidJavaClass.GetStatic<string>("ACTION_SEND") });
		androidJavaObject.Call<AndroidJavaObject>("setType", new object[1] { "text/plain" });
		androidJavaObject.Call<AndroidJavaObject>("putExtra", new object[2]
		{
			androidJavaClass.GetStatic<string>("EXTRA_SUBJECT"),
			"Santa Rider"
		});
		androidJavaObject.Call<AndroidJavaObject>("putExtra", new object[2]
		{
			androidJavaClass.GetStatic<string>("EXTRA_TEXT"),
			"HO HO HO!! Just cleared Level " + Script_Variables.Temp_Level_Change_Counter.ToString() + ". Download Santa Rider on your mobile. https://game.example/download"
		});
		AndroidJavaClass androidJavaClass2 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject2 = androidJavaClass2.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject2.Call("startActivity", androidJavaObject);
	}

	public virtual void saveGameState()
	{
		// Writes only to the PlayerPrefs cache; on Android Unity flushes it to disk when the app
		// pauses or quits.
		PlayerPrefs.SetInt("Levels_Played", Script_Variables.Levels_Played);
	}

	public virtual void Main()
	{
		globalvariables = new Script_Variables();
		globalconstants = new Script_Constants();
	}
}
