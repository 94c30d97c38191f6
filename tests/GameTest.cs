/*
 * Base for every test class; xUnit builds a new instance per test, so this constructor runs before
 * each one. It gives the test an empty working folder, resets shared static state and captures
 * Console output. Parallel runs are switched off because all that state is static.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from clean static state, an empty preferences file and its own output.
/// </summary>
public abstract class GameTest
{
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		// A fresh folder per test means PlayerPrefs.txt starts absent, so GetInt returns 0 until a
		// test saves.
		string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid());
		Directory.CreateDirectory(folder);
		Directory.SetCurrentDirectory(folder);
		// Every public static field of Script_Variables first gets a fresh instance of its type (0
		// for numbers). Rerunning the type initializer then gives the declared starting values
		// back.
		foreach (FieldInfo field in typeof(Script_Variables).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			field.SetValue(null, Activator.CreateInstance(field.FieldType));
		}
		typeof(Script_Variables).TypeInitializer.Invoke(null, null);
		Input.held.Clear();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Screen.sleepTimeout = 0;
		Application.targetFrameRate = 0;
		QualitySettings.vSyncCount = 1;
		AdsDemo.disableAdd = false;
		InterstitialAdDemo.showAdd = false;
		Example.touch = false;
		// Redirecting the Console comes last, so the analytics, Android and LoadLevel lines of the
		// test itself land in output.
		Console.SetOut(output);
	}

	protected static Transform Find(string name) => GameObject.Find(name).transform;

	protected static float Heading(Transform found)
	{
		Vector3 forward = found.TransformDirection(Vector3.forward);
		return MathF.Atan2(forward.x, forward.z) * 180 / MathF.PI;
	}

	/// <summary>
	/// Lean is the angle between the object's up axis and world up. Min(1, …) stops rounding above
	/// 1 from making Acos return NaN.
	/// </summary>
	protected static float Lean(Transform found) => MathF.Acos(Math.Min(1, found.TransformDirection(Vector3.up).y)) * 180 / MathF.PI;

	protected static void AssertFaces(Transform found, Vector3 point)
	{
		Vector3 facing = found.TransformDirection(Vector3.forward);
		// Passes when the forward axis lies within 0.001 of the unit vector toward the point.
		Vector3 wanted = System.Numerics.Vector3.Normalize(point - found.position);
		Assert.True(Vector3.Distance(facing, wanted) < 1e-3f, facing + " is not " + wanted);
	}
}
