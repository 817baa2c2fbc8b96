/*
 * Keeps this music object across scene loads and mutes its audio in scene level_01; elsewhere it
 * follows the global mute flag.
 */
using UnityEngine;

[System.Serializable]
public class dontdestroyMusic : MonoBehaviour {
	public virtual void Awake () {
		DontDestroyOnLoad(transform.gameObject);
	}

	public virtual void Update () {
	
		if(Application.loadedLevelName == "level_01"){
			audio.mute = true;
		}else{
			if(mainControl.musicIsMuted == false){
				audio.mute = false;
			}else{
				audio.mute = true;
			}
		}
	}
}
