using System.Linq;
using UnityEngine;
using Xunit;

public class CannonTests : Play
{
	[Fact]
	public void HeldFire1ChargesAndReleaseFiresForwardWithThatPower()
	{
		// Cannon.power is static and so outlives earlier tests; it is zeroed first so the range
		// check sees only what the level sets.
		Cannon.power = 0;
		TimeAttack();
		float start = Cannon.power;
		Assert.InRange(start, 500f, 700f);
		Engine.Hold("Fire1");
		Frames(50);
		float power = Cannon.power;
		// Expects a gain of 10 per frame, 500 over the 50 frames.
		Assert.Equal(start + 500, power, 1);
		Engine.Release("Fire1");
		Engine.Frame();

		Rigidbody bullet = Find("Bullet(Clone)").GetComponent<Rigidbody>();
		Assert.Equal(1, Count("Bullet(Clone)"));
		// With the camera still at its identity rotation, the whole expected velocity is on z and
		// equals the charged power; a start of 600, for example, charges to 1100.
		Assert.Equal(power, bullet.velocity.z, 2);
		Assert.Equal(power / 2000f, Played(Find("Main Camera"), "shot"), 4);
		Assert.InRange(Cannon.power, 500f, 750f);
	}
}

public class CannonLimitTests : Play
{
	[Fact]
	public void PowerStopsAt2000AndNothingFiresWhilePausedOrPinched()
	{
		TimeAttack();
		Engine.Hold("Fire1");
		Frames(250);
		Assert.Equal(2000f, Cannon.power);
		Shooter.isPaused = true;
		Engine.Release("Fire1");
		Engine.Frame();
		Shooter.isPaused = false;
		Engine.touches.Add(new Touch());
		Engine.touches.Add(new Touch());
		// Engine clears buttonsUp at the end of every frame, so Fire1 is released again for the
		// pinch frame.
		Engine.Release("Fire1");
		Engine.Frame();
		Assert.Equal(0, Count("Bullet(Clone)"));
	}
}

public class DesktopCannonTests : Play
{
	[Fact]
	public void DesktopCannonChargesFrom500AndFiresWithShootersSpin()
	{
		GameObject gun = new GameObject("Gun");
		gun.AddComponent<AudioSource>();
		PCCannon cannon = gun.AddComponent<PCCannon>();
		cannon.bullet = Engine.Prefab("Bullet").AddComponent<Rigidbody>();
		cannon.chargesound = Player.Clip("charge");
		cannon.shot = Player.Clip("shot");
		Engine.Hold("Fire1");
		Frames(50);
		Assert.Equal(0.12f, Played(gun, "charge"));
		Shooter.VerticalInput = 0.1f;
		Engine.Release("Fire1");
		Engine.Frame();

		Rigidbody bullet = Find("Bullet(Clone)").GetComponent<Rigidbody>();
		Assert.Equal(1000f, bullet.velocity.z, 1);
		Assert.Equal(-500f, bullet.angularVelocity.x, 1);
		Assert.True(gun.GetComponent<AudioSource>().stopped);
		Assert.Equal(0.5f, Played(gun, "shot"), 3);
		Assert.Equal(500f, PCCannon.power);
	}

	[Fact]
	public void FixedShotFires6000SlightlyRaised()
	{
		GameObject gun = new GameObject("Gun");
		gun.AddComponent<AudioSource>();
		fps cannon = gun.AddComponent<fps>();
		cannon.bullet = Engine.Prefab("Bullet").AddComponent<Rigidbody>();
		cannon.shot = Player.Clip("shot");
		Engine.Release("Fire1");
		Engine.Frame();

		Vector3 velocity = Find("Bullet(Clone)").GetComponent<Rigidbody>().velocity;
		Assert.Equal(6000f, velocity.z, 0);
		// 60 upward against 6000 forward: the fixed shot rises by one percent.
		Assert.Equal(60f, velocity.y, 0);
		Assert.Equal(0.1f, Played(gun, "shot"));
	}
}
