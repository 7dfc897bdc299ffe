/*
 * Passes a fixed store URL to Application.OpenURL when a touch begins inside this button and shows
 * NewGamePressed; any other touch restores NewGameTexture, and with no touches the texture stays
 * unchanged.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
[Serializable]
public class PromotionButton : MonoBehaviour
{
	private int touchCount = 0;

	public Texture2D NewGameTexture;

	public Texture2D NewGamePressed;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				touchCount++;
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.promotedgame");
				guiTexture.texture = NewGamePressed;
			}
			else
			{
				guiTexture.texture = NewGameTexture;
			}
		}
	}

	public virtual void Main()
	{
	}
}
