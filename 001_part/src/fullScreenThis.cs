using System;
using UnityEngine;

[Serializable]
public class fullScreenThis : MonoBehaviour
{
    public virtual void Awake()
    {
        //centering
        // Viewport coordinates run from 0 to 1, so 0.5 on both axes centres the texture.
        Vector3 position = guiTexture.transform.position;
        position.x = 0.5f;
        position.y = 0.5f;
        guiTexture.transform.position = position;

        //scaling
        // pixelInset is a struct, so the changes are made to a copy and then written back.
        Rect inset = this.guiTexture.pixelInset;
        inset.width = Screen.width;

        inset.height = Screen.height;

        // A negative half-screen offset lines the screen-sized inset up with the centred position,
        // which makes the image cover the whole screen.
        inset.x = -Screen.width / 2;

        inset.y = -Screen.height / 2;
        this.guiTexture.pixelInset = inset;
    }
}
