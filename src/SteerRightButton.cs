/*
 * Shows SteerRightTexture when a touch in any phase lies inside the button, otherwise
 * SteerRightNot; each touch overwrites the texture, so the frame's last touch decides.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
[Serializable]
public class SteerRightButton : MonoBehaviour
{
	private int touchCount = 0;

	public Texture2D SteerRightTexture;

	public Texture2D SteerRightNot;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (guiTexture.HitTest(touch.position))
			{
				touchCount++;
				guiTexture.texture = SteerRightTexture;
			}
			else
			{
				guiTexture.texture = SteerRightNot;
			}
		}
	}

	public virtual void Main()
	{
	}
}
