/*
 * On each touch that begins over the button, spawns MyExplosion at the exhaust and sets the car's
 * velocity to 28 along its forward direction. The idle texture returns when the last touch of the
 * frame ends over the button.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class NitroButton : MonoBehaviour
{
    private int touchCount;

    public Texture2D NitroTexture;

    public Texture2D NitroNot;

    public Transform Exhaust;

    public GameObject MyExplosion;

    private CarControl m_Car;

    public virtual void Update()
    {
        var touch = default(Touch);
        for (var i = 0; i < Input.touchCount; i++)
        {
            touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                Instantiate(MyExplosion, Exhaust.transform.position, Exhaust.transform.rotation);
                // The velocity is replaced rather than added, so the speed becomes 28 whatever it
                // was. TransformDirection turns local forward into world space.
                CarMain.m_Car.rigidbody.velocity =
                    CarMain.m_Car.rigidbody.transform.TransformDirection(Vector3.forward * 28f);
                touchCount++;
                guiTexture.texture = NitroNot;
            }
        }

        // Only the last touch from the loop is checked here.
        if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
        {
            guiTexture.texture = NitroTexture;
        }
    }

    public virtual void Main()
    {
    }
}
