// The example plays the engine's part: it builds a scene's objects with the engine stand-in (stubs/UnityEngine),
// attaches the project's own scripts with their Inspector values and blank placeholder assets, and runs the frames.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Small builders shared by the three scenes, plus readers that turn renderer and texture state
/// into the text of the printed lines.
/// </summary>
public static class Parts
{
	/// <summary>An object in the scene at that place.</summary>
	public static GameObject Obj(string name, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>An object with a renderer of that many material slots.</summary>
	public static GameObject Model(string name, int slots, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject go = Obj(name, x, y, z);
		// Each slot gets its own Material, so a texture set on one slot never shows on another;
		// zero slots give an empty array.
		go.AddComponent<Renderer>().materials = Enumerable.Range(0, slots).Select(i => new Material()).ToArray();
		return go;
	}

	/// <summary>An object with a collider box of that size.</summary>
	public static GameObject Solid(string name, float x, float y, float z, float width, float height, float depth)
	{
		GameObject go = Obj(name, x, y, z);
		// The size is the unscaled box: Collider.bounds multiplies it by the object's lossyScale
		// and centres it on the object's position.
		go.AddComponent<Collider>().size = new Vector3(width, height, depth);
		return go;
	}

	/// <summary>Gives each empty Texture and AudioClip field of a script a blank placeholder named after the field.</summary>
	public static T Assets<T>(T script) where T : Component
	{
		// Only public instance fields that are still null are filled, so a value set before the
		// call is kept; the type test is exact, so a field typed as a subclass of Texture or
		// AudioClip stays empty. Build calls this straight after AddComponent and sets the object
		// fields afterwards, which works because only Texture and AudioClip fields are touched
		// here.
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null))
		{
			if (field.FieldType == typeof(Texture)) field.SetValue(script, new Texture { name = field.Name, width = 256, height = 64 });
			if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
		}
		return script;
	}

	/// <summary>The clip playing and the clips queued after it.</summary>
	public static string Clips(Animation clips) => clips.playing + string.Concat(clips.queued.Select(q => " then " + q));

	public static string TextureName(GameObject model, int slot)
	{
		// A slot with no _MainTex texture reads "." rather than null, so the printed lines always
		// have something in that place.
		Texture texture = model.renderer.materials[slot].GetTexture("_MainTex");
		return texture == null ? "." : texture.name;
	}
}

/// <summary>The level scene, level_01.</summary>
public class LevelScene
{
	/// <summary>
	/// Kept so that Line and Program can read the scene back after frames run; lifeIcons holds the
	/// five life-counter boards in order.
	/// </summary>
	public GameObject ball, trail, ballShadow, camera, feedback, guide, net, shirtName, shirtNumber, title, screen, music;
	public GameObject[] lifeIcons;
	public ballSpawningAndColliding ballScript;
	public mainControl control;
	public defenderSpawn spawner;

	public static LevelScene Build(string mode, string league)
	{
		Engine.Reset("level_01");
		// The carried mode and league must be in place before mainControl's Awake runs, because
		// Awake copies modeToCarry into gameMode.
		buttonControllerModemenu.modeToCarry = mode;
		buttonControllerLeaguemenu.leagueToCarry = league;
		LevelScene s = new LevelScene();
		GameObject controlObject = new GameObject("mainControl");
		s.control = controlObject.AddComponent<mainControl>();
		// With the ball where it is built, at (0, 0, -15.5), and the player at (0, 1, -5),
		// fireBallAtPlayer aims along (0, 1, 10.5); scaled to ballSpeed 8 that is about (0, 0.76,
		// 7.96), and a volley's lift of 1 makes y 1.76, a header's 3 makes it 3.76.
		s.control.player = Parts.Obj("player", 0f, 1f, -5f);

		s.ball = Parts.Model("football", 1, 0f, 0f, -15.5f);
		s.ball.AddComponent<Rigidbody>();
		s.ball.AddComponent<Collider>().size = new Vector3(0.22f, 0.22f, 0.22f);
		s.ball.AddComponent<AudioSource>();
		s.trail = Parts.Model("ballTrail", 1);
		s.control.ball = s.ball;
		s.control.ballTrail = s.trail;
		s.ballShadow = Parts.Model("ballShadow", 1);
		shadowAligner aligner = s.ballShadow.AddComponent<shadowAligner>();
		aligner.objectToShadow = s.ball;
		aligner.baseScale = 0.3f;

		s.camera = Parts.Obj("Main Camera", 0f, 3f, 5f);
		startGameSpawnBall starter = Parts.Obj("gameStarter", 0f, 0f, 0f).AddComponent<startGameSpawnBall>();
		starter.mainCam = s.camera;
		starter.lookAtMe = Parts.Obj("camTarget", 0f, 1f, 0f);
		starter.regularCamPosition = Parts.Obj("regularCamPosition", 0f, 2f, 2f);
		starter.regularCamTarget = Parts.Obj("regularCamTarget", 0f, 1f, -17f);
		starter.trackBallCamPosition = Parts.Obj("trackBallCamPosition", 0f, 2f, -8f);
		// The two spawn points sit 4 apart, at x -2 and 2, at the ball's built depth of z -15.5.
		starter.rightPos = Parts.Obj("rightPos", -2f, 0.1f, -15.5f);
		starter.leftPos = Parts.Obj("leftPos", 2f, 0.1f, -15.5f);
		starter.footballMain = s.ball;
		starter.mainControlObject = controlObject;

		s.spawner = BuildSpawner();
		// The goal's back is three rows 0.8 high at z -18, together spanning heights 0 to 2.4 and
		// x -3.5 to 3.5; the posts at x -3.7 and 3.7 stand the same 2.4 high just in front, at z
		// -17.5.
		Parts.Solid("GoalBottom_", 0f, 0.4f, -18f, 7f, 0.8f, 0.5f);
		Parts.Solid("GoalMiddle_", 0f, 1.2f, -18f, 7f, 0.8f, 0.5f);
		Parts.Solid("GoalTop_", 0f, 2f, -18f, 7f, 0.8f, 0.5f);
		Parts.Solid("post_left", -3.7f, 1.2f, -17.5f, 0.2f, 2.4f, 0.2f);
		Parts.Solid("post_right", 3.7f, 1.2f, -17.5f, 0.2f, 2.4f, 0.2f);
		Parts.Solid("Spine", 0f, 1.2f, -17f, 0.5f, 0.8f, 0.3f);
		// The three net panels, 2.5 wide each, span x -3.75 to 3.75 at z -19; nothing else built
		// here is put on layer 8, which the 1 << 8 mask given to the ball script selects, so a
		// Physics.Raycast with that mask sees only these panels.
		foreach (var side in new[] { ("OfNetLeft", -2.5f), ("OfNetMiddle", 0f), ("OfNetRight", 2.5f) })
		{
			Parts.Solid(side.Item1, side.Item2, 1.2f, -19f, 2.5f, 2.4f, 0.2f).layer = 8;
		}
		// The netting has an Animation but no renderer or collider; Line reports its playing and
		// queued clips.
		s.net = Parts.Obj("goalNetting", 0f, 1.2f, -19f);
		s.net.AddComponent<Animation>();
		// Boxes 4 wide centred at x -6 and 6 cover x -8 to -4 and 4 to 8, outside the posts; not
		// being named post_, Spine or OfNet, Meet delivers them as triggers.
		Parts.Solid("colliderWideLeft", -6f, 1f, -17.5f, 4f, 2f, 1f);
		Parts.Solid("colliderWideRight", 6f, 1f, -17.5f, 4f, 2f, 1f);

		GameObject crowd = Parts.Obj("crowd", 0f, 5f, -25f);
		// The three fans start hidden, as children of the crowd object that turnTheCrowdOn is
		// handed.
		for (int i = 1; i <= 3; i++)
		{
			GameObject fan = Parts.Model("fan" + i, 1);
			fan.renderer.enabled = false;
			fan.transform.parent = crowd.transform;
		}
		Parts.Obj("crowdSwitch", 0f, 0f, 0f).AddComponent<turnTheCrowdOn>().theGodDamnCrowd = crowd;

		// Feedback and guide boards have one slot each; Line reads slot 0's texture to tell which
		// one is shown, or "none" while the renderer is off.
		s.feedback = Parts.Model("feedbackManager", 1, 0f, 3f, -17f);
		s.guide = Parts.Model("guideObject", 1, 0f, 2.5f, -17f);
		s.lifeIcons = Enumerable.Range(1, 5).Select(i => Parts.Model("lifeCounter" + i, 1)).ToArray();
		// Assets runs before the object fields below are set; it only fills still-empty Texture
		// and AudioClip fields, so those later assignments are unaffected.
		s.ballScript = Parts.Assets(s.ball.AddComponent<ballSpawningAndColliding>());
		s.ballScript.feedbackManager = s.feedback;
		s.ballScript.guidObject = s.guide;
		s.ballScript.goalNetting = s.net;
		s.ballScript.lifeCounter1 = s.lifeIcons[0];
		s.ballScript.lifeCounter2 = s.lifeIcons[1];
		s.ballScript.lifeCounter3 = s.lifeIcons[2];
		s.ballScript.lifeCounter4 = s.lifeIcons[3];
		s.ballScript.lifeCounter5 = s.lifeIcons[4];
		// mainControl removes one from livesLeftInTarget for each target-mode go with no target
		// hit, then asks this script to update the five counter boards.
		s.ballScript.livesAllowedForTarget = 3;
		s.ballScript.smallClockVal = 5;
		s.ballScript.bigClockVal = 10;
		s.ballScript.distanceToCheckBallStickyness = 0.01f;
		s.ballScript.layerMask = new LayerMask { value = 1 << 8 };

		GameObject shirt = Parts.Obj("shirtBack", 0f, 0f, 0f);
		setPlayerShirtName lettering = Parts.Assets(shirt.AddComponent<setPlayerShirtName>());
		// Name lettering has a 9-slot and a 10-slot model for up to 10 characters, number
		// lettering a 1-slot and a 2-slot model for up to 2; the scene keeps the even name model
		// and the odd number model to read back.
		lettering.maxCharactersForNameAllowed = 10;
		lettering.maxCharactersForNumberAllowed = 2;
		lettering.oddAmountOfLetters = Parts.Model("nameOdd", 9);
		lettering.evenAmountOfLetters = s.shirtName = Parts.Model("nameEven", 10);
		lettering.oddAmountOfNumbers = s.shirtNumber = Parts.Model("numberOdd", 1);
		lettering.evenAmountOfNumbers = Parts.Model("numberEven", 2);

		s.screen = Parts.Obj("background", 0f, 0f, 0f);
		s.screen.AddComponent<GUITexture>();
		s.screen.AddComponent<fullScreenThis>();
		GameObject feedbackText = Parts.Obj("feedbackText", 0f, 0f, 0f);
		feedbackText.AddComponent<GUITexture>();
		gameFeedback feedbackScript = Parts.Assets(feedbackText.AddComponent<gameFeedback>());
		feedbackScript.xPosition = 50;
		feedbackScript.yPosition = 70;
		s.title = Parts.Obj("title", 0f, 0f, 0f);
		s.title.AddComponent<GUITexture>();
		gameTitles titles = Parts.Assets(s.title.AddComponent<gameTitles>());
		titles.xPosition = 50;
		titles.yPosition = 90;

		s.music = Parts.Obj("music", 0f, 0f, 0f);
		s.music.AddComponent<AudioSource>();
		s.music.AddComponent<dontdestroyMusic>();
		Parts.Obj("sceneJumper", 0f, 0f, 0f).AddComponent<jumpToScene>().levelToLoad = "mainMenu";
		return s;
	}

	static defenderSpawn BuildSpawner()
	{
		// Builds the defender spawner with every prefab it places, the three-man wall, the spawn
		// areas and a defender count for each league and level.
		defenderSpawn spawner = Parts.Obj("defenderSpawner", 0f, 0f, 0f).AddComponent<defenderSpawn>();
		spawner.enemyPrefab = Prefab("defender", true);
		spawner.enemyPrefab.AddComponent<Animation>();
		spawner.shadowPrefab = Prefab("shadow", false);
		spawner.lifePrefab = Prefab("lifeIcon", true);
		spawner.targetPrefabLow = Prefab("target250", true);
		spawner.targetPrefabMid = Prefab("target500", true);
		spawner.targetPrefabHi = Prefab("target1000", true);
		spawner.clockSmallPrefab = Prefab("clockSilver", true);
		spawner.clockBigPrefab = Prefab("clockGold", true);
		spawner.wall3ManPrefab = Prefab("wall", false);
		// The wall prefab has no collider of its own; its three defenders, 0.5 wide at x -1, 0 and
		// 1, are solid children under it.
		for (int i = 1; i <= 3; i++)
		{
			GameObject man = Parts.Solid("defender" + i, i - 2f, 0f, 0f, 0.5f, 1.8f, 0.3f);
			man.AddComponent<Animation>();
			man.transform.parent = spawner.wall3ManPrefab.transform;
		}
		// Each area is a point whose x scale gives its width, so spawnAreaTargets spans 5 across
		// at z -17.8 and the defender and clock areas 2 each.
		spawner.spawnAreaDefenders = Area("spawnAreaDefenders", -1.5f, -12f, 2f);
		spawner.spawnAreaDefenders2 = Area("spawnAreaDefenders2", 1.5f, -12f, 2f);
		spawner.spawnAreaDefendersX = Area("spawnAreaDefendersX", -1.5f, -13f, 2f);
		spawner.spawnAreaDefendersY = Area("spawnAreaDefendersY", 1.5f, -13f, 2f);
		spawner.spawnAreaTargets = Area("spawnAreaTargets", 0f, -17.8f, 5f);
		spawner.spawnAreaBigFatClocks = Area("spawnAreaBigFatClocks", -2f, -11f, 2f);
		spawner.spawnAreaBigFatClocks2 = Area("spawnAreaBigFatClocks2", 2f, -11f, 2f);
		spawner.wallPosLeft = Parts.Obj("wallPosLeft", -1.5f, 0f, -12.5f);
		spawner.wallPosRight = Parts.Obj("wallPosRight", 1.5f, 0f, -12.5f);
		spawner.wallPosMid = Parts.Obj("wallPosMid", 0f, 0f, -12.5f);
		// Twenty counts, five levels for each of four leagues: index i sets defendersInLeague(i /
		// 5 + 1)Level(i % 5 + 1), so i = 7 sets League 2 Level 3 to 2 and i = 10 sets League 3
		// Level 1 to 1. A name missing from defenderSpawn makes GetField return null and SetValue
		// throw.
		int[] counts = { 1, 1, 2, 2, 2, 2, 2, 2, 2, 2, 1, 1, 2, 2, 2, 2, 2, 2, 2, 2 };
		for (int i = 0; i < counts.Length; i++)
		{
			typeof(defenderSpawn).GetField("defendersInLeague" + (i / 5 + 1) + "Level" + (i % 5 + 1)).SetValue(spawner, counts[i]);
		}
		return spawner;
	}

	static GameObject Prefab(string name, bool solid)
	{
		// Solid prefabs are 0.6 by 0.6 by 0.2 boxes; every prefab gets a Renderer, solid or not,
		// and the spawner is given whatever Engine.Prefab returns.
		GameObject go = solid ? Parts.Solid(name, 0f, 0f, 0f, 0.6f, 0.6f, 0.2f) : Parts.Obj(name, 0f, 0f, 0f);
		go.AddComponent<Renderer>();
		return Engine.Prefab(go);
	}

	static GameObject Area(string name, float x, float z, float size)
	{
		GameObject area = Parts.Obj(name, x, 0f, z);
		area.transform.localScale = new Vector3(size, 1f, 1f);
		return area;
	}

	/// <summary>Runs frames until the ball is fired or the game ends, at most count of them.</summary>
	public void RunUntilFired(int count = 1000)
	{
		// Runs no frame when the ball is already in flight; if neither firing nor the game's end
		// comes within count frames it returns anyway, and Program prints its line regardless.
		for (int i = 0; i < count && !mainControl.ballHasBeenFiredAtPlayer && mainControl.gameState != "endGame"; i++)
		{
			Engine.RunFrame();
		}
	}

	/// <summary>Runs frames until the go is over and its feedback shows.</summary>
	public void RunUntilGoOver(int count = 1000)
	{
		// mainControl clears ballHasBeenFiredAtPlayer once more than secondsPerGo has passed since
		// firing; if the flag was never set, this loop runs no frame and only the single frame
		// after it runs.
		for (int i = 0; i < count && mainControl.ballHasBeenFiredAtPlayer; i++)
		{
			Engine.RunFrame();
		}
		Engine.RunFrame();
	}

	/// <summary>The first scene object whose name starts with the given one, or null.</summary>
	public static GameObject Find(string name) =>
		UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().FirstOrDefault(go => go.name.StartsWith(name));

	/// <summary>Delivers what the ball meets as the engine's physics would: a trigger, or a collision with a solid.</summary>
	public void Meet(GameObject thing)
	{
		// Only names starting post_, Spine or OfNet arrive as OnCollisionEnter with a Collision
		// for the object; everything else, goal rows and wide boxes included, arrives as
		// OnTriggerEnter with the object's collider, which is null for an object built without
		// one.
		bool solid = new[] { "post_", "Spine", "OfNet" }.Any(thing.name.StartsWith);
		if (solid) ball.SendMessage("OnCollisionEnter", new Collision(thing));
		else ball.SendMessage("OnTriggerEnter", thing.collider);
	}

	public string Line()
	{
		// A hidden board reads "none"; a shown one reads its slot 0 texture name with
		// "notification_" removed, or "." when it has no texture.
		string Shown(GameObject board) => board.renderer.enabled ? Parts.TextureName(board, 0).Replace("notification_", "") : "none";
		// Every tagged object in the scene is counted per tag and untagged ones are left out; with
		// no tagged object the line reads "nothing".
		var spawned = UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>()
			.Where(go => go.tag != "Untagged").GroupBy(go => go.tag).Select(g => g.Key + " " + g.Count());
		return string.Format("mode {0} | score {1} | goals {2} | lives {3} | {4} | {5}s | notification {6} | guide {7} | net {8} | spawned {9}",
			mainControl.gameMode, mainControl.myScore, mainControl.amountOfGoalsScoredThisGame, ballSpawningAndColliding.livesLeftInTarget,
			mainControl.gameState, mainControl.secondsElapsedSinceRoundStart, Shown(feedback), Shown(guide),
			Parts.Clips(net.animation), spawned.Any() ? string.Join(", ", spawned) : "nothing");
	}
}

/// <summary>The player customisation scene.</summary>
public class CustomisationScene
{
	public GameObject camera, playerModel, container, ballModel, nameOdd, nameEven, numberOdd, numberEven;
	public GameObject[] hairs;
	public customisationMenu menu;

	public static CustomisationScene Build()
	{
		Engine.Reset("customisationMenu");
		CustomisationScene s = new CustomisationScene();
		s.camera = Parts.Obj("Main Camera", 0f, 1.5f, 6f);
		s.container = Parts.Obj("playerContainer", 0f, 0f, 0f);
		s.container.AddComponent<Animation>();
		s.playerModel = Parts.Model("playerModel", 3);
		s.playerModel.transform.parent = s.container.transform;
		// Five hair models at head height, all hidden to start, handed to the menu in order.
		s.hairs = Enumerable.Range(1, 5).Select(i => Parts.Model("hairType_0" + i, 1, 0f, 1.8f, 0f)).ToArray();
		foreach (GameObject hair in s.hairs) hair.renderer.enabled = false;
		s.ballModel = Parts.Model("football", 1, 1f, 0.1f, 1f);
		// The ball's slot starts with a ballUnpainted texture, so it reads by that name instead of
		// ".".
		s.ballModel.renderer.material.SetTexture("_MainTex", new Texture { name = "ballUnpainted" });
		s.nameOdd = Parts.Model("nameOdd", 9);
		s.nameEven = Parts.Model("nameEven", 10);
		s.numberOdd = Parts.Model("numberOdd", 1);
		s.numberEven = Parts.Model("numberEven", 2);

		s.menu = Parts.Assets(Parts.Obj("customisation", 0f, 0f, 0f).AddComponent<customisationMenu>());
		customisationMenu m = s.menu;
		m.mainCam = s.camera;
		m.lookAtMe = Parts.Obj("camTarget", 0f, 1f, 0f);
		m.playerWholeCamPosition = Parts.Obj("wholeCamPosition", 0f, 1.2f, 4f);
		m.playerWholeCamTarget = Parts.Obj("wholeCamTarget", 0f, 1f, 0f);
		m.playerFaceCamPosition = Parts.Obj("faceCamPosition", 0f, 1.7f, 1.2f);
		m.playerFaceCamTarget = Parts.Obj("faceCamTarget", 0f, 1.7f, 0f);
		m.playerBootsCamPosition = Parts.Obj("bootsCamPosition", 0f, 0.4f, 1.2f);
		m.playerBootsCamTarget = Parts.Obj("bootsCamTarget", 0f, 0.1f, 0f);
		m.playerBackCamPosition = Parts.Obj("backCamPosition", 0f, 1.4f, -2.5f);
		m.playerBackCamTarget = Parts.Obj("backCamTarget", 0f, 1.3f, 0f);
		m.playerModel = s.playerModel;
		m.playerContainer = s.container;
		m.footballMain = s.ballModel;
		m.hairType_01 = s.hairs[0];
		m.hairType_02 = s.hairs[1];
		m.hairType_03 = s.hairs[2];
		m.hairType_04 = s.hairs[3];
		m.hairType_05 = s.hairs[4];
		m.oddAmountOfLetters = s.nameOdd;
		m.evenAmountOfLetters = s.nameEven;
		m.oddAmountOfNumbers = s.numberOdd;
		m.evenAmountOfNumbers = s.numberEven;
		m.maxCharactersForNameAllowed = 10;
		m.maxCharactersForNumberAllowed = 2;
		// The level that "next" in Program loads through the menu.
		m.levelToLoad = "level_01";
		return s;
	}

	/// <summary>The camera's view position for the view being looked at.</summary>
	public GameObject ViewPosition() =>
		customisationMenu.lookingAt == "back" ? menu.playerBackCamPosition : customisationMenu.lookingAt == "face" ? menu.playerFaceCamPosition
		: customisationMenu.lookingAt == "boots" ? menu.playerBootsCamPosition : menu.playerWholeCamPosition;

	/// <summary>The slots of the shown model, by texture name.</summary>
	public static string Slots(GameObject odd, GameObject even)
	{
		// The odd model wins when both renderers are on; otherwise the even one is read, and if it
		// is off too the result is "hidden".
		GameObject shown = odd.renderer.enabled ? odd : even;
		if (!shown.renderer.enabled) return "hidden";
		// The replacements run in order: letterSpaceTexture becomes "_" before "letter" and
		// "Texture" are stripped, which would otherwise leave "Space"; so a texture named
		// letterATexture reads "A", number7Texture reads "7", and an untextured slot stays ".".
		return string.Join(" ", Enumerable.Range(0, shown.renderer.materials.Length).Select(i => Parts.TextureName(shown, i)
			.Replace("letterSpaceTexture", "_").Replace("letter", "").Replace("number", "").Replace("Texture", "")));
	}

	public string Line()
	{
		// The distance uses the same mapping as ViewPosition, so any view other than back, face or
		// boots, null included, is measured against the whole-body position; 0.00 means the camera
		// sits on that position.
		return string.Format("view {0} | camera {1:F2} from its view | clip {2} | name {3} | number {4}",
			customisationMenu.lookingAt, Vector3.Distance(camera.transform.position, ViewPosition().transform.position),
			Parts.Clips(container.animation), Slots(nameOdd, nameEven), Slots(numberOdd, numberEven));
	}
}

/// <summary>The zombie scene.</summary>
public class ZombieScene
{
	public pauseScript pause;
	public enemySpawnScript spawner;
	public bulletFiring gun;
	public GameObject bulletPrefab;

	public static ZombieScene Build()
	{
		Engine.Reset("zombies");
		ZombieScene s = new ZombieScene();
		s.pause = Parts.Obj("pauseManager", 0f, 0f, 0f).AddComponent<pauseScript>();
		// The zombie prefab is a 2 by 2 by 0.5 box with 30 health; Line looks up the child named
		// BloodSpurt on each zombie, and a zombie without it makes Line throw.
		GameObject zombie = Parts.Solid("zombie", 0f, 0f, 0f, 2f, 2f, 0.5f);
		zombie.AddComponent<moveEnemies>().zombieHealth = 30;
		GameObject blood = Parts.Obj("BloodSpurt", 0f, 0f, 0f);
		blood.AddComponent<ParticleEmitter>();
		blood.transform.parent = zombie.transform;
		Engine.Prefab(zombie);
		// bulletMovement is added to the object Engine.Prefab returns, after the call.
		s.bulletPrefab = Engine.Prefab(Parts.Obj("bullet", 0f, 0f, 0f));
		s.bulletPrefab.AddComponent<bulletMovement>();

		GameObject area = Parts.Obj("spawnArea", 0f, 0f, -10f);
		area.transform.localScale = new Vector3(1f, 1f, 8f);
		s.spawner = Parts.Obj("zombieSpawner", 0f, 0f, 0f).AddComponent<enemySpawnScript>();
		s.spawner.enemyPrefab = zombie;
		s.spawner.spawnArea = area;
		s.spawner.rateOfSpawn = 0.5f;
		s.spawner.amountOfZombiesPerWave = 3;

		GameObject player = Parts.Obj("player", 0f, 0f, 0f);
		player.AddComponent<AudioSource>();
		s.gun = Parts.Assets(player.AddComponent<bulletFiring>());
		s.gun.bulletPrefab = s.bulletPrefab;
		s.gun.bulletEmitter = Parts.Obj("bulletEmitter", 0f, 0.3f, 0f);
		// Euler(0, 180, 0) is a half turn about up, which takes forward (0, 0, 1) to (0, 0, -1),
		// toward the spawn area centred at z -10.
		s.gun.bulletEmitter.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
		return s;
	}

	/// <summary>
	/// Zombies and bullets are found by tag, so only objects tagged EnemySpawn or BulletModel are
	/// counted here.
	/// </summary>
	public static GameObject[] Zombies() => GameObject.FindGameObjectsWithTag("EnemySpawn");

	public static GameObject[] Bullets() => GameObject.FindGameObjectsWithTag("BulletModel");

	/// <summary>Fires one bullet as the player's trigger would, and runs frames until no bullet is left, at most count of them.</summary>
	public void Shoot(int count = 250)
	{
		gun.createBullet();
		// Frames stop once no bullet is left; a bullet that never goes away ends the loop only
		// after count frames, and later shots then start with it still in the scene.
		for (int i = 0; i < count && Bullets().Length > 0; i++)
		{
			Engine.RunFrame();
		}
	}

	public static string Line()
	{
		var zombies = Zombies().Select(z =>
		{
			moveEnemies enemy = z.GetComponent<moveEnemies>();
			// Each zombie reads as its health, whether its BloodSpurt child is emitting and
			// whether it has been marked as shot at.
			return string.Format("health {0} blood {1} shot {2}", enemy.zombieHealth, z.transform.Find("BloodSpurt").gameObject.particleEmitter.emit ? "on" : "off",
				enemy.getTimeZombieWasShotAt ? "yes" : "no");
		});
		return string.Format("zombies {0} [{1}] | bullets left {2}", Zombies().Length, string.Join("; ", zombies), Bullets().Length);
	}
}
