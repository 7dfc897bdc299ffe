/*
 * Lets a tap right a car: a touch beginning inside this button zeroes the car's linear and angular
 * velocity, clears its local X and Z rotation while keeping Y, lifts it 1.6 units and shows
 * FlipNot.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
[Serializable]
public class FlipButton : MonoBehaviour
{
	private int touchCount = 0;

	public Texture2D FlipTexture;

	public Texture2D FlipNot;

	private CarControl m_Car;

	public virtual void Update()
	{
		int i = 0;
		Touch touch = default(Touch);
		while (i < Input.touchCount)
		{
			touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				CarMain.m_Car.rigidbody.velocity = Vector3.zero;
				CarMain.m_Car.rigidbody.angularVelocity = Vector3.zero;
				Vector3 localEulerAngles = CarMain.m_Car.transform.localEulerAngles;
				localEulerAngles.x = 0;
				CarMain.m_Car.transform.localEulerAngles = localEulerAngles;
				// The angles are read again so that the X change just written is kept when Z is
				// cleared.
				localEulerAngles = CarMain.m_Car.transform.localEulerAngles;
				localEulerAngles.z = 0;
				CarMain.m_Car.transform.localEulerAngles = localEulerAngles;
				CarMain.m_Car.transform.position += new Vector3(0, 1.6f, 0);
				touchCount++;
				guiTexture.texture = FlipNot;
			}
			i++;
		}
		if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
		{
			guiTexture.texture = FlipTexture;
		}
	}

	public virtual void Main()
	{
	}
}
