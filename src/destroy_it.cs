/*
 * Destroys its own GameObject three seconds after it starts updating.
 */
using System;
using UnityEngine;

public class destroy_it : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		UnityEngine.Object.Destroy(base.gameObject, 3f);
	}
}
