/*
 * Plays the whole program through Example.Main from a list of actions and checks the captured log.
 * An action that the current scene lacks is expected to print a "Skipped" line rather than fail.
 * The last printed line summarises the main menu state.
 */
using Xunit;

public class ExampleTests : GameTest
{
	[Fact]
	public void PlaysFromSplashToLevelAndBackToMainMenu()
	{
		Example.Main(new[] { "music=40", "again", "level=3", "up=120", "up+left=30", "again", "share", "volume", "menu" });
		string printed = output.ToString();
		Assert.Contains("Splash: shows popup_2 camera_2", printed);
		Assert.Contains("Skipped: 'again' is no action of Main_Menu", printed);
		Assert.Contains("LoadLevel: Level 1-24", printed);
		Assert.Contains("Level 1-24 (level 3): bike at (261.56, 0.34, 381.45)", printed);
		Assert.Contains("Just cleared Level 3.", printed);
		Assert.Contains("Skipped: 'volume' is no action of Level 1-24", printed);
		// Carriage returns are dropped so that the expected "\n" matches output on any platform.
		Assert.Contains("Analytics: screen Quit\nLoadLevel: Main_Menu", printed.Replace("\r", ""));
		Assert.StartsWith("Main_Menu: music 40, fx 0, delivered 0, levels played 1;", printed.Trim().Split('\n')[^1]);
	}
}
