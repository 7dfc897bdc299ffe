using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class GasButton : MonoBehaviour
{
    private int touchCount;

    public Texture2D GasTexture;

    public Texture2D GasNot;

    public virtual void Update()
    {
        var i = 0;
        while (i < Input.touchCount)
        {
            var touch = Input.GetTouch(i);
            // Engine is set on touch start and cleared on touch end; both need the touch to be
            // over the button, so lifting outside leaves CarEngine at 1.
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                CarMain.CarEngine = 1;
                touchCount++;
                guiTexture.texture = GasNot;
            }

            if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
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
