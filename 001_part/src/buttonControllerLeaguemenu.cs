using System;
using UnityEngine;

[Serializable]
public class buttonControllerLeaguemenu : MonoBehaviour
{
	/// <summary>
	/// The league chosen in the league menu (one, two, three or four), carried into the level.
	/// </summary>
	[NonSerialized]
	public static string leagueToCarry;
}
