/*
 * Spawns bullets: createBullet copies bulletPrefab at the emitter's current position and rotation,
 * tags the copy BulletModel and plays the firing clip. checkIfPaused copies isPaused from the
 * pauseScript on the object named pauseManager, and createBullet itself does not check that flag.
 */
using UnityEngine;
[System.Serializable]
public class bulletFiring : MonoBehaviour {

	public GameObject bulletPrefab;
	public GameObject bulletEmitter;
	public float timeBetweenBullets = 1.0f;
	public AudioClip fireBulletAudioClip;
	public  bool isPaused = false;
	public GameObject pauseObject;
	public virtual void checkIfPaused()
	{
		pauseObject = GameObject.Find ("pauseManager");
		isPaused = ((pauseScript)pauseObject.GetComponent(typeof(pauseScript))).isPaused;
	}
	public virtual void createBullet ()		
	{		//gets the facing direction of new bullets 
 		Quaternion emitterRotation = bulletEmitter.transform.rotation;
		Vector3 emitterPosition = bulletEmitter.transform.position; 
		GameObject thisBullet = (GameObject)Instantiate(bulletPrefab, emitterPosition, emitterRotation); 
		thisBullet.gameObject.tag = "BulletModel"; 
		audio.PlayOneShot(fireBulletAudioClip);
	}
}
