using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BikeTests
{
	[Fact]
	public void KeyboardRideMovesTurnsAndLeans()
	{
		GameObject.scene.Clear();
		Input.held.Clear();
		GameObject bike = new GameObject("Bike");
		AudioSource aud = bike.AddComponent<AudioSource>();
		Bike1_Movement_Keyboard keyboard = bike.AddComponent<Bike1_Movement_Keyboard>();
		keyboard.smoke = new GameObject("smoke");
		ParticleSystem smoke = keyboard.smoke.AddComponent<ParticleSystem>();
		bike.SendMessage("Main");
		bike.SendMessage("Start");
		Input.held.Add("up");
		for (int step = 0; step < 40; step++)
		{
			bike.SendMessage("FixedUpdate");
		}
		Assert.True(bike.transform.position.z < -0.5f);
		Assert.Equal(0, bike.transform.position.x, 3);
		Assert.True(aud.pitch > 0.6f);
		Assert.Equal(80, smoke.emissionRate);
		Input.held.Add("left");
		for (int step = 0; step < 10; step++)
		{
			bike.SendMessage("FixedUpdate");
		}
		Vector3 forward = bike.transform.TransformDirection(Vector3.forward);
		Vector3 up = bike.transform.TransformDirection(Vector3.up);
		Assert.Equal(-20, MathF.Atan2(forward.x, forward.z) * 180 / MathF.PI, 2);
		Assert.True(bike.transform.position.x > 0.01f);
		Assert.Equal(10, MathF.Acos(up.y) * 180 / MathF.PI, 2);
	}
}
