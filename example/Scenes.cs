// The scenes of the build, made in code from the project's scripts with the field values that a
// scene file would give them. The art is blank: plain materials with a name and colour, blank clips.
// The GUI camera shows 320 world units from bottom to top, half a unit a pixel, centred on 0, 0.
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// A colour's index sets its row in Puzzle (index times 2). It also picks the colour of each
	/// resource (n % 4) and of each level trigger.
	/// </summary>
	public static readonly string[] Colors = { "Red", "Green", "Blue", "Purple" };
	// The pitch and yaw on the camera's orbit from which each trigger of a level is seen.
	public static readonly float[,] Views = { { 24, 90 }, { 24, -90 }, { 60, 180 } };
	/// <summary>
	/// The GUI camera of the scene being built, set by Core or Levels. Button, Orbit and Menu read
	/// it, so one of those two must run first.
	/// </summary>
	static Camera gui;
	/// <summary>
	/// The Center that Core makes; Orbit targets it and level puzzles pass it as the trigger
	/// centre.
	/// </summary>
	static Transform center;
	/// <summary>
	/// The main camera that Orbit makes. Extras reads it for the badge, so Orbit must run before
	/// Extras.
	/// </summary>
	static GameObject eye;

	/// <summary>
	/// The order of these calls is the build order, so index 0 is "Menu", 2 is "Levels" and 6 is
	/// "Level 1"; loads by number depend on it.
	/// </summary>
	public static void Register () {
		Engine.AddScene("Menu", () => Menu(true));
		Engine.AddScene("Menu (iPad)", () => Menu(false));
		Engine.AddScene("Levels", () => Levels(true));
		Engine.AddScene("Levels(4G)", () => Levels(false));
		Engine.AddScene("Options", Options);
		Engine.AddScene("Arcade", Arcade);
		Engine.AddScene("Level 1", () => Level(1));
		Engine.AddScene("Level 2", () => Level(2));
		Engine.AddScene("Level 3", () => Level(3));
		Engine.AddScene("Random", RandomPuzzle);
		Engine.AddScene("ArcadeEND", ArcadeEnd);
		Engine.Resource("snap", new AudioClip { name = "snap", length = 0.5f });
		// Builds resources "1" to "14" when Register runs, before any scene exists. For example, n
		// = 1 gives a Green puzzle at yaw 25 and n = 4 a Red one at yaw 100. Engine.Resource marks
		// each as a template that scene loads keep.
		for (int n = 1; n <= 14; n++) {
			Engine.Resource("" + n, Puzzle(Colors[n % 4], 24, n * 25, null));
		}
	}

	static GameObject Make (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		if (parent) {
			g.transform.parent = parent.transform;
		}
		return g;
	}

	static Material Paint (string name, float r = 1, float g = 1, float b = 1, float a = 1) {
		// Colour channels and alpha run from 0 to 1; the defaults give opaque white.
		return new Material { name = name, color = new Color(r, g, b, a) };
	}

	static GameObject Look (GameObject g, float a = 1) {
		// Gives the object a Renderer with a white material named after it; a sets the alpha.
		g.AddComponent<Renderer>().material = Paint(g.name, 1, 1, 1, a);
		return g;
	}

	static T Hud<T> (string name, float x, float y) where T : Component {
		GameObject g = Make(name, x, y);
		// The object carries a TextMesh for its script to write into; Program.Show prints that
		// text.
		g.AddComponent<TextMesh>();
		return g.AddComponent<T>();
	}

	// A touch button on the GUI camera, white, and yellow while pressed.
	static T Button<T> (string name, float x, float y, float radius = 30) where T : Component {
		// The fields standard, over, cam and radius are set by name at run time, so a T that lacks
		// any of them throws while the scene is built. cam takes gui, so Core or Levels must run
		// first.
		dynamic button = Look(Make(name, x, y)).AddComponent<T>();
		button.standard = button.renderer.material;
		button.over = Paint(name + " (pressed)", 1, 1, 0);
		button.cam = gui;
		button.radius = radius;
		return (T) button;
	}

	static GameObject Prefab (GameObject g) {
		// Returns the same object, so a template can be made and assigned in one expression.
		Engine.Prefab(g);
		return g;
	}

	// The pieces that every scene with a Manager shares.
	static Manager Core (int count) {
		// Also sets the center and gui statics that the later helpers read, so every scene but
		// Levels calls this first.
		Manager manager = Make("Manager").AddComponent<Manager>();
		manager.count = count;
		center = Make("Center").transform;
		center.gameObject.AddComponent<CenterAlign>();
		gui = Make("GUI Cam").AddComponent<Camera>();
		// 160 is half the screen height in world units, which gives 0.5 units a pixel under the
		// stub camera.
		gui.orthographicSize = 160;
		return manager;
	}

	// The camera that orbits Center, 20 units away, looking along +z at first.
	static void Orbit () {
		eye = Make("Main Camera", 0, 0, -20);
		eye.AddComponent<Camera>();
		TouchOrbit orbit = eye.AddComponent<TouchOrbit>();
		// Targets the current Center, so Core must already have run for this scene.
		orbit.target = center;
		orbit.pinchSpeed = 1;
		eye.AddComponent<CameraEnd>();
		// The light is made a child of the camera.
		Make("Point light", 0, 0, -20, eye).AddComponent<Light>();
		eye.AddComponent<TurnDistance>().cam = gui;
	}

	// A group of lines that join when seen from (pitch, yaw) on the orbit, where its Trigger sits.
	static GameObject Puzzle (string color, float pitch, float yaw, Transform middle) {
		GameObject group = Make(color);
		// Red gives row 0, Green 2, Blue 4 and Purple 6; a name that is not in Colors gives index
		// -1 and row -2.
		float row = System.Array.IndexOf(Colors, color) * 2;
		Line line = Look(Make("Line", 1, row + 3, 2, group)).AddComponent<Line>();
		line.anchor1 = Make("Anchor A", -2, row, 0, group).transform;
		line.anchor2 = Make("Anchor B", 2, row, 0, group).transform;
		// Rotates the camera's start offset (0, 0, -20) by pitch then yaw. Pitch 24 and yaw 90
		// give about (-18.27, 8.13, 0.00), still 20 units from the origin.
		Vector3 view = Quaternion.Euler(pitch, yaw, 0) * new Vector3(0, 0, -20);
		Trigger trigger = Make("Trigger", view.x, view.y, view.z, group).AddComponent<Trigger>();
		trigger.radius = 3;
		trigger.id = "go";
		// In levels and the arcade this is the shared Center; for the resources, with no middle,
		// it is the group itself.
		trigger.center = middle ? middle : group.transform;
		trigger.target = group;
		return group;
	}

	// The group's other pieces: a second line, dots, sparks and a badge that faces the camera.
	static void Extras (GameObject group) {
		// Each piece is made a child of the group.
		RandomLine second = Look(Make("Random Line", 0, -3, 1, group)).AddComponent<RandomLine>();
		second.anchor1 = Make("Anchor C", -3, -3, 0, group).transform;
		second.anchor2 = Make("Anchor D", 3, -3, 0, group).transform;
		GameObject dot = Look(Make("Dot", 0, 0, 0, group));
		dot.AddComponent<DotScaler>();
		dot.AddComponent<DotHide>();
		dot.AddComponent<DotScatter>();
		dot.AddComponent<DotLayerReset>();
		dot.AddComponent<TriggerResult>();
		// The Spark is a template, so it takes no part in frames; DotDisplay holds it as its
		// source.
		Make("Sparks", 0, 0, 0, group).AddComponent<DotDisplay>().source = Prefab(Look(Make("Spark")));
		LineSpawn joint = Make("Joint", 0, 0, 0, group).AddComponent<LineSpawn>();
		joint.target1 = second.anchor1;
		joint.target2 = second.anchor2;
		// Reads eye, which Orbit sets.
		Make("Badge", 0, 0, 0, group).AddComponent<Lock>().target = eye.transform;
	}

	// Pieces that grow in and out with the manager's state.
	static void Scenery () {
		Look(Make("End Menu", 0, 20)).AddComponent<ButtonMenu>().speed = 10;
		Make("End Panel", 0, -20).AddComponent<ButtonTrans>().speed = 10;
		Make("Title", 0, 120).AddComponent<Transition>().speed = 10;
		Look(Make("Fade In")).AddComponent<FadeTransition>().speed = 0.05f;
		FadeTransition fade = Look(Make("Fade Out")).AddComponent<FadeTransition>();
		fade.speed = 0.05f;
		fade.inverse = true;
		Make("Platform", 0, -150).AddComponent<ElevatorPlatform>().speed = 5;
		Make("Wiggle").AddComponent<WiggleLines>();
		Make("Target", 0, -10);
	}

	static void Menu (bool adapt) {
		// Core(0) sets the manager's count to 0 and sets gui for the buttons below.
		Core(0);
		// Only "Menu" gets MenuAdapt; "Menu (iPad)" is built without it.
		if (adapt) {
			Make("Menu Adapt").AddComponent<MenuAdapt>();
		}
		Button<ButtonStandard>("Play", 0, 0, 40).nextlevel = "Levels";
		Button<OptionsButton>("Options", 0, -90);
		Make("Arcade Button").AddComponent<ArcadeButton>();
		Scenery();
		GameObject cube = Look(Make("Cube", -200, 0));
		cube.AddComponent<Rigidbody>();
		cube.AddComponent<TouchRotator>();
		Look(Make("Model", 200, 0)).AddComponent<TouchTurn>().view = gui;
		Make("Sound Setter").AddComponent<SoundSetter>();
		Hud<QualityAssurence>("Quality", 250, -140);
		Make("FPS").AddComponent<FPS>();
		Make("Prefs").AddComponent<PlayerPrefsTest>().seter = 3;
		GameObject music = Make("Music");
		music.AddComponent<AudioSource>();
		MusicManager player = music.AddComponent<MusicManager>();
		player.song1 = new AudioClip { name = "song1", length = 30 };
		player.song2 = new AudioClip { name = "song2", length = 40 };
	}

	static void Levels (bool redirect) {
		// Only "Levels" gets the redirect; "Levels(4G)" is built without it.
		if (redirect) {
			Make("Redirect").AddComponent<DeviceLevelRedirect>();
		}
		// This scene does not call Core, so it makes its own GUI camera below and leaves center as
		// it was.
		LevelManager manager = Make("Manager").AddComponent<LevelManager>();
		manager.levelcalibration = 5;
		LevelScroller scroller = Make("Center", -60, 40).AddComponent<LevelScroller>();
		gui = Make("GUI Cam").AddComponent<Camera>();
		gui.orthographicSize = 160;
		manager.cam = gui;
		scroller.ammount = 3;
		scroller.seperationx = 60;
		scroller.seperationy = 60;
		scroller.min = 0;
		scroller.max = 120;
		// Tab runs after gui is set at 292, because its button reads gui.
		scroller.scroll = Tab();
		Button<MenuExitButton>("Back", -220, -120);
		Make("Unlock Debug").AddComponent<LevelUnlockDebugScript>().target = manager;
	}

	static GameObject Tab () {
		// The tab is built once and made a template at the end; the scroller holds it in scroll.
		GameObject tab = Button<LevelButton>("Tab", 0, 0, 25).gameObject;
		tab.AddComponent<LevelEntity>();
		tab.AddComponent<LevelEntityTransition>().speed = 10;
		GameObject number = Look(Make("Number", 0, 0, 0, tab));
		number.AddComponent<TextMesh>();
		number.AddComponent<SetLevelText>();
		TabColorizer colours = number.AddComponent<TabColorizer>();
		colours.one = Paint("Red", 1, 0, 0);
		colours.two = Paint("Green", 0, 1, 0);
		colours.three = Paint("Blue", 0, 0, 1);
		colours.four = Paint("Purple", 0.5f, 0, 0.5f);
		Look(Make("Ready", 0, 15, 0, tab)).AddComponent<ShowIfReady>();
		Look(Make("Star", 0, 15, 0, tab)).AddComponent<ShowIfUnlocked>();
		Look(Make("X", 0, 0, 0, tab)).AddComponent<XShow>();
		// A second LevelEntityTransition on the child Stand, set to y and scale only and much
		// slower than the tab's.
		LevelEntityTransition stand = Look(Make("Stand", 0, -20, 0, tab)).AddComponent<LevelEntityTransition>();
		stand.justy = true;
		stand.justscale = true;
		stand.speed = 0.1f;
		return Prefab(tab);
	}

	static void Options () {
		Core(0);
		EraseManager eraser = Make("Eraser").AddComponent<EraseManager>();
		AudioButton on = Button<AudioButton>("Sound On", -80, 60);
		on.setsoundto = 1;
		AudioButton off = Button<AudioButton>("Sound Off", 80, 60);
		off.setsoundto = 0;
		// The marks come after both buttons, so that they read the setting that a tap just wrote.
		foreach (AudioButton button in new[] { on, off }) {
			Look(Make(button.name + " Mark", button.transform.position.x, 90, 0, button.gameObject)).AddComponent<SoundOnOff>();
		}
		Button<GoToEraseButton>("Erase", 0, -20).eraser = eraser;
		// Type 1 is "Question" and type 2 is "Done"; both sit at (0, 20) and share the eraser.
		for (int type = 1; type <= 2; type++) {
			EraseShow show = Look(Make(type == 1 ? "Question" : "Done", 0, 20)).AddComponent<EraseShow>();
			show.eraser = eraser;
			show.type = type;
		}
		GameObject erased = Make("Erased", 0, -50);
		Look(Make("Erased Mark", 0, -50, 0, erased)).AddComponent<ShowOnErase>();
		EraseButton yes = Button<EraseButton>("Yes", -80, -90);
		yes.eraser = eraser;
		yes.target = erased;
		Button<CancelEraseButton>("No", 80, -90).eraser = eraser;
		Button<ButtonStandard>("Back", -220, 120).nextlevel = "Menu";
		Make("Random Loader").AddComponent<TouchLevelLoader>().level = "Random";
	}

	// Level n holds n triggers.
	static void Level (int triggers) {
		// Core sets the manager's count to the number of triggers.
		Manager manager = Core(triggers);
		manager.turngoal = 0;
		manager.waittime = 2;
		center.gameObject.AddComponent<CenterTurn>();
		Orbit();
		Make("Level Name Manager").AddComponent<LevelNameManager>();
		Hud<LevelNameDisplay>("Level Name", -200, 140);
		Hud<LevelNameDisplay>("Level Number", -250, 140).number = true;
		Hud<PercentDisplay>("Percent", 150, 140);
		Hud<PercentageDisplay>("Percentage", 150, 120);
		Make("Progress Circle", 200, 140).AddComponent<CircleSet>();
		Make("Progress Bar", 0, 150).AddComponent<LengthSet>();
		Hud<DistanceDisplay>("Turns", -200, 120);
		Hud<DistanceDisplay>("Goal", -200, 100).goal = true;
		ResultIndicator result = Look(Make("Result", 0, 60)).AddComponent<ResultIndicator>();
		result.goal = Paint("Goal", 1, 0.84f, 0);
		result.fail = Paint("Fail", 0.5f, 0.5f, 0.5f);
		result.waittime = 0.5f;
		Make("Score Star", 60, 60).AddComponent<ScoreGrowth>().waittime = 1;
		Make("Victory").AddComponent<VictorySound>().clip = new AudioClip { name = "victory", length = 2 };
		Scenery();
		Transition frame = Make("HUD Frame", 0, 140).AddComponent<Transition>();
		frame.speed = 10;
		frame.onsolved = true;
		Make("Beam", 0, -20, 5).AddComponent<ExpandScaler>().waittime = 1;
		Button<PauseButton>("Pause", 250, 140);
		Look(Make("Pause Backdrop")).AddComponent<PauseFader>();
		Make("Pause Menu", 0, -100).AddComponent<PauseTransition>().speed = 10;
		Button<TouchTargetButton>("Restart", -100, -140);
		Button<NextLevelButton>("Quit", 100, -140);
		Button<LevelCompleteButton>("Next", 150, -80);
		Button<LevelCompleteButton2>("Replay", 50, -80);
		Button<MenuButton>("Level Select", -50, -80);
		Button<MenuGUI>("Main Menu", -150, -80).nextlevel = "Menu";
		// Each trigger takes row k of Views, which has three rows, so triggers above 3 would throw
		// IndexOutOfRangeException.
		for (int k = 0; k < triggers; k++) {
			// The colour index is (triggers - 1 + k) % 4, so Level 1 is Red, Level 2 is Green then
			// Blue, and Level 3 is Blue, Purple, Red.
			GameObject group = Puzzle(Colors[(triggers - 1 + k) % 4], Views[k, 0], Views[k, 1], center);
			// Only the first group of a level gets the extra pieces.
			if (k == 0) {
				Extras(group);
			}
		}
	}

	static void Arcade () {
		// Core(1) gives the manager a count of 1. None of the six puzzles below is placed in play;
		// each is a template held by the generator, two for each of three colours.
		Manager manager = Core(1);
		manager.arcade = true;
		manager.maxtime = 30;
		manager.waittime = 1;
		Orbit();
		Generator generator = Make("Generator").AddComponent<Generator>();
		generator.red1 = Prefab(Puzzle("Red", 24, 90, center));
		generator.red2 = Prefab(Puzzle("Red", 24, -90, center));
		generator.green1 = Prefab(Puzzle("Green", 60, 0, center));
		generator.green2 = Prefab(Puzzle("Green", 60, 180, center));
		generator.blue1 = Prefab(Puzzle("Blue", 0, 180, center));
		generator.blue2 = Prefab(Puzzle("Blue", 0, 45, center));
		GameObject score = Make("Score", -200, 140);
		score.AddComponent<TextMesh>();
		score.AddComponent<ScoreDisplay>();
		Hud<Timer>("Timer", 200, 140);
		Make("Arcade Score").AddComponent<ArcadeScore>();
	}

	// One random puzzle from Resources "1" to "14", made again once cleared.
	static void RandomPuzzle () {
		// One trigger, with the orbiting camera and no HUD.
		Core(1);
		Orbit();
		Make("Generator").AddComponent<Generator2>();
	}

	static void ArcadeEnd () {
		Manager manager = Core(0);
		Hud<EndScore>("End Score", 0, 0);
		// The touch script gets the scene's manager and the scene name to load next.
		TouchAnywhere touch = Make("Touch Anywhere").AddComponent<TouchAnywhere>();
		touch.manager = manager;
		touch.next = "Menu";
	}
}
