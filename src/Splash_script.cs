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

	private float ElapsedTime;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Seconds since the splash scene loaded; the steps below are keyed to that time.
		ElapsedTime = Time.timeSinceLevelLoad;
		// The first two steps fire only inside a short open window, for example 4 to 4.3 s, and the
		// last on every frame after 9.5 s. The actions repeat on every frame, which is harmless
		// because they set the same state. A frame gap longer than a window would skip that step.
		if (ElapsedTime > 4f && ElapsedTime < 4.3f)
		{
			popup_1.SetActive(false);
			popup_2.SetActive(true);
		}
		else if (ElapsedTime > 6.5f && ElapsedTime < 6.7f)
		{
			camera_1.SetActive(false);
			camera_2.SetActive(true);
		}
		else if (ElapsedTime > 9.5f)
		{
			// Fires from 9.5 s on, so a frame that jumps past 9.7 s still leaves the splash.
			Application.LoadLevel("Main_Menu");
		}
	}

	public virtual void Main()
	{
	}
}
