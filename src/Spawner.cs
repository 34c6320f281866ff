/*
 * Puts the object at startPosition on start, and returns it there whenever it falls below underY.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
	public Vector3 startPosition;

	public float underY;

	private void Start()
	{
		base.transform.position = this.startPosition;
	}

	private void Update()
	{
		if (base.transform.position.y < this.underY)
		{
			base.transform.position = this.startPosition;
		}
	}
}
