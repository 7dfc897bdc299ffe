/*
 * Shows the mission text in a 100-pixel box at the top centre, in play and in edit mode.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class Mission1 : MonoBehaviour
{
    public string Details = "Find and kill the white bear to get the RPG";

    public GUIStyle Textz;

    public virtual void OnGUI()
    {
        GUI.Label(new Rect((Screen.width - 100) / 2, 10, 100, 100), Details, Textz);
    }

    public virtual void Main()
    {
    }
}
