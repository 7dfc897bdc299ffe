/*
 * Holds CarMain.ReverseGear at -1 from a touch that begins over the button until that same finger
 * lifts. touchId remembers the finger, so other touches ending cannot release reverse.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ReverseButton : MonoBehaviour
{
    private int touchCount;

    private int touchId = -1;

    public Texture2D ReverseTexture;

    public Texture2D ReverseNot;

    public virtual void Update()
    {
        var i = 0;
        while (i < Input.touchCount)
        {
            var touch = Input.GetTouch(i);
            // ReverseGear is -1 while engaged and 0 when the finger that engaged it lifts, wherever
            // it is then.
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                CarMain.ReverseGear = -1;
                touchId = touch.fingerId;
                touchCount++;
                guiTexture.texture = ReverseTexture;
            }

            // This is not an else, but a touch has only one phase, so at most one branch runs for
            // it. A finger that ends anywhere with the stored id releases reverse.
            if (touch.phase == TouchPhase.Ended && touch.fingerId == touchId)
            {
                guiTexture.texture = ReverseNot;
                CarMain.ReverseGear = 0;
                touchCount++;
            }

            i++;
        }
    }

    public virtual void Main()
    {
    }
}
