/*
 * Copies the inspector colour into the global fog colour once, at startup.
 */
using UnityEngine;

public class Fog : MonoBehaviour
{
	public Color fogColor;

	private void Start()
	{
		RenderSettings.fogColor = this.fogColor;
	}
}
