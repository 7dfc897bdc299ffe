using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class BrakeButton : MonoBehaviour
{
    private int touchCount;

    private int touchId = -1;

    public Texture2D BrakeTexture;

    public Texture2D BrakeNot;

    public virtual void Update()
    {
        var i = 0;
        while (i < Input.touchCount)
        {
            var touch = Input.GetTouch(i);
            // Brake state is set on a touch start over the button and cleared when that finger
            // lifts, wherever it is then.
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                CarMain.BrakeHand = 1;
                touchId = touch.fingerId;
                touchCount++;
                guiTexture.texture = BrakeNot;
            }
            else if (touch.phase == TouchPhase.Ended && touch.fingerId == touchId)
            {
                guiTexture.texture = BrakeTexture;
                CarMain.BrakeHand = 0;
                touchCount++;
            }

            i++;
        }
    }

    public virtual void Main()
    {
    }
}
