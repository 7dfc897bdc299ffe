/*
 * A touch that begins over the button advances the camera through MainCamera.Next and shows the
 * pressed texture. A touch that ends over it activates CamFreeViewScriptCar and restores the
 * normal texture.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class SwitchViewButton : MonoBehaviour
{
    private int touchCount;

    public Texture2D SwitchViewTexture;

    public Texture2D SwitchViewPressed;

    public CameraControl MainCamera;

    public GameObject CamFreeViewScriptCar;

    public virtual void Update()
    {
        var i = 0;
        while (i < Input.touchCount)
        {
            var touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                MainCamera.Next();
                touchCount++;
                guiTexture.texture = SwitchViewPressed;
            }
            else if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
            {
                CamFreeViewScriptCar.gameObject.SetActive(true);
                guiTexture.texture = SwitchViewTexture;
            }

            i++;
        }
    }

    public virtual void Main()
    {
    }
}
