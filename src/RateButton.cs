/*
 * Opens a fixed web address when a touch begins over the button, and swaps textures as touches
 * come and go.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class RateButton : MonoBehaviour
{
    private int touchCount;

    public Texture2D ButtonTexture;

    public Texture2D ButtonPressed;

    public virtual void Update()
    {
        var i = 0;
        while (i < Input.touchCount)
        {
            var touch = Input.GetTouch(i);
            // Any touch that is not a fresh press over the button, anywhere on screen, sets
            // ButtonPressed. The last touch in the list decides the texture.
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                touchCount++;
                // Only the Began phase triggers this, so holding a finger down opens the address
                // once.
                Application.OpenURL(
                    "https://play.google.com/store/apps/details?id=com.TaldeRo.SniperHunting4x4OffRoad");
                guiTexture.texture = ButtonTexture;
            }
            else
            {
                guiTexture.texture = ButtonPressed;
            }

            i++;
        }
    }

    public virtual void Main()
    {
    }
}
