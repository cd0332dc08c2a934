// Stand-in for the touch joystick of Unity's mobile standard assets, not that script: a screen
// area of its own, read from the touches of the current frame.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	/// <summary>The joystick's area in screen pixels, from the bottom left as touches count.</summary>
	public Rect touchZone;

	Touch? Finger()
	{
		for (int i = 0; i < Input.touchCount; i++)
			if (touchZone.Contains(Input.GetTouch(i).position))
				return Input.GetTouch(i);
		return null;
	}

	public bool IsFingerDown() => Finger() != null;

	/// <summary>The touch's offset from the area's centre, -1 to 1 on each axis; zero with no touch.</summary>
	public Vector2 position
	{
		get
		{
			if (Finger() is not Touch t)
				return Vector2.zero;
			return new Vector2((t.position.x - touchZone.x) / touchZone.width * 2 - 1, (t.position.y - touchZone.y) / touchZone.height * 2 - 1);
		}
	}
}
