using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class fullScreenThis : MonoBehaviour
{
    public virtual void Awake()
    {
        //centering
        float XToSpawnAt = 0.5f;
        // Viewport coordinates run from 0 to 1, so 0.5 on both axes centres the texture.
        Vector3 _enemyTwo = guiTexture.transform.position;
        _enemyTwo.x = XToSpawnAt;
        Vector3 _spawnPoint = guiTexture.transform.position = _enemyTwo;
        float YToSpawnAt = 0.5f;
        Vector3 _enemyTwo2 = guiTexture.transform.position;
        _enemyTwo2.y = YToSpawnAt;
        Vector3 _spawnPoint2 = guiTexture.transform.position = _enemyTwo2;

        //scaling
        int _screenWidth = Screen.width;
        // pixelInset is a struct, so each change is made to a copy and then written back.
        Rect _fov = this.guiTexture.pixelInset;
        float _where;
        _where = _fov.width = _screenWidth;
        Rect _tBase;
        _tBase = this.guiTexture.pixelInset = _fov;

        int _screenHeight = Screen.height;
        Rect _fov2 = this.guiTexture.pixelInset;
        float _where2;
        _where2 = _fov2.height = _screenHeight;
        Rect _tBase2;
        _tBase2 = this.guiTexture.pixelInset = _fov2;

        // A negative half-screen offset lines the screen-sized inset up with the centred position,
        // which makes the image cover the whole screen.
        int _xPosition = -Screen.width / 2;
        Rect _fov3 = this.guiTexture.pixelInset;
        float _where3;
        _where3 = _fov3.x = _xPosition;
        Rect _tBase3;
        _tBase3 = this.guiTexture.pixelInset = _fov3;

        int _yPosition = -Screen.height / 2;
        Rect _fov4 = this.guiTexture.pixelInset;
        float _where4;
        _where4 = _fov4.y = _yPosition;
        Rect _tBase4;
        _tBase4 = this.guiTexture.pixelInset = _fov4;
    }
}
