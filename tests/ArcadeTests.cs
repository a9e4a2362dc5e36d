/*
 * Plays the arcade, end and random scenes through the Player helpers, each test starting from a
 * fresh engine. The arcade test aims the orbit camera at each trigger in turn and waits for the
 * manager's count to fall. It then checks that a new board replaced the old one, that the single
 * manager kept its score and settings, and that the end scene shows and saves the score. The end
 * and random tests instead seed saved scores or zero the count directly.
 */
using System;
using UnityEngine;
using Xunit;

public class ArcadeTests {
	[Fact]
	public void ClearingABoardScoresAndAddsTimeThenTheEndShowsTheScore () {
		Player.Start("Menu");
		Engine.Touch(new Vector2(100, 100), new Vector2(200, 100), new Vector2(300, 100));
		Engine.Lift();
		Assert.Equal("Arcade", Application.loadedLevelName);
		Manager manager = Player.Manager;
		GameObject board = GameObject.Find("Generator");
		Engine.Wait(1.1f);
		float percentconstant = manager.percentconstant;
		float pitch = 0;
		float yaw = 0;
		foreach (Trigger trigger in Engine.Scripts<Trigger>()) {
			Vector3 p = trigger.transform.position;
			// The arcsine of height over 20 gives the pitch that points at the trigger, taken as
			// lying 20 units from the camera.
			float toPitch = (float) (Math.Asin(p.y / 20) * 180 / Math.PI);
			float toYaw = (float) (Math.Atan2(-p.x, -p.z) * 180 / Math.PI);
			// Wraps the yaw change into -180 to 180 so the camera turns the short way; from yaw
			// -170 to 170 the difference 340 gives (340 + 540) % 360 - 180 = -20.
			float turn = ((toYaw - yaw) % 360 + 540) % 360 - 180;
			Player.Turn(toPitch - pitch, turn);
			pitch = toPitch;
			yaw += turn;
			int count = manager.count;
			Assert.True(Player.Until(() => manager.count < count));
		}
		Assert.True(Player.Until(() => GameObject.Find("Generator") != board));
		Engine.Frame();
		Assert.InRange(manager.score, 10, 99);
		Assert.Equal(3, manager.addtime);
		Assert.Equal(percentconstant, manager.percentconstant);
		Assert.Same(manager, Engine.Scripts<Manager>()[0]);
		Assert.Single(Engine.Scripts<Manager>());
		Assert.True(Player.Until(() => Application.loadedLevelName == "ArcadeEND", 40));
		Engine.Wait(0.1f);
		Assert.Equal("Score: " + manager.score + "\n - \nHigh Score: " + manager.score, Player.Get<TextMesh>("End Score").text);
		Assert.Equal(manager.score, PlayerPrefs.GetInt("HighScore"));
		Player.NoExceptions();
	}

	[Fact]
	public void ALowerScoreKeepsTheHighScoreAndATouchGoesBackToTheMenu () {
		Player.Start("Menu");
		PlayerPrefs.SetInt("HighScore", 500);
		PlayerPrefs.SetInt("LastScore", 20);
		Engine.Load("ArcadeEND");
		Engine.Frame();
		Assert.Equal("Score: 20\n - \nHigh Score: 500", Player.Get<TextMesh>("End Score").text);
		Assert.Equal(500, PlayerPrefs.GetInt("HighScore"));
		Player.Tap(568, 320);
		Engine.Wait(0.8f);
		Assert.Equal("Menu (iPad)", Application.loadedLevelName);
	}

	[Fact]
	public void ThreeFingersOnTheOptionsOpenARandomPuzzleThatIsMadeAgainOnceCleared () {
		Player.Start("Options");
		Engine.Touch(new Vector2(100, 100), new Vector2(200, 100), new Vector2(300, 100));
		Engine.Lift();
		Assert.Equal("Random", Application.loadedLevelName);
		GameObject board = GameObject.Find("Generator");
		Assert.Single(Engine.Scripts<Trigger>());
		Player.Manager.count = 0;
		Assert.True(Player.Until(() => GameObject.Find("Generator") != board, 2));
		Engine.Frame();
		Assert.Single(Engine.Scripts<Trigger>());
	}
}
