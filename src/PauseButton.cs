/*
 * Sets pauseEnabled and shows AimTexture when a touch begins inside this button; every other touch
 * shows AimNot, so the last touch in a frame sets the final texture.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
[Serializable]
public class PauseButton : MonoBehaviour
{
	private int touchCount = 0;

	public Texture2D AimTexture;

	public Texture2D AimNot;

	private bool pauseEnabled;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				touchCount++;
				pauseEnabled = true;
				guiTexture.texture = AimTexture;
			}
			else
			{
				guiTexture.texture = AimNot;
			}
		}
	}

	public virtual void Main()
	{
		pauseEnabled = false;
	}
}
