/*
 * Checks the splash and main menu scenes. The splash is expected to switch popups and cameras at
 * set clock times and then load the menu. The menu is checked for its slider volumes, the share
 * intent, level locks from saved progress and the level button.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Theory]
	[InlineData(0f)]
	[InlineData(0.3f)]
	public void SplashShowsPopupsAndCamerasInTurnThenAsksForMainMenu(float hitch)
	{
		Example.Load("Splash");
		// Frames are stepped until the level clock reaches each mark. Each loop stops at or just
		// past its bound, so the checks read the state right after 3.95 s, 4.1 s and 6.6 s.
		while (Time.timeSinceLevelLoad < 3.95f)
		{
			Example.Frame();
		}
		Assert.Equal("Splash: shows popup_1 camera_1", Example.Shows().Split(';')[0]);
		while (Time.timeSinceLevelLoad < 4.1f)
		{
			Example.Frame();
		}
		Assert.Equal("Splash: shows popup_2 camera_1", Example.Shows().Split(';')[0]);
		while (Time.timeSinceLevelLoad < 6.6f)
		{
			Example.Frame();
		}
		Assert.Equal("Splash: shows popup_2 camera_2", Example.Shows().Split(';')[0]);
		while (Time.timeSinceLevelLoad < 9.45f)
		{
			Example.Frame();
		}
		Assert.DoesNotContain("LoadLevel", output.ToString());
		// The splash bike is expected to spin at 12 degrees per second of level time: about 113.4
		// degrees at 9.45 s.
		Assert.Equal(12 * Time.timeSinceLevelLoad, Heading(Find("Bike")), 1);
		// A hitch of 0.3 s jumps the clock over whatever mark comes next. Either way, the menu
		// must not load before 9.45 s and must load within three more frames.
		Time.timeSinceLevelLoad += hitch;
		Example.Frame();
		Example.Frame();
		Example.Frame();
		Assert.Equal("Main_Menu", Application.loadedLevelName);
		Assert.Contains("LoadLevel: Main_Menu", output.ToString());
	}

	[Fact]
	public void MainMenuOpensKeepsScreenAwakeAndReadsDelivered()
	{
		// The value is saved before loading, so the menu start is expected to read 7 into
		// global_delivered.
		PlayerPrefs.SetInt("global.delivered", 7);
		Example.Load("Main_Menu");
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.Contains("Analytics: session start\nAnalytics: screen MainMenu", output.ToString().Replace("\r", ""));
		Assert.Equal(7, Script_Variables.global_delivered);
	}

	[Fact]
	public void MusicSliderSetsListenerVolume()
	{
		Example.Load("Main_Menu");
		Example.Act("music=40");
		Assert.Equal(40, Script_Variables.music_vol);
		// A slider value of 40 gives a listener volume of 0.4, the value divided by 100.
		Assert.Equal(0.4f, AudioListener.volume, 5);
	}

	[Fact]
	public void EffectsSliderKeepsItsValue()
	{
		Example.Load("Main_Menu");
		Example.Act("fx=70");
		Assert.Equal(70, Script_Variables.fx_vol);
		// The effects slider stores 70 but leaves the listener volume at 1.
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void ShareFromMainMenuStartsTextIntent()
	{
		Example.Load("Main_Menu");
		Example.Act("share");
		Assert.Contains(string.Join("\n",
			"Android: new android.content.Intent()",
			"Android: android.content.Intent.setAction(android.content.Intent.ACTION_SEND)",
			"Android: android.content.Intent.setType(text/plain)",
			"Android: android.content.Intent.putExtra(android.content.Intent.EXTRA_SUBJECT, Santa Rider)",
			"Android: android.content.Intent.putExtra(android.content.Intent.EXTRA_TEXT, Reindeers lost?"), output.ToString().Replace("\r", ""));
		Assert.Contains("Android: com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent)", output.ToString());
	}

	[Theory]
	[InlineData(5, 5)]
	[InlineData(0, 1)]
	public void LevelSelectHidesTheLocksOfPlayedLevels(int saved, int unlocked)
	{
		if (saved > 0)
		{
			PlayerPrefs.SetInt("Levels_Played", saved);
		}
		Script_Variables.Levels_Played = 9;
		Example.Load("Main_Menu");
		for (int level = 2; level <= 24; level++)
		{
			Assert.Equal(level > unlocked, GameObject.Find("Lock_" + level).activeSelf);
		}
		Assert.Equal(unlocked, Script_Variables.Levels_Played);
	}

	[Fact]
	public void LevelButtonOpensTheLevelScene()
	{
		Example.Load("Main_Menu");
		Example.Act("level=7");
		// Choosing level 7 is expected to store the counter as 6, one less.
		Assert.Equal(6, Script_Variables.Level_Change_Counter);
		Assert.True(AdsDemo.disableAdd);
		Assert.Contains("LoadLevel: Level 1-24", output.ToString());
		// The scene switch is confirmed by finding the SantaDelivery on the level's bike.
		Assert.NotNull(GameObject.Find("Bike").GetComponent<SantaDelivery>());
	}
}
