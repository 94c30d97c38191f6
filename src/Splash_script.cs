using System;
using UnityEngine;

[Serializable]
public class Splash_script : MonoBehaviour
{
	public GameObject popup_1;

	public GameObject popup_2;

	public GameObject camera_2;

	public GameObject camera_1;

	public GameObject bike;

	private float InitialTime;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Seconds since the splash scene loaded; the steps below are keyed to that time.
		InitialTime = Time.timeSinceLevelLoad;
		// Each step fires only inside a short open window, for example 4 to 4.3 s. The actions
		// repeat on every frame in the window, which is harmless because they set the same state.
		// A frame gap longer than the window would skip that step.
		if (!(InitialTime <= 4f) && !(InitialTime >= 4.3f))
		{
			popup_1.SetActive(false);
			popup_2.SetActive(true);
		}
		else if (!(InitialTime <= 6.5f) && !(InitialTime >= 6.7f))
		{
			camera_1.SetActive(false);
			camera_2.SetActive(true);
		}
		else if (!(InitialTime <= 9.5f) && !(InitialTime >= 9.7f))
		{
			// Fires between 9.5 and 9.7 s. If a frame jumps past that window, the splash never
			// leaves.
			Application.LoadLevel("Main_Menu");
		}
	}

	public virtual void Main()
	{
	}
}
