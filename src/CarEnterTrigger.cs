/*
 * Shows the enter-vehicle object while a collider tagged "Player" is inside this trigger, and
 * hides it again once that collider leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class CarEnterTrigger : MonoBehaviour
{
    public GameObject VehicleEnterScript;

    public GameObject PlayerToUnparent;

    public Quaternion rotation;

    public virtual void OnTriggerEnter(Collider other)
    {
        // Colliders with any other tag are ignored, so only the player toggles the object.
        if (other.gameObject.tag == "Player")
        {
            VehicleEnterScript.gameObject.SetActive(true);
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            VehicleEnterScript.gameObject.SetActive(false);
        }
    }

    public virtual void Main()
    {
    }
}
