/*
 * Exercises weapons, abilities, shield energy, enemies and the laser, mostly in Level_1. Each test
 * loads a scene through Play, then drives frames with held keys and a mouse position set by Aim.
 * It then checks objects found by name, their transforms, or counts of spawned clones. Statics
 * such as Console.Error are swapped and restored inside the test that needs them.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CombatTests {

	static void Choose(KeyCode ability) {
		Play.Frames(1, ability);
		Play.Frames(1, KeyCode.Mouse0);
		Play.Frames(1);
	}

	[Fact]
	public void TheGunTurnsToTheMouseAndKeepsItsCoolDowns() {
		Play.Load("Level_1");
		Choose(KeyCode.Alpha1);
		Play.Aim(2.5f, 2.2f);
		Play.Frames(1, KeyCode.Mouse0);
		// Precision 1 compares after rounding to one decimal place.
		Assert.Equal(45, Play.Angle("Gun"), 1);
		Assert.Equal(45, Play.Angle("Hand"), 1);
		// The arm's expected angle is atan2(2, 2.2), about 42.3 degrees, not the 45 degrees of the
		// gun and hand.
		Assert.Equal(Mathf.Atan2(2, 2.2f) * Mathf.Rad2Deg, Play.Angle("Arm"), 1);
		var shot = Play.Find("Shot(Clone)");
		Assert.True(shot.rigidbody.velocity.x > 0 && shot.rigidbody.velocity.y > 0);
		// A frame without the button makes the next click a new press; that click lands inside the
		// cool-down, so the count stays at 1.
		Play.Frames(1);
		Play.Frames(1, KeyCode.Mouse0);
		Assert.Equal(1, Play.Count("Shot(Clone)"));
		// 1.1 s is 55 frames, past the cool-down, so the next click fires a second shot.
		Play.Seconds(1.1f);
		Play.Frames(1, KeyCode.Mouse0);
		Assert.Equal(2, Play.Count("Shot(Clone)"));
		// The right button fires a shot at once, and a further shot appears within the next 0.25
		// s, giving four.
		Play.Frames(1, KeyCode.Mouse1);
		Assert.Equal(3, Play.Count("Shot(Clone)"));
		Play.Seconds(0.25f);
		Assert.Equal(4, Play.Count("Shot(Clone)"));
		Play.Seconds(5);
		Assert.Equal(0, Play.Count("Shot(Clone)"));
	}

	[Fact]
	public void BulletsAndTheClickRayDestroyTheEnemyAndItsArrow() {
		Play.Load("Level_1");
		var enemy = Play.Find("Enemy");
		Play.Aim(3, 4);
		Play.Frames(1, KeyCode.Mouse0);
		Play.Frames(1);
		Assert.True(enemy);
		Assert.Equal(1, Play.Count("Bullet(Clone)"));
		Play.Seconds(1);
		Assert.False(enemy);
		Assert.Equal(0, Play.Count("Bullet(Clone)"));
		Assert.Equal(1, Play.Count("Effect(Clone)"));
		Assert.Null(Play.Find("Arrow"));
		Play.Seconds(1);
		Assert.Equal(0, Play.Count("Effect(Clone)"));

		// Second part: the player is placed at x = 10 and waits 1.5 s. The click at (14, 2)
		// removes the enemy in that same frame while a bullet still exists, so the click ray, not
		// the bullet, destroyed it.
		Play.Load("Level_1");
		enemy = Play.Find("Enemy");
		Play.Put("Player", 10, 0);
		Play.Seconds(1.5f);
		Play.Aim(14, 2);
		Play.Frames(1, KeyCode.Mouse0);
		Assert.False(enemy);
		Assert.Equal(1, Play.Count("Bullet(Clone)"));
	}

	[Fact]
	public void BlockRemovesOnlyBulletTaggedObjects() {
		Play.Load("Bare");
		var block = new GameObject("Block").AddComponent<Block>().gameObject.AddComponent<Collider2D>();
		block.isTrigger = true;
		// Two falling bodies start at y = 2 above the trigger; they differ only in their tag.
		foreach (var tag in new[] { "Bullet", "Untagged" }) {
			var falling = new GameObject(tag) { tag = tag };
			falling.transform.position = new Vector3(0, 2, 0);
			falling.AddComponent<Collider2D>();
			falling.AddComponent<Rigidbody2D>();
		}
		Play.Seconds(1);
		Assert.Null(Play.Find("Bullet"));
		Assert.NotNull(Play.Find("Untagged"));
	}

	[Fact]
	public void TheLaserReachesTheWallsFaceAndLosesItsEndWhenTheWallIsGone() {
		Play.Load("Level_1");
		var laser = Play.Get<LaserScript>("Laser");
		// Worked numbers: the end sits at 26.5 and the length is 4.5, so the middle piece is
		// centred at 26.5 − 4.5/2 = 24.25 and is stretched to 4.5.
		Assert.Equal(4.5f, laser.currentLaserSize, 3);
		var middle = Play.Find("LaserMiddle(Clone)").transform;
		Assert.Equal(24.25f, middle.position.x, 3);
		Assert.Equal(4.5f, middle.localScale.x, 3);
		Assert.Equal(26.5f, Play.Find("LaserEnd(Clone)").transform.position.x, 3);
		// Without the wall the laser grows to its maximum and its end piece is removed within two
		// frames.
		UnityEngine.Object.Destroy(Play.Find("Wall"));
		Play.Frames(2);
		Assert.Equal(laser.maxLaserSize, laser.currentLaserSize);
		Assert.Null(Play.Find("LaserEnd(Clone)"));
	}

	[Fact]
	public void FireDrawsItsLineToTheMouse() {
		Play.Load("Level_1");
		var log = new StringWriter();
		var error = Console.Error;
		Console.SetError(log);
		Play.Aim(1, 1);
		Play.Frames(1, KeyCode.Mouse0);
		Play.Aim(-1, -2);
		Play.Frames(1, KeyCode.Mouse0);
		Console.SetError(error);
		// Both lines start at (0.5, 0.5) and end at the aimed world point.
		Assert.Contains("DrawLine (0.50, 0.50, 0.00) -> (1.00, 1.00, 0.00)", log.ToString());
		Assert.Contains("DrawLine (0.50, 0.50, 0.00) -> (-1.00, -2.00, 0.00)", log.ToString());
	}

	[Fact]
	public void TheShieldLastsItsThreeSecondsAndABulletCostsOnePoint() {
		Play.Load("Level_1");
		var energy = Play.Get<ShieldEnergy>("Player");
		Choose(KeyCode.Alpha3);
		var shield = Play.Find("Shield");
		Assert.True(shield.activeSelf);
		// An untagged-by-default object is given the Bullet tag and placed at the origin; one
		// point of energy is taken and it is removed.
		new GameObject("Stray") { tag = "Bullet" }.AddComponent<Collider2D>();
		Play.Frames(2);
		Assert.Equal(99, energy.currentEnergy);
		Assert.Equal(99, Play.Get<Slider>("EnergyBar").value);
		Assert.Null(Play.Find("Stray"));
		// The 2.5 s here plus the Choose frames leave the shield on; 0.5 s more passes three
		// seconds and it goes off.
		Play.Seconds(2.5f);
		Assert.True(shield.activeSelf);
		Play.Seconds(0.5f);
		Assert.False(shield.activeSelf);
	}

	[Fact]
	public void EmptyEnergySwitchesTheShieldOff() {
		Play.Load("Level_1");
		Choose(KeyCode.Alpha3);
		// Forcing energy to zero must switch the shield off within one frame and empty the
		// ShieldTimer slider.
		Play.Get<ShieldEnergy>("Player").currentEnergy = 0;
		Play.Frames(1);
		Assert.False(Play.Find("Shield").activeSelf);
		Assert.Equal(0, Play.Get<Slider>("ShieldTimer").value);
	}

	[Fact]
	public void EnemyBulletsFlyDownLeftStopOnTheShieldAndRemoveThePlayerWithoutIt() {
		Play.Load("Level_1");
		// Two frames at x = 5 and then a move to x = 12 set up the enemy's shot.
		Play.Put("Player", 5, 0);
		Play.Frames(2);
		Play.Put("Player", 12, 0);
		Play.Seconds(2.1f);
		var shot = Play.Find("EnemyBullet(Clone)").transform.position;
		// Equal drops in x and y from (14, 2) mean the shot moves down-left at 45 degrees.
		Assert.True(shot.x < 14 && shot.y < 2 && Mathf.Abs(14 - shot.x - (2 - shot.y)) < 1e-3f);
		Play.Seconds(0.5f);
		Assert.Equal(0, Play.Count("EnemyBullet(Clone)"));
		Assert.Equal(99, Play.Get<ShieldEnergy>("Player").currentEnergy);
		Play.Seconds(2.5f);
		Assert.Null(Play.Find("Player"));
	}

	[Fact]
	public void TheBiterTakesAttackDamageEveryHalfSecondOnlyInRange() {
		Play.Load("Level_1");
		var energy = Play.Get<ShieldEnergy>("Player");
		Play.Put("Player", 17, 0);
		Play.Seconds(1.05f);
		// At x = 17 the energy falls from 100 to 80 in about a second. Back at x = 0 it stays at
		// 80 for a further second.
		Assert.Equal(80, energy.currentEnergy);
		Play.Put("Player", 0, 0);
		Play.Seconds(1);
		Assert.Equal(80, energy.currentEnergy);
	}
}
