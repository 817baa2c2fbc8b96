/*
 * One pause flag and no behaviour; other scripts set and read it.
 */
using System;
using UnityEngine;

[Serializable]
public class pauseScript : MonoBehaviour
{
	public bool isPaused;
}
