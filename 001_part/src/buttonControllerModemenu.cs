using System;
using UnityEngine;

[Serializable]
public class buttonControllerModemenu : MonoBehaviour
{
	/// <summary>
	/// The mode chosen in the mode menu (practice, classic, target or goal), carried into the level.
	/// </summary>
	[NonSerialized]
	public static string modeToCarry;
}
