/*
 * Shows SteerLeftTexture when a touch in any phase, not only a new one, lies inside the button,
 * otherwise SteerLeftNot; the frame's last touch decides.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
[Serializable]
public class SteerLeftButton : MonoBehaviour
{
	private int touchCount = 0;

	public Texture2D SteerLeftTexture;

	public Texture2D SteerLeftNot;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (guiTexture.HitTest(touch.position))
			{
				touchCount++;
				guiTexture.texture = SteerLeftTexture;
			}
			else
			{
				guiTexture.texture = SteerLeftNot;
			}
		}
	}

	public virtual void Main()
	{
	}
}
