/*
 * Checks the player's run, turn and jump, the key-driven Movement on the crate, death at the
 * spikes with a checkpoint respawn, the ability pickups, and ability choice with fading icons.
 * Each test loads Level_1 and drives it through Play with held keys. It then reads velocities,
 * transforms, Animator parameters or Image alpha.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests {

	[Fact]
	public void RunsAtMaxSpeedTurnsRoundAndJumpsOnlyFromTheGround() {
		Play.Load("Level_1");
		var player = Play.Find("Player");
		var control = player.GetComponent<CharacterControl>();
		// Ten frames of D are enough to reach exactly maxSpeed. One frame of A flips both
		// facingRight and the sign of the x scale.
		Play.Frames(10, KeyCode.D);
		Assert.Equal(control.maxSpeed, player.rigidbody2D.velocity.x);
		Assert.True(control.facingRight && player.transform.localScale.x > 0);
		Play.Frames(1, KeyCode.A);
		Assert.True(!control.facingRight && player.transform.localScale.x < 0);
		// The release frame makes the next W a fresh press; the Ground parameter then reads false.
		Play.Frames(1);
		Play.Frames(1, KeyCode.W);
		Assert.False((bool) player.GetComponent<Animator>().parameters["Ground"]);
		Play.Frames(5);
		Assert.True(player.transform.position.y > 0.3f);
		float rising = player.rigidbody2D.velocity.y;
		// A second W in the air must not add lift, so vertical speed is lower than a frame
		// earlier.
		Play.Frames(1, KeyCode.W);
		Assert.True(player.rigidbody2D.velocity.y < rising);
	}

	[Fact]
	public void MovementMovesWithKeysAndJumpsOnceUntilAContactRearmsIt() {
		Play.Load("Level_1");
		var crate = Play.Find("Crate");
		var movement = crate.GetComponent<Movement>();
		Play.Frames(10, KeyCode.D);
		// The crate starts at x = 24 and moves playerSpeed × 0.02 per frame, so ten frames of D
		// give 24 + 0.2 × playerSpeed. Ten frames of LeftArrow return it to 24.
		Assert.Equal(24 + 10 * 0.02f * movement.playerSpeed, crate.transform.position.x, 3);
		Play.Frames(10, KeyCode.LeftArrow);
		Assert.Equal(24, crate.transform.position.x, 3);
		Play.Frames(1, KeyCode.W);
		Play.Frames(1);
		Play.Frames(1, KeyCode.UpArrow);
		Assert.Equal(movement.jumpSpeed, crate.rigidbody.velocity.y);
		crate.rigidbody.velocity = Vector3.zero;
		crate.transform.position = new Vector3(24, 0, 0);
		// A 3D collider one unit to the right and ten units tall gives the reset crate a contact,
		// after which W yields jumpSpeed again.
		new GameObject("Wall3D") { transform = { position = new Vector3(25, 0, 0) } }.AddComponent<Collider>().size = new Vector3(1, 10, 1);
		Play.Frames(1);
		Play.Frames(5, KeyCode.W);
		Assert.Equal(movement.jumpSpeed, crate.rigidbody.velocity.y);
	}

	[Fact]
	public void SpikesKillThePlayerWhoComesBackTwoSecondsLaterAtTheCheckPointTakenOnce() {
		Play.Load("Level_1");
		var player = Play.Find("Player");
		// 45 frames of D take the player through the checkpoint: SpawnPoint moves to x = 8 and the
		// CheckPoint object is removed.
		Play.Frames(45, KeyCode.D);
		Assert.Equal(8, Play.Find("SpawnPoint").transform.position.x);
		Assert.Null(Play.Find("CheckPoint"));
		Play.Put("Player", 20, 0);
		// At the spikes the player is dead and kinematic for 1.9 s without moving. By 2.1 s they
		// are alive again at the spawn point.
		Play.Seconds(1.9f);
		Assert.True(CharacterControl.isDead && player.rigidbody2D.isKinematic);
		Assert.Equal(20, player.transform.position.x);
		Play.Seconds(0.2f);
		Assert.False(CharacterControl.isDead);
		Assert.Equal(8, player.transform.position.x);
	}

	[Fact]
	public void PickupsSwitchOnGunTeleAndShieldAndTheRackShowsBothGuns() {
		Play.Load("Level_1");
		// Thirty frames of D collect all three pickups, which switches on the abilities and both
		// rack guns.
		Play.Frames(30, KeyCode.D);
		Assert.All(new[] { "Gun", "Tele", "Shield", "Gun1", "Gun2" }, name => Assert.True(Play.Find(name).activeSelf, name));
		Assert.All(new[] { "GunPickup", "TelePickup", "ShieldPickup" }, name => Assert.Null(Play.Find(name)));
	}

	[Fact]
	public void ANumberKeyChoosesAndAClickShowsOnlyThatAbilityWhileItsIconFadesIn() {
		Play.Load("Level_1");
		// A number key alone shows nothing; the click that follows shows Tele only.
		Play.Frames(1, KeyCode.Alpha2);
		Assert.False(Play.Find("Tele").activeSelf);
		Play.Frames(1, KeyCode.Mouse0);
		Assert.True(Play.Find("Tele").activeSelf);
		Assert.False(Play.Find("Gun").activeSelf || Play.Find("Shield").activeSelf);
		Play.Seconds(0.2f);
		// Mid-fade the gun icon's alpha lies between its ends. After 0.5 s in all, the chosen icon
		// is at 1 and the others at 0.1.
		Assert.InRange(Play.Get<Image>("GunIcon").alpha, 0.2f, 0.9f);
		Play.Seconds(0.3f);
		var alphas = new[] { "GunIcon", "TeleIcon", "ShieldIcon" }.Select(name => Play.Get<Image>(name).alpha).ToArray();
		Assert.Equal(new[] { 0.1f, 1, 0.1f }, alphas, (a, b) => Mathf.Abs(a - b) < 1e-4f);
	}
}
