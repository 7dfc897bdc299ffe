using System;
using UnityEngine;

[Serializable]
public class CarMain : MonoBehaviour
{
    // What the touch controls write and CarControl reads: CarEngine is 1 while gas is held,
    // BrakeHand 1 while braking, ReverseGear -1 in reverse; SteerLR is set by the wheel.
    [NonSerialized] public static int CarEngine;
    [NonSerialized] public static int BrakeHand;
    [NonSerialized] public static int ReverseGear;
    [NonSerialized] public static int SteerLR;
    /// <summary>
    /// The player's car.
    /// </summary>
    [NonSerialized] public static CarControl m_Car;

    public virtual void Main()
    {
    }
}
