/*
 * Checks the scene flow: the title screen, the exit into Finish and then Credits, reloading,
 * pausing, the credits scroll and the cursor. The last test runs Program.Main itself with scripted
 * standard input and captured standard output. Scene changes are checked through
 * Application.loadedLevelName.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class FlowTests {

	[Fact]
	public void TitleStartsTheLevelOnAnyKeyButEscapeAndKeepsItsMusic() {
		Play.Load("Title");
		var music = Play.Find("Music");
		// Holding Escape for two frames must not leave Title; the following empty frame releases
		// it so W is seen as a new key.
		Play.Frames(2, KeyCode.Escape);
		Assert.Equal("Title", Application.loadedLevelName);
		Play.Frames(1);
		Play.Frames(2, KeyCode.W);
		Assert.Equal("Level_1", Application.loadedLevelName);
		// Object's bool conversion: the music object survived the load while the Title object did
		// not.
		Assert.True(music);
		Assert.Null(Play.Find("Title"));
	}

	[Fact]
	public void TheExitLoadsFinishWhichWaitsForFullBarsBeforeCredits() {
		Play.Load("Level_1");
		Play.Put("Player", 52, 0);
		Play.Frames(2);
		Assert.Equal("Finish", Application.loadedLevelName);
		// Holding W for the first 2 s of Finish does nothing. At that point LeftBar is half full,
		// and the Text slider is full 0.6 s later.
		Play.Seconds(2, KeyCode.W);
		Assert.Equal("Finish", Application.loadedLevelName);
		Assert.Equal(0.5f, Play.Get<UnityEngine.UI.Scrollbar>("LeftBar").value);
		Play.Seconds(0.6f);
		Assert.Equal(1, Play.Get<UnityEngine.UI.Slider>("Text").value);
		// W was released during the 0.6 s, so this press counts as new and loads Credits.
		Play.Frames(1, KeyCode.W);
		Assert.Equal("Credits", Application.loadedLevelName);
	}

	[Fact]
	public void RReloadsTheLevelAndAnUnknownSceneKeepsIt() {
		Play.Load("Level_1");
		Play.Frames(10, KeyCode.D);
		Play.Frames(2, KeyCode.R);
		Assert.Equal(0, Play.Find("Player").transform.position.x);
		// An unregistered scene name: reaching the exit keeps Level_1 loaded and the exit object
		// in place.
		Play.Get<ChangeScene>("Exit").sceneName = "Nowhere";
		Play.Put("Player", 52, 0);
		Play.Frames(2);
		Assert.Equal("Level_1", Application.loadedLevelName);
		Assert.NotNull(Play.Find("Exit"));
	}

	[Fact]
	public void EscapePausesTheGameAndEscapeAgainLetsItGoOn() {
		Play.Load("Level_1");
		var player = Play.Find("Player").transform;
		// Escape, then a release frame. D for ten frames must not move the paused player; the same
		// sequence again resumes play.
		Play.Frames(1, KeyCode.Escape);
		Play.Frames(1);
		Play.Frames(10, KeyCode.D);
		Assert.Equal(0, player.position.x);
		Play.Frames(1, KeyCode.Escape);
		Play.Frames(1);
		Play.Frames(10, KeyCode.D);
		Assert.True(player.position.x > 1);
	}

	[Fact]
	public void CreditsRiseAndWrapToTheBottomMarker() {
		Play.Load("Credits");
		var credits = Play.Find("Credits").transform;
		// After 1 s the credits sit near y = −3. After 4.2 s more they lie between −5 and −4,
		// below where they were.
		Play.Seconds(1);
		Assert.InRange(credits.position.y, -3.1f, -2.9f);
		Play.Seconds(4.2f);
		Assert.InRange(credits.position.y, -5, -4);
	}

	[Fact]
	public void TheCursorChangesOverTheButtonAndTheLevelLocksIt() {
		Play.Load("Title");
		// Aiming at (0, −2) shows the hover cursor; aiming at (0, 2) restores the start cursor.
		Play.Aim(0, -2);
		Play.Frames(1);
		Assert.Equal("cursorHover", Cursor.current.name);
		Play.Aim(0, 2);
		Play.Frames(1);
		Assert.Equal("cursorStart", Cursor.current.name);
		Play.Load("Level_1");
		Assert.True(Screen.lockCursor);
	}

	[Fact]
	public void QuitInTheCreditsEndsTheProgram() {
		var output = new StringWriter();
		var stdout = Console.Out;
		Console.SetIn(new StringReader("3\nPause.QuitApplication\n5\n"));
		Console.SetOut(output);
		// The output must reach frame 4 but not frame 9, and Application.hasQuit must be set.
		Program.Main(new[] { "Credits", "Credits" });
		Console.SetOut(stdout);
		Assert.True(Application.hasQuit);
		Assert.Contains("frame 4 ", output.ToString());
		Assert.DoesNotContain("frame 9 ", output.ToString());
	}
}
