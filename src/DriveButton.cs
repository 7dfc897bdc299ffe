/*
 * Swaps this button's texture by whether touches lie over it. It only shows state and writes no
 * shared car input.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class DriveButton : MonoBehaviour
{
    private int touchCount;

    public Texture2D DriveTexture;

    public Texture2D DriveNot;

    public virtual void Update()
    {
        var i = 0;
        while (i < Input.touchCount)
        {
            var touch = Input.GetTouch(i);
            // Every touch overwrites the texture, so the last touch in the list decides it. With
            // no touches nothing changes.
            if (guiTexture.HitTest(touch.position))
            {
                touchCount++;
                guiTexture.texture = DriveTexture;
            }
            else
            {
                guiTexture.texture = DriveNot;
            }

            i++;
        }
    }

    public virtual void Main()
    {
    }
}
