/*
 * Rides the bike of the level scene through Example.Act strings, which name inputs joined by "+"
 * and a number after "=". Each test then reads position, heading and lean back from the bike's
 * Transform, so the checks depend only on that Transform and not on how the bike script moves it.
 */
using UnityEngine;
using Xunit;

public class BikeTests : GameTest
{
	[Fact]
	public void KeyboardRideMovesTurnsAndLeans()
	{
		Example.Load("Level 1-24");
		Transform bike = Find("Bike");
		Example.Act("up=40");
		// The bike starts at z 381.45, and riding forward is expected to lower z. Ending more than
		// half a unit below the start shows it really moved.
		Assert.True(bike.position.z < 381.45f - 0.5f);
		Assert.Equal(261.56f, bike.position.x, 3);
		Assert.Equal(0.76f, bike.GetComponent<AudioSource>().pitch, 3);
		Assert.Equal(80, GameObject.Find("smoke").GetComponent<ParticleSystem>().emissionRate);
		Example.Act("up+left=10");
		// Heading is taken from atan2(x, z) of the forward axis, so a left turn reads negative:
		// -20 after ten frames of up+left.
		Assert.Equal(-20, Heading(bike), 2);
		Assert.Equal(10, Lean(bike), 2);
		Assert.True(bike.position.x > 261.57f);
	}

	[Fact]
	public void TouchButtonsDriveTurnAndLean()
	{
		Example.touch = true;
		Example.Load("Level 1-24");
		Transform bike = Find("Bike");
		Example.Act("forward=40");
		Assert.True(bike.position.z < 381.45f - 0.5f);
		Example.Act("left=5");
		Assert.Equal(-10, Heading(bike), 2);
		Assert.Equal(5, Lean(bike), 2);
		// The side the up axis tips to tells the lean direction: x > 0 after turning left, x < 0
		// after turning right.
		Assert.True(bike.TransformDirection(Vector3.up).x > 0);
		Example.Act("forward=40");
		Example.Act("right=5");
		Assert.Equal(0, Heading(bike), 2);
		Assert.Equal(5, Lean(bike), 2);
		Assert.True(bike.TransformDirection(Vector3.up).x < 0);
	}

	[Theory]
	[InlineData(-1.2f, 0.03f)]
	[InlineData(1.2f, -0.03f)]
	public void AHitInFrontOrBehindSetsTheBounceSpeed(float wallAt, float moved)
	{
		Example.Load("Level 1-24");
		Transform bike = Find("Bike");
		// The new object joins the scene list with a radius 0.5 collider, so Physics.Raycast from
		// the bike can hit it.
		new GameObject("Wall").AddComponent<SphereCollider>().transform.position = bike.position + new Vector3(0, 0, wallAt);
		Example.Act("up=1");
		Assert.Equal(381.45f + moved, bike.position.z, 4);
		Assert.Equal(0.6f, bike.GetComponent<AudioSource>().pitch);
	}

	[Fact]
	public void LeanStopsAt21DegreesAndEasesBackWhenLetGo()
	{
		Example.Load("Level 1-24");
		Transform bike = Find("Bike");
		Example.Act("up+right=40");
		Assert.Equal(21, Lean(bike), 2);
		Example.Act("up=40");
		// Riding on with no turn is expected to ease the lean from its 21 degree stop to under 2.
		Assert.True(Lean(bike) < 2, "lean " + Lean(bike));
	}

	[Fact]
	public void ReverseWithATurnTurnsTheOtherWayWithoutLeaning()
	{
		Example.Load("Level 1-24");
		Transform bike = Find("Bike");
		Example.Act("down+left=10");
		// Reversing while holding left is expected to turn the heading to +20, mirroring the
		// forward case's -20, with no lean. Backing up also makes z grow.
		Assert.Equal(20, Heading(bike), 2);
		Assert.Equal(0, Lean(bike), 2);
		Assert.True(bike.position.z > 381.45f);
	}

	[Fact]
	public void TouchBikeDoesNotTurnStandingStill()
	{
		Example.touch = true;
		Example.Load("Level 1-24");
		Example.Act("left=10");
		// Touch steering without forward input must leave the heading at 0.
		Assert.Equal(0, Heading(Find("Bike")), 4);
	}
}
