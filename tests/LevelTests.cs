/*
 * Loads the level scene and checks what its start places and reads. It also checks what the again,
 * menu and share actions change: spot positions, the private delivery timer, saved preferences,
 * the ad flag and the Android share calls.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void LevelStartPlacesSpotsAndReadsTheChosenLevel()
	{
		// A stored counter of 4 is expected to show as "Level 4" in analytics and give a Temp
		// counter of 5, one more.
		Script_Variables.Level_Change_Counter = 4;
		Example.Load("Level 1-24");
		Assert.Contains("Analytics: screen Level 4", output.ToString());
		Assert.Equal(40, Application.targetFrameRate);
		Assert.Equal(0, QualitySettings.vSyncCount);
		Assert.Equal(new Vector3(269.44f, 1.1f, 216.7f), Find("Dest_Point").position);
		Assert.Equal(new Vector3(267.44f, 0.1f, 216.7f), Find("Kid").position);
		Assert.Equal(5, Script_Variables.Temp_Level_Change_Counter);
		Assert.Equal(9, Script_Variables.Gifts_Current);
	}

	[Fact]
	public void PlayAgainPutsTheBikeBackAndSaves()
	{
		Example.Load("Level 1-24");
		Example.Act("up=60");
		// Moving the destination and setting the end-of-level values lets "again" show that it
		// resets them.
		Find("Dest_Point").position = new Vector3(0, 0, 0);
		Script_Variables.Level_End_Cavas = 1;
		Script_Variables.Delivered_Gifts = 2;
		Script_Variables.global_delivered = 3;
		Example.Act("again");
		Assert.True(Vector3.Distance(new Vector3(261.56f, 0.343f, 381.45f), Find("Bike").position) < 0.1f);
		Assert.Equal(new Vector3(269.44f, 1.1f, 216.7f), Find("Dest_Point").position);
		// The private timer is read by reflection. The expected value is the start-to-destination
		// distance times 0.2: about 164.94 × 0.2 ≈ 32.99.
		float timer = (float)typeof(SantaDelivery).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Find("Bike").GetComponent<SantaDelivery>());
		Assert.Equal(Vector3.Distance(new Vector3(261.56f, 0.343f, 381.45f), new Vector3(269.44f, 1.1f, 216.7f)) * 0.2f, timer, 3);
		Assert.Equal(0, Script_Variables.Level_End_Cavas);
		Assert.Equal(0, Script_Variables.Delivered_Gifts);
		// The saved total is global_delivered (3), while Delivered_Gifts is zeroed.
		Assert.Equal(3, PlayerPrefs.GetInt("global.delivered"));
	}

	[Fact]
	public void KidTurnsToFaceTheBike()
	{
		Example.Load("Level 1-24");
		Transform kid = Find("Kid");
		// The kid is placed 3 units off the bike's start in x and z so that it must turn. After
		// two rides the bike has passed it toward lower z, so the kid ends facing -z.
		kid.position = new Vector3(264.56f, 0.1f, 378.45f);
		Example.Act("up=40");
		AssertFaces(kid, Find("Bike").position);
		Example.Act("up=40");
		AssertFaces(kid, Find("Bike").position);
		Assert.True(kid.TransformDirection(Vector3.forward).z < 0);
	}

	[Fact]
	public void ArrowTurnsToTheDestination()
	{
		Example.Load("Level 1-24");
		Example.Act("up+left=40");
		AssertFaces(Find("Arrow"), Find("Dest_Point").position);
		Find("Dest_Point").position = new Vector3(300, 1, 400);
		// A single frame after moving the destination checks that the arrow re-aims every frame,
		// not only at load.
		Example.Frame();
		AssertFaces(Find("Arrow"), Find("Dest_Point").position);
	}

	[Fact]
	public void MenuButtonSavesAndGoesBackToMainMenu()
	{
		Example.Load("Level 1-24");
		Script_Variables.Levels_Played = 4;
		// A paused clock (timeScale 0) is expected to be restored to 1 when leaving for the menu.
		Time.timeScale = 0;
		Example.Act("menu");
		Assert.True(InterstitialAdDemo.showAdd);
		Assert.Contains("Analytics: screen Quit", output.ToString());
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(4, PlayerPrefs.GetInt("Levels_Played"));
		Assert.Equal("Main_Menu", Application.loadedLevelName);
		// After the menu loads, 4 played levels hide Lock_4 and keep Lock_5 shown.
		Assert.False(GameObject.Find("Lock_4").activeSelf);
		Assert.True(GameObject.Find("Lock_5").activeSelf);
	}

	[Fact]
	public void ShareNamesTheClearedLevel()
	{
		Script_Variables.Level_Change_Counter = 6;
		Example.Load("Level 1-24");
		Example.Act("share");
		// A counter of 6 gives "Level 7" in the shared text, matching the +1 seen at load.
		Assert.Contains("Android: android.content.Intent.putExtra(android.content.Intent.EXTRA_TEXT, HO HO HO!! Just cleared Level 7. Download", output.ToString());
		Assert.Contains("currentActivity.startActivity(android.content.Intent)", output.ToString());
	}
}
