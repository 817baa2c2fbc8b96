using System;
using UnityEngine;

[Serializable]
public class mainControl : MonoBehaviour
{
	public GameObject ball;

	public GameObject player;

	public GameObject ballTrail;

	public float ballSpeed = 8f;

	public float volleyLift = 1f;

	public float headerLift = 3f;

	/// <summary>
	/// Seconds from the ball being fired to the end of the go.
	/// </summary>
	public float secondsPerGo = 3f;

	/// <summary>
	/// Seconds the go's feedback shows before the next ball is readied.
	/// </summary>
	public float secondsToShowFeedback = 1f;

	[NonSerialized]
	public static string gameMode;

	[NonSerialized]
	public static string gameState;

	[NonSerialized]
	public static bool goalScored;

	[NonSerialized]
	public static bool ballMustBeReset;

	[NonSerialized]
	public static bool sfxIsMuted;

	[NonSerialized]
	public static bool musicIsMuted;

	[NonSerialized]
	public static bool scoreNeedsSettled;

	[NonSerialized]
	public static bool ballStartsHigh;

	[NonSerialized]
	public static bool gameIsFrozen;

	[NonSerialized]
	public static bool ballHasBeenFiredAtPlayer;

	[NonSerialized]
	public static int myScore;

	[NonSerialized]
	public static int amountOfGoalsScoredThisGame;

	[NonSerialized]
	public static int scoreCount_1;

	[NonSerialized]
	public static int scoreCount_2;

	[NonSerialized]
	public static int scoreCount_3;

	[NonSerialized]
	public static int pointForPost = 250;

	[NonSerialized]
	public static int pointForGoalieRebound = 100;

	[NonSerialized]
	public static int currentLevel = 1;

	[NonSerialized]
	public static int secondsElapsedSinceRoundStart;

	[NonSerialized]
	public static int sideToSpawnOn;

	[NonSerialized]
	public static float timeLastNotificationShowedAt;

	[NonSerialized]
	public static float timeAtWhichRoundStarted;

	[NonSerialized]
	public static GameObject trailObject;

	private float timeBallWasFired;

	private float timeGoEnded;

	private bool goIsOver;

	/// <summary>
	/// Starts a new game in the mode carried from the mode menu. The game starts frozen, so
	/// startGameSpawnBall releases the first ball.
	/// </summary>
	public virtual void Awake()
	{
		gameMode = buttonControllerModemenu.modeToCarry;
		trailObject = ballTrail;
		myScore = 0;
		amountOfGoalsScoredThisGame = 0;
		scoreCount_1 = 0;
		scoreCount_2 = 0;
		scoreCount_3 = 0;
		goalScored = false;
		ballHasBeenFiredAtPlayer = false;
		gameIsFrozen = true;
	}

	/// <summary>
	/// Sends the ball from its spawn towards the player, higher for a header than for a volley.
	/// </summary>
	public virtual void fireBallAtPlayer()
	{
		ballHasBeenFiredAtPlayer = true;
		timeBallWasFired = Time.time;
		trailObject.renderer.enabled = true;
		Vector3 ballVelocity = (player.transform.position - ball.transform.position).normalized * ballSpeed;
		if (ballStartsHigh)
		{
			ballVelocity.y += headerLift;
		}
		else
		{
			ballVelocity.y += volleyLift;
		}
		ball.rigidbody.velocity = ballVelocity;
	}

	/// <summary>
	/// Ends the go secondsPerGo after the ball was fired: no goal is a miss, and in target mode no
	/// target hit costs a life. Once the feedback has shown, the next ball is readied and the game
	/// frozen, so startGameSpawnBall releases it. Nothing happens once the game has ended.
	/// </summary>
	public virtual void Update()
	{
		if (gameState == "endGame")
		{
			return;
		}
		if (ballHasBeenFiredAtPlayer && Time.time - timeBallWasFired > secondsPerGo)
		{
			ballHasBeenFiredAtPlayer = false;
			goIsOver = true;
			timeGoEnded = Time.time;
			if (!goalScored)
			{
				ballSpawningAndColliding.hasMissed = true;
			}
			if (gameMode == "target" && !ballSpawningAndColliding.targetHitThisGo)
			{
				ballSpawningAndColliding.livesLeftInTarget--;
				((ballSpawningAndColliding)ball.GetComponent(typeof(ballSpawningAndColliding))).updateLifeCounter();
			}
		}
		if (goIsOver && Time.time - timeGoEnded > secondsToShowFeedback)
		{
			goIsOver = false;
			ballSpawningAndColliding.targetHitThisGo = false;
			goalScored = false;
			ballSpawningAndColliding.ballResetting = true;
			if (gameMode == "classic")
			{
				defenderSpawn.resetClassic = true;
			}
			if (gameMode == "target")
			{
				defenderSpawn.resetTarget = true;
			}
			if (gameMode == "goal")
			{
				defenderSpawn.resetGoal = true;
			}
			sideToSpawnOn = UnityEngine.Random.Range(0, 2);
			gameIsFrozen = true;
		}
	}
}
