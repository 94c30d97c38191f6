/*
 * Holds game-wide state in static fields, so values such as the chosen level index, the open-level
 * count and the volumes persist across scene loads. Other menu scripts read and write them
 * directly.
 */
using System;
using UnityEngine;

[Serializable]
public class Script_Variables : MonoBehaviour
{
	[NonSerialized]
	public static int Level = 1;

	[NonSerialized]
	public static int Delivered_Gifts;

	[NonSerialized]
	public static int Level_End_Cavas;

	[NonSerialized]
	public static int Gifts_Current = 1;

	[NonSerialized]
	public static int Level_Change_Counter = 0;

	[NonSerialized]
	public static int Temp_Level_Change_Counter = 0;

	/// <summary>
	/// Starts at 1 to match the floor that Levels_Menu.Start applies to a stored 0.
	/// </summary>
	[NonSerialized]
	public static int Levels_Played = 1;

	[NonSerialized]
	public static int Temp_Levels_Played = 1;

	[NonSerialized]
	public static int PlayAgainCheck;

	[NonSerialized]
	public static int global_delivered;

	[NonSerialized]
	public static int global_undelivered;

	[NonSerialized]
	public static float music_vol;

	[NonSerialized]
	public static float fx_vol;

	public virtual void Main()
	{
	}
}
