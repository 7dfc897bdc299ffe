/*
 * Swaps this touch button's texture each frame: a touch that begins inside it shows ButtonTexture
 * and any other touch shows ButtonPressed, so the frame's last touch decides.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
[Serializable]
public class MoreGamesButton : MonoBehaviour
{
	private int touchCount = 0;

	public Texture2D ButtonTexture;

	public Texture2D ButtonPressed;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				touchCount++;
				guiTexture.texture = ButtonTexture;
			}
			else
			{
				guiTexture.texture = ButtonPressed;
			}
		}
	}

	public virtual void Main()
	{
	}
}
