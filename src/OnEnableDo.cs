/*
 * Activates MapOffButton on enable and MapOnButton on disable. Neither is deactivated here.
 */
using System;
using UnityEngine;

[Serializable]
public class OnEnableDo : MonoBehaviour
{
    public GameObject MapOffButton;

    public GameObject MapOnButton;

    public virtual void OnEnable()
    {
        MapOffButton.gameObject.SetActive(true);
    }

    public virtual void OnDisable()
    {
        MapOnButton.gameObject.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
