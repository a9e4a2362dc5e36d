/*
 * Plays the numbered levels by touches, each test starting a fresh engine and mostly waiting 2.1
 * seconds before Player.Turn(24, 90) swings the camera onto the first trigger. The assertions read
 * the manager's count, end, turns and points, the result material, the sounds played and the saved
 * Data6 and Levels preferences. Level 1 is build index 6 and level 2 index 7, so the Next button
 * after level 1 loads index 7.
 */
using UnityEngine;
using Xunit;

public class LevelTests {
	[Fact]
	public void PlayingLevelOneJoinsItsLineAndEndsWithAGoal () {
		Player.PlayLevelOne();
		Line line = Player.Part<Line>("Red", "Line");
		Engine.Wait(1);
		Vector3 middle = (line.anchor1.position + line.anchor2.position) / 2;
		Assert.True(Vector3.Distance(middle, line.transform.position) < 0.01f);
		Assert.Equal(0, Player.Manager.count);
		Assert.Equal("Goal", Player.Get<Renderer>("Result").material.name);
		Assert.Equal(2, Player.Manager.points);
		Assert.Single(Player.Part<AudioSource>("Red", "Trigger").played);
		Assert.Single(Player.Get<AudioSource>("Victory").played);
		Assert.False(Player.Get<TouchOrbit>("Main Camera").enabled);
		Assert.Equal(1, Player.Get<Renderer>("Fade In").material.color.a);
		Player.NoExceptions();
	}

	[Fact]
	public void ACameraThatLeavesWithinThreeQuartersOfASecondSolvesNothing () {
		Player.Start("Level 1");
		Engine.Wait(2.1f);
		Trigger trigger = Player.Part<Trigger>("Red", "Trigger");
		Player.Turn(24, 90);
		Assert.True(Player.Until(() => trigger.first));
		// Turning straight back leaves the trigger unarmed after 1.5 s, so the line stays unsolved
		// and the count stays 1.
		Player.Turn(-24, -90);
		Engine.Wait(1.5f);
		Assert.False(trigger.first);
		Assert.False(Player.Part<Line>("Red", "Line").solved);
		Assert.Equal(1, Player.Manager.count);
	}

	[Fact]
	public void NothingArmsBeforeRunOrWhilePaused () {
		Player.Start("Level 1");
		// With the wait raised to 10 s, a turn within the first 5 s arms nothing and the count
		// stays 1.
		Player.Manager.waittime = 10;
		Player.Turn(24, 90);
		Engine.Wait(5);
		Assert.Equal(1, Player.Manager.count);

		Player.Start("Level 1");
		Engine.Wait(2.1f);
		Player.Turn(24, 90);
		// A tap at the bottom middle pauses the level; the second tap there resumes it, and the
		// level can still end.
		Player.Tap(568, 600);
		Engine.Wait(5);
		Assert.True(Player.Manager.pause);
		Assert.False(Player.Part<Trigger>("Red", "Trigger").first);
		Player.Tap(568, 600);
		Assert.True(Player.Until(() => Player.Manager.end));
	}

	[Fact]
	public void OnlyUnsolvedLinesLightUpAndNotAfterTheEnd () {
		Player.Start("Level 2");
		Engine.Wait(2.1f);
		Line first = Player.Part<Line>("Green", "Line");
		Line second = Player.Part<Line>("Blue", "Line");
		Player.Turn(24, 90);
		// Layer 9 is the lit state: the unsolved green line lights while looked at and drops back
		// to layer 0 once the camera turns away, and after being solved it no longer lights.
		Assert.True(Player.Until(() => first.gameObject.layer == 9));
		Assert.True(Player.Until(() => Player.Manager.count == 1));
		Player.Turn(-24, -90);
		Assert.True(Player.Until(() => first.gameObject.layer == 0));
		Player.Turn(24, 90);
		Assert.True(Player.Until(() => Player.Part<Trigger>("Green", "Trigger").mid));
		Assert.Equal(0, first.gameObject.layer);
		Player.Turn(0, -180);
		Assert.True(Player.Until(() => second.gameObject.layer == 9));
		Assert.True(Player.Until(() => Player.Manager.end));
		Engine.Wait(1);
		// After the end the blue line has left layer 9 although the camera made no further turn.
		Assert.Equal(0, second.gameObject.layer);
	}

	[Fact]
	public void AFingerDownAtTheEndCountsATurnAndFails () {
		Player.Start("Level 1");
		Engine.Wait(2.1f);
		Player.Turn(24, 90);
		// A finger still down when the level ends counts as one turn and gives Fail with 1 point
		// instead of Goal with 2.
		Engine.Touch(new Vector2(100, 100));
		Assert.True(Player.Until(() => Player.Manager.end));
		Engine.Wait(1.5f);
		Assert.Equal(1, Player.Manager.turns);
		Assert.Equal("Fail", Player.Get<Renderer>("Result").material.name);
		Assert.Equal(1, Player.Manager.points);
	}

	[Fact]
	public void NextSavesTheScoreAndProgressAndLoadsTheNextLevel () {
		Player.PlayLevelOne();
		Engine.Wait(1);
		Player.Tap(868, 160);
		Engine.Wait(1.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("Data6"));
		Assert.Equal(6, PlayerPrefs.GetInt("Levels"));
		Assert.Equal(7, Application.loadedLevel);
	}

	[Theory]
	[InlineData(868, "Level 2")]
	[InlineData(668, "Level 1")]
	[InlineData(468, "Levels(4G)")]
	[InlineData(268, "Menu (iPad)")]
	public void EachEndButtonKeepsAHigherScoreAndGoesOn (float x, string scene) {
		Player.PlayLevelOne();
		// The seeded values are higher than level 1's 2 points, so every button keeps them; the
		// check at 0.5 s comes before the scene change seen at 1.1 s.
		PlayerPrefs.SetInt("Data6", 5);
		PlayerPrefs.SetInt("Levels", 8);
		Player.Tap(x, 160);
		Engine.Wait(0.5f);
		Assert.Equal(5, PlayerPrefs.GetInt("Data6"));
		Assert.Equal(8, PlayerPrefs.GetInt("Levels"));
		Engine.Wait(0.6f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void APressBeganBeforeTheEndOrOffTheButtonDoesNothing () {
		Player.Start("Level 1");
		Engine.Wait(2.1f);
		Player.Turn(24, 90);
		// One press begins before the end and one begins off the button and slides onto it;
		// neither saves nor leaves index 6.
		Engine.Touch(new Vector2(868, 160));
		Assert.True(Player.Until(() => Player.Manager.end));
		Engine.Lift();
		Engine.Touch(new Vector2(868, 300));
		Engine.Move(new Vector2(868, 160));
		Engine.Lift();
		Engine.Wait(1.5f);
		Assert.False(PlayerPrefs.HasKey("Data6"));
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void PauseStopsTheCameraAndRestartLoadsTheLevelAgain () {
		Player.Start("Level 1");
		Engine.Wait(2.1f);
		Manager manager = Player.Manager;
		Transform eye = GameObject.Find("Main Camera").transform;
		Player.Tap(568, 600);
		Engine.Wait(0.5f);
		Assert.True(manager.pause);
		Assert.Equal(0.5f, Player.Get<Renderer>("Pause Backdrop").material.color.a);
		Assert.True(GameObject.Find("Pause Menu").transform.localScale.x > 0);
		Player.Turn(24, 90, 568, 150);
		Assert.True(manager.pause);
		Assert.Equal(0, eye.eulerAngles.y);
		Player.Tap(568, 600);
		Assert.False(manager.pause);
		Player.Tap(568, 600);
		Player.Tap(368, 40);
		Engine.Wait(1.1f);
		Assert.Equal(6, Application.loadedLevel);
		Assert.NotSame(manager, Player.Manager);
	}
}
