/*
 * Starts a round and, once the game is playing and frozen, spawns the ball and has mainControl
 * fire it at the player. Awake stamps the round start and ready times, sets gameState to "playing"
 * and asks for 30 frames per second. Each FixedUpdate refreshes the round clock, runs the spawn
 * check, then eases the camera toward its regular view. State is shared through mainControl's
 * static fields and the static amountToChangeTimeBy.
 */
using System;
using UnityEngine;

[Serializable]
public class startGameSpawnBall : MonoBehaviour
{
	public GameObject rightPos;

	public GameObject leftPos;

	public GameObject lookAtMe;

	public GameObject mainCam;

	public GameObject regularCamPosition;

	public GameObject regularCamTarget;

	public GameObject trackBallCamPosition;

	public GameObject footballMain;

	public int regularButtonWidth = 64;

	public int regularButtonHeight = 64;

	public int regularButtonSpace = 32;

	public bool showReadyButton;

	public float timeReadyForVolley;

	public float timeBetweenClickingReadyButtonAndAllowingControl = 0.5f;

	public GameObject mainControlObject;

	private string shouldBeLookingAt = "goal";

	[NonSerialized]
	public static int amountToChangeTimeBy;

	public virtual void Awake()
	{
		timeReadyForVolley = Time.time;
		mainControl.timeAtWhichRoundStarted = Time.time;
		mainControl.gameState = "playing";
		Application.targetFrameRate = 30;
	}

	public virtual void loadLevel(string levelToLoad)
	{
		Application.LoadLevel(levelToLoad);
	}

	public virtual void getTimeStuff()
	{
		if (mainControl.gameState != "endGame")
		{
			if (amountToChangeTimeBy == 0)
			{
				// Elapsed time is truncated to whole seconds, so 12.9 s gives 12. The clock stops
				// updating once gameState is "endGame".
				mainControl.secondsElapsedSinceRoundStart = (int)(Time.time - mainControl.timeAtWhichRoundStarted);
			}
			else
			{
				// Example: a value of 5 moves the start 5 s later, so elapsed reads 5 s less from
				// the next step; this step skips the update.
				mainControl.timeAtWhichRoundStarted += amountToChangeTimeBy;
				amountToChangeTimeBy = 0;
			}
		}
	}

	public virtual void FixedUpdate()
	{
		getTimeStuff();
		// Clearing gameIsFrozen below stops this block from running on later steps until the game
		// is frozen again.
		if (mainControl.gameState == "playing" && mainControl.gameIsFrozen && Time.time - timeReadyForVolley > timeBetweenClickingReadyButtonAndAllowingControl)
		{
			// Integer Range excludes 3, giving 0, 1 or 2, so a high start has a one-in-three
			// chance.
			int randomStart = UnityEngine.Random.Range(0, 3);
			if (randomStart == 0)
			{
				mainControl.ballStartsHigh = true;
			}
			else
			{
				mainControl.ballStartsHigh = false;
			}
			mainControl.gameIsFrozen = false;
			if (!mainControl.ballHasBeenFiredAtPlayer)
			{
				Quaternion ballRotation;
				if (mainControl.sideToSpawnOn == 0)
				{
					footballMain.transform.position = new Vector3(-2.4f, 0.1f, -15.5f);
					ballRotation = footballMain.transform.rotation;
					ballRotation.x = 0f;
					ballRotation.y = 0f;
					ballRotation.z = 0f;
					footballMain.transform.rotation = ballRotation;
				}
				else
				{
					footballMain.transform.position = new Vector3(2.4f, 0.1f, -15.5f);
					ballRotation = footballMain.transform.rotation;
					ballRotation.x = 0f;
					ballRotation.y = 0f;
					ballRotation.z = 0f;
					footballMain.transform.rotation = ballRotation;
				}
				// The ball is fired only when its position reads back exactly as the spawn point;
				// on side 0 it is first moved to rightPos.
				if (mainControl.sideToSpawnOn == 0)
				{
					if (footballMain.transform.position.x != -2.4f || footballMain.transform.position.y != 0.1f || footballMain.transform.position.z != -15.5f)
					{
						print("ball not in rightPos");
						print("ball at:" + footballMain.transform.position);
						footballMain.transform.position = new Vector3(-2.4f, 0.1f, -15.5f);
						ballRotation = footballMain.transform.rotation;
						ballRotation.x = 0f;
						ballRotation.y = 0f;
						ballRotation.z = 0f;
						footballMain.transform.rotation = ballRotation;
					}
					else
					{
						footballMain.transform.position = rightPos.transform.position;
						((mainControl)mainControlObject.GetComponent(typeof(mainControl))).fireBallAtPlayer();
					}
				}
				else
				{
					if (footballMain.transform.position.x == 2.4f && footballMain.transform.position.y == 0.1f && footballMain.transform.position.z == -15.5f)
					{
						((mainControl)mainControlObject.GetComponent(typeof(mainControl))).fireBallAtPlayer();
					}
					else
					{
						footballMain.transform.position = new Vector3(2.4f, 0.1f, -15.5f);
						ballRotation = footballMain.transform.rotation;
						ballRotation.x = 0f;
						ballRotation.y = 0f;
						ballRotation.z = 0f;
						footballMain.transform.rotation = ballRotation;
					}
				}
			}
		}
		cameraControl();
	}

	public virtual void cameraControl()
	{
		// The camera aims before the moves below, so it looks at where the target was on the
		// previous step.
		mainCam.transform.LookAt(lookAtMe.transform);
		if (shouldBeLookingAt == "goal")
		{
			// The camera covers 30% of the remaining distance each step, while the look target
			// snaps straight to regularCamTarget.
			mainCam.transform.position = Vector3.Lerp(mainCam.transform.position, regularCamPosition.transform.position, 0.3f);
			lookAtMe.transform.position = Vector3.Lerp(lookAtMe.transform.position, regularCamTarget.transform.position, 1f);
		}
	}
}
