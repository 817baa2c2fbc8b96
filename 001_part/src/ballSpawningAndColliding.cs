/*
 * Drives the ball in a ball-into-goal game. Each physics step it tracks whether the ball is
 * airborne and barely moving, puts a stalled ball back on a fixed depth, and pulls the ball back
 * onto any layerMask collider it would have passed through. Trigger contacts handle life icons,
 * targets, clock pickups, wide-shot guides and goals. Solid contacts animate the net and score
 * posts and goalkeeper rebounds. Score, mode and goal state is shared through static fields here
 * and on mainControl, so a scored goal sets mainControl.goalScored and stops later contacts in
 * that shot from scoring. The static flags ballResetting and hasMissed are only read and cleared
 * here, and FixedUpdate acts on each once per raise.
 */
using UnityEngine;
[System.Serializable]
public class ballSpawningAndColliding : MonoBehaviour
{
	// public variables
	public GameObject defendersLayerRef;
	public GameObject theGodDamnBallLayerRef;
	private GameObject defender1;
	private GameObject defender2;
	public GUIText guiTextObject;
	public GUIText guiTextObject2;
	[System.NonSerialized]
	public static bool goalScored;
	/// <summary>
	/// True while the ball's y is above 0.047. It is only updated while no goal has been scored, so
	/// after a goal it keeps its last value.
	/// </summary>
	private bool ballOffGround;
	private float timeBallStartedStalling;
	private Vector3 ballPosNow;
	private Vector3 ballsLastPos;
	/// <summary>
	/// Counts airborne physics steps in which the ball moved less than
	/// distanceToCheckBallStickyness. The steps need not be consecutive, because the count is
	/// cleared only when the depth snap in FixedUpdate runs after more than 25 of them.
	/// </summary>
	private int framesBallHasBeenStatic;
	private float distanceToLastBallPoint;
	public float distanceToCheckBallStickyness;
	/// <summary>
	/// guideType is 0 for no guide, 1 for the left guide and 2 for the right guide. OnTriggerEnter
	/// sets it from wide colliders in practice mode, missedFeedback shows it, and readyFeedback
	/// clears it.
	/// </summary>
	[System.NonSerialized]
	public static int guideType;
	[System.NonSerialized]
	public static int goalsSoFar;
	[System.NonSerialized]
	public static GUITexture thisGUITexture;
	private int randomComment; //what our randomly selected volley comment will be 
	public Texture notification_volley_01;
	public Texture notification_volley_02;
	public Texture notification_volley_03;
	public Texture notification_volley_04;
	public Texture notification_volley_05;
	public Texture notification_volley_06;
	public Texture notification_volley_07;
	public Texture notification_volley_08;
	public Texture notification_volley_09;
	public Texture notification_volley_10;
	public Texture notification_volley_11;
	public Texture notification_volley_12;
	public Texture notification_volley_13;
	public Texture notification_volley_14;
	public Texture notification_volley_15;
	public Texture notification_volley_16;
	public Texture notification_volley_17;
	public Texture notification_volley_18;
	public Texture notification_volley_19;
	public Texture notification_volley_20;
	public Texture notification_volley_21;
	public Texture notification_volley_22;
	public Texture notification_volley_23;
	public Texture notification_header_01;
	public Texture notification_header_02;
	public Texture notification_header_03;
	public Texture notification_header_04;
	public Texture notification_header_05;
	public Texture notification_combo_1;
	public Texture numberxxTexture;
	/// <summary>
	/// feedBackArrays rebuilds both arrays from the numbered texture fields in Awake, so anything
	/// assigned to them in the inspector is replaced.
	/// </summary>
	public Texture[] arrHeaderNotifications;
	public Texture[] arrVolleyNotifications;
	public int amountOfHeaderNotifications;
	public int amountOfVolleyNotifications; 
	public GameObject goalNetting;
	public AudioClip lifeUpAudioClip;
	public AudioClip targetAudioClip;
	public AudioClip silverClockAudioClip;
	public AudioClip goldClockAudioClip;
	public AudioClip impactBallAudioClip;
	public AudioClip postBallAudioClip;
	public AudioClip netBallAudioClip;
	public AudioClip crowdCheerAudioClip;
	public AudioClip crowdBooAudioClip;
	public GameObject feedbackManager;
	public GameObject guidObject;
	public Texture notification_guide_early;
	public Texture notification_guide_late;
	public Texture notification_guide_left;
	public Texture notification_guide_right;
	public int smallClockVal;
	public int bigClockVal;
	public GameObject lifeCounter1;
	public GameObject lifeCounter2;
	public GameObject lifeCounter3;
	public GameObject lifeCounter4;
	public GameObject lifeCounter5;
	public Texture lifeTexture;
	public Texture dethTexture;
	/// <summary>
	/// ballResetting and hasMissed are one-shot requests: FixedUpdate clears each flag before
	/// calling its feedback method, so each raise runs that method once.
	/// </summary>
	[System.NonSerialized]
	public static bool ballResetting;
	[System.NonSerialized]
	public static bool hasMissed;
	public LayerMask layerMask;
	/// <summary>
	/// The fraction of the smallest collider extent left as a gap after a tunnelling correction.
	/// With 0.1, the ball is placed 0.9 extents back from the hit point.
	/// </summary>
	public float skinWidth = 0.1f;
	private float minimumExtent;
	private float partialExtent;
	private float sqrMinimumExtent;
	private Vector3 previousPosition;
	private Rigidbody myRigidbody;
	/// <summary>
	/// Starting lives for target mode, copied into livesLeftInTarget in Awake.
	/// </summary>
	public int livesAllowedForTarget;

	/// <summary>
	/// Life icons raise this only while it is below 5. updateLifeCounter draws values 0 to 5, and
	/// FixedUpdate ends a target game when it reaches 0.
	/// </summary>
	[System.NonSerialized]
	public static int livesLeftInTarget;
	/// <summary>
	/// Set by every life icon and target pickup. In target mode it lets a goal score through the
	/// first target branch without depending on lives.
	/// </summary>
	[System.NonSerialized]
	public static bool targetHitThisGo; 
	private int pointsToGetForThisTarget;
	public int pointsToGetForLowTarget;
	public int pointsToGetForMidTarget;
	public int pointsToGetForHiTarget;
	/// <summary>
	/// Recorded only on goal-trigger entries made after mainControl.goalScored is already true. The
	/// entry that scores the goal sets that flag later in the same call, so that entry is not
	/// recorded.
	/// </summary>
	[System.NonSerialized]
	public static Vector3 lastPositionInsideGoal;
	
	/// <summary>
	/// GoalTop_ triggers pay pointForGoal2000, GoalBottom_ pays pointForGoal1000 and GoalMiddle_
	/// pays pointForGoal500.
	/// </summary>
	[System.NonSerialized]
	public static int pointForGoal2000 = 2000;	//500,1000,2000
	[System.NonSerialized]
	public static int pointForGoal1000 = 1000;
	[System.NonSerialized]
	public static int pointForGoal500 = 500;
	public void Awake()
	{
		goalScored = false;
		
		// The rigidbody reference and its starting position seed the tunnelling check in
		// FixedUpdate, which compares each step's position with previousPosition.
		myRigidbody = rigidbody;
		previousPosition = myRigidbody.position;
		// The smallest half-size of the collider's world bounds. For example, extents (0.11, 0.1,
		// 0.12) give minimumExtent 0.1, partialExtent 0.09 with skinWidth 0.1, and
		// sqrMinimumExtent 0.01.
		minimumExtent = Mathf.Min(Mathf.Min(collider.bounds.extents.x, collider.bounds.extents.y), collider.bounds.extents.z);
		partialExtent = minimumExtent * (1.0f - skinWidth);
		sqrMinimumExtent = minimumExtent * minimumExtent;
		
		//set default materials so we dont see texture flicker at start of game 
		feedbackManager.renderer.materials[0].SetTexture("_MainTex", numberxxTexture);
		// Both feedback planes start hidden with a default texture set, and guideType starts at 0
		// so no guide is pending.
		feedbackManager.renderer.enabled = false;
		guidObject.renderer.materials[0].SetTexture("_MainTex", numberxxTexture);
		guidObject.renderer.enabled = false;
		guideType = 0;
		Debug.Log ("-> " + mainControl.gameMode);
		// Lives are set from livesAllowedForTarget only when modeToCarry is "target". Other modes
		// leave the static value as it was.
		if(buttonControllerModemenu.modeToCarry == "target"){ Debug.Log(":::");
			livesLeftInTarget = livesAllowedForTarget;
		}
		// The net starts in its idle animation, and OnCollisionEnter queues idle again after each
		// hit animation.
		goalNetting.animation.CrossFade("idle");
		// This must run before any goal trigger, because the goal code indexes both arrays.
		feedBackArrays();
	}
	
	/*	for an explanation of why were using FixedUpdate() instead of Update() go to this link...
		https://docs.unity3d.com/Documentation/ScriptReference/MonoBehaviour.html  */
	public void FixedUpdate()
	{ 
		//make sure ball is always on game path - needed because ball was going out of bounds within walls 
		//from FixedUpdate() offered here as the function that runs on interval set to frame rate - http://docs.unity3d.com/Documentation/Tutorials/Physics.html
		if(ballOffGround && framesBallHasBeenStatic > 25)//if the ball is above ground 
		{ float myZPosition = -17.2f;
			// After more than 25 slow airborne steps the ball is set back to z -17.2. Its x, y and
			// velocity are kept.
			transform.position = new Vector3(transform.position.x, transform.position.y, myZPosition); //reset the ball back to good z coord 
			framesBallHasBeenStatic = 0;
		}
		
		//if the goal has ben scored dont stop the ball from moving
		if(mainControl.goalScored){}else{//else move the ball 
			// Once mainControl.goalScored is true the whole airborne test is skipped, so stall
			// counting stops after a goal.
			if(transform.position.y <= 0.047)//see if ball has touched the ground 
			{ ballOffGround = false;
			}else{ //the ball is in the air 
				ballOffGround = true;
				ballPosNow = myRigidbody.position;
				// ballsLastPos is only updated on airborne steps. After the ball touches the
				// ground, the first airborne step therefore measures from the last airborne
				// position, not from the ground contact.
				distanceToLastBallPoint= Vector3.Distance(ballPosNow, ballsLastPos);
				if(distanceToLastBallPoint < distanceToCheckBallStickyness)
				{ framesBallHasBeenStatic++;
				}
				ballsLastPos = transform.position; 
			}                                                                                                            
		}//end goal scored chcek else
			
		//check is we out of lives in target mode 
		if(mainControl.gameMode == "target"){
			// While target mode has zero lives, endGame is set again on every physics step.
			if(livesLeftInTarget == 0){ mainControl.gameState = "endGame";/*gameover*/}
		}
		// If the ball moved farther than its smallest extent since the last step, a ray along that
		// move finds any layerMask collider it crossed, and the ball is put partialExtent short of
		// the hit. Example: extent 0.1, a move of 0.5 and a hit 0.3 along the path leave the ball
		// 0.21 from where it started.
		var movementVector = myRigidbody.position - previousPosition;
		float movementSqrMagnitude = movementVector.sqrMagnitude;
		// Squared lengths are compared so the square root is taken only for moves long enough to
		// need the ray.
		if (movementSqrMagnitude > sqrMinimumExtent)
		{
			float movementMagnitude = Mathf.Sqrt(movementSqrMagnitude);
			RaycastHit hitInfo;
			if (Physics.Raycast(previousPosition, movementVector, out hitInfo, movementMagnitude, layerMask.value))
			myRigidbody.position = hitInfo.point - (movementVector/movementMagnitude) * partialExtent;
		}
		// Stored after any correction, so the next step measures from the corrected spot.
		previousPosition = myRigidbody.position;
		
		if(ballResetting){ //do once - do not loop 
			ballResetting = false;
			readyFeedback();
		}
		if(hasMissed){ //do once - do not 
			hasMissed = false;
			missedFeedback();
		}
	}
	public virtual void feedBackArrays()
	{
		// The header array holds five entries and the volley array 23. Volley indices 20, 21 and
		// 22 are the textures shown for the 3-, 5- and 10-goal streak bonuses in OnTriggerEnter.
		arrHeaderNotifications = new Texture[5];
		arrHeaderNotifications[0] = notification_header_01;
		arrHeaderNotifications[1] = notification_header_02;
		arrHeaderNotifications[2] = notification_header_03;
		arrHeaderNotifications[3] = notification_header_04;
		arrHeaderNotifications[4] = notification_header_05;
		
		arrVolleyNotifications = new Texture[23];
		arrVolleyNotifications[0] = notification_volley_01;
		arrVolleyNotifications[1] = notification_volley_02;
		arrVolleyNotifications[2] = notification_volley_03;
		arrVolleyNotifications[3] = notification_volley_04;
		arrVolleyNotifications[4] = notification_volley_05;
		arrVolleyNotifications[5] = notification_volley_06;
		arrVolleyNotifications[6] = notification_volley_07;
		arrVolleyNotifications[7] = notification_volley_08;
		arrVolleyNotifications[8] = notification_volley_09;
		arrVolleyNotifications[9] = notification_volley_10;
		arrVolleyNotifications[10] = notification_volley_11;
		arrVolleyNotifications[11] = notification_volley_12;
		arrVolleyNotifications[12] = notification_volley_13;
		arrVolleyNotifications[13] = notification_volley_14;
		arrVolleyNotifications[14] = notification_volley_15;
		arrVolleyNotifications[15] = notification_volley_16;
		arrVolleyNotifications[16] = notification_volley_17;
		arrVolleyNotifications[17] = notification_volley_18;
		arrVolleyNotifications[18] = notification_volley_19;
		arrVolleyNotifications[19] = notification_volley_20;
		arrVolleyNotifications[20] = notification_volley_21;
		arrVolleyNotifications[21] = notification_volley_22;
		arrVolleyNotifications[22] = notification_volley_23;
		
		amountOfHeaderNotifications = arrHeaderNotifications.Length;
		// This holds 20, not 23. Random.Range with int bounds excludes the upper bound, so random
		// volley comments use indices 0 to 19 and the three streak textures are never picked at
		// random.
		amountOfVolleyNotifications = arrVolleyNotifications.Length - 3;
	}
	
	public virtual void missedFeedback(){
		// A guide appears only in practice mode and only after a wide collider set guideType. A
		// value of 1 uses the left texture, 2 the right texture, and any other nonzero value shows
		// the plane with whatever texture it already has.
		if(mainControl.gameMode == "practice" && guideType != 0){
			guidObject.renderer.enabled = true;
			if(guideType == 1){ guidObject.renderer.materials[0].SetTexture("_MainTex", notification_guide_left);}
			if(guideType == 2){ guidObject.renderer.materials[0].SetTexture("_MainTex", notification_guide_right);}
		}
	}
	
	public virtual void readyFeedback(){
		// Clearing guideType here keeps a guide from the previous shot from showing on the next
		// missedFeedback.
		feedbackManager.renderer.enabled = false;
		guidObject.renderer.enabled = false;
		guideType = 0;
	}
	
	/// <summary>
	/// Every check matches a substring of the touched object's name, and the checks are separate
	/// ifs, so one name can trigger several of them. Order matters: the post-goal freeze runs
	/// before the goal code sets mainControl.goalScored.
	/// </summary>
	public virtual void OnTriggerEnter(Collider collision)
	{//target mode stuff must come first 
		 //lifeupcode
		if(collision.gameObject.name.Contains("lifeIcon" )){
			// Each sound in this method is skipped while mainControl.sfxIsMuted is set. The rest
			// of the handling still runs.
			if(!mainControl.sfxIsMuted){ audio.PlayOneShot(lifeUpAudioClip);}
			Destroy(collision.gameObject);
		
			killSpawnedShadows();
			targetHitThisGo = true;
			// Lives stop at 5, matching the five counter icons. The icon is still destroyed and
			// targetHitThisGo still set when lives are already 5.
			if (livesLeftInTarget < 5)
			{ livesLeftInTarget ++;
				updateLifeCounter();	}	}
		
	 //target hitting  stuff 
		if(collision.gameObject.name.Contains("target250" )){
			// Each target sets its own value before adding it: target250 adds 1000, target500 adds
			// 5000 and target1000 adds 10000. scoreNeedsSettled flags the change.
			pointsToGetForThisTarget = 1000;
			if(!mainControl.sfxIsMuted){ audio.PlayOneShot(targetAudioClip);}
			Destroy(collision.gameObject);
			killSpawnedShadows();
			targetHitThisGo = true;
			mainControl.myScore += pointsToGetForThisTarget;
			mainControl.scoreNeedsSettled = true;
			updateLifeCounter();
		}
		if(collision.gameObject.name.Contains("target500" ))
		{ pointsToGetForThisTarget = 5000;
			if(!mainControl.sfxIsMuted){ audio.PlayOneShot(targetAudioClip);}
			Destroy(collision.gameObject);
			killSpawnedShadows();
			targetHitThisGo = true;
			mainControl.myScore += pointsToGetForThisTarget;
			mainControl.scoreNeedsSettled = true;
			updateLifeCounter();
		}
		if(collision.gameObject.name.Contains("target1000" ))
		{ pointsToGetForThisTarget = 10000;
			if(!mainControl.sfxIsMuted){ audio.PlayOneShot(targetAudioClip);}
			Destroy(collision.gameObject);
			killSpawnedShadows();
			targetHitThisGo = true;
			mainControl.myScore += pointsToGetForThisTarget;
			mainControl.scoreNeedsSettled = true;
			updateLifeCounter();
		}//end target hit stuff 
		
		if(mainControl.gameMode == "goal"){//clock colliders only count in goal mode 
			if(collision.gameObject.name.Contains("clockSilver" )){ 
				if(!mainControl.sfxIsMuted){ audio.PlayOneShot(silverClockAudioClip);}
				Destroy(collision.gameObject);
				killSpawnedShadows();
				// Clock pickups only pass smallClockVal or bigClockVal to
				// startGameSpawnBall.amountToChangeTimeBy, and they are ignored outside goal mode.
				startGameSpawnBall.amountToChangeTimeBy = smallClockVal;
			}	
			if(collision.gameObject.name.Contains("clockGold" )){
				if(!mainControl.sfxIsMuted){ audio.PlayOneShot(goldClockAudioClip); }
				Destroy(collision.gameObject);
				killSpawnedShadows();
				startGameSpawnBall.amountToChangeTimeBy = bigClockVal;
			}
		}
		/*code for warning guides  */
		if(collision.gameObject.name.Contains("colliderWide" ) && !mainControl.goalScored)
		{ if(!mainControl.sfxIsMuted){ audio.PlayOneShot(crowdBooAudioClip);}
			if(mainControl.gameMode == "practice"){
				if(collision.gameObject.name.Contains("colliderWideLeft" ) || collision.gameObject.name.Contains("colliderWideEast" )){
					guideType = 1;
				}
				if(collision.gameObject.name.Contains("colliderWideRight" ) || collision.gameObject.name.Contains("colliderWideWest" )){
					guideType = 2;
				}
			}//end practice mode check 
		}//end guide code
		
		//setting where the last position the ball was at inside the goal 
		if(collision.gameObject.name.Contains("GoalBottom_") || collision.gameObject.name.Contains("GoalTop_") || collision.gameObject.name.Contains("GoalMiddle_"))
		{ if(mainControl.goalScored == true)
			{ lastPositionInsideGoal = transform.position;
			}
		}

		
		// After a goal, unless mainControl.ballMustBeReset is set, touching any trigger whose name
		// is not a goal trigger lifts the ball to y 0.3 and zeroes its velocity and spin.
		if(!mainControl.ballMustBeReset)
		{ if(!collision.gameObject.name.Contains("GoalBottom_") && !collision.gameObject.name.Contains("GoalTop_") && !collision.gameObject.name.Contains("GoalMiddle_"))
			{ if(mainControl.goalScored == true)
				{ transform.position = new Vector3(transform.position.x, 0.3f, transform.position.z);
					//dont let the ball keep moving not sure this works 
					rigidbody.velocity = new Vector3(0,0,0);
					rigidbody.angularVelocity = new Vector3(0,0,0);
				}
			}
		}
		

		/*=== GOAL CODE === same for all modes except target mode it overrides it all 	*/
		
		if(collision.gameObject.name.Contains("GoalBottom_") || collision.gameObject.name.Contains("GoalTop_") || collision.gameObject.name.Contains("GoalMiddle_"))
		{ if(mainControl.goalScored == false && mainControl.gameMode != "target")
			{ if(!mainControl.sfxIsMuted){ audio.PlayOneShot(crowdCheerAudioClip);}
// GOAL CODE				
		//if ball is close enough to ground its a volley and vice versa 
				if(mainControl.ballStartsHigh)
				{ mainControl.timeLastNotificationShowedAt = Time.time;
					// mainControl.ballStartsHigh picks header art over volley art. With five
					// headers this draws an index from 0 to 4.
					randomComment = Random.Range(0,amountOfHeaderNotifications);
					feedbackManager.renderer.enabled = true;
					feedbackManager.renderer.materials[0].SetTexture( "_MainTex", arrHeaderNotifications[randomComment] );
				}else{ 
					mainControl.timeLastNotificationShowedAt = Time.time;
					// With amountOfVolleyNotifications at 20, this draws an index from 0 to 19.
					randomComment = Random.Range(0,amountOfVolleyNotifications);
					feedbackManager.renderer.enabled = true;
					feedbackManager.renderer.materials[0].SetTexture( "_MainTex", arrVolleyNotifications[randomComment] );
				}
				// Setting mainControl.goalScored here stops later goal triggers, posts and
				// goalkeeper hits in the same shot from scoring again.
				mainControl.trailObject.renderer.enabled = false;
				mainControl.goalScored = true;
				mainControl.amountOfGoalsScoredThisGame++;
				if(collision.gameObject.name.Contains("GoalBottom_")){ mainControl.myScore += pointForGoal1000;}
				if(collision.gameObject.name.Contains("GoalTop_")){ mainControl.myScore += pointForGoal2000;}
				if(collision.gameObject.name.Contains("GoalMiddle_")){ mainControl.myScore += pointForGoal500;}
				mainControl.scoreNeedsSettled = true;
				
				//reset the bonus score counters 
				if(mainControl.gameMode != "practice")
				{ mainControl.scoreCount_1++;
					mainControl.scoreCount_2++;
					mainControl.scoreCount_3++;
					// Only one streak bonus is paid per goal, checked smallest first, but the tenth
					// goal pays the 10-goal bonus instead of the 5-goal one. A bonus resets its own
					// counter and those below it, so after the 3-goal bonus, scoreCount_2 and
					// scoreCount_3 keep counting.
					if((mainControl.scoreCount_1 % 3) == 0)
					{ mainControl.myScore += 5000;
						feedbackManager.renderer.enabled = true;
						feedbackManager.renderer.materials[0].SetTexture( "_MainTex", arrVolleyNotifications[20] );
						mainControl.scoreCount_1 = 0;
					}else
						if((mainControl.scoreCount_2 % 5) == 0 && (mainControl.scoreCount_3 % 10) != 0)
					{ mainControl.myScore += 10000;
						feedbackManager.renderer.enabled = true;
						feedbackManager.renderer.materials[0].SetTexture( "_MainTex", arrVolleyNotifications[21] );
						mainControl.scoreCount_2 = 0;
						mainControl.scoreCount_1 = 0;
					}else
						if((mainControl.scoreCount_3 % 10) == 0)
					{ mainControl.myScore += 15000;
						feedbackManager.renderer.enabled = true;
						feedbackManager.renderer.materials[0].SetTexture( "_MainTex", arrVolleyNotifications[22] );
						mainControl.scoreCount_2 = 0;
						mainControl.scoreCount_1 = 0;
						mainControl.scoreCount_3 = 0;
					}
				}
			}
//TARGET CODE 
			if(mainControl.goalScored == false && buttonControllerModemenu.modeToCarry == "target" && mainControl.gameMode == "target"){ if(targetHitThisGo)
				{ //not needed - but thought might need it 
					// This branch needs both modeToCarry and gameMode to be "target", which the
					// goal branch above excludes. With a target hit this shot, the goal scores
					// whatever the lives. Without one it scores while lives remain and clears
					// targetHitThisGo. With no target hit and zero lives, nothing is scored.
					mainControl.trailObject.renderer.enabled = false;
					mainControl.goalScored = true;
					mainControl.amountOfGoalsScoredThisGame++;
					if(collision.gameObject.name.Contains("GoalBottom_")){ mainControl.myScore += pointForGoal1000;}
					if(collision.gameObject.name.Contains("GoalTop_")){ mainControl.myScore += pointForGoal2000;}
					if(collision.gameObject.name.Contains("GoalMiddle_")){ mainControl.myScore += pointForGoal500;}
					mainControl.scoreNeedsSettled = true;
				}else if(livesLeftInTarget > 0){
					mainControl.trailObject.renderer.enabled = false;
					mainControl.goalScored = true;
					mainControl.amountOfGoalsScoredThisGame++;
					if(collision.gameObject.name.Contains("GoalBottom_")){ mainControl.myScore += pointForGoal1000;}
					if(collision.gameObject.name.Contains("GoalTop_")){ mainControl.myScore += pointForGoal2000; }
					if(collision.gameObject.name.Contains("GoalMiddle_")){ mainControl.myScore += pointForGoal500; }
					mainControl.scoreNeedsSettled = true;
					targetHitThisGo = false;
					mainControl.goalScored = true; //need to set this twice 
				}
			}//end target code 
		}//==================END GOAL CODE
	}//END ONTRIGGERENTER
	
	/// <summary>
	/// Destroys each active object tagged spawnedShadow. It is called after every life icon, target
	/// and clock pickup.
	/// </summary>
	public virtual void killSpawnedShadows(){
	//kill spawned enemy shadows 
		foreach(GameObject thisTarget in GameObject.FindGameObjectsWithTag("spawnedShadow"))
		{ Destroy(thisTarget);
		}
	}
	
	/// <summary>
	/// The first livesLeftInTarget icons get lifeTexture and the rest get dethTexture, so 3 lives
	/// shows three life icons and two deth icons. Values below 0 or above 5 leave the icons
	/// unchanged.
	/// </summary>
	public virtual void updateLifeCounter(){
		if(livesLeftInTarget == 0){ lifeCounter1.renderer.materials[0].SetTexture("_MainTex", dethTexture); 
			lifeCounter2.renderer.materials[0].SetTexture("_MainTex", dethTexture);
			lifeCounter3.renderer.materials[0].SetTexture("_MainTex", dethTexture);
			lifeCounter4.renderer.materials[0].SetTexture("_MainTex", dethTexture);
			lifeCounter5.renderer.materials[0].SetTexture("_MainTex", dethTexture);
		}
		if(livesLeftInTarget == 1){ lifeCounter1.renderer.materials[0].SetTexture("_MainTex", lifeTexture); 
			lifeCounter2.renderer.materials[0].SetTexture("_MainTex", dethTexture);
			lifeCounter3.renderer.materials[0].SetTexture("_MainTex", dethTexture);
			lifeCounter4.renderer.materials[0].SetTexture("_MainTex", dethTexture);
			lifeCounter5.renderer.materials[0].SetTexture("_MainTex", dethTexture);
		}
		if(livesLeftInTarget == 2){ lifeCounter1.renderer.materials[0].SetTexture("_MainTex", lifeTexture); 
			lifeCounter2.renderer.materials[0].SetTexture("_MainTex", lifeTexture);
			lifeCounter3.renderer.materials[0].SetTexture("_MainTex", dethTexture);
			lifeCounter4.renderer.materials[0].SetTexture("_MainTex", dethTexture);
			lifeCounter5.renderer.materials[0].SetTexture("_MainTex", dethTexture);
		}
		if(livesLeftInTarget == 3){ lifeCounter1.renderer.materials[0].SetTexture("_MainTex", lifeTexture); 
			lifeCounter2.renderer.materials[0].SetTexture("_MainTex", lifeTexture);
			lifeCounter3.renderer.materials[0].SetTexture("_MainTex", lifeTexture);
			lifeCounter4.renderer.materials[0].SetTexture("_MainTex", dethTexture);
			lifeCounter5.renderer.materials[0].SetTexture("_MainTex", dethTexture);
		}
		if(livesLeftInTarget == 4){ lifeCounter1.renderer.materials[0].SetTexture("_MainTex", lifeTexture); 
			lifeCounter2.renderer.materials[0].SetTexture("_MainTex", lifeTexture);
			lifeCounter3.renderer.materials[0].SetTexture("_MainTex", lifeTexture);
			lifeCounter4.renderer.materials[0].SetTexture("_MainTex", lifeTexture);
			lifeCounter5.renderer.materials[0].SetTexture("_MainTex", dethTexture);
		}
		if(livesLeftInTarget == 5){ lifeCounter1.renderer.materials[0].SetTexture("_MainTex", lifeTexture); 
			lifeCounter2.renderer.materials[0].SetTexture("_MainTex", lifeTexture);
			lifeCounter3.renderer.materials[0].SetTexture("_MainTex", lifeTexture);
			lifeCounter4.renderer.materials[0].SetTexture("_MainTex", lifeTexture);
			lifeCounter5.renderer.materials[0].SetTexture("_MainTex", lifeTexture);
		}
	} //end updateLifeCounter
	
	public virtual void OnCollisionEnter(Collision collision)
	{	if(collision.gameObject.name.Contains("OfNetLeft"))
		{ if(!mainControl.sfxIsMuted){ audio.PlayOneShot(netBallAudioClip);}
			// Each net section crossfades to its own hit animation, and idle is queued to play
			// once that animation ends.
			goalNetting.animation.CrossFade ("leftHit");
			goalNetting.animation.PlayQueued("idle");
		}
		if(collision.gameObject.name.Contains("OfNetMiddle"))
		{ if(!mainControl.sfxIsMuted){ audio.PlayOneShot(netBallAudioClip);}
			goalNetting.animation.CrossFade ("centreHit");
			goalNetting.animation.PlayQueued("idle");
		}
		if(collision.gameObject.name.Contains("OfNetRight"))
		{ if(!mainControl.sfxIsMuted){ audio.PlayOneShot(netBallAudioClip);}
			goalNetting.animation.CrossFade ("rightHit");
			goalNetting.animation.PlayQueued("idle");
		}//end of goal netting code 
		
		// Posts add mainControl.pointForPost and objects with Spine in the name add
		// pointForGoalieRebound. Both pay only before a goal and outside target mode, though the
		// net sounds above play in every case.
		if(collision.gameObject.name.Contains("post_") && !mainControl.goalScored && mainControl.gameMode != "target")
		{ mainControl.myScore += mainControl.pointForPost;
			mainControl.scoreNeedsSettled = true;
			if(!mainControl.sfxIsMuted){ audio.PlayOneShot(postBallAudioClip);}
			}

		if(collision.gameObject.name.Contains("Spine") && !mainControl.goalScored && mainControl.gameMode != "target")//chest or head 
		{ mainControl.myScore += mainControl.pointForGoalieRebound;
			mainControl.scoreNeedsSettled = true;
			if(!mainControl.sfxIsMuted){ audio.PlayOneShot(impactBallAudioClip);}
			}
	}
}
