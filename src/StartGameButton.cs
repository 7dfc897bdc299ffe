/*
 * Loads the scene named SceneOne when a touch begins over the button. Every other touch sets the
 * idle texture.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class StartGameButton : MonoBehaviour
{
    private int touchCount;

    public Texture2D AimTexture;

    public Texture2D AimNot;

    public string SceneOne;

    public string SceneOneName = "Level One";

    public virtual void Update()
    {
        var i = 0;
        while (i < Input.touchCount)
        {
            var touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                touchCount++;
                // LoadLevel takes effect at the end of the frame, so the texture change below and
                // the rest of the loop still run.
                Application.LoadLevel(SceneOne);
                guiTexture.texture = AimTexture;
            }
            else
            {
                guiTexture.texture = AimNot;
            }

            i++;
        }
    }

    public virtual void Main()
    {
    }
}
