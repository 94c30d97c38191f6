/*
 * Drives the main menu. On start it keeps the screen awake, opens an analytics session, logs the
 * screen, and loads the lifetime delivered-gift count into a shared static. The slider handlers
 * copy the music and effects levels into Script_Variables statics. Share hands a plain-text intent
 * to Android.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Main_Menu : MonoBehaviour
{
	public GoogleAnalyticsV3 abc;

	public GameObject Levels;

	public GameObject Levels_1;

	public GameObject Levels_2;

	public GameObject maincanvas;

	public GameObject All_info;

	public GameObject SettingMenu;

	public GameObject MusicSlider;

	public GameObject FxSlider;

	public AudioSource MainMenuMusic;

	private Script_Variables globalvariables;

	private Script_Constants globalconstants;

	public Text globaldelivered;

	public virtual void Start()
	{
		// Keeps the screen from dimming while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		abc.StartSession();
		abc.LogScreen("MainMenu");
		loadGameState();
	}

	public virtual void Update()
	{
	}

	public virtual void MusicVolumeSet()
	{
		// The division treats the slider as 0 to 100, so 50 gives a listener volume of 0.5.
		// AudioListener.volume is global, so this scales every sound, not only the music.
		Script_Variables.music_vol = MusicSlider.GetComponent<Slider>().value;
		AudioListener.volume = Script_Variables.music_vol / 100f;
	}

	public virtual void FxVolumeSet()
	{
		Script_Variables.fx_vol = FxSlider.GetComponent<Slider>().value;
	}

	public virtual void loadGameState()
	{
		// Gives 0 if the key was never saved.
		Script_Variables.global_delivered = PlayerPrefs.GetInt("global.delivered");
	}

	public virtual void Share()
	{
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent");
		// Each intent setter returns the intent, which is why the typed Call is used. The returned
		// object is ignored.
		intent.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intent.Call<AndroidJavaObject>("setType", "text/plain");
		intent.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Santa Rider");
		intent.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "Reindeers lost? What will Santa do now? Help Santa deliver gifts to Children. Download Santa Rider on your mobile. https://game.example/download");
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// Starting the intent from Unity's current activity lets Android offer an app to send the
		// text.
		AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intent);
	}

	public virtual void Main()
	{
		globalvariables = new Script_Variables();
		globalconstants = new Script_Constants();
	}
}
