using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gameTitles : MonoBehaviour
{
    public Texture thisButtonsOffState;

    public Texture title_practice;
    public Texture title_classic;
    public Texture title_target;
    public Texture title_goal;

    public int xPosition;
    public int yPosition;

    [NonSerialized]
    public static string modeToCarry;

    GUITexture thisGUITexture;
    float onePercentOfScreenWidth;
    float onePercentOfScreenHeight;
    Rect thisButtonsRect;

    /// <summary>
    /// Scale applied to the off-state texture size.
    /// </summary>
    public float scaleOfButton = 0.75f;
}
