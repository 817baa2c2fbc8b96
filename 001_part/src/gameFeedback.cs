using System;
using UnityEngine;
using UnityScript.Lang;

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

        // Stored in a static field, so the last gameFeedback to start wins if several exist.
        thisGUITexture = (GUITexture)this.GetComponent(typeof(GUITexture));

        // Divided as floats, so an 850-pixel-wide screen gives 8.5.
        onePercentOfScreenWidth = Screen.width / 100f;
        onePercentOfScreenHeight = Screen.height / 100f;

        //maintain scaling

        float _width = thisButtonsOffState.width * scaleOfButton;
        Rect _fov = thisGUITexture.pixelInset;
        float _where;
        _where = _fov.width = _width;
        Rect _tBase;
        _tBase = thisGUITexture.pixelInset = _fov;

        float _height = thisButtonsOffState.height * scaleOfButton;
        Rect _fov2 = thisGUITexture.pixelInset;
        float _where2;
        _where2 = _fov2.height = _height;
        Rect _tBase2;
        _tBase2 = thisGUITexture.pixelInset = _fov2;


        //PositionBasedOnItsScreenWidthAndHeight

        float _screenWidth = Screen.width;
        // Screen.width minus _screenWidth is zero, so x is xPosition percent of the width minus
        // half the inset width, which centres the image on that point.
        float _xPosition = Screen.width - _screenWidth + onePercentOfScreenWidth * xPosition -
                           thisGUITexture.pixelInset.width / 2;
        Rect _fov3 = thisGUITexture.pixelInset;
        float _where3;
        _where3 = _fov3.x = _xPosition;
        Rect _tBase3;
        _tBase3 = thisGUITexture.pixelInset = _fov3;

        float _screenHeight = Screen.height;
        float _yPosition = Screen.height - _screenHeight + onePercentOfScreenHeight * yPosition -
                           thisGUITexture.pixelInset.height / 2;
        Rect _fov4 = thisGUITexture.pixelInset;
        float _where4;
        _where4 = _fov4.y = _yPosition;
        Rect _tBase4;
        _tBase4 = thisGUITexture.pixelInset = _fov4;

        thisButtonsRect = new Rect(thisGUITexture.pixelInset.x, thisGUITexture.pixelInset.y,
            thisGUITexture.pixelInset.width, thisGUITexture.pixelInset.height);

        // Alpha is set to 100, far above the usual 0 to 1 range.
        int _value = 100;
        Color _putBackInSpace = thisGUITexture.color;
        float _put;
        _put = _putBackInSpace.a = _value;
        Color _backInSpace;
        _backInSpace = thisGUITexture.color = _putBackInSpace;

        thisGUITexture.texture = feedback_ready;
    }
}
