using System;
using UnityEngine;

[Serializable]
public class fullScreenThis : MonoBehaviour
{
    public virtual void Awake()
    {
        //centering
        float xCentre = 0.5f;
        // Viewport coordinates run from 0 to 1, so 0.5 on both axes centres the texture.
        Vector3 position = guiTexture.transform.position;
        position.x = xCentre;
        float yCentre = 0.5f;
        position.y = yCentre;
        guiTexture.transform.position = position;

        //scaling
        int screenWidth = Screen.width;
        // pixelInset is a struct, so the changes are made to a copy and then written back.
        Rect inset = this.guiTexture.pixelInset;
        inset.width = screenWidth;

        int screenHeight = Screen.height;
        inset.height = screenHeight;

        // A negative half-screen offset lines the screen-sized inset up with the centred position,
        // which makes the image cover the whole screen.
        int xPosition = -Screen.width / 2;
        inset.x = xPosition;

        int yPosition = -Screen.height / 2;
        inset.y = yPosition;
        this.guiTexture.pixelInset = inset;
    }
}
