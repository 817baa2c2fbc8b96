/*
 * Plays the level scene for each game mode (classic, practice, target, goal) and league through
 * the stub engine. Meet brings a named scene object or a prefab clone into play, while NextBall,
 * RunUntilFired and RunUntilGoOver step the frames. The assertions read the static fields of
 * mainControl, ballSpawningAndColliding, defenderSpawn and startGameSpawnBall, and these fields
 * outlive a scene, so a test that sets one before building calls ResetStatics first. Tagged counts
 * live scene objects by tag, and Parts.TextureName reads a model's texture at an index.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	[Fact]
	public void TheRoundStartsAndTheBallIsFiredAfterTheReadyDelay()
	{
		LevelScene s = LevelScene.Build("classic", "one");
		// Twenty frames are 0.4 s, by which time the round is playing but the ball is not yet
		// fired; it is fired only after 0.5 s, moving towards +z.
		Engine.RunFrames(20);
		Assert.Equal("playing", mainControl.gameState);
		Assert.False(mainControl.ballHasBeenFiredAtPlayer);
		s.RunUntilFired();
		Assert.True(Time.time > 0.5f);
		Assert.True(s.ball.rigidbody.velocity.z > 0f);
		// Sixty more frames add 1.2 s, so the whole-second counter reads 1 and the camera has
		// settled at (0, 2, 2).
		Engine.RunFrames(60);
		Assert.Equal(1, mainControl.secondsElapsedSinceRoundStart);
		Assert.True(Vector3.Distance(s.camera.transform.position, new Vector3(0f, 2f, 2f)) < 0.01f);
	}

	[Fact]
	public void AfterAGoTheNextBallIsReadiedAndFired()
	{
		LevelScene s = Level("classic");
		GameObject defender = GameObject.FindWithTag("defender");
		s.Meet(LevelScene.Find("GoalBottom_"));
		Assert.True(s.feedback.renderer.enabled);
		NextBall(s);
		Assert.True(mainControl.ballHasBeenFiredAtPlayer);
		Assert.False(mainControl.goalScored);
		Assert.False(s.feedback.renderer.enabled);
		// The defender found before the goal is gone after the next ball, yet one is tagged again,
		// so each ball brings a fresh defender.
		Assert.False(defender);
		Assert.Equal(1, Tagged("defender"));
	}

	[Fact]
	public void GoalsInClassicPayTheThreeFiveAndTenGoalStreakBonuses()
	{
		LevelScene s = Level("classic");
		for (int i = 0; i < 10; i++)
		{
			s.Meet(LevelScene.Find("GoalBottom_"));
			NextBall(s);
			// After three goals, 3 × 1000 plus the 5000 bonus for a three-goal streak.
			if (i == 2) Assert.Equal(3 * 1000 + 5000, mainControl.myScore);
		}
		Assert.Equal(10, mainControl.amountOfGoalsScoredThisGame);
		// Tracing the streak counters over the ten goals gives 5000 at goal 3, then 10000 at goal
		// 5, which also resets the three-goal counter so the next 5000 comes at goal 8, and 15000
		// at goal 10; the sum of 35000 shows that goal 10 pays only the top bonus.
		Assert.Equal(10 * 1000 + 5000 + 10000 + 5000 + 15000, mainControl.myScore);
	}

	[Fact]
	public void GoalZonesPayTheirPointsAndShowAHeaderOrAVolley()
	{
		LevelScene s = Level("practice");
		int score = 0;
		foreach ((string zone, int points, bool header) in new[] { ("GoalBottom_", 1000, false), ("GoalTop_", 2000, true), ("GoalMiddle_", 500, false) })
		{
			// goalScored is cleared by hand, because once it is set a zone pays nothing, as the
			// final GoalTop_ hit shows by leaving the score unchanged; ballStartsHigh picks the
			// header notification over the volley.
			mainControl.goalScored = false;
			mainControl.ballStartsHigh = header;
			s.Meet(LevelScene.Find(zone));
			score += points;
			Assert.Equal(score, mainControl.myScore);
			Assert.StartsWith(header ? "notification_header" : "notification_volley", Parts.TextureName(s.feedback, 0));
		}
		s.Meet(LevelScene.Find("GoalTop_"));
		Assert.Equal(score, mainControl.myScore);
		Assert.Equal(3, mainControl.amountOfGoalsScoredThisGame);
		// Practice pays no streak bonus: the score is just 1000 + 2000 + 500 = 3500, and
		// scoreCount_1 is back at 0.
		Assert.Equal(0, mainControl.scoreCount_1);
	}

	[Fact]
	public void EachStreakBonusResetsItsOwnCountersAndThoseBelow()
	{
		LevelScene s = Level("classic");
		// The helper seeds the three streak counters and zeroes the score, so each GoalMiddle_ hit
		// shows its 500 plus any bonus on its own.
		void Goal(int count1, int count2, int count3)
		{
			mainControl.goalScored = false;
			mainControl.scoreCount_1 = count1;
			mainControl.scoreCount_2 = count2;
			mainControl.scoreCount_3 = count3;
			mainControl.myScore = 0;
			s.Meet(LevelScene.Find("GoalMiddle_"));
		}
		// From (2, 2, 2) the first counter reaches 3, which pays 500 + 5000 and resets only that
		// counter while the others rise to 3.
		Goal(2, 2, 2);
		Assert.Equal((5500, 0, 3, 3), (mainControl.myScore, mainControl.scoreCount_1, mainControl.scoreCount_2, mainControl.scoreCount_3));
		Assert.Equal("notification_volley_21", Parts.TextureName(s.feedback, 0));
		// From (0, 4, 4) the second counter reaches 5, which pays 500 + 10000 and resets the first
		// two counters.
		Goal(0, 4, 4);
		Assert.Equal((10500, 0, 0, 5), (mainControl.myScore, mainControl.scoreCount_1, mainControl.scoreCount_2, mainControl.scoreCount_3));
		// From (0, 0, 9) the third counter reaches 10, which pays 500 + 15000 and resets all three
		// counters.
		Goal(0, 0, 9);
		Assert.Equal((15500, 0, 0, 0), (mainControl.myScore, mainControl.scoreCount_1, mainControl.scoreCount_2, mainControl.scoreCount_3));
		// With no streak, the goal pays 500 and every counter goes to 1.
		Goal(0, 0, 0);
		Assert.Equal((500, 1, 1, 1), (mainControl.myScore, mainControl.scoreCount_1, mainControl.scoreCount_2, mainControl.scoreCount_3));
	}

	[Fact]
	public void TargetModeScoresTargetsTakesLivesForMissesAndEnds()
	{
		LevelScene s = Level("target");
		Assert.Equal(3, ballSpawningAndColliding.livesLeftInTarget);
		s.Meet(LevelScene.Find("target"));
		Assert.True(mainControl.myScore > 0);
		// A hit target spares the life for the next ball; each later ball that hits nothing costs
		// one life, so three leave 0 and end the game, and a further ball takes none below 0.
		NextBall(s);
		Assert.Equal(3, ballSpawningAndColliding.livesLeftInTarget);
		for (int i = 0; i < 3; i++) NextBall(s);
		Assert.Equal(0, ballSpawningAndColliding.livesLeftInTarget);
		Assert.Equal("endGame", mainControl.gameState);
		Assert.Equal("dethTexture", Parts.TextureName(s.lifeIcons[0], 0));
		NextBall(s);
		Assert.Equal(0, ballSpawningAndColliding.livesLeftInTarget);
	}

	[Fact]
	public void TargetsPayByValueAndAGoalAfterThemCountsInTargetMode()
	{
		LevelScene s = Level("target");
		// Each value of target is instantiated and met in turn: low pays 1000, mid 5000 and hi
		// 10000.
		foreach ((GameObject prefab, int points) in new[] { (s.spawner.targetPrefabLow, 1000), (s.spawner.targetPrefabMid, 5000), (s.spawner.targetPrefabHi, 10000) })
		{
			mainControl.myScore = 0;
			GameObject target = (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
			s.Meet(target);
			// The stub takes objects out only at the end of a frame, so this frame lets the
			// target's Destroy come due.
			Engine.RunFrame();
			Assert.Equal(points, mainControl.myScore);
			Assert.False(target);
		}
		s.Meet(LevelScene.Find("GoalTop_"));
		// The score was zeroed before the hi target, so 12000 is its 10000 plus 2000 for the
		// GoalTop_ goal, which counts as a goal after the targets.
		Assert.Equal(12000, mainControl.myScore);
		Assert.Equal(1, mainControl.amountOfGoalsScoredThisGame);
	}

	[Fact]
	public void ALifeIconAddsALifeUpToFive()
	{
		LevelScene s = Level("target");
		// From 4 lives or from 5, a life icon leaves 5, so lives stop at five, and it also marks
		// the go as having hit a target.
		foreach (int lives in new[] { 4, 5 })
		{
			ballSpawningAndColliding.livesLeftInTarget = lives;
			s.Meet((GameObject)Object.Instantiate(s.spawner.lifePrefab, Vector3.zero, Quaternion.identity));
			Assert.Equal(5, ballSpawningAndColliding.livesLeftInTarget);
			Assert.True(ballSpawningAndColliding.targetHitThisGo);
		}
		Assert.All(s.lifeIcons, icon => Assert.Equal("lifeTexture", Parts.TextureName(icon, 0)));
	}

	[Fact]
	public void ClocksMoveTheRoundClockInGoalModeOnly()
	{
		LevelScene s = Level("goal");
		// In goal mode a small clock moves timeAtWhichRoundStarted on by 5 s and a big one by 10
		// s.
		foreach ((GameObject prefab, int seconds) in new[] { (s.spawner.clockSmallPrefab, 5), (s.spawner.clockBigPrefab, 10) })
		{
			float start = mainControl.timeAtWhichRoundStarted;
			s.Meet((GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity));
			Engine.RunFrame();
			Assert.Equal(start + seconds, mainControl.timeAtWhichRoundStarted);
		}
		s = Level("classic");
		// In classic the clock clone is not destroyed and the time change stays 0.
		GameObject clock = (GameObject)Object.Instantiate(s.spawner.clockBigPrefab, Vector3.zero, Quaternion.identity);
		s.Meet(clock);
		Engine.RunFrame();
		Assert.True(clock);
		Assert.Equal(0, startGameSpawnBall.amountToChangeTimeBy);
	}

	[Fact]
	public void AWideShotInPracticeShowsItsGuideAfterTheMissUntilTheNextBall()
	{
		LevelScene s = Level("practice");
		s.Meet(LevelScene.Find("colliderWideLeft"));
		// A wide miss plays the crowd boo on the ball, but the guide waits until the go is over,
		// shows the left texture, and is hidden again with guideType 0 once the next ball is
		// fired.
		Assert.Equal("crowdBooAudioClip", s.ball.GetComponent<AudioSource>().played.Last().name);
		Assert.False(s.guide.renderer.enabled);
		s.RunUntilGoOver();
		Assert.True(s.guide.renderer.enabled);
		Assert.Equal("notification_guide_left", Parts.TextureName(s.guide, 0));
		s.RunUntilFired();
		Assert.False(s.guide.renderer.enabled);
		Assert.Equal(0, ballSpawningAndColliding.guideType);
	}

	[Fact]
	public void TheGuideSideFollowsTheWideColliderNameInPracticeBeforeAGoal()
	{
		LevelScene s = Level("practice");
		// The side comes from the collider's name: East gives 1, while West and Right give 2.
		foreach ((string name, int side) in new[] { ("colliderWideEast", 1), ("colliderWideWest", 2), ("colliderWideRight", 2) })
		{
			s.Meet(Parts.Solid(name, 0f, 0f, 0f, 1f, 1f, 1f));
			Assert.Equal(side, ballSpawningAndColliding.guideType);
		}
		ballSpawningAndColliding.guideType = 0;
		mainControl.gameMode = "classic";
		// Outside practice, or after a goal, a wide hit sets no guide.
		s.Meet(LevelScene.Find("colliderWideLeft"));
		Assert.Equal(0, ballSpawningAndColliding.guideType);
		mainControl.gameMode = "practice";
		mainControl.goalScored = true;
		s.Meet(LevelScene.Find("colliderWideLeft"));
		Assert.Equal(0, ballSpawningAndColliding.guideType);
	}

	[Fact]
	public void PostsAndTheKeeperPayReboundsAndTheNetPlaysItsClip()
	{
		LevelScene s = Level("classic");
		s.Meet(LevelScene.Find("post_right"));
		s.Meet(LevelScene.Find("Spine"));
		Assert.Equal(mainControl.pointForPost + mainControl.pointForGoalieRebound, mainControl.myScore);
		s.Meet(LevelScene.Find("OfNetRight"));
		Assert.Equal("rightHit", s.net.animation.playing);
		// The net's right side plays "rightHit" with "idle" queued after it.
		Assert.Equal(new[] { "idle" }, s.net.animation.queued);
	}

	[Fact]
	public void ReboundsPayNothingAfterAGoalOrInTargetMode()
	{
		LevelScene s = Level("classic");
		s.Meet(LevelScene.Find("GoalBottom_"));
		s.Meet(LevelScene.Find("post_left"));
		s.Meet(LevelScene.Find("Spine"));
		// After a goal only the goal's 1000 counts, and in target mode the rebounds pay 0.
		Assert.Equal(1000, mainControl.myScore);
		s = Level("target");
		s.Meet(LevelScene.Find("post_left"));
		s.Meet(LevelScene.Find("Spine"));
		Assert.Equal(0, mainControl.myScore);
	}

	[Fact]
	public void AStalledBallIsPutBackOnItsPathAndATunnellingBallIsStoppedAtTheNet()
	{
		LevelScene s = Level("classic");
		s.ball.rigidbody.velocity = Vector3.zero;
		s.ball.transform.position = new Vector3(0f, 1f, -10f);
		Engine.RunFrames(30);
		// With no velocity, the ball left at z = -10 is carried over 30 frames to exactly z =
		// -17.2.
		Assert.Equal(-17.2f, s.ball.transform.position.z);
		s.ball.transform.position = new Vector3(0f, 1.2f, -18.5f);
		Engine.RunFrame();
		s.ball.transform.position = new Vector3(0f, 1.2f, -20.5f);
		Engine.RunFrame();
		// A jump from z = -18.5 to -20.5 between frames leaves the ball between -18.9 and -18.7,
		// so a ball passing through the net is brought back.
		Assert.InRange(s.ball.transform.position.z, -18.9f, -18.7f);
	}

	[Fact]
	public void ClassicModeSpawnsTheLeaguesDefendersWithShadows()
	{
		Level("classic", "one");
		// League one gives one defender with a shadow and no wall, league three adds one wall, and
		// defender1 plays "defenderIdle2".
		Assert.Equal((1, 1, 0), (Tagged("defender"), Tagged("spawnedShadow"), Tagged("wallOfMen")));
		Level("classic", "three");
		Assert.Equal((1, 1, 1), (Tagged("defender"), Tagged("spawnedShadow"), Tagged("wallOfMen")));
		Assert.Equal("defenderIdle2", GameObject.Find("defender1").animation.playing);
	}

	[Fact]
	public void DefenderCountsFollowLeagueAndLevelAndWallsComeInLeaguesThreeAndFour()
	{
		// Each row holds league, level, defenders and walls: league two at level 1 gives 2 and 0,
		// league one at level 3 gives 2 and 0, league four at level 1 gives 2 and 1, and league
		// one at level 6 gives none.
		foreach ((string league, int level, int defenders, int walls) in new[] { ("two", 1, 2, 0), ("one", 3, 2, 0), ("four", 1, 2, 1), ("one", 6, 0, 0) })
		{
			ResetStatics();
			mainControl.currentLevel = level;
			LevelScene.Build("classic", league).RunUntilFired();
			Assert.Equal((defenders, walls), (Tagged("defender"), Tagged("wallOfMen")));
		}
	}

	[Fact]
	public void TargetAndGoalModesSpawnTargetsLivesWallsAndClocks()
	{
		LevelScene s = Level("target");
		// Exactly one target of any value or a life icon is out at a time, along with one shadow
		// and one wall.
		Assert.Equal(1, Tagged("targetLow") + Tagged("targetMid") + Tagged("targetHi") + Tagged("lifeUp"));
		Assert.Equal((1, 1), (Tagged("spawnedShadow"), Tagged("wallOfMen")));
		int lives = 0;
		for (int i = 0; i < 8; i++)
		{
			// Setting resetTarget asks for a fresh spawn on the next frame; over eight respawns at
			// least one life icon must appear.
			defenderSpawn.resetTarget = true;
			Engine.RunFrame();
			lives += Tagged("lifeUp");
		}
		Assert.True(lives > 0);
		s = Level("goal");
		int clocks = 0;
		for (int i = 0; i < 8; i++)
		{
			// In goal mode the respawns give clocks and never defenders or walls.
			defenderSpawn.resetGoal = true;
			Engine.RunFrame();
			clocks += Tagged("smallClock") + Tagged("bigClock");
			Assert.Equal(0, Tagged("defender") + Tagged("wallOfMen"));
		}
		Assert.True(clocks > 0);
	}

	[Fact]
	public void WithFullLivesTargetModeSpawnsTargetsNotLives()
	{
		Level("target");
		// With five lives, none of the eight respawns may be a life icon.
		ballSpawningAndColliding.livesLeftInTarget = 5;
		for (int i = 0; i < 8; i++)
		{
			defenderSpawn.resetTarget = true;
			Engine.RunFrame();
			Assert.Equal(0, Tagged("lifeUp"));
		}
	}

	[Fact]
	public void TheBallsShadowFollowsItScaledAndFadedByHeight()
	{
		LevelScene s = Level("classic");
		s.ball.rigidbody.velocity = Vector3.zero;
		s.ball.transform.position = new Vector3(1f, 0.5f, -10f);
		Engine.RunFrame();
		Transform shadow = s.ballShadow.transform;
		// The shadow keeps the ball's x and z and sits at y = 0.001.
		Assert.Equal((1f, 0.001f, -10f), (shadow.position.x, shadow.position.y, shadow.position.z));
		Assert.Equal(0.3f * 1.499f, shadow.localScale.x, 4);
		// At height 0.5 the scale factor 1.499 and the alpha 0.501 each lie 0.499 from 1, which is
		// the ball's height above the shadow.
		Assert.Equal(0.501f, s.ballShadow.renderer.material.color.a, 4);
	}

	[Fact]
	public void TheCrowdIsShown()
	{
		Level("practice");
		Assert.All(new[] { "fan1", "fan2", "fan3" }, fan => Assert.True(GameObject.Find(fan).renderer.enabled));
	}

	[Fact]
	public void TheShirtCarriesTheCustomisedNameAndNumber()
	{
		LevelScene s = Level("practice");
		// The ten letter slots centre "PLAYER" between two blanks on each side, and the number is
		// 7.
		Assert.Equal("letterSpaceTexture letterSpaceTexture letterPTexture letterLTexture letterATexture letterYTexture letterETexture letterRTexture letterSpaceTexture letterSpaceTexture",
			string.Join(" ", Enumerable.Range(0, 10).Select(i => Parts.TextureName(s.shirtName, i))));
		Assert.Equal("number7Texture", Parts.TextureName(s.shirtNumber, 0));
	}

	[Fact]
	public void ScreenTexturesFillThePlaceAndTitleTheChosenMode()
	{
		LevelScene s = Level("target");
		Rect background = s.screen.GetComponent<GUITexture>().pixelInset;
		// The background inset is centred on the 1024 × 768 screen, and x = 416 centres a 192-wide
		// texture, since (1024 − 192) / 2 = 416.
		Assert.Equal((-512f, -384f, 1024f, 768f), (background.x, background.y, background.width, background.height));
		Assert.Equal("feedback_ready", gameFeedback.thisGUITexture.texture.name);
		Rect feedback = gameFeedback.thisGUITexture.pixelInset;
		Assert.Equal((416f, 513.6f, 192f, 48f), (feedback.x, feedback.y, feedback.width, feedback.height));
		GUITexture title = s.title.GetComponent<GUITexture>();
		Assert.Equal("title_target", title.texture.name);
		Assert.Equal((416f, 667.2f), (title.pixelInset.x, title.pixelInset.y));
	}

	[Fact]
	public void MusicIsKeptAcrossScenesAndMutedInTheLevelOrWhenMuted()
	{
		LevelScene s = Level("classic");
		AudioSource music = s.music.GetComponent<AudioSource>();
		// The music is muted in the level; after LoadLevel, which in the stub keeps only objects
		// marked kept on load, the music survives, the ball is gone, and the music plays until
		// musicIsMuted is set.
		Assert.True(music.mute);
		Application.LoadLevel("mainMenu");
		Engine.RunFrame();
		Assert.True(s.music);
		Assert.False(s.ball);
		Assert.False(music.mute);
		mainControl.musicIsMuted = true;
		Engine.RunFrame();
		Assert.True(music.mute);
	}

	[Fact]
	public void SpaceLoadsTheJumpersScene()
	{
		LevelScene s = Level("classic");
		Engine.RunFrame();
		Assert.Equal("level_01", Application.loadedLevelName);
		// PressKey counts on the next RunFrame, which loads mainMenu and takes out the ball.
		Engine.PressKey("space");
		Engine.RunFrame();
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Assert.False(s.ball);
	}
}
