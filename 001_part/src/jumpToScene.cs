/*
 * Loads the scene named in levelToLoad when the space key is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class jumpToScene : MonoBehaviour
{
    public string levelToLoad;

    public virtual void Update()
    {
        if (Input.GetKeyDown("space"))
        {
            Application.LoadLevel(levelToLoad);
        }
    }
}
