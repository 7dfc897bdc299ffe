/*
 * Moves the player to VehicleExit's position both when this component is enabled and when it is
 * disabled, so either toggle places the player at the exit.
 */
using System;
using UnityEngine;

[Serializable]
public class MovePlayerCar : MonoBehaviour
{
    public Transform MyPlayer;

    public Transform VehicleExit;

    public virtual void OnEnable()
    {
        MyPlayer.transform.position = VehicleExit.position;
    }

    public virtual void OnDisable()
    {
        MyPlayer.transform.position = VehicleExit.position;
    }

    public virtual void Main()
    {
    }
}
