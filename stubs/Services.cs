// Stand-ins for the outside code the scripts call, which is not here: the analytics service and the
// ad scripts. The analytics stand-in writes each hit as one line; the ad scripts only keep their
// flags.
using System;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void StartSession() => Console.WriteLine("Analytics: session start");

	public void LogScreen(string title) => Console.WriteLine("Analytics: screen " + title);
}

public class AdsDemo : MonoBehaviour
{
	public static bool disableAdd;
}

public class InterstitialAdDemo : MonoBehaviour
{
	public static bool showAdd;
}
