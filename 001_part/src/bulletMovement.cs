using UnityEngine;
[System.Serializable]
public class bulletMovement : MonoBehaviour {

	public float bulletSpeed = 0.2f;
	public int bulletDamage = 10;
	public float bulletRaycastDistance = 1.0f;
	public int timeBeforeDestroyingBullet = 4;
	public int piercingLevel = 1;
	public GameObject thisZombiesBlood;
	
	public bool isPaused = false;
	public GameObject pauseObject;
	private GameObject zombieLastHit; //a piercing bullet passes through the zombie it has just hit 
	//moving this into seperate function becasue pause button needs to know what time in the game it is 
	public virtual void checkIfPaused (){		pauseObject = GameObject.Find ("pauseManager"); //hidden level manager 
		isPaused = ((pauseScript)pauseObject.GetComponent(typeof(pauseScript))).isPaused;
		
	}
	public virtual void Awake (){	checkIfPaused();
		// The lifetime is only scheduled when the bullet spawns unpaused; one spawned during pause
		// has no timed destroy.
		if(!isPaused){ Destroy (this.gameObject, timeBeforeDestroyingBullet);	}
	}
	
	public virtual void Update () {	checkIfPaused();
		if(!isPaused){
		Quaternion currentRotation = this.gameObject.transform.rotation; 
		RaycastHit hit;
	// Casts along the bullet's own facing, the way Translate moves it, by bulletRaycastDistance.
	if(Physics.Raycast (transform.position, currentRotation * Vector3.forward, out hit, bulletRaycastDistance) && hit.collider.gameObject != zombieLastHit){
		zombieLastHit = hit.collider.gameObject;
		// Each hit uses up one pierce; with the default piercingLevel 1 the first hit destroys the
		// bullet.
		piercingLevel = piercingLevel - 1;
		if(piercingLevel < 1){	Destroy (this.gameObject); }
		// Whatever the ray hits must carry moveEnemies, or this lookup has nothing to read.
		int currentZombieHealth = ((moveEnemies)hit.collider.gameObject.GetComponent(typeof(moveEnemies))).zombieHealth;
		currentZombieHealth = currentZombieHealth - bulletDamage;
		((moveEnemies)hit.collider.gameObject.GetComponent(typeof(moveEnemies))).zombieHealth = currentZombieHealth;
		
 	 	//show the sprite that says its bloodzzzz.
		Transform hitTransformCollider = hit.transform;
		// The hit object needs a child named BloodSpurt.
		thisZombiesBlood = hitTransformCollider.Find("BloodSpurt").gameObject; //target the child object of the zombiePrefab 
		StartCoroutine("bloodOn"); //start blood spurt function.
		((moveEnemies)hit.collider.gameObject.GetComponent(typeof(moveEnemies))).lastTimeBloodEmitted = Time.time; //time we show the blood particle - for blood 
		((moveEnemies)hit.collider.gameObject.GetComponent(typeof(moveEnemies))).getTimeZombieWasShotAt = true;  //the time we show the blood fx - used in flash shotgun fx as well so it works on got shot - moveenemies script IMPORTANT (st the min)
		((moveEnemies)hit.collider.gameObject.GetComponent(typeof(moveEnemies))).isHoldingPlaceAfterGettingShot = true;
	 }else
		{ transform.Translate (0,0,bulletSpeed); //amount away from character translated  
		} //raycast else
	}	//endif pausecheck 
	}
	public virtual void bloodOn(){
		
			thisZombiesBlood.particleEmitter.emit = true; //change parent emitter to true so children of parent emit 
	}
}
