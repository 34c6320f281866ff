/*
 * Turns the object five degrees about its local Y axis every frame.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour
{
	public Vector3 axisSpeed;

	private void Update()
	{
		base.transform.Rotate(0f, 5f, 0f);
	}
}
