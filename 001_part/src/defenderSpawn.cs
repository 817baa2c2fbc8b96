/*
 * Builds and rebuilds the playing field for three game modes: defenders, plus a wall of three men
 * in leagues three and four, for classic; one target or extra life plus a wall for target; and at
 * most one clock for goal. Awake clears leftover objects, reads the mode and league chosen in the
 * menus, and raises all three static reset flags. Each frame, Update checks the flag for the
 * current mode. When that flag is set, Update lowers it, destroys the old objects by tag and
 * spawns a new set. Later clean-up finds objects only through the tags given here, so every spawn
 * path tags what it creates.
 */
using UnityEngine;

[System.Serializable]
public class defenderSpawn : MonoBehaviour {

public GameObject enemyPrefab;
public GameObject shadowPrefab;
public GameObject lifePrefab;
/// <summary>
/// Holds the last pick of 0, 1 or 2 in spawnRandomTarget. The same value chooses both the prefab
/// and the matching tag: targetLow, targetMid or targetHi.
/// </summary>
private int randomTargetValue;
public GameObject wall3ManPrefab;
	/// <summary>
	/// Anchor chosen for the latest wall. Its position supplies the wall's x and z; the height is
	/// replaced after instantiation.
	/// </summary>
	private GameObject wallPosUsing;
public GameObject wallPosLeft;
public GameObject wallPosRight;
public GameObject wallPosMid;
	private object allSpawnsSoFar;
	private object allLivesSoFar;
	/// <summary>
	/// Each spawn area is an object whose world position is the centre of a rectangle and whose
	/// lossy scale on x and z is that rectangle's size. A random point is drawn from inside it.
	/// </summary>
	public GameObject spawnAreaDefenders;
	public GameObject spawnAreaDefenders2;
	public GameObject spawnAreaDefendersX;
	public GameObject spawnAreaDefendersY;
	public GameObject spawnAreaTargets;
	public GameObject spawnAreaBigFatClocks;
	public GameObject spawnAreaBigFatClocks2;
	[System.NonSerialized]
	public static int spawnedSoFar;
public float minDistanceBetweenSpawns;
	/// <summary>
	/// Defender count set by checkAmountToSpawn. It is 0 until that method runs, and it keeps its
	/// last value when no league or level matches.
	/// </summary>
	private int amountInThisWave;
	/// <summary>
	/// Positions of the latest defenders and their shadows. The unnumbered and 2 fields are filled
	/// in leagues one and two, the 3 and 4 fields in leagues three and four. Each is overwritten at
	/// the next spawn in its slot.
	/// </summary>
	private Vector3 spawnedEnemyPosition;
	private Vector3 spawnedEnemyShadowPosition;
	private Vector3 spawnedEnemy2Position;
	private Vector3 spawnedEnemy2ShadowPosition;
	private Vector3 spawnedEnemy3Position;
	private Vector3 spawnedEnemy3ShadowPosition;
	private Vector3 spawnedEnemy4Position;
	private Vector3 spawnedEnemy4ShadowPosition;
	private Vector3 positiondefenderLastGenerated;
	private Vector3 spawnedShadowPosition;
	public GameObject targetPrefab;
	/// <summary>
	/// Although public, this is overwritten on every target spawn with the low, mid or high prefab,
	/// so any value set in the inspector is replaced.
	/// </summary>
	public GameObject chosenTargetPrefab;
	public GameObject targetPrefabLow;
	public GameObject targetPrefabMid;
	public GameObject targetPrefabHi;
	public GameObject clockSmallPrefab;
	public GameObject clockBigPrefab;
	[System.NonSerialized]
	public static int targetsSpawnedSoFar;
	private Vector3 spawnedTargetPosition;
	private Vector3 positionLastTargetGenerated;
	private Vector3 positionLastClockGenerated;
	private Vector3 spawnedClockPosition;
	private Vector3 spawnedClockShadowPosition;
	private int enemiesLeft;
	[System.NonSerialized]
	public static bool resetClassic;
	[System.NonSerialized]
	public static bool resetTarget;
	[System.NonSerialized]
	public static bool resetGoal;
	/// <summary>
	/// Set to 1 in Awake, so each target reset places a single target or life.
	/// </summary>
	private int amountOfTargetsThisWave;
	private float timeSpawnedLast;
	/// <summary>
	/// Copy of mainControl.currentLevel, taken only when that value is 1 to 5. checkAmountToSpawn
	/// uses it to pick the defender count.
	/// </summary>
	private int levelCurrent;
	/// <summary>
	/// Read once in Awake from the mode menu. Update compares it with classic, target and goal; any
	/// other value spawns nothing.
	/// </summary>
	private string gameMode;
	/// <summary>
	/// Read once in Awake. Leagues one and two get loose defenders only; three and four also get a
	/// wall.
	/// </summary>
	private string leagueType;
	/// <summary>
	/// Defender counts per league and level, set in the inspector. spawnRandomEnemy places
	/// defenders only for slots 1 and 2, so a count above 2 adds no further defenders.
	/// </summary>
	public int defendersInLeague1Level1;
	public int defendersInLeague1Level2;
	public int defendersInLeague1Level3;
	public int defendersInLeague1Level4;
	public int defendersInLeague1Level5;
	public int defendersInLeague2Level1;
	public int defendersInLeague2Level2;
	public int defendersInLeague2Level3;
	public int defendersInLeague2Level4;
	public int defendersInLeague2Level5;
	public int defendersInLeague3Level1;
	public int defendersInLeague3Level2;
	public int defendersInLeague3Level3;
	public int defendersInLeague3Level4;
	public int defendersInLeague3Level5;
	public int defendersInLeague4Level1;
	public int defendersInLeague4Level2;
	public int defendersInLeague4Level3;
	public int defendersInLeague4Level4;
	public int defendersInLeague4Level5;

public virtual void Awake () {
		amountOfTargetsThisWave = 1;
		// Clears defenders, walls, targets, lives and shadows left in the scene. Clocks are
		// cleared by the goal branch of Update instead.
		getRidOfDefenders();
		getRidOfWalls ();
		getRidOfTargets();
		getRidOfShadows();
		// Menu choices arrive through static fields of the menu classes and are copied only here,
		// so a later change to those fields does not reach this instance.
		gameMode = buttonControllerModemenu.modeToCarry;
		leagueType = buttonControllerLeaguemenu.leagueToCarry;
		// Raising all three flags makes the first Update rebuild for whichever mode is active. The
		// flags for the other modes stay raised with no effect.
		resetClassic = true;
		resetTarget = true;
		resetGoal = true;
	}

/// <summary>
/// Destroys every object tagged spawnedShadow, whether it belongs to a defender, target, life or
/// clock. Destroy takes effect at the end of the frame.
/// </summary>
public virtual void getRidOfShadows(){
		GameObject[] spawnedShadow;
		spawnedShadow = GameObject.FindGameObjectsWithTag ("spawnedShadow");

		for (int i = 0;i < spawnedShadow.Length; i++) {
			Destroy(spawnedShadow[i]);
		}
	}

public virtual void getRidOfWalls(){
		// FindWithTag returns a single object, or null when none exists, so each call removes at
		// most one wall. Each reset path creates at most one wall after calling this.
		GameObject defender3 = GameObject.FindWithTag ("wallOfMen");
		if (defender3) {
			Destroy (defender3);
		} 
	}

public virtual void getRidOfDefenders(){
		GameObject[] spawnedDefenders;
		spawnedDefenders = GameObject.FindGameObjectsWithTag ("defender");

		for (int i = 0;i < spawnedDefenders.Length; i++) {
			Destroy(spawnedDefenders[i]);
		}

		// Resetting the counter lets the next spawnUntilDone count from slot 1. Without this, the
		// while loop would compare against the old count and place nothing.
		spawnedSoFar = 0;
	}

/// <summary>
/// Also clears lifeUp pickups, because spawnRandomTarget can place a life where a target would go.
/// Resetting the counter lets spawnTargetsUntilDone place again.
/// </summary>
public virtual void getRidOfTargets(){
		targetsSpawnedSoFar = 0;
		GameObject[] spawnedTargetsLow;
		spawnedTargetsLow = GameObject.FindGameObjectsWithTag ("targetLow");
		for (int i = 0;i < spawnedTargetsLow.Length; i++) {
			Destroy(spawnedTargetsLow[i]);
		}
		GameObject[] spawnedTargetsMid;
		spawnedTargetsMid = GameObject.FindGameObjectsWithTag ("targetMid");
		for (int k = 0;k < spawnedTargetsMid.Length; k++) {
			Destroy(spawnedTargetsMid[k]);
		}
		GameObject[] spawnedTargetsHi;
		spawnedTargetsHi = GameObject.FindGameObjectsWithTag ("targetHi");
		for (int l = 0;l < spawnedTargetsHi.Length; l++) {
			Destroy(spawnedTargetsHi[l]);
		}
		GameObject[] spawnedlives;
		spawnedlives = GameObject.FindGameObjectsWithTag ("lifeUp");
		
		for (int j = 0;j < spawnedlives.Length; j++) {
			Destroy(spawnedlives[j]);
		}
	}

/// <summary>
/// Reached only from the goal branch of Update. It clears both clock sizes before spawnRandomClock
/// places a new one.
/// </summary>
public virtual void getRidOfClocks(){
		GameObject[] spawnedClockBig;
		spawnedClockBig = GameObject.FindGameObjectsWithTag ("bigClock");
		for (int i = 0;i < spawnedClockBig.Length; i++) {
			Destroy(spawnedClockBig[i]);
		}
		GameObject[] spawnedClockSmall;
		spawnedClockSmall = GameObject.FindGameObjectsWithTag ("smallClock");
		for (int j = 0;j < spawnedClockSmall.Length; j++) {
			Destroy(spawnedClockSmall[j]);
		}
	}

public virtual void spawnUntilDone(){
		// The counter is raised before the call, so spawnRandomEnemy sees 1 for the first defender
		// and 2 for the second. For example, amountInThisWave 3 calls it with 1, 2 and 3.
		while(spawnedSoFar < amountInThisWave){
			spawnedSoFar += 1;
			spawnRandomEnemy();
		}
		if (leagueType == "three") {
			// Random.Range with ints excludes the upper bound and returns 0 or 1 here, so league
			// three picks the left or right anchor with equal chance.
			int wallPosNumber = Random.Range(0,2);
			if (wallPosNumber == 0){wallPosUsing = wallPosLeft;}
			if(wallPosNumber == 1){wallPosUsing = wallPosRight;}
			Quaternion spawnRotation = Quaternion.Euler(0,0,0);
			Vector3 wallShadowPosition = new Vector3(wallPosUsing.transform.position.x,0.001f,wallPosUsing.transform.position.z);
			GameObject spawnedWall;
			spawnedWall = Instantiate(wall3ManPrefab, wallPosUsing.transform.position, spawnRotation) as GameObject;
			float wallHeight;
			Vector3 defenderPosition;
			// The wall keeps the anchor's x and z, but its height is forced to this fixed value
			// after instantiation.
			wallHeight = 0.4522156f;
			defenderPosition = spawnedWall.transform.position;
			defenderPosition.y = wallHeight;
			spawnedWall.transform.position = defenderPosition;
			// This tag is how getRidOfWalls finds the wall at the next classic or target reset.
			spawnedWall.gameObject.tag="wallOfMen";

			// The defenders are looked up among the new wall's own children, since the old wall
			// is only taken out at the end of the frame. A missing name gives null and throws.
			GameObject defender1 = spawnedWall.transform.Find ("defender1").gameObject;
			GameObject defender2 = spawnedWall.transform.Find ("defender2").gameObject;
			GameObject defender3 = spawnedWall.transform.Find ("defender3").gameObject;
			defender1.animation.CrossFade ("defenderIdle2");
			defender2.animation.CrossFade ("defenderIdleOther");
			defender3.animation.CrossFade ("defenderIdle3");
		}

		if (leagueType == "four") {
			// There are four outcomes, 0 to 3. Left and right get one each and mid gets two, so in
			// league four mid is chosen half the time.
			int wallPosNumber = Random.Range(0,4);
			if (wallPosNumber == 0){wallPosUsing = wallPosLeft;}
			if(wallPosNumber == 1){wallPosUsing = wallPosRight;}
			if(wallPosNumber == 2 || wallPosNumber == 3){wallPosUsing = wallPosMid;}
			Quaternion spawnRotation = Quaternion.Euler(0,0,0);
			Vector3 wallShadowPosition = new Vector3(wallPosUsing.transform.position.x,0.001f,wallPosUsing.transform.position.z);
			GameObject spawnedWall;
			spawnedWall = Instantiate(wall3ManPrefab, wallPosUsing.transform.position, spawnRotation) as GameObject;
			float wallHeight;
			Vector3 defenderPosition;
			wallHeight = 0.4522156f;
			defenderPosition = spawnedWall.transform.position;
			defenderPosition.y = wallHeight;
			spawnedWall.transform.position = defenderPosition;
			spawnedWall.gameObject.tag="wallOfMen";
			
			GameObject defender1 = spawnedWall.transform.Find ("defender1").gameObject;
			GameObject defender2 = spawnedWall.transform.Find ("defender2").gameObject;
			GameObject defender3 = spawnedWall.transform.Find ("defender3").gameObject;
			defender1.animation.CrossFade ("defenderIdle2");
			defender2.animation.CrossFade ("defenderIdleOther");
			defender3.animation.CrossFade ("defenderIdle3");
		}


	}

public virtual void spawnTargetsUntilDone(){
		// This is an if, not a loop, so there is one spawn per call. With amountOfTargetsThisWave
		// at 1 and the counter reset just before, each target reset places exactly one target or
		// life, plus a wall.
		if(targetsSpawnedSoFar < amountOfTargetsThisWave){
			spawnRandomTarget();
			targetsSpawnedSoFar += 1;
		}
	}

public virtual void Update () {

		// The flag is cleared even when the level is outside 1 to 5. In that case nothing is
		// cleared or spawned until the flag is raised again.
		if(gameMode == "classic" && resetClassic == true){
			resetClassic = false;
			if(mainControl.currentLevel > 0 && mainControl.currentLevel < 6){
				levelCurrent = mainControl.currentLevel;
				getRidOfShadows();
				// Clearing comes before checkAmountToSpawn and spawnUntilDone, because
				// getRidOfDefenders resets the counter that the spawn loop compares against.
				getRidOfDefenders();
				getRidOfWalls();
				checkAmountToSpawn();
				spawnUntilDone();
			}
		}
		if(gameMode == "target" && resetTarget == true){
			resetTarget = false;
			// Targets and lives are cleared first so their counter is 0 when spawnTargetsUntilDone
			// checks it. The wall is cleared because spawnRandomTarget always places a new one.
			getRidOfTargets();
			getRidOfShadows();
			getRidOfWalls();
			spawnTargetsUntilDone();
		}
		if(gameMode == "goal" && resetGoal == true){
			resetGoal = false;
			// The goal rebuild clears both clock sizes and all shadows, then tries for one clock.
			// That attempt may place none.
			getRidOfClocks();
			getRidOfShadows();
			spawnRandomClock();
		}
	}

public virtual void spawnRandomClock(){
		// Picks one of two spawn areas with equal chance and draws x and z inside it. For example,
		// centre x 10 and scale 4 give a left edge of 8, plus a float from 0 to 4, so x falls
		// between 8 and 12.
		int clockPositionPickerNumber = Random.Range(0, 2);
		if(clockPositionPickerNumber == 0){
			//get bounds of boundary and spawn random in region
			float spawnAreaX = spawnAreaBigFatClocks.transform.lossyScale.x;
			float spawnAreaZ = spawnAreaBigFatClocks.transform.lossyScale.z;
			float clockEnemySpawnedPositionXx = (spawnAreaBigFatClocks.transform.position.x - spawnAreaX/2) + Random.Range(0,spawnAreaX);
			float clockEnemySpawnedPositionZz = (spawnAreaBigFatClocks.transform.position.z -spawnAreaZ/2) + Random.Range(0,spawnAreaZ);
			// The clock floats at height 0.45, while its shadow lies on the ground at the same x
			// and z.
			spawnedClockPosition = new Vector3(clockEnemySpawnedPositionXx,0.45f,clockEnemySpawnedPositionZz);
			spawnedClockShadowPosition = new Vector3(clockEnemySpawnedPositionXx,0f,clockEnemySpawnedPositionZz);
		}else{
			//get bounds of boundary 2 and spawn random in region
			float spawnAreaX = spawnAreaBigFatClocks2.transform.lossyScale.x;
			float spawnAreaZ = spawnAreaBigFatClocks2.transform.lossyScale.z;
			float clockEnemySpawnedPositionXx = (spawnAreaBigFatClocks2.transform.position.x - spawnAreaX/2) + Random.Range(0,spawnAreaX);
			float clockEnemySpawnedPositionZz = (spawnAreaBigFatClocks2.transform.position.z -spawnAreaZ/2) + Random.Range(0,spawnAreaZ);
			spawnedClockPosition = new Vector3(clockEnemySpawnedPositionXx,0.45f,clockEnemySpawnedPositionZz);
			spawnedClockShadowPosition = new Vector3(clockEnemySpawnedPositionXx,0f,clockEnemySpawnedPositionZz);
		}
		// set last position
		positionLastClockGenerated = spawnedClockPosition;
		Quaternion spawnRotation = Quaternion.Euler(0,0,0);
		Quaternion shadowRotation = Quaternion.Euler(270,0,90);
		float distanceBetweenPositions =  Vector3.Distance(positionLastClockGenerated,spawnedClockPosition);
		// Makes two independent draws: choosingRandom from 0 to 3 and chanceOfSpecial from 0 to 2.
		int choosingRandom = Random.Range(0,4);
		int chanceOfSpecial = Random.Range(0,3);
		
		
		// clock spawning
		if(chanceOfSpecial == 0){
			if(choosingRandom == 0 ){
				if(mainControl.secondsElapsedSinceRoundStart < 10){
					GameObject spawnedClockSmall;
					spawnedClockSmall = Instantiate(clockSmallPrefab, spawnedClockPosition, spawnRotation) as GameObject;
					spawnedClockSmall.gameObject.tag="smallClock";
					GameObject spawnedShadow;
					spawnedShadow = Instantiate(shadowPrefab, spawnedClockShadowPosition, shadowRotation) as GameObject;
					spawnedShadow.gameObject.tag="spawnedShadow";
					float colourIntensityShadow = 0.5f;
					//Make shadow more translucent
					Color shadowCol = spawnedShadow.renderer.material.color;
					shadowCol.a = colourIntensityShadow;
					spawnedShadow.renderer.material.color = shadowCol;
				}else{
					//big clock
					GameObject spawnedClockBig;
					spawnedClockBig = Instantiate(clockBigPrefab, spawnedClockPosition, spawnRotation) as GameObject;
					spawnedClockBig.gameObject.tag="bigClock";
					GameObject spawnedShadow;
					spawnedShadow = Instantiate(shadowPrefab, spawnedClockShadowPosition, shadowRotation) as GameObject;
					spawnedShadow.gameObject.tag="spawnedShadow";
					float colourIntensityShadow = 0.5f;
					//Make shadow more translucent
					Color shadowCol = spawnedShadow.renderer.material.color;
					shadowCol.a = colourIntensityShadow;
					spawnedShadow.renderer.material.color = shadowCol;
				}
			}else{
				GameObject spawnedClockSmall;
				spawnedClockSmall = Instantiate(clockSmallPrefab, spawnedClockPosition, spawnRotation) as GameObject;
				spawnedClockSmall.gameObject.tag="smallClock";
				GameObject spawnedShadow;
				spawnedShadow = Instantiate(shadowPrefab, spawnedClockShadowPosition, shadowRotation) as GameObject;
				spawnedShadow.gameObject.tag="spawnedShadow";
				float colourIntensityShadow = 0.5f;
				//Make shadow more translucent
				Color shadowCol = spawnedShadow.renderer.material.color;
				shadowCol.a = colourIntensityShadow;
				spawnedShadow.renderer.material.color = shadowCol;
			}
		}
	}

/// <summary>
/// Places the wall of three men at the left or right anchor with equal chance; it never uses the
/// middle anchor. spawnRandomTarget calls this at its end, so each target reset gets a fresh wall.
/// </summary>
public virtual void spawnWall(){
		int wallPosNumber = Random.Range(0,2);
		if (wallPosNumber == 0){wallPosUsing = wallPosLeft;}
		if(wallPosNumber == 1){wallPosUsing = wallPosRight;}
		Quaternion spawnRotation = Quaternion.Euler(0,0,0);
		Vector3 wallShadowPosition = new Vector3(wallPosUsing.transform.position.x,0.001f,wallPosUsing.transform.position.z);
		GameObject spawnedWall;
		spawnedWall = Instantiate(wall3ManPrefab, wallPosUsing.transform.position, spawnRotation) as GameObject;
		float wallHeight;
		Vector3 defenderPosition;
		wallHeight = 0.4522156f;
		defenderPosition = spawnedWall.transform.position;
		defenderPosition.y = wallHeight;
		spawnedWall.transform.position = defenderPosition;
		spawnedWall.gameObject.tag="wallOfMen";
		
		GameObject defender1 = spawnedWall.transform.Find ("defender1").gameObject;
		GameObject defender2 = spawnedWall.transform.Find ("defender2").gameObject;
		GameObject defender3 = spawnedWall.transform.Find ("defender3").gameObject;
		defender1.animation.CrossFade ("defenderIdle2");
		defender2.animation.CrossFade ("defenderIdleOther");
		defender3.animation.CrossFade ("defenderIdle3");
	}

public virtual void spawnRandomTarget(){
		//get bounds of boundary and spawn random in region
		float spawnAreaX = spawnAreaTargets.transform.lossyScale.x;
		float spawnAreaZ = spawnAreaTargets.transform.lossyScale.z;
		float enemySpawnedPositionXx = (spawnAreaTargets.transform.position.x - spawnAreaX/2) + Random.Range(0,spawnAreaX);
		float enemySpawnedPositionZz = (spawnAreaTargets.transform.position.z -spawnAreaZ/2) + Random.Range(0,spawnAreaZ);
		positionLastTargetGenerated = spawnedTargetPosition;
		// Height ranges from 0.30 to 0.75: 0.30 plus a float draw from 0 to 0.45 inclusive. The
		// shadow stays on the ground at y 0 at the same x and z.
		float randomHighness = 0.30f + Random.Range(0f,0.45f);
		spawnedTargetPosition = new Vector3(enemySpawnedPositionXx,randomHighness,enemySpawnedPositionZz);
		spawnedShadowPosition = new Vector3(enemySpawnedPositionXx,0f,enemySpawnedPositionZz);
		
		Quaternion spawnRotation = Quaternion.Euler(-90,0,180);
		Quaternion shadowRotation = Quaternion.Euler(270,0,90);
		Quaternion lifeRotation = Quaternion.Euler(-90,90,-90);
		float distanceBetweenPositions =  Vector3.Distance(positionLastTargetGenerated,spawnedTargetPosition);

		int choosingRandom = Random.Range(0,4);

		// target or life spawning
		if(choosingRandom == 0 || choosingRandom == 1){
			if(ballSpawningAndColliding.livesLeftInTarget == 5){
				// Low, mid and high each have one chance in three. The same value then picks the
				// matching tag, which getRidOfTargets relies on to find the target.
				randomTargetValue = Random.Range(0,3);
				if (randomTargetValue == 0){chosenTargetPrefab = targetPrefabLow;}
				if(randomTargetValue == 1){chosenTargetPrefab = targetPrefabMid;}
				if(randomTargetValue == 2){chosenTargetPrefab = targetPrefabHi;}

				GameObject spawnedTarget;
				spawnedTarget = Instantiate(chosenTargetPrefab, spawnedTargetPosition, spawnRotation) as GameObject;
				if(randomTargetValue == 0){spawnedTarget.gameObject.tag="targetLow";}
				if(randomTargetValue == 1){spawnedTarget.gameObject.tag="targetMid";}
				if(randomTargetValue == 2){spawnedTarget.gameObject.tag="targetHi";}

				GameObject spawnedShadow;
				spawnedShadow = Instantiate(shadowPrefab, spawnedShadowPosition, shadowRotation) as GameObject;
				spawnedShadow.gameObject.tag="spawnedShadow";
				float colourIntensityShadow = 0.5f;
				//Make shadow more translucent
				Color shadowCol = spawnedShadow.renderer.material.color;
				shadowCol.a = colourIntensityShadow;
				spawnedShadow.renderer.material.color = shadowCol;
			}else{
				GameObject spawnedLife;
				// A life takes the same raised position and ground shadow as a target would, but
				// uses its own rotation.
				spawnedLife = Instantiate(lifePrefab, spawnedTargetPosition, lifeRotation) as GameObject;
				spawnedLife.gameObject.tag="lifeUp";
				GameObject spawnedShadow;
				spawnedShadow = Instantiate(shadowPrefab, spawnedShadowPosition, shadowRotation) as GameObject;
				spawnedShadow.gameObject.tag="spawnedShadow";
				float colourIntensityShadow = 0.5f;
				//Make shadow more translucent
				Color shadowCol = spawnedShadow.renderer.material.color;
				shadowCol.a = colourIntensityShadow;
				spawnedShadow.renderer.material.color = shadowCol;
			}
		}else{
			randomTargetValue = Random.Range(0,3);
			if (randomTargetValue == 0){chosenTargetPrefab = targetPrefabLow;}
			if(randomTargetValue == 1){chosenTargetPrefab = targetPrefabMid;}
			if(randomTargetValue == 2){chosenTargetPrefab = targetPrefabHi;}
			
			GameObject spawnedTarget;
			spawnedTarget = Instantiate(chosenTargetPrefab, spawnedTargetPosition, spawnRotation) as GameObject;
			if(randomTargetValue == 0){spawnedTarget.gameObject.tag="targetLow";}
			if(randomTargetValue == 1){spawnedTarget.gameObject.tag="targetMid";}
			if(randomTargetValue == 2){spawnedTarget.gameObject.tag="targetHi";}
			
			GameObject spawnedShadow;
			spawnedShadow = Instantiate(shadowPrefab, spawnedShadowPosition, shadowRotation) as GameObject;
			spawnedShadow.gameObject.tag="spawnedShadow";
			float colourIntensityShadow = 0.5f;
			//Make shadow more translucent
			Color shadowCol = spawnedShadow.renderer.material.color;
			shadowCol.a = colourIntensityShadow;
			spawnedShadow.renderer.material.color = shadowCol;

		}

		// A wall is added after every target or life. In target mode, Update has already cleared
		// the old wall before this call.
		spawnWall ();


	}

public virtual void spawnRandomEnemy(){

		// fill 1 into x,y (front left - defenderSpawned 1) ----> || ||
		if (leagueType == "one" || leagueType == "two") {
			// defender1
			if (spawnedSoFar == 1) {
				float spawnAreaX = spawnAreaDefenders.transform.lossyScale.x;
				float spawnAreaZ = spawnAreaDefenders.transform.lossyScale.z;
				float enemySpawnedPositionXx = (spawnAreaDefenders.transform.position.x - spawnAreaX / 2) + Random.Range (0, spawnAreaX);
				float enemySpawnedPositionZz = (spawnAreaDefenders.transform.position.z - spawnAreaZ / 2) + Random.Range (0, spawnAreaZ);
				// The defender stands on the ground at y 0, while its shadow is raised to 0.001 at
				// the same x and z.
				spawnedEnemyPosition = new Vector3 (enemySpawnedPositionXx, 0f, enemySpawnedPositionZz);
				spawnedEnemyShadowPosition = new Vector3 (enemySpawnedPositionXx, 0.001f, enemySpawnedPositionZz);

				Quaternion spawnRotation = Quaternion.Euler (0, 0, 0);
				Quaternion shadowRotation = Quaternion.Euler (-90, 90, -90);
				GameObject spawnedEnemy;
				spawnedEnemy = Instantiate (enemyPrefab, spawnedEnemyPosition, spawnRotation) as GameObject;
				GameObject spawnedShadow;
				spawnedShadow = Instantiate (shadowPrefab, spawnedEnemyShadowPosition, shadowRotation) as GameObject;
				// getRidOfDefenders searches for this tag, so a defender without it would survive
				// resets.
				spawnedEnemy.gameObject.tag = "defender";
				spawnedShadow.gameObject.tag = "spawnedShadow";
				float colourIntensityShadow = 0.5f;
				// make shadow more translucent
				Color shadowCol = spawnedShadow.renderer.material.color;
				shadowCol.a = colourIntensityShadow;
				spawnedShadow.renderer.material.color = shadowCol;
			}

			// defenderSpawned 2
			if (spawnedSoFar == 2) {
				float spawnAreaX = spawnAreaDefenders2.transform.lossyScale.x;
				float spawnAreaZ = spawnAreaDefenders2.transform.lossyScale.z;
				float enemy2SpawnedPositionXx = (spawnAreaDefenders2.transform.position.x - spawnAreaX / 2) + Random.Range (0, spawnAreaX);
				float enemy2SpawnedPositionZz = (spawnAreaDefenders2.transform.position.z - spawnAreaZ / 2) + Random.Range (0, spawnAreaZ);
				spawnedEnemy2Position = new Vector3 (enemy2SpawnedPositionXx, 0f, enemy2SpawnedPositionZz);
				spawnedEnemy2ShadowPosition = new Vector3 (enemy2SpawnedPositionXx, 0.001f, enemy2SpawnedPositionZz);
	
				Quaternion spawnRotation = Quaternion.Euler (0, 0, 0);
				Quaternion shadowRotation = Quaternion.Euler (-90, 90, -90);
				GameObject spawnedEnemy;
				spawnedEnemy = Instantiate (enemyPrefab, spawnedEnemy2Position, spawnRotation) as GameObject;
				GameObject spawnedShadow;
				spawnedShadow = Instantiate (shadowPrefab, spawnedEnemy2ShadowPosition, shadowRotation) as GameObject;
				spawnedEnemy.gameObject.tag = "defender";
				spawnedShadow.gameObject.tag = "spawnedShadow";
				float colourIntensityShadow = 0.5f;
				//Make shadow more translucent
				Color shadowCol = spawnedShadow.renderer.material.color;
				shadowCol.a = colourIntensityShadow;
				spawnedShadow.renderer.material.color = shadowCol;
			}
		}

		// fill 3 into x,y (back left - defenderSpawned 3)--> || ||
		// fill 4 into x,y (back right - defenderSpawned 4)-> || ||
		// fill 2 into x,y (front right - defenderSpawned 2    ||2||3||												  ||1||4||

		if (leagueType == "three" || leagueType == "four") {
			// defenderSpawned 1
			if (spawnedSoFar == 1) {
				float spawnAreaX = spawnAreaDefendersX.transform.lossyScale.x;
				float spawnAreaZ = spawnAreaDefendersX.transform.lossyScale.z;
				float enemySpawnedPositionXx = (spawnAreaDefendersX.transform.position.x - spawnAreaX / 2) + Random.Range (0, spawnAreaX);
				float enemySpawnedPositionZz = (spawnAreaDefendersX.transform.position.z - spawnAreaZ / 2) + Random.Range (0, spawnAreaZ);
				spawnedEnemy3Position = new Vector3 (enemySpawnedPositionXx, 0f, enemySpawnedPositionZz);
				spawnedEnemy3ShadowPosition = new Vector3 (enemySpawnedPositionXx, 0.001f, enemySpawnedPositionZz);
				
				Quaternion spawnRotation = Quaternion.Euler (0, 0, 0);
				Quaternion shadowRotation = Quaternion.Euler (-90, 90, -90);
				GameObject spawnedEnemy;
				spawnedEnemy = Instantiate (enemyPrefab, spawnedEnemy3Position, spawnRotation) as GameObject;
				GameObject spawnedShadow;
				spawnedShadow = Instantiate (shadowPrefab, spawnedEnemy3ShadowPosition, shadowRotation) as GameObject;
				spawnedEnemy.gameObject.tag = "defender";
				spawnedShadow.gameObject.tag = "spawnedShadow";
				float colourIntensityShadow = 0.5f;
				//Make shadow more translucent
				Color shadowCol = spawnedShadow.renderer.material.color;
				shadowCol.a = colourIntensityShadow;
				spawnedShadow.renderer.material.color = shadowCol;
			}
			
			// defenderSpawned 2
			if (spawnedSoFar == 2) {
				float spawnAreaX = spawnAreaDefendersY.transform.lossyScale.x;
				float spawnAreaZ = spawnAreaDefendersY.transform.lossyScale.z;
				float enemySpawnedPositionXx = (spawnAreaDefendersY.transform.position.x - spawnAreaX / 2) + Random.Range (0, spawnAreaX);
				float enemySpawnedPositionZz = (spawnAreaDefendersY.transform.position.z - spawnAreaZ / 2) + Random.Range (0, spawnAreaZ);
				spawnedEnemy4Position = new Vector3 (enemySpawnedPositionXx, 0f, enemySpawnedPositionZz);
				spawnedEnemy4ShadowPosition = new Vector3 (enemySpawnedPositionXx, 0.001f, enemySpawnedPositionZz);
				
				Quaternion spawnRotation = Quaternion.Euler (0, 0, 0);
				Quaternion shadowRotation = Quaternion.Euler (-90, 90, -90);
				GameObject spawnedEnemy;
				spawnedEnemy = Instantiate (enemyPrefab, spawnedEnemy4Position, spawnRotation) as GameObject;
				GameObject spawnedShadow;
				spawnedShadow = Instantiate (shadowPrefab, spawnedEnemy4ShadowPosition, shadowRotation) as GameObject;
				spawnedEnemy.gameObject.tag = "defender";
				spawnedShadow.gameObject.tag = "spawnedShadow";
				float colourIntensityShadow = 0.5f;
				//Make shadow more translucent
				Color shadowCol = spawnedShadow.renderer.material.color;
				shadowCol.a = colourIntensityShadow;
				spawnedShadow.renderer.material.color = shadowCol;
			}
		}

	}

public virtual void checkAmountToSpawn(){
		// Maps league and level to the inspector count, in classic mode only. For example, league
		// two at level 3 sets amountInThisWave to defendersInLeague2Level3. An unknown league
		// string leaves the previous count in place.
		if(gameMode == "classic"){
			if(leagueType == "one"){
				if(levelCurrent == 1){amountInThisWave = defendersInLeague1Level1;}
				if(levelCurrent == 2){amountInThisWave = defendersInLeague1Level2;}
				if(levelCurrent == 3){amountInThisWave = defendersInLeague1Level3;}
				if(levelCurrent == 4){amountInThisWave = defendersInLeague1Level4;}
				if(levelCurrent == 5){amountInThisWave = defendersInLeague1Level5;}
			}
			if(leagueType == "two"){
				if(levelCurrent == 1){amountInThisWave = defendersInLeague2Level1;}
				if(levelCurrent == 2){amountInThisWave = defendersInLeague2Level2;}
				if(levelCurrent == 3){amountInThisWave = defendersInLeague2Level3;}
				if(levelCurrent == 4){amountInThisWave = defendersInLeague2Level4;}
				if(levelCurrent == 5){amountInThisWave = defendersInLeague2Level5;}
			}
			if(leagueType == "three"){
				if(levelCurrent == 1){amountInThisWave = defendersInLeague3Level1;}
				if(levelCurrent == 2){amountInThisWave = defendersInLeague3Level2;}
				if(levelCurrent == 3){amountInThisWave = defendersInLeague3Level3;}
				if(levelCurrent == 4){amountInThisWave = defendersInLeague3Level4;}
				if(levelCurrent == 5){amountInThisWave = defendersInLeague3Level5;}
			}
			if(leagueType == "four"){
				if(levelCurrent == 1){amountInThisWave = defendersInLeague4Level1;}
				if(levelCurrent == 2){amountInThisWave = defendersInLeague4Level2;}
				if(levelCurrent == 3){amountInThisWave = defendersInLeague4Level3;}
				if(levelCurrent == 4){amountInThisWave = defendersInLeague4Level4;}
				if(levelCurrent == 5){amountInThisWave = defendersInLeague4Level5;}
			}
		}
	}
}
