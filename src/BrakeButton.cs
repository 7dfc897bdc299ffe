using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class BrakeButton : MonoBehaviour
{
    private int touchCount;

    public Texture2D BrakeTexture;

    public Texture2D BrakeNot;

    public virtual void Update()
    {
        var i = 0;
        while (i < Input.touchCount)
        {
            var touch = Input.GetTouch(i);
            // Brake state is set on touch start and cleared on touch end; both need the touch to
            // be over the button.
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                CarMain.BrakeHand = 1;
                touchCount++;
                guiTexture.texture = BrakeNot;
            }
            else if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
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
