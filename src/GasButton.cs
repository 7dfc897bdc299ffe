using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class GasButton : MonoBehaviour
{
    private int touchCount;

    private int touchId = -1;

    public Texture2D GasTexture;

    public Texture2D GasNot;

    public virtual void Update()
    {
        var i = 0;
        while (i < Input.touchCount)
        {
            var touch = Input.GetTouch(i);
            // Engine is set on a touch start over the button and cleared when that finger lifts,
            // wherever it is then.
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                CarMain.CarEngine = 1;
                touchId = touch.fingerId;
                touchCount++;
                guiTexture.texture = GasNot;
            }

            if (touch.phase == TouchPhase.Ended && touch.fingerId == touchId)
            {
                guiTexture.texture = GasTexture;
                CarMain.CarEngine = 0;
                touchCount++;
            }

            i++;
        }
    }

    public virtual void Main()
    {
    }
}
