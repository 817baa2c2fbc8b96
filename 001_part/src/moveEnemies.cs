/*
 * Per-zombie state fields with no behaviour of their own; other scripts use them.
 */
using System;
using UnityEngine;

[Serializable]
public class moveEnemies : MonoBehaviour
{
	public int zombieHealth;

	public float lastTimeBloodEmitted;

	public bool getTimeZombieWasShotAt;

	public bool isHoldingPlaceAfterGettingShot;
}
