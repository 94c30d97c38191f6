/*
 * Moves a bike each physics step using the down key and three button flags. Speed ramps toward
 * ±0.25, a turn changes yaw and lean, and with no turn the lean eases back. Engine pitch and the
 * smoke emission rate follow the throttle, and ray casts push the bike off obstacles. The
 * full_click_ and half_click_ methods set and clear the flags, and a false flag selects the
 * throttle or turn branch; Start must run first to fetch the AudioSource.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class Bike1_Movement_Button : MonoBehaviour
{
	private float speed;

	private float rate_counter;

	private AudioSource aud;

	/// <summary>
	/// Yaw in degrees, written whole into the rotation on each turn step and reset to 0 at ±360.
	/// </summary>
	private float rotation;

	private float tilt;

	private float tilt_initial;

	private float max_speed;

	public GameObject smoke;

	private bool touch_click_forward;

	private bool touch_click_right;

	private bool touch_click_left;

	public void Start()
	{
		rate_counter = 8;
		aud = transform.GetComponent<AudioSource>();
		aud.pitch = 0.6f;
		rotation = 0;
		tilt = 0;
		max_speed = 0.25f;
	}

	public void FixedUpdate()
	{
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		// Down raises speed by 0.0009 per step, about 278 steps from rest to 0.25, without
		// changing smoke or pitch.
		if (Input.GetKey("down"))
		{
			if (speed < max_speed)
			{
				speed += 0.0009f;
			}
			else if (speed > max_speed)
			{
				speed = speed;
			}
		}
		else if (!touch_click_forward)
		{
			// Speed falls toward -0.25 while smoke climbs 3 per step, from 8 to the cap of 80 in
			// 24 steps, and pitch rises 0.004 per step toward 1.8.
			if (speed > -max_speed)
			{
				rate_counter += 3f;
				if (rate_counter > 80)
				{
					rate_counter = 80;
				}
				speed -= 0.0009f;
				if (aud.pitch < 1.8f)
				{
					aud.pitch = aud.pitch + 0.004f;
				}
			}
			else if (speed < -max_speed)
			{
				speed = speed;
			}
		}
		else if (speed < 0)
		{
			// Coasting from negative speed gains 0.004 per step, so -0.25 comes back near zero in
			// about 63 steps.
			rate_counter -= 5f;
			if (rate_counter < 10)
			{
				rate_counter = 8;
			}
			speed += 0.004f;
			aud.pitch = Math.Max(aud.pitch - 0.03f, 0.6f);
		}
		else
		{
			// Reached at zero or positive speed with nothing held, so positive speed stops at once
			// instead of coasting.
			rate_counter = 8;
			speed = 0;
			aud.pitch = 0.6f;
		}
		// Left is checked first, so it wins when both flags are false; no turn happens at zero
		// speed.
		if (!touch_click_left)
		{
			if (speed != 0)
			{
				if (Input.GetKey("down"))
				{
					if (rotation >= 360)
					{
						rotation = 0;
					}
					rotation += 2;
					transform.rotation = Quaternion.Euler(0, rotation, 0);
				}
				else
				{
					Quaternion level = transform.rotation;
					level.x = 0;
					transform.rotation = level;
					if (-rotation >= 360)
					{
						rotation = 0;
					}
					rotation -= 2;
					// The clamp runs before the decrement, so the lean can reach -21.
					if (tilt <= -20)
					{
						tilt = -20;
					}
					tilt -= 1;
					tilt_initial = tilt;
					transform.rotation = Quaternion.Euler(0, rotation, tilt);
				}
			}
		}
		else if (!touch_click_right)
		{
			if (speed != 0)
			{
				if (Input.GetKey("down"))
				{
					if (-rotation >= 360)
					{
						rotation = 0;
					}
					rotation -= 2;
					transform.rotation = Quaternion.Euler(0, rotation, 0);
				}
				else
				{
					Quaternion level = transform.rotation;
					level.x = 0;
					transform.rotation = level;
					rotation += 2;
					if (rotation >= 360)
					{
						rotation = 0;
					}
					if (tilt >= 20)
					{
						tilt = 20;
					}
					tilt += 1;
					tilt_initial = tilt;
					transform.rotation = Quaternion.Euler(0, rotation, tilt);
				}
			}
		}
		else
		{
			// Nudges the raw quaternion z by 0.01 per step toward zero, and zeroes x around each
			// change.
			Quaternion level = transform.rotation;
			level.x = 0;
			transform.rotation = level;
			if (transform.rotation.z > 0)
			{
				Quaternion untilt = transform.rotation;
				untilt.z = transform.rotation.z - 0.01f;
				transform.rotation = untilt;
				Quaternion relevel = transform.rotation;
				relevel.x = 0;
				transform.rotation = relevel;
			}
			if (transform.rotation.z < 0)
			{
				Quaternion untilt = transform.rotation;
				untilt.z = transform.rotation.z + 0.01f;
				transform.rotation = untilt;
				Quaternion relevel = transform.rotation;
				relevel.x = 0;
				transform.rotation = relevel;
			}
			tilt = 0;
			if (rotation >= 360)
			{
				rotation = 0;
			}
		}
		// The rear ray reaches 0.9 and the front ray 1; each sets a small speed that moves the
		// bike away from the hit, and the front check runs last, so it wins when both rays hit.
		if (Physics.Raycast(transform.position, -forward, 0.9f))
		{
			speed = 0.02f;
			aud.pitch = 0.6f;
		}
		if (Physics.Raycast(transform.position, forward, 1f))
		{
			speed = -0.02f;
			aud.pitch = 0.6f;
		}
		// Moves 1.5 times speed along local z, so 0.25 gives 0.375 units per step.
		transform.Translate(0, 0, 1.5f * speed);
		smoke.GetComponent<ParticleSystem>().emissionRate = rate_counter;
	}

	/// <summary>
	/// The half_click_ methods set a flag to false, which starts its branch in FixedUpdate, and the
	/// full_click_ methods set it back to true.
	/// </summary>
	public void half_click_forward()
	{
		touch_click_forward = false;
	}

	public void full_click_forward()
	{
		touch_click_forward = true;
	}

	public void half_click_right()
	{
		touch_click_right = false;
	}

	public void full_click_right()
	{
		touch_click_right = true;
	}

	public void half_click_left()
	{
		touch_click_left = false;
	}

	public void full_click_left()
	{
		touch_click_left = true;
	}

	public void Main()
	{
		touch_click_forward = true;
		touch_click_right = true;
		touch_click_left = true;
	}
}
