/*
 * Shows the title image for the game mode picked in the mode menu, sized and placed the same way
 * as the feedback image. The mode string is read from buttonControllerModemenu's static
 * modeToCarry and kept in this class's own static field.
 */
using System;
using UnityEngine;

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

    public float scaleOfButton = 0.75f;

    /// <summary>
    /// Sizes and centres the title on xPosition and yPosition percent of the screen, as
    /// gameFeedback does, and shows the title of the mode carried from the mode menu.
    /// </summary>
    public virtual void Start()
    {
        modeToCarry = buttonControllerModemenu.modeToCarry;
        thisGUITexture = (GUITexture)this.GetComponent(typeof(GUITexture));
        onePercentOfScreenWidth = Screen.width / 100f;
        onePercentOfScreenHeight = Screen.height / 100f;
        float width = thisButtonsOffState.width * scaleOfButton;
        float height = thisButtonsOffState.height * scaleOfButton;
        // For xPosition 50 on a 1000-pixel-wide screen with a 300-pixel-wide inset, x is 10 × 50 −
        // 150 = 350, so the image spans 350 to 650.
        thisButtonsRect = new Rect(onePercentOfScreenWidth * xPosition - width / 2,
            onePercentOfScreenHeight * yPosition - height / 2, width, height);
        thisGUITexture.pixelInset = thisButtonsRect;

        // Each check is separate, so a mode string that matches none of the four leaves the
        // texture as it was.
        if (modeToCarry == "practice") { thisGUITexture.texture = title_practice; }
        if (modeToCarry == "classic") { thisGUITexture.texture = title_classic; }
        if (modeToCarry == "target") { thisGUITexture.texture = title_target; }
        if (modeToCarry == "goal") { thisGUITexture.texture = title_goal; }
    }
}
