/*
 * Sizes and places this object's GUI texture on the screen when it starts, then shows the ready
 * image in it. The size comes from the off-state texture scaled by scaleOfButton. The position
 * puts the image's centre at xPosition and yPosition percent of the screen width and height.
 */
using System;
using UnityEngine;

[Serializable]
public class gameFeedback : MonoBehaviour
{
    public Texture thisButtonsOffState;

    [NonSerialized]
    public static GUITexture thisGUITexture;

    public Texture feedback_ready;
    public Texture feedback_miss;
    public Texture feedback_tryAgain;

    public Texture feedback_niceHeader;
    public Texture feedback_greatHeader;
    public Texture feedback_perfectHeader;

    public Texture feedback_niceVolley;
    public Texture feedback_greatVolley;
    public Texture feedback_perfectVolley;

    public int xPosition;
    public int yPosition;

    float onePercentOfScreenWidth;
    float onePercentOfScreenHeight;
    Rect thisButtonsRect;


    public float scaleOfButton = 0.75f;

    public virtual void Start()
    {

        thisGUITexture = (GUITexture)this.GetComponent(typeof(GUITexture));

        // Divided as floats, so an 850-pixel-wide screen gives 8.5.
        onePercentOfScreenWidth = Screen.width / 100f;
        onePercentOfScreenHeight = Screen.height / 100f;

        //maintain scaling

        Rect inset = thisGUITexture.pixelInset;
        // With a 200-pixel-wide off-state texture and the default scale of 0.75, the inset is 150
        // pixels wide.
        inset.width = thisButtonsOffState.width * scaleOfButton;

        inset.height = thisButtonsOffState.height * scaleOfButton;


        //PositionBasedOnItsScreenWidthAndHeight

        // x is xPosition percent of the width minus half the inset width, which centres the image
        // on that point.
        inset.x = onePercentOfScreenWidth * xPosition - inset.width / 2;

        inset.y = onePercentOfScreenHeight * yPosition - inset.height / 2;
        thisGUITexture.pixelInset = inset;

        // Copies the final inset after it has been written back, so it holds the placed size and
        // position.
        thisButtonsRect = new Rect(thisGUITexture.pixelInset.x, thisGUITexture.pixelInset.y,
            thisGUITexture.pixelInset.width, thisGUITexture.pixelInset.height);

        Color colour = thisGUITexture.color;
        colour.a = 100;
        thisGUITexture.color = colour;

        thisGUITexture.texture = feedback_ready;
    }
}
