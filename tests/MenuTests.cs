/*
 * Drives the menu, level select and options scenes by taps and drags at screen pixels, each test
 * from a fresh engine. Scene changes are awaited with Engine.Wait, as the buttons load their scene
 * after a short delay. The tests also check the device-based quality choice, the music across
 * scenes, the model and grid drags, the level tabs' layout, colours and locks, and the sound and
 * erase settings saved in PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void PlayOnTheMenuOpensTheLevelSelect () {
		Player.Start("Menu");
		Assert.Equal("Menu (iPad)", Application.loadedLevelName);
		Player.Tap(568, 320);
		Engine.Wait(0.8f);
		Assert.Equal("Levels(4G)", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(iPhoneGeneration.iPhone5, RuntimePlatform.IPhonePlayer, 6, "Menu")]
	[InlineData(iPhoneGeneration.iPhone4S, RuntimePlatform.IPhonePlayer, 5, "Menu (iPad)")]
	[InlineData(iPhoneGeneration.iPhone4, RuntimePlatform.IPhonePlayer, 2, "Menu (iPad)")]
	[InlineData(iPhoneGeneration.iPhone3GS, RuntimePlatform.IPhonePlayer, 1, "Menu (iPad)")]
	[InlineData(iPhoneGeneration.iPhone5, RuntimePlatform.Android, 2, "Menu")]
	public void TheDeviceChoosesTheQualityAndTheMenu (iPhoneGeneration generation, RuntimePlatform platform, int quality, string menu) {
		// Only an iPhone 5 on iPhone gets quality 6 and the Menu scene; older iPhones get 5, 2 or
		// 1 and the iPad menu, and Android gets 2 with the Menu scene.
		Player.Start("Options");
		iPhoneSettings.generation = generation;
		Application.platform = platform;
		Engine.Load("Menu");
		Engine.Frame();
		Assert.Equal(quality, QualitySettings.GetQualityLevel());
		Assert.Equal("" + quality, Player.Get<TextMesh>("Quality").text);
		Assert.Equal(menu, Application.loadedLevelName);
	}

	[Fact]
	public void TheMusicPlaysSongOneStepsDownThenSongTwoAcrossScenes () {
		Player.Start("Menu");
		AudioSource music = Player.Get<AudioSource>("Music");
		Engine.Frame();
		// The volume halves in steps, 0.25 by 28.3 s, 0.125 half a second later and 0 after
		// another second, and is 0.5 again 0.3 s into Options.
		Assert.Equal(0.5f, music.volume);
		Engine.Wait(28.3f);
		Assert.Equal(0.25f, music.volume);
		Engine.Wait(0.5f);
		Assert.Equal(0.125f, music.volume);
		Engine.Wait(1);
		Assert.Equal(0, music.volume);
		Engine.Load("Options");
		Engine.Wait(0.3f);
		Assert.Equal(0.5f, music.volume);
		Engine.Wait(40);
		// Each played entry pairs a clip with the time it started, giving song1, song2 and song1
		// again.
		Assert.Equal(new[] { "song1", "song2", "song1" }, music.played.ConvertAll(p => p.Key.name));
		// Each song starts only once the one before it has ended.
		Assert.InRange(music.played[1].Value - music.played[0].Value, 29.99f, 30.1f);
		Assert.InRange(music.played[2].Value - music.played[1].Value, 39.99f, 40.1f);
	}

	[Fact]
	public void ADragTurnsTheModelByHowFarTheFingerMoved () {
		Player.Start("Menu");
		Transform model = GameObject.Find("Model").transform;
		Engine.Touch(new Vector2(568, 320));
		Engine.Move(new Vector2(578, 340));
		Engine.Wait(0.1f);
		Engine.Lift();
		// A drag 20 pixels down and 10 right turns the model 20 degrees about x and 10 about y,
		// one degree per pixel.
		Assert.Equal(20, model.eulerAngles.x, 3);
		Assert.Equal(10, model.eulerAngles.y, 3);
	}

	[Fact]
	public void ATouchThatBeganOffAButtonDoesNotFireIt () {
		Player.Start("Menu");
		Engine.Touch(new Vector2(100, 100));
		Engine.Move(new Vector2(568, 320));
		Engine.Lift();
		Engine.Wait(1);
		Assert.Equal("Menu (iPad)", Application.loadedLevelName);
	}

	[Fact]
	public void TheLevelSelectShowsColouredTabsAndOpensTheTappedLevel () {
		Player.Start("Levels");
		PlayerPrefs.SetInt("Data7", 2);
		Assert.Equal("Levels(4G)", Application.loadedLevelName);
		Engine.Wait(1.1f);
		for (int n = 1; n <= 3; n++) {
			Transform tab = GameObject.Find("Tab " + n).transform;
			// Tabs sit 60 units apart at height 40: tab 1 at x -60, tab 2 at 0, tab 3 at 60,
			// coloured red, green and blue in turn.
			Assert.Equal(-120 + 60 * n, tab.position.x);
			Assert.Equal(40, tab.position.y);
			Assert.Equal("" + n, ((TextMesh) tab.FindChild("Number").GetComponent(typeof(TextMesh))).text);
			Color colour = tab.FindChild("Number").renderer.material.color;
			Assert.Equal(new[] { n == 1, n == 2, n == 3 }, new[] { colour.r == 1, colour.g == 1, colour.b == 1 });
		}
		Assert.Equal(2, Player.Get<LevelEntity>("Tab 2").points);
		// The tap at the screen's middle opens build index 7, the level 2 scene.
		Player.Tap(568, 400);
		Engine.Wait(1.1f);
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void ADragOpensNoTabAndTheGridStaysWithinItsBounds () {
		Player.Start("Levels(4G)");
		Engine.Wait(1.1f);
		Engine.Touch(new Vector2(568, 400));
		Engine.Move(new Vector2(568, 450));
		Engine.Lift();
		Engine.Wait(1.5f);
		Assert.Equal("Levels(4G)", Application.loadedLevelName);
		Transform grid = GameObject.Find("Center").transform;
		// A 50-pixel drag moves the grid to 65 and opens no tab; longer drags clamp it, at 120 for
		// a drag toward larger pixel y and at 0 for one toward smaller.
		Assert.Equal(65, grid.position.y);
		Engine.Touch(new Vector2(568, 300));
		Engine.Move(new Vector2(568, 640));
		Engine.Lift();
		Assert.Equal(120, grid.position.y);
		Engine.Touch(new Vector2(568, 600));
		Engine.Move(new Vector2(568, 0));
		Engine.Lift();
		Assert.Equal(0, grid.position.y);
	}

	[Fact]
	public void ALockedTabShowsItsMarkAndDoesNotOpen () {
		Player.Start("Levels(4G)");
		Player.Get<LevelManager>("Manager").levels = 1;
		Engine.Wait(1.1f);
		// With one level open, tab 2 shows Ready and no X and tab 3 shows X and no star; a tap 120
		// pixels right of the middle then loads nothing.
		Assert.False(GameObject.Find("Tab 2").transform.FindChild("X").renderer.enabled);
		Assert.True(GameObject.Find("Tab 2").transform.FindChild("Ready").renderer.enabled);
		Assert.True(GameObject.Find("Tab 3").transform.FindChild("X").renderer.enabled);
		Assert.False(GameObject.Find("Tab 3").transform.FindChild("Star").renderer.enabled);
		Player.Tap(688, 400);
		Engine.Wait(1.5f);
		Assert.Equal("Levels(4G)", Application.loadedLevelName);
	}

	[Fact]
	public void SoundOffIsSavedShownAndSilencesTheNextLevel () {
		Player.Start("Menu");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Player.Tap(568, 140);
		Engine.Wait(1.1f);
		Assert.Equal("Options", Application.loadedLevelName);
		Player.Tap(728, 440);
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.True(Player.Get<Renderer>("Sound Off Mark").enabled);
		Assert.False(Player.Get<Renderer>("Sound On Mark").enabled);
		Engine.Load("Level 1");
		Engine.Wait(2.1f);
		Player.Turn(24, 90);
		Assert.True(Player.Until(() => Player.Manager.end));
		Engine.Wait(1);
		Assert.Empty(Player.Part<AudioSource>("Red", "Trigger").played);
		Assert.Empty(Player.Get<AudioSource>("Victory").played);
	}

	[Fact]
	public void EraseAsksThenYesClearsTheScoresAndNoKeepsThem () {
		Player.Start("Options");
		PlayerPrefs.SetInt("Data6", 2);
		PlayerPrefs.SetInt("Levels", 7);
		EraseManager eraser = Player.Get<EraseManager>("Eraser");
		// The eraser's type is 1 while asking, 0 after No and 2 once Yes has cleared Data6 and
		// Levels.
		Player.Tap(568, 280);
		Engine.Frame();
		Assert.Equal(1, eraser.type);
		Assert.True(Player.Get<Renderer>("Question").enabled);
		Player.Tap(728, 140);
		Assert.Equal(0, eraser.type);
		Assert.Equal(2, PlayerPrefs.GetInt("Data6"));
		Player.Tap(568, 280);
		Player.Tap(408, 140);
		Engine.Frame();
		Assert.Equal(2, eraser.type);
		Assert.Equal(0, PlayerPrefs.GetInt("Data6"));
		Assert.Equal(0, PlayerPrefs.GetInt("Levels"));
		Assert.True(Player.Get<Renderer>("Done").enabled);
		Assert.True(Player.Get<Renderer>("Erased Mark").enabled);
	}

	[Fact]
	public void AutoEraseAndProgressResetterClearTheScoresOnStart () {
		Player.Start("Options");
		PlayerPrefs.SetInt("Data6", 2);
		PlayerPrefs.SetInt("Levels", 7);
		new GameObject("Auto Erase").AddComponent<AutoErase>();
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("Data6"));
		// AutoErase writes Data keys up to the level count, so they read 0 rather than being
		// absent.
		Assert.True(PlayerPrefs.HasKey("Data" + Application.levelCount));
		Assert.Equal(0, PlayerPrefs.GetInt("Levels"));
		PlayerPrefs.SetInt("Data6", 2);
		new GameObject("Resetter").AddComponent<ProgressResetter>().levels = Application.levelCount;
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("Data6"));
	}
}
