using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(Rigidbody))]
public class CarControl : MonoBehaviour
{
    /// <summary>
    /// The wheel's angle in whole degrees, set by CarSteeringWheel.
    /// </summary>
    [NonSerialized] public static int steerMax;
    public float acceleration = 10;
    public float brakeDeceleration = 20;
    public float topSpeed = 30;
    /// <summary>
    /// Degrees of heading per degree of wheel for each unit travelled.
    /// </summary>
    public float turnRate = 0.05f;

    public virtual void Awake()
    {
        CarMain.m_Car = this;
    }

    public virtual void FixedUpdate()
    {
        // Speed is read back from the rigidbody, so what nitro and flip set counts.
        var speed = Vector3.Dot(rigidbody.velocity, transform.TransformDirection(Vector3.forward));
        speed += (CarMain.CarEngine + CarMain.ReverseGear) * acceleration * Time.deltaTime;
        if (CarMain.BrakeHand == 1)
        {
            speed = Mathf.MoveTowards(speed, 0, brakeDeceleration * Time.deltaTime);
        }

        speed = Mathf.Clamp(speed, -topSpeed, topSpeed);
        // SteerLR is 1 for a wheel turned left and -1 for right, steerMax the size of the turn;
        // a standing car does not turn.
        var angles = transform.localEulerAngles;
        angles.y -= CarMain.SteerLR * Mathf.Abs(steerMax) * turnRate * speed * Time.deltaTime;
        transform.localEulerAngles = angles;
        rigidbody.velocity = transform.TransformDirection(Vector3.forward * speed);
    }

    public virtual void Main()
    {
    }
}
