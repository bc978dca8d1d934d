/*
 * Exercises Level_1's world objects: dragging the box with the tele ability into its traps, moving
 * platforms that carry the player, spinning and following scenery, the two cameras, and the hint
 * and barrier triggers. Positions are checked after whole frames or seconds from Play. Ranges
 * absorb the 0.02 s frame steps.
 */
using UnityEngine;
using Xunit;

public class WorldTests {

	/// <summary>
	/// Aims first, so every held frame sees the same mouse position.
	/// </summary>
	static void Drag(float x, float y, int frames) {
		Play.Aim(x, y);
		Play.Frames(frames, KeyCode.Mouse0);
	}

	[Fact]
	public void AfterTheTelePickupTwoLetsTheBoxBeDraggedIntoTheTraps() {
		Play.Load("Level_1");
		var box = Play.Get<MoveObjects>("Box");
		// Before the tele pickup, 2 leaves dragging off. After walking right for 20 frames and
		// holding 2 for a second, dragging is on.
		Play.Frames(1, KeyCode.Alpha2);
		Assert.False(box.canDrag);
		Play.Frames(20, KeyCode.D);
		Play.Seconds(1, KeyCode.Alpha2);
		Assert.True(box.canDrag);
		Play.Aim(2, 3);
		// A frame without the button at (2, 3), so the drag below starts with a fresh press over
		// the box.
		Play.Frames(1);
		Drag(2, 3, 1);
		Drag(4, 3, 3);
		Assert.Equal(new Vector3(4, 3, 0).ToString(), box.transform.position.ToString());
		Assert.True(Play.Find("Bridge").activeSelf);
		// Dragging on to x = 6 closes the jaws, with top jaws above 4.5 and bottom jaws below 1.5.
		// At x = 8 the trap door drops while the bridge stays active.
		Drag(6, 3, 5);
		Assert.True(Play.Find("TopJaw1").transform.position.y > 4.5f && Play.Find("TopJaw2").transform.position.y > 4.5f);
		Assert.True(Play.Find("BottomJaw1").transform.position.y < 1.5f && Play.Find("BottomJaw2").transform.position.y < 1.5f);
		Drag(8, 3, 5);
		Assert.True(Play.Find("TrapDoor").transform.position.y < 1.5f);
		Assert.True(Play.Find("Bridge").activeSelf);
	}

	[Fact]
	public void PlatformsGoToAndFroAndCarryThePlayerStandingOnThem() {
		Play.Load("Level_1");
		var platform = Play.Find("Platform").transform;
		var lift = Play.Find("Lift").transform;
		// After 1.2 s the platform is near x = 33 and the lift near 35. After another 1.2 s the
		// platform is back near 30 and the lift near 38.
		Play.Seconds(1.2f);
		Assert.InRange(platform.position.x, 32.9f, 33.1f);
		Assert.InRange(lift.position.x, 34.9f, 35.1f);
		Play.Seconds(1.2f);
		Assert.InRange(platform.position.x, 29.9f, 30.2f);
		Assert.InRange(lift.position.x, 37.8f, 38.1f);
		var player = Play.Find("Player").transform;
		// Placed on the platform, the player becomes its child, so the offset between them holds
		// as it moves.
		Play.Put("Player", platform.position.x, 0.5f);
		Play.Frames(2);
		Assert.Equal(platform, player.parent);
		float offset = player.position.x - platform.position.x, start = player.position.x;
		Play.Seconds(0.5f);
		Assert.Equal(offset, player.position.x - platform.position.x, 3);
		// The platform carried the player more than a unit in half a second.
		Assert.True(player.position.x > start + 1);
	}

	[Fact]
	public void ScenerySpinsClampsAndFollows() {
		Play.Load("Level_1");
		Play.Seconds(0.5f, KeyCode.D);
		// SpinLeft turns between 40 and 50 degrees and SpinRight mirrors it. The balloon's y stays
		// at 1, and the marker's x matches the player's.
		Assert.InRange(Play.Angle("SpinLeft"), 40, 50);
		Assert.Equal(-Play.Angle("SpinLeft"), Play.Angle("SpinRight"), 3);
		Assert.True(Play.Find("Coin").transform.forward.x > 0.1f);
		Assert.Equal(1, Play.Find("Balloon").transform.position.y);
		Assert.Equal(Play.Find("Player").transform.position.x, Play.Find("Marker").transform.position.x);
	}

	[Fact]
	public void TheMainCameraKeepsItsDeadZoneAndBoundsAndTheOtherChasesThePlayer() {
		Play.Load("Level_1");
		var main = Play.Find("Main Camera").transform;
		var follow = Play.Find("Follow Camera");
		// At x = 0.8 the player is inside the dead zone, so the main camera stays at 0.
		Play.Put("Player", 0.8f, 0);
		Play.Frames(10);
		Assert.Equal(0, main.position.x);
		Play.Put("Player", 5, 0);
		Play.Seconds(1);
		// At x = 5 the camera reaches about 4.1 in a second. At −5 it stops at its bound of 0
		// while the follow camera reaches the player's x.
		Assert.InRange(main.position.x, 4, 4.2f);
		Play.Put("Player", -5, 0);
		Play.Seconds(2);
		Assert.Equal(0, main.position.x);
		Assert.InRange(follow.transform.position.x, -5.1f, -4.9f);
		Assert.True(follow.transform.forward.y < -0.5f && follow.transform.forward.z > 0.5f);
		// With lockRotation set, the follow camera looks along +z again after one frame.
		follow.GetComponent<CameraFollow>().lockRotation = true;
		Play.Frames(1);
		Assert.Equal(Vector3.forward.ToString(), follow.transform.forward.ToString());
	}

	[Fact]
	public void TheHintShowsWhileThePlayerIsInsideAndNoEntryGoesThreeSecondsAfterTheyLeave() {
		Play.Load("Level_1");
		// MoveText shows while the player stands at x = 1.5 and hides once they move to −3.
		Play.Put("Player", 1.5f, 0);
		Play.Frames(2);
		Assert.True(Play.Find("MoveText").activeSelf);
		Play.Put("Player", -3, 0);
		Play.Frames(2);
		Assert.False(Play.Find("MoveText").activeSelf);
		Play.Put("Player", 48, 0);
		Play.Frames(2);
		// The barrier is on at x = 48 and off back at 45.
		Assert.True(Play.Find("Barrier").activeSelf);
		Play.Put("Player", 45, 0);
		Play.Frames(2);
		Assert.False(Play.Find("Barrier").activeSelf);
		// NoEntry remains 2.8 s after the player leaves and is gone by 3.1 s.
		Play.Seconds(2.8f);
		Assert.NotNull(Play.Find("NoEntry"));
		Play.Seconds(0.3f);
		Assert.Null(Play.Find("NoEntry"));
	}
}
