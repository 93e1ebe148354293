using System.Linq;
using UnityEngine;
using Xunit;

public class CannonTests : Play
{
	[Fact]
	public void HeldFire1ChargesAndReleaseFiresForwardWithThatPower()
	{
		TimeAttack();
		Engine.Hold("Fire1");
		Frames(50);
		float power = Cannon.power;
		Assert.Equal(1100f, power, 1);
		Engine.Release("Fire1");
		Engine.Frame();

		Rigidbody bullet = Find("Bullet(Clone)").GetComponent<Rigidbody>();
		Assert.Equal(1, Count("Bullet(Clone)"));
		Assert.Equal(power, bullet.velocity.z, 2);
		Assert.Equal(power / 2000f, Played(Find("Main Camera"), "shot"), 4);
		Assert.InRange(Cannon.power, 500f, 750f);
	}
}
