/*
 * Draws a fixed death title at the top centre and a lower-right button that loads the scene named
 * by SceneOne. ExecuteInEditMode also shows it in the editor.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class DeadMenu : MonoBehaviour
{
    public string SceneOne;

    public string SceneOneName = "Level One";

    private string title = "YOU ARE DEAD";

    public GUIStyle Buttonz;

    public GUIStyle Buttonzs;

    public GUISkin Slider;

    public GUIStyle Textz;

    public virtual void OnGUI()
    {
        // The label is centred on a fixed 100-pixel width, whatever the title's length.
        GUI.Label(new Rect((Screen.width - 100) / 2, 10, 100, 100), title, Textz);
        if (GUI.Button(new Rect(Screen.width - 200, Screen.height - 200, 200, 80), SceneOneName))
        {
            Application.LoadLevel(SceneOne);
        }
    }

    public virtual void Main()
    {
    }
}
