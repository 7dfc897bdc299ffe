/*
 * Draws a steering wheel in the lower-right corner that turns as one finger drags around its
 * centre, and copies the angle into CarControl and CarMain each frame. Update grabs a touch that
 * begins inside the wheel. While held, it adds the change in that finger's angle around the
 * centre, clamped to plus or minus maximumAngle. Once released, the wheel springs back to zero at
 * wheelFreeSpeed degrees per second. OnGUI draws the texture rotated by the angle. Start must run
 * first so the rectangle and centre exist.
 */
using System;
using UnityEngine;

[Serializable]
public class CarSteeringWheel : MonoBehaviour
{
    public float wheelSize;
    public Vector2 deltaPivot = Vector2.zero;
    public float wheelFreeSpeed = 200;
    public Texture2D wheelTexture;
    /// <summary>
    /// Both are static, so every instance shares them. The starting 200 is replaced by 0 in Start.
    /// </summary>
    [NonSerialized] public static float maximumAngle = 50;
    [NonSerialized] public static float wheelAngle = 200;
    private bool wheelBeingHeld;
    private Rect wheelPosition;
    private Vector2 wheelCenter;
    private float wheelTempAngle;
    private int touchId = -1;

    public virtual void Start()
    {
        // Screen.width / 4 is integer division. On a 1280-wide screen wheelSize is 320, and the
        // rectangle's x is 1280 - 320 - 20 = 940.
        wheelSize = Screen.width / 4;
        wheelBeingHeld = false;
        wheelPosition = new Rect(
            Screen.width - wheelSize - 20,
            Screen.height - wheelSize - 20,
            wheelSize,
            wheelSize);
        // wheelPosition uses GUI coordinates with y down, while touches use y up, so the centre's
        // y is flipped. At height 720, rect y is 380 and centre y is 720 - 380 - 160 = 180.
        wheelCenter = new Vector2(
            wheelPosition.x + (wheelPosition.width * 0.5f),
            Screen.height - wheelPosition.y - (wheelPosition.height * 0.5f));
        wheelAngle = 0;
    }

    public static float GetAngle()
    {
        return wheelAngle;
    }

    public virtual void Update()
    {
        // The cast truncates, so 12.7 becomes 12. At exactly zero SteerLR is left unchanged and
        // keeps its last direction.
        CarControl.steerMax = (int)wheelAngle;
        if (wheelAngle < 0)
        {
            CarMain.SteerLR = -1;
        }

        if (wheelAngle > 0)
        {
            CarMain.SteerLR = 1;
        }

        if (wheelBeingHeld)
        {
            var pos = default(Vector2);
            foreach (var touch in Input.touches)
            {
                if (touch.fingerId == touchId)
                {
                    pos = touch.position;
                    // A release is seen here, but this frame's movement is still applied before
                    // the hold ends.
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    {
                        wheelBeingHeld = false;
                    }
                }
            }

            // Vector2.Angle is unsigned, 0 to 180 from straight up, so the side of the centre
            // picks the sign. A finger right of centre moving from 30 to 40 degrees lowers
            // wheelAngle by 10.
            var tempAngle = Vector2.Angle(Vector2.up, pos - wheelCenter);
            // Within 20 pixels of the centre the angle jumps on tiny moves, so those frames add
            // nothing. The reference angle below is still refreshed.
            if (Vector2.Distance(pos, wheelCenter) > 20)
            {
                if (pos.x > wheelCenter.x)
                {
                    wheelAngle -= tempAngle - wheelTempAngle;
                }
                else
                {
                    wheelAngle += tempAngle - wheelTempAngle;
                }
            }

            if (wheelAngle > maximumAngle)
            {
                wheelAngle = maximumAngle;
            }
            else if (wheelAngle < -maximumAngle)
            {
                wheelAngle = -maximumAngle;
            }

            // Keeping this frame's angle means the next frame adds only the new change.
            wheelTempAngle = tempAngle;
        }
        else
        {
            var j = 0;
            while (j < Input.touches.Length)
            {
                if (Input.touches[j].phase == TouchPhase.Began)
                {
                    // The touch y is flipped into GUI space to test it against wheelPosition.
                    if (wheelPosition.Contains(
                            new Vector2(
                                Input.touches[j].position.x,
                                Screen.height - Input.touches[j].position.y)))
                    {
                        wheelBeingHeld = true;
                        // Sets the reference angle, so the first drag frame adds only the movement
                        // since the grab.
                        wheelTempAngle = Vector2.Angle(Vector2.up, Input.touches[j].position - wheelCenter);
                        touchId = Input.touches[j].fingerId;
                    }
                }

                j++;
            }

            if (!Mathf.Approximately(0, wheelAngle))
            {
                // With wheelFreeSpeed 200 and a 0.02 s frame, the step is 4 degrees. An angle of 3
                // snaps to 0 instead of overshooting to -1.
                var move = wheelFreeSpeed * Time.deltaTime;
                if (Mathf.Abs(move) > Mathf.Abs(wheelAngle))
                {
                    wheelAngle = 0;
                }
                else if (wheelAngle > 0)
                {
                    wheelAngle -= move;
                }
                else
                {
                    wheelAngle += move;
                }
            }
        }
    }

    public virtual void OnGUI()
    {
        var guiMatrix = GUI.matrix;
        // deltaPivot shifts the rotation pivot away from the rectangle's centre.
        GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
        GUI.DrawTexture(wheelPosition, wheelTexture);
        // Restoring the saved matrix keeps the rotation off any GUI drawn afterwards.
        GUI.matrix = guiMatrix;
    }

    public virtual void Main()
    {
    }
}
