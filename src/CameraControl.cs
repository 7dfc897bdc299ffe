using System;
using UnityEngine;

[Serializable]
public class CameraControl : MonoBehaviour
{
    /// <summary>
    /// The camera views; the first is on at the start.
    /// </summary>
    public GameObject[] CameraViews;
    private int current;

    /// <summary>
    /// Turns the current view off and the next one on, back to the first after the last.
    /// </summary>
    public virtual void Next()
    {
        CameraViews[current].SetActive(false);
        current = (current + 1) % CameraViews.Length;
        CameraViews[current].SetActive(true);
    }

    public virtual void Main()
    {
    }
}
