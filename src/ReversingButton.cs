/*
 * Swaps this button's texture by whether touches lie over it. It only shows state and writes no
 * shared car input.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ReversingButton : MonoBehaviour
{
    private int touchCount;

    public Texture2D ReversingTexture;

    public Texture2D ReversingNot;

    public virtual void Update()
    {
        var i = 0;
        while (i < Input.touchCount)
        {
            var touch = Input.GetTouch(i);
            // Every touch overwrites the texture, so the last one in the list decides it. With no
            // touches nothing changes.
            if (guiTexture.HitTest(touch.position))
            {
                touchCount++;
                guiTexture.texture = ReversingTexture;
            }
            else
            {
                guiTexture.texture = ReversingNot;
            }

            i++;
        }
    }

    public virtual void Main()
    {
    }
}
